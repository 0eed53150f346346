/*
 * Tests of starting frmMain and of what it keeps between runs. They cover files passed at start, a
 * language change, the bookmarks setting, the saved window bounds, deactivation while hidden, and
 * the update check. The constructor marks the last version check as now, so no weekly check fires
 * while a form is started. Dispose resets the settings and arguments for the next test.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Diagnostics;
using Microsoft.Win32;
using PdfMergeSplitTool.Properties;
using Xunit;

namespace PdfMergeSplitTool.Tests
{
	public class StartAndSettingsTests : IDisposable
	{
		readonly string folder = TestPdf.Folder();
		/// <summary>
		/// File in which frmMain keeps its window size and position between runs.
		/// </summary>
		readonly string bounds = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PDF Splitter and Merger Free", "Bounds.txt");

		public StartAndSettingsTests()
		{
			AppHost.Arguments = new string[0];
			AppHost.InitialFilesToAdd = AppHost.Arguments;
			Settings.Default.LastVersionCheck = DateTime.Now;
		}

		public void Dispose()
		{
			Settings.Default.Reset();
			Settings.Default.LastVersionCheck = DateTime.Now;
			AppHost.Arguments = new string[0];
		}

		frmMain Start()
		{
			frmMain main = new frmMain();
			main.Show();
			return main;
		}

		[Fact]
		public void StartingWithOnePdfPutsItInBothLists()
		{
			string pdf = TestPdf.Write(Path.Combine(folder, "one.pdf"), new[] { "a", "b" });
			AppHost.Arguments = new[] { pdf };
			AppHost.InitialFilesToAdd = AppHost.Arguments;

			frmMain main = Start();

			Assert.Equal(pdf, main.dtDocs.Rows.Cast<System.Data.DataRow>().Single()["Path"]);
			Assert.Equal(pdf, main.dtSplit.Rows.Cast<System.Data.DataRow>().Single()["Path"]);
			Assert.Equal("2", main.txtTotalPages.Text);
			// The start files are consumed: InitialFilesToAdd is cleared once both lists have
			// them.
			Assert.Null(AppHost.InitialFilesToAdd);
			main.Close();
		}

		[Fact]
		public void ALanguageChangeAfterStartingWithOnePdfKeepsItListedOnce()
		{
			string pdf = TestPdf.Write(Path.Combine(folder, "one.pdf"), new[] { "a" });
			AppHost.Arguments = new[] { pdf };
			AppHost.InitialFilesToAdd = AppHost.Arguments;
			frmMain main = Start();
			object language;
			// The current language value in the registry is saved and put back afterwards, so the
			// click does not change later runs.
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(LanguageManager.RegistryPath))
				language = key.GetValue("Language");
			try
			{
				ToolStripMenuItem menu = (ToolStripMenuItem)main.MainMenuStrip.Items["mnuLanguage"];
				menu.DropDownItems.Cast<ToolStripItem>().Single(i => "en".Equals(i.Tag)).PerformClick();
			}
			finally
			{
				using (RegistryKey key = Registry.CurrentUser.CreateSubKey(LanguageManager.RegistryPath))
				{
					if (language == null)
						key.DeleteValue("Language", false);
					else
						key.SetValue("Language", language);
				}
			}

			// After the language change the form is still open and lists the start PDF once in
			// each list.
			Assert.False(main.IsDisposed);
			Assert.Equal(pdf, main.dtDocs.Rows.Cast<System.Data.DataRow>().Single()["Path"]);
			Assert.Equal(pdf, main.dtSplit.Rows.Cast<System.Data.DataRow>().Single()["Path"]);
			main.Close();
		}

		[Fact]
		public void AddExistingBookmarksIsKeptInTheSettingsAcrossRuns()
		{
			frmMain main = Start();
			ToolStripMenuItem item = (ToolStripMenuItem)((ToolStripMenuItem)main.MainMenuStrip.Items["mnuOptions"]).DropDownItems["chkAddExistingBookmarks"];
			bool before = item.Checked;
			item.PerformClick();
			main.Close();

			// Reload reads the saved value back, proving the click was stored and not only held in
			// memory.
			Settings.Default.Reload();
			Assert.Equal(!before, Settings.Default.OptAddExistingBookmarks);
			main = Start();
			item = (ToolStripMenuItem)((ToolStripMenuItem)main.MainMenuStrip.Items["mnuOptions"]).DropDownItems["chkAddExistingBookmarks"];
			Assert.Equal(!before, item.Checked);
			Assert.Equal(!before, new frmOptions().Bookmarks.chkAddExisting.Checked);
			main.Close();
		}

		[Fact]
		public void TheWindowComesBackWhereItWasAndWithinLimits()
		{
			frmMain main = Start();
			main.Bounds = new System.Drawing.Rectangle(20, 30, 700, 500);
			main.Close();
			// Saved as width, height, left, top.
			Assert.Equal(new[] { "700", "500", "20", "30" }, File.ReadAllLines(bounds));
			main = Start();
			Assert.Equal(new System.Drawing.Rectangle(20, 30, 700, 500), main.Bounds);
			main.Close();

			File.WriteAllLines(bounds, new[] { "100", "50", "-20", "99999" });
			main = Start();
			// Out-of-range values are brought within limits: size 100x50 becomes 300x300 and
			// position (-20, 99999) becomes (0, 0).
			Assert.Equal(new System.Drawing.Rectangle(0, 0, 300, 300), main.Bounds);
			main.Close();
			File.Delete(bounds);
		}

		[Fact]
		public void AHiddenWindowStaysHiddenWhenTheAppIsDeactivated()
		{
			frmMain main = Start();
			main.Hide();
			// WM_ACTIVATEAPP with wParam zero tells the window its application is being
			// deactivated.
			object[] deactivate = { Message.Create(main.Handle, MessageHelper.WM_ACTIVATEAPP, IntPtr.Zero, IntPtr.Zero) };

			// Form.WndProc is protected, so the message is sent through it by reflection.
			typeof(Form).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(main, deactivate);

			Assert.False(main.Visible);
			main.Close();
		}

		string VersionFile(string version)
		{
			string path = Path.Combine(folder, "version.txt");
			File.WriteAllText(path, version + "\n");
			// UpdateVersionUrl has no setter, so it is set through the settings indexer.
			Settings.Default["UpdateVersionUrl"] = path;
			return path;
		}

		[Fact]
		public void TheUpdateCheckComparesWithTheRunningVersion()
		{
			VersionFile("1.0.0.1");
			bool newer = false;
			Assert.Single(Ui.AnswerDialogs(() => newer = UpdateHelper.CheckVersion(true)));
			Assert.True(newer);
			VersionFile("1.0.0.0");
			Assert.Single(Ui.AnswerDialogs(() => newer = UpdateHelper.CheckVersion(false)));
			Assert.False(newer);
			Assert.Empty(Ui.AnswerDialogs(() => UpdateHelper.CheckVersion(true)));
		}

		[Fact]
		public void AMissingVersionFileIsReportedNotThrown()
		{
			Settings.Default["UpdateVersionUrl"] = Path.Combine(folder, "none.txt");
			bool newer = true;
			// A missing version file shows one message and returns false without throwing.
			Assert.Single(Ui.AnswerDialogs(() => newer = UpdateHelper.CheckVersion(false)));
			Assert.False(newer);
		}

		[Fact]
		public void TheWeeklyCheckRunsOnlyAfterAWeek()
		{
			VersionFile("2.0");
			Settings.Default.LastVersionCheck = DateTime.Now.AddDays(-6);
			// A check 6 days ago is too recent, so nothing happens. One 8 days ago runs the check,
			// shows a message for 2.0, and stores the time of this check.
			Assert.Empty(Ui.AnswerDialogs(UpdateHelper.InitializeCheckVersionWeek));

			Settings.Default.LastVersionCheck = DateTime.Now.AddDays(-8);
			Assert.Single(Ui.AnswerDialogs(UpdateHelper.InitializeCheckVersionWeek));
			Assert.True(DateTime.Now - Settings.Default.LastVersionCheck < TimeSpan.FromMinutes(1));
		}
	}
}

namespace App.Diagnostics
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Threading;
	using System.Windows.Forms;
	using Microsoft.Win32;
	using PdfMergeSplitTool;

	internal static class LanguageManager
	{
		public const string RegistryPath = "Software\\ExampleVendor\\PDF Splitter and Merger Free";

		/// <summary>
		/// Sets the UI thread's culture from the stored Language value. The key is created when it
		/// is missing, so SetUserLanguage can open it for writing later.
		/// </summary>
		public static void SetMenuAndControlText()
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryPath))
			{
				string lang = key.GetValue("Language", "") as string;
				if (!string.IsNullOrEmpty(lang))
				{
					Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
				}
			}
		}
	}

	internal class LanguageMenuBuilder
	{
		/// <summary>
		/// Adds the languages whose satellite resources lie beside the program and that
		/// frmLanguage's list lacks.
		/// </summary>
		public void SetupMenus(ToolStripMenuItem menu)
		{
			string resources = Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".resources.dll";
			foreach (string dir in Directory.GetDirectories(Application.StartupPath))
			{
				string code = Path.GetFileName(dir);
				if (frmLanguage.LangCodes.Contains(code) || !File.Exists(Path.Combine(dir, resources)))
					continue;
				CultureInfo culture;
				try
				{
					culture = new CultureInfo(code);
				}
				catch (CultureNotFoundException)
				{
					continue;
				}
				ToolStripMenuItem item = new ToolStripMenuItem(culture.NativeName);
				item.Tag = culture.Name;
				item.Click += new EventHandler(item_Click);
				menu.DropDownItems.Add(item);
			}
		}

		void item_Click(object sender, EventArgs e)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(LanguageManager.RegistryPath))
			{
				key.SetValue("Language", ((ToolStripMenuItem)sender).Tag.ToString());
			}
			LanguageManager.SetMenuAndControlText();
		}
	}
}

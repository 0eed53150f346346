/*
 * Tests of the split tab. They cover adding plain and protected PDFs with AddFileSplit, and the
 * page rules of the delete and extract jobs. They also check which job's dialog each header and
 * footer check follows. The constructor shows a fresh frmMain with an empty split list and an
 * empty default password. Running a job before a file is listed makes it read nothing, so files
 * are added first.
 */
using System;
using System.IO;
using System.Linq;
using App.Diagnostics;
using iTextSharp.text.pdf;
using Xunit;

namespace PdfMergeSplitTool.Tests
{
	public class SplitTabTests : IDisposable
	{
		readonly string folder = TestPdf.Folder();
		readonly frmMain main;

		public SplitTabTests()
		{
			AppHost.Arguments = new string[0];
			main = new frmMain();
			main.Show();
			main.dtSplit.Rows.Clear();
			// An empty default password makes a protected file ask through frmPassword, unless a
			// test sets one.
			main.DefaultPassword = "";
		}

		public void Dispose()
		{
			main.Close();
		}

		string Pdf(string name, string[] pages, string password = null)
		{
			return TestPdf.Write(Path.Combine(folder, name), pages, "Title " + name, password);
		}

		static string[] Pages(int count)
		{
			return Enumerable.Range(1, count).Select(i => "Page " + i).ToArray();
		}

		[Fact]
		public void AddFileSplitTakesAPlainAndAProtectedPdfAndCountsThem()
		{
			main.AddFileSplit(Pdf("plain.pdf", Pages(2)));
			// The handler answers the password dialog as a user would. The dialog is logged as
			// "type: caption", and the password is then kept in the row's Tag.
			var dialogs = Ui.AnswerDialogs(() => main.AddFileSplit(Pdf("locked.pdf", Pages(3), "secret")), form =>
			{
				((frmPassword)form).txtPassword.Text = "secret";
				form.DialogResult = System.Windows.Forms.DialogResult.OK;
			});

			Assert.Equal(new[] { "frmPassword: Password" }, dialogs);
			Assert.Equal(2, main.dtSplit.Rows.Count);
			Assert.Equal("Title locked.pdf", main.dtSplit.Rows[1]["Title"]);
			Assert.Equal("3", main.dtSplit.Rows[1]["Pages"]);
			Assert.Equal("secret", main.dtSplit.Rows[1]["Tag"]);
			// The total counts both files: 2+3=5.
			Assert.Equal("5", main.txtTotalPagesSplit.Text);
		}

		[Fact]
		public void AProtectedPdfOpensWithTheDefaultPasswordWithoutAsking()
		{
			main.DefaultPassword = "secret";
			var dialogs = Ui.AnswerDialogs(() => main.AddFileSplit(Pdf("locked.pdf", Pages(1), "secret")));
			Assert.Empty(dialogs);
			Assert.Equal("secret", main.dtSplit.Rows[0]["Tag"]);
		}

		[Fact]
		public void DeleteAndExtractRunThroughTheListUpToTheHiddenOutputName()
		{
			main.DefaultPassword = "secret";
			main.AddFileSplit(Pdf("locked.pdf", Pages(2), "secret"));
			frmOptionsDelete delete = new frmOptionsDelete();
			delete.Header.txtHeader.Text = "[PAGE] of [TITLE]";
			delete.Properties.txtTitle.Text = "T";
			frmOptionsExtract extract = new frmOptionsExtract();
			extract.ExtractPages.chkOdd.Checked = true;
			extract.Footer.txtFooter.Text = "{{p}} {{a}}";
			extract.Properties.txtAuthor.Text = "Ann";

			// Both jobs are expected to stop with IOException. Before that, the delete job has
			// filled "[PAGE] of [TITLE]" as "2 of T" and the extract job has filled "{{p}} {{a}}"
			// as "1 Ann".
			Assert.IsType<IOException>(Record.Exception(() => PdfSplitWorker.ProcessFiles()));
			Assert.Equal("2 of T", PdfSplitWorker.headerText);
			Assert.IsType<IOException>(Record.Exception(() => PdfOperations.ExtractDocuments()));
			Assert.Equal("1 Ann", PdfOperations.FooterText);
		}

		[Fact]
		public void DeleteAndExtractWriteNothingForAFileWithNoPageLeft()
		{
			main.AddFileSplit(Pdf("all.pdf", Pages(3)));
			frmOptionsDelete delete = new frmOptionsDelete();
			// The From–To delete rule at its default values removes every page of all.pdf, and
			// extract with no rule selects none. Both jobs return true and write no file.
			delete.DeleteExtractPages.chkPagesFromTo.Checked = true;
			new frmOptionsExtract();

			Assert.True(PdfSplitWorker.ProcessFiles());
			Assert.True(PdfOperations.ExtractDocuments());
			Assert.Equal(new[] { "all.pdf" }, Directory.GetFiles(folder).Select(Path.GetFileName));
		}

		[Fact]
		public void DeleteRemovesThePagesEachRuleNames()
		{
			frmOptionsDelete delete = new frmOptionsDelete();
			PagesPanel pages = delete.DeleteExtractPages;
			PdfReader reader = new PdfReader(Pdf("d.pdf", new[] { "a", "b", "Drop me", "d", "e", "f", "g", "h", "i", "j" }));
			// Delete keeps the pages that no checked rule names.
			Func<int[]> kept = () => Enumerable.Range(1, 10).Where(page => PdfSplitWorker.ShouldIncludePage(page, reader)).ToArray();

			Assert.Equal(10, kept().Length);
			pages.chkPagesFromTo.Checked = true;
			pages.nudFrom.Value = 2;
			pages.nudTo.Value = 3;
			// Pages 2..3 removed.
			Assert.Equal(new[] { 1, 4, 5, 6, 7, 8, 9, 10 }, kept());
			pages.chkPagesFromTo.Checked = false;
			pages.chkOdd.Checked = true;
			pages.nudOddTo.Value = 5;
			// Odd pages from the default start up to 5 removed: 1,3,5.
			Assert.Equal(new[] { 2, 4, 6, 7, 8, 9, 10 }, kept());
			pages.chkOdd.Checked = false;
			pages.chkEven.Checked = true;
			pages.nudEvenFrom.Value = 5;
			// Even pages from 5 removed: 6,8,10.
			Assert.Equal(new[] { 1, 2, 3, 4, 5, 7, 9 }, kept());
			pages.chkEven.Checked = false;
			pages.chkEvery.Checked = true;
			pages.nudEvery.Value = 3;
			pages.nudEveryFrom.Value = 2;
			pages.nudEveryTo.Value = 8;
			// Every 3rd page from 2 to 8 removed: 2,5,8.
			Assert.Equal(new[] { 1, 3, 4, 6, 7, 9, 10 }, kept());
			pages.chkEvery.Checked = false;
			pages.txtPageRanges.Text = "1-2;9";
			Assert.Equal(new[] { 3, 4, 5, 6, 7, 8, 10 }, kept());
			pages.txtPageRanges.Text = "";
			pages.chkText.Checked = true;
			pages.txtText.Text = "Drop";
			// Only page 3 contains "Drop".
			Assert.Equal(new[] { 1, 2, 4, 5, 6, 7, 8, 9, 10 }, kept());
		}

		[Fact]
		public void ExtractSelectsThePagesEachRuleNames()
		{
			frmOptionsExtract extract = new frmOptionsExtract();
			PagesPanel pages = extract.ExtractPages;
			PdfReader reader = new PdfReader(Pdf("e.pdf", new[] { "a", "b", "Take me", "d", "e", "f", "g", "h", "i", "j" }));
			// Extract selects exactly the pages that delete would remove. With no rule checked it
			// selects nothing.
			Func<int[]> selected = () => Enumerable.Range(1, 10).Where(page => PdfOperations.IsPageSelected(page, reader)).ToArray();

			Assert.Empty(selected());
			pages.chkPagesFromTo.Checked = true;
			pages.nudFrom.Value = 2;
			pages.nudTo.Value = 3;
			Assert.Equal(new[] { 2, 3 }, selected());
			pages.chkPagesFromTo.Checked = false;
			pages.chkOdd.Checked = true;
			pages.nudOddTo.Value = 5;
			Assert.Equal(new[] { 1, 3, 5 }, selected());
			pages.chkOdd.Checked = false;
			pages.chkEven.Checked = true;
			pages.nudEvenFrom.Value = 5;
			Assert.Equal(new[] { 6, 8, 10 }, selected());
			pages.chkEven.Checked = false;
			pages.chkEvery.Checked = true;
			pages.nudEvery.Value = 3;
			pages.nudEveryFrom.Value = 2;
			pages.nudEveryTo.Value = 8;
			Assert.Equal(new[] { 2, 5, 8 }, selected());
			pages.chkEvery.Checked = false;
			// A space separates ranges here as well as ';'.
			pages.txtPageRanges.Text = "1-2 9";
			Assert.Equal(new[] { 1, 2, 9 }, selected());
			pages.txtPageRanges.Text = "";
			pages.chkText.Checked = true;
			pages.txtText.Text = "Take";
			Assert.Equal(new[] { 3 }, selected());
		}

		[Fact]
		public void HeadersAndFootersOfTheThreeJobsFollowTheirOwnDialog()
		{
			frmOptionsDelete delete = new frmOptionsDelete();
			frmOptionsExtract extract = new frmOptionsExtract();
			frmOptionsSplit split = new frmOptionsSplit();
			string image = Path.Combine(folder, "stamp.png");
			File.WriteAllText(image, "");
			delete.Header.txtHeader.Text = "h";
			delete.Header.nudFrom.Value = 2;
			extract.Footer.txtFooterImage.Text = image;
			extract.Footer.nudTo.Value = 2;
			split.Header.txtHeaderImage.Text = image;
			split.Header.nudFrom.Value = 3;
			split.Footer.txtFooter.Text = "f";
			split.Footer.nudTo.Value = 1;
			// Each job's checks follow only its own dialog. Delete's header text from page 2
			// matches 2..4, extract's footer image up to 2 matches 1,2, split's header image from
			// 3 matches 3,4, and split's footer text up to 1 matches page 1.
			Func<Func<int, bool>, int[]> pages = rule => Enumerable.Range(1, 4).Where(rule).ToArray();

			Assert.Equal(new[] { 2, 3, 4 }, pages(PdfSplitWorker.IsHeaderTextPage));
			Assert.Empty(pages(PdfSplitWorker.IsHeaderImagePage));
			Assert.Empty(pages(PdfSplitWorker.IsFooterTextPage));
			Assert.Equal(new[] { 1, 2 }, pages(PdfOperations.IsFooterImagePage));
			Assert.Empty(pages(PdfOperations.IsFooterPage));
			Assert.Empty(pages(PdfOperations.IsHeaderPage));
			Assert.Equal(new[] { 3, 4 }, pages(SplitCommand.IsHeaderImagePage));
			Assert.Empty(pages(SplitCommand.IsHeaderPage));
			Assert.Equal(new[] { 1 }, pages(SplitCommand.IsFooterPage));
			Assert.Empty(pages(SplitCommand.IsFooterImagePage));
		}
	}
}

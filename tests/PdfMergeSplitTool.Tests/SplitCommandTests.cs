/*
 * Tests of SplitCommand.GetParts and Run. Each test writes a PDF with optional bookmarks, sets the
 * frmOptionsSplit rule, and compares the parts as page lists joined with " | ".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using App.Diagnostics;
using iTextSharp.text.pdf;
using Xunit;

namespace PdfMergeSplitTool.Tests
{
	public class SplitCommandTests
	{
		readonly string folder = TestPdf.Folder();
		readonly frmOptionsSplit options = new frmOptionsSplit();

		string Parts(string[] pages, params (string, int, int)[] bookmarks)
		{
			// Bookmarks are (title, page, level).
			PdfReader reader = new PdfReader(TestPdf.Write(Path.Combine(folder, "in.pdf"), pages, null, null, bookmarks));
			List<List<int>> parts = SplitCommand.GetParts(reader);
			return string.Join(" | ", parts.Select(part => string.Join(",", part)));
		}

		static string[] Pages(int count)
		{
			return Enumerable.Range(1, count).Select(i => "Page " + i).ToArray();
		}

		[Fact]
		public void RunOfTheSplitTabStopsAtTheHiddenOutputName()
		{
			frmMain main = new frmMain();
			main.Show();
			main.dtSplit.Rows.Clear();
			string source = TestPdf.Write(Path.Combine(folder, "doc.pdf"), Pages(3));
			main.AddFileSplit(source);
			options.SplitPages.chkEvery.Checked = true;

			Exception error = Record.Exception(() => SplitCommand.Run());

			// Run is expected to fail with a TypeInitializationException from ReplacePlaceholders
			// before any output file is written.
			Assert.True(error is TypeInitializationException, error.ToString());
			Assert.Contains("ReplacePlaceholders", error.StackTrace);
			Assert.Equal(new[] { source }, Directory.GetFiles(folder));
			main.Close();
		}

		[Fact]
		public void NoRuleKeepsTheDocumentWhole()
		{
			Assert.Equal("1,2,3", Parts(Pages(3)));
		}

		[Fact]
		public void EveryNPagesStartsFilesFromTheFromPageUpToTheToPage()
		{
			options.SplitPages.chkEvery.Checked = true;
			options.SplitPages.nudEvery.Value = 2;
			options.SplitPages.nudEveryFrom.Value = 2;
			options.SplitPages.nudEveryTo.Value = 5;
			// Every 2 pages from 2 up to 5 starts new files at pages 2 and 4. Page 6 would be past
			// the To page, so pages 4..7 stay together.
			Assert.Equal("1 | 2,3 | 4,5,6,7", Parts(Pages(7)));
		}

		[Fact]
		public void EachPageRangeStartsAFile()
		{
			options.SplitPages.txtPageRanges.Text = "3-4;6";
			// Only the start of each range starts a file: 3 and 6. Page 5 stays with 3,4.
			Assert.Equal("1,2 | 3,4,5 | 6,7", Parts(Pages(7)));
		}

		[Fact]
		public void BookmarksOfTheChosenLevelStartFiles()
		{
			options.SplitPages.chkBookmarks.Checked = true;
			options.SplitPages.nudBookmarkLevel.Value = 2;
			// Only level-2 bookmarks count, on pages 3 and 4. The level-1 bookmark on page 2
			// starts nothing.
			Assert.Equal("1,2 | 3 | 4,5", Parts(Pages(5), ("One", 1, 1), ("One.a", 3, 2), ("Two", 2, 1), ("Two.a", 4, 2)));
		}

		[Fact]
		public void RunsOfEnoughBlankPagesEndAFileAndAreLeftOut()
		{
			options.SplitPages.chkBlankPages.Checked = true;
			options.SplitPages.nudBlankPages.Value = 2;
			// A run of at least 2 blank pages ends a file and is dropped. The single blank page 2
			// is kept, pages 4-5 split the document, and pages 7-8 are dropped at the end.
			Assert.Equal("1,2,3 | 6", Parts(new[] { "a", "", "b", "", "", "c", "", "" }));
		}

		[Fact]
		public void PagesContainingTheTextStartFiles()
		{
			options.SplitPages.chkText.Checked = true;
			options.SplitPages.txtText.Text = "Chapter";
			Assert.Equal("1 | 2,3 | 4", Parts(new[] { "Cover", "Chapter one", "more", "Chapter two" }));
		}
	}
}

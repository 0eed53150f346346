/*
 * Tests of the merge tab of frmMain. Files are added through AddFile, rows are moved, cloned and
 * deleted by clicking the tab's buttons, the page-range cell is edited, and files are dragged over
 * the grid. The checks read back dtDocs columns and txtTotalPages. Each test gets a fresh shown
 * form with an empty list, and Dispose closes it.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Diagnostics;
using iTextSharp.text.pdf;
using Xunit;

namespace PdfMergeSplitTool.Tests
{
	public class MergeTabTests : IDisposable
	{
		readonly string folder = TestPdf.Folder();
		readonly frmMain main;

		public MergeTabTests()
		{
			// Clears the start arguments so the new form adds no files of its own.
			AppHost.Arguments = new string[0];
			main = new frmMain();
			main.Show();
			main.dtDocs.Rows.Clear();
		}

		public void Dispose()
		{
			main.Close();
		}

		string Pdf(string name, int pages, string title = null)
		{
			// Writes a PDF whose pages read "name page i", with an optional document title.
			return TestPdf.Write(Path.Combine(folder, name), Enumerable.Range(1, pages).Select(i => name + " page " + i).ToArray(), title);
		}

		string Png(string name)
		{
			string path = Path.Combine(folder, name);
			using (Bitmap bitmap = new Bitmap(40, 30))
				bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
			return path;
		}

		string[] Column(string name)
		{
			return main.dtDocs.Rows.Cast<DataRow>().Select(row => row[name].ToString()).ToArray();
		}

		/// <summary>
		/// Selecting a cell in column 1 is enough for the buttons to act on that row.
		/// </summary>
		void SelectRow(int index)
		{
			main.dgDocs.ClearSelection();
			main.dgDocs.Rows[index].Cells[1].Selected = true;
		}

		[Fact]
		public void AddFileFillsTheRowOfAPdfAndOfAnImageAndTheTotal()
		{
			main.AddFile(Pdf("a.pdf", 3, "Alpha"), false);
			main.AddFile(Png("b.png"), true);

			Assert.Equal(new[] { "1", "2" }, Column("Id"));
			Assert.Equal(new[] { "a.pdf", "b.png" }, Column("Name"));
			Assert.Equal(new[] { "Alpha", "" }, Column("Title"));
			Assert.Equal(new[] { "PDF", "PNG" }, Column("Type"));
			// An image counts as one page and gets a PageRange marked IsImage, so the total is
			// 3+1=4.
			Assert.Equal(new[] { "3", "1" }, Column("Pages"));
			Assert.True(((PageRange)main.dtDocs.Rows[1]["PageRanges"]).IsImage);
			Assert.Equal("4", main.txtTotalPages.Text);
		}

		[Fact]
		public void MovingCloningAndDeletingKeepIdsAndTotal()
		{
			main.AddFile(Pdf("a.pdf", 1), false);
			main.AddFile(Pdf("b.pdf", 2), false);
			main.AddFile(Pdf("c.pdf", 3), false);

			// Trace: a,b,c; moving c up gives a,c,b; moving b to the top gives b,a,c; moving b
			// down gives a,b,c; moving a to the bottom gives b,c,a. Ids are renumbered 1..n after
			// each move.
			SelectRow(2);
			Ui.Click(main, "btnFileSelectionUp");
			Assert.Equal(new[] { "a.pdf", "c.pdf", "b.pdf" }, Column("Name"));
			SelectRow(2);
			Ui.Click(main, "btnFileMoveToTop");
			Assert.Equal(new[] { "b.pdf", "a.pdf", "c.pdf" }, Column("Name"));
			SelectRow(0);
			Ui.Click(main, "btnFileSelectionDown");
			Assert.Equal(new[] { "a.pdf", "b.pdf", "c.pdf" }, Column("Name"));
			SelectRow(0);
			Ui.Click(main, "btnFileMoveToBottom");
			Assert.Equal(new[] { "b.pdf", "c.pdf", "a.pdf" }, Column("Name"));
			Assert.Equal(new[] { "1", "2", "3" }, Column("Id"));

			SelectRow(1);
			Ui.Click(main, "btnCloneSelections");
			// The clone of c goes to the end. It has its own PageRange object, so editing one
			// row's range leaves the other's alone, and the total becomes 2+3+1+3=9.
			Assert.Equal(new[] { "b.pdf", "c.pdf", "a.pdf", "c.pdf" }, Column("Name"));
			Assert.Equal(new[] { "1", "2", "3", "4" }, Column("Id"));
			Assert.NotSame(main.dtDocs.Rows[1]["PageRanges"], main.dtDocs.Rows[3]["PageRanges"]);
			Assert.Equal("9", main.txtTotalPages.Text);

			SelectRow(0);
			Ui.Click(main, "btnFileDelete");
			Assert.Equal(new[] { "c.pdf", "a.pdf", "c.pdf" }, Column("Name"));
			Assert.Equal(new[] { "1", "2", "3" }, Column("Id"));
			// Deleting b (2 pages) drops the total to 7 and renumbers the Ids.
			Assert.Equal("7", main.txtTotalPages.Text);

			Ui.Click(main, "btnFileRemoveAll");
			Assert.Empty(main.dtDocs.Rows);
			Assert.Equal("0", main.txtTotalPages.Text);
		}

		[Fact]
		public void ThePageRangeCellTakesAValidRangeAndRefusesAnInvalidOne()
		{
			main.AddFile(Pdf("a.pdf", 5), false);
			PageRange range = (PageRange)main.dtDocs.Rows[0]["PageRanges"];
			DataGridViewCell cell = main.dgDocs.Rows[0].Cells["dgDocsPageRangeText"];

			// "0-2" is refused with one message box, and the range keeps AllPages. "2-3,5-9" is
			// accepted even though the file has only 5 pages.
			var refused = Ui.AnswerDialogs(() => Edit(cell, "0-2"));
			Assert.Single(refused);
			Assert.True(range.AllPages);

			var accepted = Ui.AnswerDialogs(() => Edit(cell, "2-3,5-9"));
			Assert.Empty(accepted);
			Assert.False(range.AllPages);
			Assert.Equal("2-3,5-9", range.PageRanges);
		}

		[Fact]
		public void DraggingFilesOverTheColumnHeadersIsAllowed()
		{
			main.AddFile(Pdf("a.pdf", 1), false);
			Rectangle header = main.dgDocs.GetColumnDisplayRectangle(1, true);
			// The cursor is placed on the header row of column 1 (y=5), since the drag-over
			// handler is expected to allow a drop there too.
			Cursor.Position = main.dgDocs.PointToScreen(new Point(header.Left + 5, 5));
			DragEventArgs drag = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { "x.pdf" }), 0, Cursor.Position.X, Cursor.Position.Y, DragDropEffects.All, DragDropEffects.None);

			// dgDocs_DragOver is private, so it is called by reflection with the built event.
			main.GetType().GetMethod("dgDocs_DragOver", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(main, new object[] { main.dgDocs, drag });

			Assert.Equal(DragDropEffects.Move, drag.Effect);
		}

		/// <summary>
		/// Moving the current cell to the Name column ends the edit, which commits or refuses the
		/// typed text.
		/// </summary>
		void Edit(DataGridViewCell cell, string text)
		{
			main.dgDocs.CurrentCell = cell;
			main.dgDocs.BeginEdit(true);
			main.dgDocs.EditingControl.Text = text;
			main.dgDocs.CurrentCell = main.dgDocs.Rows[0].Cells["dgDocsName"];
		}
	}
}

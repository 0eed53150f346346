/*
 * Tests of the merge job's static page rules and its run over the main form's list.
 * ShouldIncludePage is checked against PageRange choices, and IsHeaderPage and the footer checks
 * follow the controls of an frmOptions. MergePdfs is run after files are added through frmMain.
 * Its IOException is expected, and the test then reads the static values MergePdfs set before it
 * stopped. Because those values are static, a test that depends on TotalPages resets it first.
 */
using System;
using System.IO;
using System.Linq;
using App.Diagnostics;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace PdfMergeSplitTool.Tests
{
	public class MergeJobTests
	{
		readonly string folder = TestPdf.Folder();
		/// <summary>
		/// The tests expect PdfMergeJob's static header, footer, property and bookmark checks to
		/// follow this form's controls, so each test sets them here.
		/// </summary>
		readonly frmOptions options = new frmOptions();

		/// <summary>
		/// Returns which of pages 1..pages PdfMergeJob.ShouldIncludePage accepts. The reader
		/// matters only for the text rule.
		/// </summary>
		static int[] Included(PageRange range, PdfReader reader = null, int pages = 10)
		{
			return Enumerable.Range(1, pages).Where(page => PdfMergeJob.ShouldIncludePage(page, range, reader)).ToArray();
		}

		[Fact]
		public void AllPagesAndImagesIncludeEveryPage()
		{
			// AllPages includes every page, and so does IsImage, even with AllPages off. With
			// AllPages off and no rule chosen, no page is included.
			Assert.Equal(10, Included(new PageRange()).Length);
			Assert.Equal(10, Included(new PageRange { AllPages = false, IsImage = true }).Length);
			Assert.Empty(Included(new PageRange { AllPages = false }));
		}

		[Fact]
		public void TheNumberedChoicesAddUpTheirPages()
		{
			// Rules add their pages together. Odd pages from 2 to 7 give 3,5,7; every 3rd page
			// from 2 to 9 gives 2,5,8. Pages 9-9 together with ranges "1-2;5-6" give their union
			// 1,2,5,6,9.
			Assert.Equal(new[] { 3, 4, 5 }, Included(new PageRange { AllPages = false, Pages = true, PagesFrom = 3, PagesTo = 5 }));
			Assert.Equal(new[] { 3, 5, 7 }, Included(new PageRange { AllPages = false, PagesOdd = true, PagesOddFrom = 2, PagesOddTo = 7 }));
			Assert.Equal(new[] { 2, 4 }, Included(new PageRange { AllPages = false, PagesEven = true, PagesEvenFrom = 1, PagesEvenTo = 5 }));
			Assert.Equal(new[] { 2, 5, 8 }, Included(new PageRange { AllPages = false, PagesEvery = true, PagesEveryValue = 3, PagesEveryFrom = 2, PagesEveryTo = 9 }));
			Assert.Equal(new[] { 1, 2, 5, 6, 9 }, Included(new PageRange { AllPages = false, Pages = true, PagesFrom = 9, PagesTo = 9, PageRanges = "1-2;5-6" }));
			Assert.Equal(new[] { 4, 7, 8 }, Included(new PageRange { AllPages = false, PageRanges = "4;7-8" }));
		}

		[Fact]
		public void RangesTypedInTheGridCellAreRead()
		{
			// Commas are accepted as range separators too, and a one-page range such as "7-7"
			// gives that page alone.
			Assert.Equal(new[] { 2, 3, 7 }, Included(new PageRange { AllPages = false, PageRanges = "2-3,7-7" }));
		}

		[Fact]
		public void PagesContainingTheTextAreIncluded()
		{
			PdfReader reader = new PdfReader(TestPdf.Write(Path.Combine(folder, "t.pdf"), new[] { "intro", "the Needle here", "end" }));
			Assert.Equal(new[] { 2 }, Included(new PageRange { AllPages = false, PagesContainingText = true, PageText = "Needle" }, reader, 3));
			// Without a reader, the text rule matches no page.
			Assert.Empty(Included(new PageRange { AllPages = false, PagesContainingText = true, PageText = "Needle" }, null, 3));
		}

		[Fact]
		public void HeaderAndFooterStampTheirRangeOnlyWhenSet()
		{
			// With no header text set, page 1 is not a header page.
			Assert.False(PdfMergeJob.IsHeaderPage(1));
			options.Header.txtHeader.Text = "head";
			options.Header.nudFrom.Value = 2;
			options.Header.nudTo.Value = 3;
			Assert.Equal(new[] { 2, 3 }, Enumerable.Range(1, 5).Where(PdfMergeJob.IsHeaderPage).ToArray());

			// A footer image path that names no file stamps nothing. Once the file exists, even
			// empty, pages from the default start up to nudTo (4) match. IsFooterPage stays false
			// because no footer text was set.
			options.Footer.txtFooterImage.Text = Path.Combine(folder, "missing.png");
			Assert.False(PdfMergeJob.IsFooterImagePage(1));
			File.WriteAllText(options.Footer.txtFooterImage.Text, "");
			options.Footer.nudTo.Value = 4;
			Assert.Equal(new[] { 1, 2, 3, 4 }, Enumerable.Range(1, 5).Where(PdfMergeJob.IsFooterImagePage).ToArray());
			Assert.False(PdfMergeJob.IsFooterPage(1));
		}

		[Fact]
		public void MergeRunsThroughTheListUpToTheHiddenOutputName()
		{
			frmMain main = new frmMain();
			main.Show();
			main.dtDocs.Rows.Clear();
			main.AddFile(TestPdf.Write(Path.Combine(folder, "a.pdf"), new[] { "one", "two" }), false);
			main.AddFile(TestPdf.Write(Path.Combine(folder, "b.pdf"), new[] { "three" }), false);
			options.Header.txtHeader.Text = "[#PAGES] pages by [#AUTHOR]";
			options.Properties.txtAuthor.Text = "Ann";
			options.Header.nudTo.Value = 2;

			// MergePdfs is expected to throw IOException. By then it has counted 2+1=3 pages and
			// filled the header placeholders, giving "2 pages by Ann", and the merged page count
			// is still 0.
			Exception error = Record.Exception(() => PdfMergeJob.MergePdfs());

			Assert.IsType<IOException>(error);
			Assert.Equal(3, PdfMergeJob.TotalPages);
			Assert.Equal("2 pages by Ann", PdfMergeJob.HeaderText);
			Assert.Equal(0, PdfMergeJob.MergedPageCount);
			main.Close();
		}

		[Fact]
		public void AnImageFirstMergesPastTheCopiedPropertiesAndBookmarks()
		{
			frmMain main = new frmMain();
			main.Show();
			main.dtDocs.Rows.Clear();
			string image = Path.Combine(folder, "first.png");
			using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(40, 30))
				bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Png);
			main.AddFile(image, true);
			main.AddFile(TestPdf.Write(Path.Combine(folder, "b.pdf"), new[] { "one" }), false);
			options.Properties.chkProperties.Checked = true;
			options.Bookmarks.chkAddExisting.Checked = true;
			// TotalPages is static and still holds an earlier test's count, so it is reset before
			// the run.
			PdfMergeJob.TotalPages = 0;

			Assert.IsType<IOException>(Record.Exception(() => PdfMergeJob.MergePdfs()));
			// The image counts as one page, plus one page from b.pdf, even with properties and
			// existing bookmarks being copied from the files.
			Assert.Equal(2, PdfMergeJob.TotalPages);
			main.Close();
		}

		[Fact]
		public void RemoteNamedDestinationLinksBecomeLocal()
		{
			string path = Path.Combine(folder, "links.pdf");
			using (FileStream stream = new FileStream(path, FileMode.Create))
			{
				Document document = new Document();
				PdfWriter writer = PdfWriter.GetInstance(document, stream);
				document.Open();
				document.Add(new Paragraph("link"));
				// The first annotation goes to the named destination "chapter" in another file.
				// The second is a URI link and should be left untouched.
				writer.AddAnnotation(new PdfAnnotation(writer, 10, 10, 100, 100, PdfAction.GotoRemotePage("other.pdf", "chapter", false, false)));
				writer.AddAnnotation(new PdfAnnotation(writer, 10, 10, 100, 100, new PdfAction("http://localhost/")));
				document.Close();
			}

			PDFHelper.MakeRemoteNamedDestinationsLocal(path);

			PdfReader reader = new PdfReader(path);
			PdfArray annots = reader.GetPageN(1).GetAsArray(PdfName.Annots);
			PdfDictionary link = annots.GetAsDict(0).GetAsDict(PdfName.A);
			// The remote link is rewritten in place as a GoTo with no file entry, and it keeps the
			// destination name "chapter".
			Assert.Equal(PdfName.Goto, link.GetAsName(PdfName.S));
			Assert.Null(link.Get(PdfName.F));
			Assert.Equal("chapter", link.GetAsString(PdfName.D).ToUnicodeString());
			Assert.Equal(PdfName.Uri, annots.GetAsDict(1).GetAsDict(PdfName.A).GetAsName(PdfName.S));
		}
	}
}

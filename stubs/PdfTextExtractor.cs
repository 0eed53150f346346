// Replaces iText 5's iTextSharp.text.pdf.parser.PdfTextExtractor, which iTextSharp.LGPLv2.Core
// lacks: the page's text comes from the served package PdfPig.
namespace iTextSharp.text.pdf.parser
{
	using System.IO;
	using iTextSharp.text;
	using iTextSharp.text.pdf;

	public static class PdfTextExtractor
	{
		/// <summary>
		/// Copies the one page into a new PDF in memory and returns the text PdfPig reads from it.
		/// </summary>
		public static string GetTextFromPage(PdfReader reader, int pageNumber)
		{
			using (MemoryStream memory = new MemoryStream())
			{
				Document document = new Document();
				PdfCopy copy = new PdfCopy(document, memory);
				document.Open();
				copy.AddPage(copy.GetImportedPage(reader, pageNumber));
				document.Close();
				using (UglyToad.PdfPig.PdfDocument pdf = UglyToad.PdfPig.PdfDocument.Open(memory.ToArray()))
				{
					return pdf.GetPage(1).Text;
				}
			}
		}
	}
}

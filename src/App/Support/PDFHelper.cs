namespace App.Diagnostics
{
	using System.IO;
	using iTextSharp.text.pdf;

	internal static class PDFHelper
	{
		/// <summary>
		/// Turns link actions that go to a named destination in another file (GoToR) into links to
		/// that name inside this file, where the merge has put the destinations. The file is
		/// rewritten in place.
		/// </summary>
		public static void MakeRemoteNamedDestinationsLocal(string pdfPath)
		{
			byte[] source = File.ReadAllBytes(pdfPath);
			PdfReader reader = new PdfReader(source);
			bool changed = false;
			for (int i = 1; i <= reader.NumberOfPages; i++)
			{
				PdfArray annots = reader.GetPageN(i).GetAsArray(PdfName.Annots);
				if (annots == null)
					continue;
				for (int k = 0; k < annots.Size; k++)
				{
					PdfDictionary action = annots.GetAsDict(k)?.GetAsDict(PdfName.A);
					if (action == null || !PdfName.Gotor.Equals(action.GetAsName(PdfName.S)))
						continue;
					PdfObject dest = action.Get(PdfName.D);
					if (dest == null || !(dest.IsString() || dest.IsName()))
						continue;
					action.Put(PdfName.S, PdfName.Goto);
					action.Remove(PdfName.F);
					action.Remove(PdfName.Newwindow);
					changed = true;
				}
			}
			if (!changed)
			{
				reader.Close();
				return;
			}
			using (FileStream output = new FileStream(pdfPath, FileMode.Create))
			{
				PdfStamper stamper = new PdfStamper(reader, output);
				stamper.Close();
			}
		}
	}
}

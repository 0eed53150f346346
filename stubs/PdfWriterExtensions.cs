// Replaces iText 5's PdfWriter.AddNamedDestinations(map, pageOffset), which
// iTextSharp.LGPLv2.Core lacks.
namespace iTextSharp.text.pdf
{
	using System.Collections.Generic;
	using System.Globalization;

	public static class PdfWriterExtensions
	{
		/// <summary>
		/// Adds each named destination of the map (SimpleNamedDestination's "page type values"
		/// form) to the written document, its page moved by pageOffset.
		/// </summary>
		public static void AddNamedDestinations(this PdfWriter writer, IDictionary<string, string> map, int pageOffset)
		{
			foreach (KeyValuePair<string, string> entry in map)
			{
				string[] parts = entry.Value.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
				int page = int.Parse(parts[0], CultureInfo.InvariantCulture) + pageOffset;
				PdfDestination destination;
				if (parts.Length > 4 && parts[1] == "XYZ")
					destination = new PdfDestination(PdfDestination.XYZ, Number(parts[2]), Number(parts[3]), Number(parts[4]));
				else
					destination = new PdfDestination(PdfDestination.FIT);
				destination.AddPage(writer.GetPageReference(page));
				writer.DirectContent.LocalDestination(entry.Key, destination);
			}
		}

		static float Number(string text)
		{
			float value;
			return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
		}
	}
}

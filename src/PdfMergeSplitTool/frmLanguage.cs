namespace PdfMergeSplitTool
{
	using System.Collections.Generic;
	using System.Drawing;

	/// <summary>
	/// The languages the program has resources for.
	/// </summary>
	public class frmLanguage
	{
		public static List<string> LangCodes = new List<string> { "en" };
		public static List<string> LangDesc = new List<string> { "English" };
		public static List<Image> LangImg = new List<Image> { new Bitmap(16, 16) };
	}
}

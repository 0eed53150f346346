namespace PdfMergeSplitTool
{
	/// <summary>
	/// The page choice of one row of the merge list: which pages of a PDF go into the merged file,
	/// or how an image is sized and placed on its page.
	/// </summary>
	public class PageRange
	{
		public bool Initialized = false;
		public bool IsImage = false;
		public bool AllPages = true;
		public bool Pages = false;
		public bool PagesOdd = false;
		public bool PagesEven = false;
		public bool PagesEvery = false;
		public bool PagesContainingText = false;
		public bool ImportReversed = false;
		public bool ScaleToFit = false;
		public bool ScaledSize = false;
		public bool ScaledPercentage = false;
		public bool AbsolutePosition = false;
		public bool HorizAlign = false;
		public bool VertiAlign = false;

		public int NumberOfPages = 0;
		// -1 until the options dialog has counted the chosen pages.
		public int IncludedNumberOfPages = -1;
		public int PagesFrom = 0;
		public int PagesTo = 0;
		public int PagesOddFrom = 0;
		public int PagesOddTo = 0;
		public int PagesEvenFrom = 0;
		public int PagesEvenTo = 0;
		public int PagesEveryValue = 0;
		public int PagesEveryFrom = 0;
		public int PagesEveryTo = 0;
		// -1 in ScaledWidth, ScaledPercetnageValue and AbsX means no value has been stored yet.
		public int ScaledWidth = -1;
		public int ScaledHeight = 0;
		public int ScaledPercetnageValue = -1;
		public int AbsX = -1;
		public int AbsY = 0;
		public int HorizAlignValue = 0;
		public int VertiAlignValue = 0;

		public string PageRanges = "";
		public string PageText = "";

		public PageRange Clone()
		{
			return (PageRange)MemberwiseClone();
		}
	}

	public class GetTitleAndNumberOfPagesResult
	{
		public string Title;
		public int NumberOfPages;
	}
}

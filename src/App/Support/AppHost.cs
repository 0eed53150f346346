/*
 * Holds the program's shared static settings and the helpers for messages and console output. The
 * switch fields start at false, 0 or empty. Most message boxes use ProductName as their caption,
 * while ShowQuestionMessage and ShowUnhandledException take the caption as an argument. Several
 * methods only forward to others, so one message style can be reached by more than one name.
 */
namespace App.Diagnostics
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	/// <summary>
	/// The program's shared state: the command line, the values its switches set, the product's
	/// names and addresses, and the message boxes and console output every part uses.
	/// </summary>
	internal static class AppHost
	{
		/// <summary>
		/// The command line's arguments and the files to add at start are kept here for other parts
		/// of the program to read.
		/// </summary>
		public static string[] Arguments;
		public static string[] InitialFilesToAdd;

		public static bool MergeMode = false;
		public static bool SplitMode = false;
		public static bool DeleteMode = false;
		public static bool ExtractMode = false;
		public static bool ExtraSwitch = false;
		public static bool OptionsOnlyCommand = false;
		public static bool HasFileOrSwitch = false;
		public static bool StartListeningForClients = false;
		public static bool ListeningIncludeSubFolders = false;

		public static int PagesFrom = 0;
		public static int PagesTo = 0;
		public static int EvenFrom = 0;
		public static int EvenTo = 0;
		public static int OddFrom = 0;
		public static int OddTo = 0;
		public static int Every = 0;
		public static int EveryFrom = 0;
		public static int EveryTo = 0;
		public static int BookmarkLevel = 0;
		public static int BlankPages = 0;

		public static string PageRanges = "";
		public static string Title = "";
		public static string Subject = "";
		public static string Author = "";
		public static string Keywords = "";
		public static string UserPassword = "";
		public static string OwnerPassword = "";
		public static string HeaderText = "";
		public static string FooterText = "";
		public static string OutputPattern = "";
		public static string OutputFolder = "";
		public static string PageText = "";

		public const string ProductName = "PDF Splitter and Merger Free";
		public const string WebsiteUrl = "http://www.product-site.example/";

		public static string FormProductName
		{
			// The title text is the product name followed by the assembly's version, taken from
			// Application.ProductVersion.
			get { return ProductName + " " + Application.ProductVersion; }
		}

		/// <summary>
		/// PDFs and the image types ImageLoader reads.
		/// </summary>
		public const string FileFilterForAdding = "PDF and image files|*.pdf;*.png;*.jpg;*.jpeg;*.gif;*.bmp;*.tif;*.tiff|PDF files|*.pdf|Image files|*.png;*.jpg;*.jpeg;*.gif;*.bmp;*.tif;*.tiff|All files|*.*";

		public static void ShowError(string text)
		{
			MessageBox.Show(text, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static void ShowWarning(string text)
		{
			MessageBox.Show(text, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		public static void ShowErrorMessage(string text)
		{
			ShowError(text);
		}

		public static void ShowErrorMessage(Exception ex)
		{
			ShowError(ex.Message);
		}

		public static void ShowWarningMessage(string text)
		{
			ShowWarning(text);
		}

		public static DialogResult ShowQuestionMessage(string text, string caption)
		{
			// Returns the button the user pressed, DialogResult.Yes or DialogResult.No, so the
			// caller can branch on it.
			return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		public static void ShowInformationMessage(string text)
		{
			MessageBox.Show(text, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public static void HandleException(Exception ex)
		{
			// The full exception text, including its stack trace, goes to standard error, while
			// the user sees only the message.
			LogError(ex.ToString());
			ShowError(ex.Message);
		}

		/// <summary>
		/// The error box of GlobalExceptionHooks.
		/// </summary>
		public static void ShowUnhandledException(string caption, string text)
		{
			MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static void WriteOutput(string text)
		{
			Console.WriteLine(text);
		}

		public static void LogError(string text)
		{
			Console.Error.WriteLine(text);
		}

		/// <summary>
		/// A P/Invoke declaration of the Windows user32 SendMessage function, for sending a window
		/// message to a handle.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
	}
}

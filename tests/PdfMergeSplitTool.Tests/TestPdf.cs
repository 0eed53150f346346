/*
 * Creates the PDFs the tests open using iTextSharp, and makes the test assembly run its tests one
 * at a time rather than in parallel.
 */
using System.Collections.Generic;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PdfMergeSplitTool.Tests
{
	/// <summary>
	/// Writes the small PDFs the tests read: one page for each text, an empty text giving a blank
	/// page, with optional bookmarks (title, page, level) and a user password.
	/// </summary>
	static class TestPdf
	{
		public static string Folder()
		{
			// Each call gets its own folder under the temp path, named by a random file name.
			string folder = Path.Combine(Path.GetTempPath(), "pmst-" + Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			return folder;
		}

		public static string Write(string path, string[] pages, string title = null, string password = null, params (string Title, int Page, int Level)[] bookmarks)
		{
			using (FileStream stream = new FileStream(path, FileMode.Create))
			{
				Document document = new Document(PageSize.A4);
				PdfWriter writer = PdfWriter.GetInstance(document, stream);
				// The owner password is the user password plus "-owner", and printing is the only
				// permission granted.
				if (password != null)
					writer.SetEncryption(true, password, password + "-owner", PdfWriter.ALLOW_PRINTING);
				if (title != null)
					document.AddTitle(title);
				document.Open();
				foreach (string text in pages)
				{
					document.NewPage();
					// Marking the page non-empty keeps a page that has no content, which NewPage
					// would otherwise drop.
					if (text == "")
						writer.PageEmpty = false;
					else
						document.Add(new Paragraph(text));
				}
				if (bookmarks.Length > 0)
				{
					List<System.util.INullValueDictionary<string, object>> top = new List<System.util.INullValueDictionary<string, object>>();
					List<System.util.INullValueDictionary<string, object>> kids = null;
					foreach (var mark in bookmarks)
					{
						var entry = new System.util.NullValueDictionary<string, object> { { "Title", mark.Title }, { "Action", "GoTo" }, { "Page", mark.Page + " Fit" } };
						// A level-1 mark opens a new top entry, and its Kids collect the later
						// marks of any other level, so the first mark must be level 1; for example
						// (A,1,1),(B,2,2),(C,3,1) nests B under A and leaves C at the top.
						if (mark.Level == 1)
						{
							kids = new List<System.util.INullValueDictionary<string, object>>();
							entry["Kids"] = kids;
							top.Add(entry);
						}
						else
							kids.Add(entry);
					}
					writer.Outlines = top;
				}
				document.Close();
			}
			return path;
		}
	}
}

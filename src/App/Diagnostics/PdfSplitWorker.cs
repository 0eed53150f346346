/*
 * Removes pages from each PDF listed in the main form's split table and writes the remaining pages
 * to new files, optionally with new metadata, header and footer settings, and encryption.
 * ProcessFiles drives the whole run: it opens each source with a password if needed, and uses
 * ShouldIncludePage to decide which pages to copy into a temporary document. It then hands that
 * temporary file to WriteOutput, which moves it or encrypts it into the final name from
 * ResolveOutputFilename. The public static fields are reset and filled for each file before a
 * DeleteHeaderFooterHelper is attached as the writer's page event, so they describe only the file
 * being written. All settings are read live from the option forms' controls, so every method here
 * assumes those singleton forms exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Data;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;
using iTextSharp.text;
using PdfMergeSplitTool;

namespace App.Diagnostics
{
	/// <summary>
	/// Holds no instance state; all work goes through static members, so two runs at the same time
	/// would overwrite each other's header, footer and counter fields.
	/// </summary>
	class PdfSplitWorker
	{
	public PdfSplitWorker()
	{
	}
		/// <summary>
		/// Flags for the current file, reset before each file and then set from the option forms;
		/// an image flag is set only when its path is non-empty and the file exists.
		/// </summary>
		public static bool hasHeaderText=false;
		public static bool hasHeaderImage = false;
		public static bool hasFooterText=false;
		public static bool hasFooterImage=false;

		/// <summary>
		/// Images converted for the current file, or null when that file has no usable header or
		/// footer image.
		/// </summary>
		public static iTextSharp.text.Image headerImage =null;
		public static iTextSharp.text.Image footerImage =null;

		/// <summary>
		/// Start at -1 and are set to 0 just before a file's pages are copied; includedPageCount
		/// then grows by one for each kept page.
		/// </summary>
		public static int includedPageCount = -1;
		public static int headerPageNumber = -1;
		public static int footerPageNumber = -1;

		/// <summary>
		/// Header and footer text after placeholder substitution, rebuilt for each file that has
		/// the text set.
		/// </summary>
		public static string headerText="";
		public static string footerText="";

		public static int processedFileCount = 0;

		public static string lastStatusText = "";
		/// <summary>
		/// Returns false when the user cancels a password prompt or a header or footer image cannot
		/// be loaded, and true otherwise; other exceptions are rethrown after cleanup. Output files
		/// written before a false return stay on disk.
		/// </summary>
		public static bool ProcessFiles()
		{
			
				// The Path and Tag columns are copied first, so passwords found later by prompting
				// update only this list, not the table.
				List<string> files = new List<string>();
				List<string> passwords = new List<string>();
				
				
				for (int i = 0; i < frmMain.Instance.dtSplit.Rows.Count; i++)
				{
					files.Add(frmMain.Instance.dtSplit.Rows[i]["Path"].ToString());
					passwords.Add(frmMain.Instance.dtSplit.Rows[i]["Tag"].ToString());
				}
				
				PdfReader reader = null;
				Document document = null;
				PdfWriter writer = null;
				string outputfile = "";
				string tmp = "";
				string firstoutputfile = "";
				string keywords = "";
				string author = "";
				string title = "";
				string subject = "";
				
				try
				{
					
					// Each iteration owns one reader, document, writer and temp file, and closes
					// or moves them before the next file starts.
					for (int i = 0; i < files.Count; i++)
					{
						outputfile = "";
						tmp = "";
						author = "";
						keywords = "";
						title = "";
						subject = "";
						int n = 1;
						
						
						// A non-empty Tag is tried as the password; a wrong one goes to the prompt
						// loop below, and other open errors go to the outer catch.
						try {
							if (passwords[i] != string.Empty)
							{
								reader = new PdfReader(files[i], System.Text.Encoding.Default.GetBytes(passwords[i]));
								
							}
							else
							{
								reader = new PdfReader(files[i]);
							}
						
						}
						catch (iTextSharp.text.pdf.BadPasswordException) {
							
							// failed turns true after any failed attempt, so the shared default
							// password is tried at most once before the user is asked. The loop
							// ends on a successful open or Cancel; a dialog result other than OK
							// or Cancel asks again.
							bool failed=false;
							
							bool success=false;
							while (success==false)
							{
								try {
									if ((frmMain.Instance.DefaultPassword=="") || (failed==true))
									{
										frmPassword frm = new frmPassword(files[i]);
										DialogResult res= frm.ShowDialog();
										if (res==DialogResult.OK)
										{
											reader = new PdfReader(files[i], System.Text.Encoding.Default.GetBytes(frm.txtPassword.Text));
											// With the box checked, the password typed here is
											// tried first for later locked files in this run.
											if (frm.chkPassword.Checked==true)
											{
												frmMain.Instance.DefaultPassword=frm.txtPassword.Text;
												
											}
											passwords[i]=frm.txtPassword.Text;
											break;
										}
										else if (res==DialogResult.Cancel)
										{
											AppHost.ShowError( "The file " +files[i]);
											return false;
										}
									}
									else
									{
										reader = new PdfReader(files[i], System.Text.Encoding.Default.GetBytes(frmMain.Instance.DefaultPassword));
										passwords[i]=frmMain.Instance.DefaultPassword;
										break;
									}
								}
								catch
								{
									AppHost.ShowError( "The file " +files[i]);
									failed=true;
								}
							}
						}
						
						n = reader.NumberOfPages;
						
						// The first page's rotated size is only the initial size; every kept page
						// sets its own size below.
						document = new iTextSharp.text.Document(reader.GetPageSizeWithRotation(1));
						tmp = Path.GetTempFileName();
						
						// Pages are written to a temp file first, so the final name can depend on
						// the first kept page and encryption can be applied afterwards.
						writer = PdfWriter.GetInstance(document, new FileStream(tmp, FileMode.Create));
						document.Open();
						
						
						// Unchecked means the metadata typed in the options replaces the source's;
						// checked keeps the source's values, using an empty string for any key
						// that is missing.
						if (frmOptionsDelete.Instance.Properties.chkProperties.Checked == false)
						{
							document.AddAuthor(frmOptionsDelete.Instance.Properties.txtAuthor.Text);
							document.AddKeywords(frmOptionsDelete.Instance.Properties.txtKeywords.Text);
							document.AddSubject(frmOptionsDelete.Instance.Properties.txtSubject.Text);
							document.AddTitle(frmOptionsDelete.Instance.Properties.txtTitle.Text);
						}
						else
						{
							if (reader.Info.ContainsKey("Author"))
							{
								author = reader.Info["Author"];
							}
							
							if (reader.Info.ContainsKey("Keywords"))
							{
								keywords = reader.Info["Keywords"];
							}
							if (reader.Info.ContainsKey("Title"))
							{
								title = reader.Info["Title"];
							}
							if (reader.Info.ContainsKey("Subject"))
							{
								subject = reader.Info["Subject"];
							}
							
							
							document.AddAuthor(author);
							document.AddSubject(subject);
							document.AddTitle(title);
							document.AddKeywords(keywords);
						}
						
						
						
						// An empty owner and user password both mean no encryption in WriteOutput.
						string ownerPassword = "";
						string userPassword = "";
						
						ownerPassword = frmOptionsDelete.Instance.Properties.txtOwnerPassword.Text;
						userPassword = frmOptionsDelete.Instance.Properties.txtUserPassword.Text;
						
						
						
						
						
						
						hasHeaderText=false;
						hasHeaderImage = false;
						hasFooterText=false;
						hasFooterImage=false;
						
						if (frmOptionsDelete.Instance.Header.txtHeader.Text != string.Empty)
						{
							hasHeaderText=true;
						}
						if (frmOptionsDelete.Instance.Footer.txtFooter.Text != string.Empty)
						{
							hasFooterText=true;
						}
						if (frmOptionsDelete.Instance.Header.txtHeaderImage.Text != string.Empty)
						{
							if (File.Exists(frmOptionsDelete.Instance.Header.txtHeaderImage.Text))
							{
								hasHeaderImage = true;
							}
						}
						if (frmOptionsDelete.Instance.Footer.txtFooterImage.Text != string.Empty)
						{
							if (File.Exists(frmOptionsDelete.Instance.Footer.txtFooterImage.Text))
							{
								hasFooterImage=true;
							}
						}
						
						
						// Cleared so that an image from the previous file is never reused.
						headerImage=null;
						footerImage=null;
						
					if (hasHeaderImage == true)
					{
						System.Drawing.Image headerimage =null;
						
						try
						{
							headerimage = ImageLoader.LoadImage(frmOptionsDelete.Instance.Header.txtHeaderImage.Text);
						}
						catch
						{
							AppHost.ShowError( "Could not open header image");
							// The page-less temp document gets an empty page so that it closes,
							// then its file is removed.
							writer.PageEmpty = false;
							document.Close();
							reader.Close();
							File.Delete(tmp);
							return false;
						}
						
						// The image is loaded through System.Drawing, saved to a temp file and
						// read back by iTextSharp, then that temp file is deleted.
						string tempImageFile = Path.GetTempFileName();
						
						headerimage.Save(tempImageFile);
						headerimage.Dispose();
						headerImage = iTextSharp.text.Image.GetInstance(tempImageFile);
						File.Delete(tempImageFile);
					}
					
					
					
						if (hasHeaderText ==true)
						{
							// [PAGE] and [PAGENUM] become a count, not the current page number.
							// For example, with a header range of 1 to 5 and pages 2 and 4
							// removed, both become 3.
							int PageCountHeader = CountHeaderPages(n, reader);
							
							// Title, author and subject come from the Properties boxes even when
							// the source's own metadata is being kept.
							headerText = frmOptionsDelete.Instance.Header.txtHeader.Text.Replace("[PAGE]", PageCountHeader.ToString()).Replace("[PAGENUM]", PageCountHeader.ToString()).Replace("[DATE]", DateTime.Now.ToShortDateString()).Replace("[CURRENTDATE]", DateTime.Now.ToShortDateString()).Replace("[CURRENTTITLE]", frmOptionsDelete.Instance.Properties.txtTitle.Text).Replace("[TITLE]", frmOptionsDelete.Instance.Properties.txtTitle.Text).Replace("[CURRENTAUTHOR]", frmOptionsDelete.Instance.Properties.txtAuthor.Text).Replace("[AUTHOR]", frmOptionsDelete.Instance.Properties.txtAuthor.Text).Replace("[CURRENTSUBJECT]", frmOptionsDelete.Instance.Properties.txtSubject.Text).Replace("[SUBJECT]", frmOptionsDelete.Instance.Properties.txtSubject.Text);
						}
						if (hasFooterText ==true)
						{
							int PageCountFooter = CountFooterPages(n, reader);
							
							footerText = frmOptionsDelete.Instance.Footer.txtFooter.Text.Replace("[PAGE]", PageCountFooter.ToString()).Replace("[PAGENUM]", PageCountFooter.ToString()).Replace("[DATE]", DateTime.Now.ToShortDateString()).Replace("[CURRENTDATE]", DateTime.Now.ToShortDateString()).Replace("[CURRENTTITLE]", frmOptionsDelete.Instance.Properties.txtTitle.Text).Replace("[TITLE]", frmOptionsDelete.Instance.Properties.txtTitle.Text).Replace("[CURRENTAUTHOR]", frmOptionsDelete.Instance.Properties.txtAuthor.Text).Replace("[AUTHOR]", frmOptionsDelete.Instance.Properties.txtAuthor.Text).Replace("[CURRENTSUBJECT]", frmOptionsDelete.Instance.Properties.txtSubject.Text).Replace("[SUBJECT]", frmOptionsDelete.Instance.Properties.txtSubject.Text);
						}
						if (hasFooterImage ==true)
						{
							System.Drawing.Image footerimage = null;
							try
							{
								footerimage = ImageLoader.LoadImage(frmOptionsDelete.Instance.Footer.txtFooterImage.Text);
							}
							catch
							{
								AppHost.ShowError( "Could not open footer image");
								writer.PageEmpty = false;
								document.Close();
								reader.Close();
								File.Delete(tmp);
								return false;
								
							}
							
							// Same conversion through a temp file as for the header image.
							string tempImageFile = Path.GetTempFileName();
							footerimage.Save(tempImageFile);
							footerimage.Dispose();
							footerImage = iTextSharp.text.Image.GetInstance(tempImageFile);
							File.Delete(tempImageFile);
						}
						
						
						
						// The page event is attached only after every static field above is set,
						// and before any page is added.
						DeleteHeaderFooterHelper PageE = new DeleteHeaderFooterHelper();
						
						writer.PageEvent=PageE;
						
						// Reset here, before the page loop, so the counts start again for each
						// file.
						headerPageNumber=0;
						footerPageNumber =0;
						includedPageCount=0;
						
						PdfContentByte cb = writer.DirectContent;
						PdfImportedPage page = null;
						
						
						// Page numbers are 1-based, as in PdfReader.
						for (int x = 1; x <= n; x++)
						{
							if (ShouldIncludePage(x, reader) == true)
							{
								
								// The output name is fixed from the first kept page. For example,
								// the pattern "[FILENAME]_p[PAGE]" with report.pdf, where pages 1
								// and 2 are removed, gives "report_p3.pdf".
								if (outputfile == string.Empty) {
									
									outputfile = ResolveOutputFilename(files[i], x) + ".pdf";
									
									if (firstoutputfile == string.Empty)
									{
										firstoutputfile = outputfile;
									
									}
								}

								// SetPageSize affects only the next page, so it must come before
								// NewPage for each imported page to keep its own size.
								iTextSharp.text.Rectangle rec = new iTextSharp.text.Rectangle(reader.GetPageSizeWithRotation(x).Width, reader.GetPageSizeWithRotation(x).Height);

								document.SetPageSize(rec);
								document.NewPage();
							
								page = writer.GetImportedPage(reader, x);
								
								int rotation = reader.GetPageRotation(x);
								
								// Pages rotated by 90 degrees get a matrix that turns them a
								// quarter turn and shifts them up by the rotated height, so the
								// imported content lands inside the swapped width and height.
								// 270 degrees turns the other way and shifts right by the rotated
								// width; 180 degrees turns them over and shifts by both.
								if (rotation==90)
								{
									cb.AddTemplate (page,  0,   -1f,   1f,   0,   0,  reader.GetPageSizeWithRotation(x).Height);
								}
								else if (rotation == 270)
								{
									cb.AddTemplate (page,  0,   1f,   -1f,   0,   reader.GetPageSizeWithRotation(x).Width,  0);
								}
								else if (rotation == 180)
								{
									cb.AddTemplate (page,  -1f,   0,   0,   -1f,   reader.GetPageSizeWithRotation(x).Width,  reader.GetPageSizeWithRotation(x).Height);
								}
								else
								{
									cb.AddTemplate(page, 1f, 0, 0, 1f, 0, 0);
								}
							
							
								// Counts only pages actually copied into the output.
								includedPageCount =includedPageCount + 1;
								
								
							}
						}
						
						if (outputfile == string.Empty)
						{
							// Every page of this file is removed, so it gives no output. The
							// temp document gets an empty page so that it closes, then its file
							// is removed.
							writer.PageEmpty = false;
							document.Close();
							reader.Close();
							File.Delete(tmp);
							continue;
						}
						// Closing the document finishes and releases the temp file before
						// WriteOutput moves or reads it.
						document.Close();
						reader.Close();
						
						
						WriteOutput(tmp, outputfile,ownerPassword,userPassword);
						
					}
					
					
					// Originals are deleted only after every file has been processed. A failed
					// deletion does not stop the loop.
					if (frmOptionsDelete.Instance.Misc.chkDeleteOriginals.Checked==true)
					{
						// err is replaced on each failure, so the message shown after the loop
						// names only the latest file that could not be deleted.
						string err="";
						for (int i=0;i < frmMain.Instance.dtSplit.Rows.Count;i++)
						{
							try
							{
								File.Delete(frmMain.Instance.dtSplit.Rows[i]["Path"].ToString());
							}
							catch (Exception ex)
							{
								err = "Could not delete file: " + frmMain.Instance.dtSplit.Rows[i]["Path"].ToString() + "\r" + ex.Message;
							}
						}
						
						if (err != string.Empty)
						{
							AppHost.ShowError( err);
						}
						
					}

					if (frmOptionsDelete.Instance.Misc.chkOpenDestinationFolder.Checked == true)
					{
						// ".pdf" is added to each output name, so the pattern given to
						// ResolveOutputFilename is expected to produce a name without an extension.
						System.Diagnostics.Process.Start("EXPLORER.EXE", "/select,\"" + firstoutputfile + "\"");
					}
					
			
					
				}
				catch (Exception ex)
				{
					
					// Cleans up the current file's document and temp file, then rethrows to the
					// caller.
					if (document != null) { document.Close(); }
					if (File.Exists(tmp))
					{
						try
						{
							File.Delete(tmp);
						}
						catch { }
					}
					
					throw ex;
				}
				
			
	
			return true;
		}
		
		/// <summary>
		/// True when header text is set and the page lies in the inclusive header range. For
		/// example, with a range of 2 to 4, page 4 gives true and page 5 gives false.
		/// </summary>
		public static bool IsHeaderTextPage(int pagenum)
		{

				if (frmOptionsDelete.Instance.Header.txtHeader.Text != string.Empty)
				{
					
					if (pagenum < frmOptionsDelete.Instance.Header.nudFrom.Value || pagenum > frmOptionsDelete.Instance.Header.nudTo.Value)
					{
						return false;
					}
					else
					{
						return true;
					}
				}
				else
				{
					return false;
				}
	
		
			
		}
		
		
		/// <summary>
		/// Same header range as IsHeaderTextPage, but it also needs the header image file to exist
		/// on disk.
		/// </summary>
		public static bool IsHeaderImagePage(int pagenum)
		{
			
				if (frmOptionsDelete.Instance.Header.txtHeaderImage.Text != string.Empty)
				{
					if (File.Exists(frmOptionsDelete.Instance.Header.txtHeaderImage.Text))
					{
						
						if (pagenum < frmOptionsDelete.Instance.Header.nudFrom.Value || pagenum > frmOptionsDelete.Instance.Header.nudTo.Value)
						{
							return false;
						}
						else
						{
							return true;
						}
					}
					else
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			
		
		}
		
		
		/// <summary>
		/// The footer counterpart of IsHeaderTextPage, using the footer range.
		/// </summary>
		public static bool IsFooterTextPage(int pagenum)
		{
			
				if (frmOptionsDelete.Instance.Footer.txtFooter.Text != string.Empty)
				{
					
					if (pagenum < frmOptionsDelete.Instance.Footer.nudFrom.Value || pagenum > frmOptionsDelete.Instance.Footer.nudTo.Value)
					{
						return false;
					}
					else
					{
						return true;
					}
				}
				else
				{
					return false;
				}

			
		
		}
		
		/// <summary>
		/// The footer counterpart of IsHeaderImagePage, using the footer range and image path.
		/// </summary>
		public static bool IsFooterImagePage(int pagenum)
		{
			
				if (frmOptionsDelete.Instance.Footer.txtFooterImage.Text != string.Empty)
				{
					if (File.Exists(frmOptionsDelete.Instance.Footer.txtFooterImage.Text))
					{
						
						if (pagenum < frmOptionsDelete.Instance.Footer.nudFrom.Value || pagenum > frmOptionsDelete.Instance.Footer.nudTo.Value)
						{
							return false;
						}
						else
						{
							return true;
						}
					}
					else
					{
						return false;
					}
				}
				else
				{
					return false;
				}

			
		
		}
		
		/// <summary>
		/// Returns false, so the page is removed, as soon as any enabled rule matches, and true
		/// only if none does. The rules are checked in order, with the costly text extraction last.
		/// </summary>
		public static bool ShouldIncludePage(int pagenum, PdfReader pr)
		{


				// The From and To bounds are inclusive; with 3 to 5 set, pages 3, 4 and 5 are
				// removed.
				if (frmOptionsDelete.Instance.DeleteExtractPages.chkPagesFromTo.Checked == true)
				{
					if (!(pagenum < frmOptionsDelete.Instance.DeleteExtractPages.nudFrom.Value))
					{
						if (!(pagenum > frmOptionsDelete.Instance.DeleteExtractPages.nudTo.Value))
						{
							return false;
						}
						
					}
					
				}
				if (frmOptionsDelete.Instance.DeleteExtractPages.chkOdd.Checked == true)
				{
					// This rule touches only odd pages inside the odd range; the even rule below
					// works the same way for even pages.
					if (pagenum % 2 != 0)
					{
						if (!(pagenum < frmOptionsDelete.Instance.DeleteExtractPages.nudOddFrom.Value))
						{
							if (!(pagenum > frmOptionsDelete.Instance.DeleteExtractPages.nudOddTo.Value))
							{
								return false;
							}
						}
					}
				}
				
				if (frmOptionsDelete.Instance.DeleteExtractPages.chkEven.Checked == true)
				{
					if (pagenum % 2 == 0)
					{
						if (!(pagenum < frmOptionsDelete.Instance.DeleteExtractPages.nudEvenFrom.Value))
						{
							if (!(pagenum > frmOptionsDelete.Instance.DeleteExtractPages.nudEvenTo.Value))
							{
								return false;
							}
						}
					}
					
				}
				
				
				// Removes every Nth page, counted from the range start. For example, with a range
				// of 3 to 10 and N = 2, pages 3, 5, 7 and 9 are removed, while page 6 stays
				// because (6 - 3) % 2 = 1.
				if (frmOptionsDelete.Instance.DeleteExtractPages.chkEvery.Checked == true)
				{
					if (!(pagenum < frmOptionsDelete.Instance.DeleteExtractPages.nudEveryFrom.Value))
					{
						if (!(pagenum > frmOptionsDelete.Instance.DeleteExtractPages.nudEveryTo.Value))
						{
							int startingpoint = (int) frmOptionsDelete.Instance.DeleteExtractPages.nudEveryFrom.Value;
							
							if (((pagenum - startingpoint) % frmOptionsDelete.Instance.DeleteExtractPages.nudEvery.Value) == 0)
							{
								return false;
							}
							
						}
					}
					
					
				}
				
				// Ranges are separated by ";" and written as "a-b" or as a single page. For
				// example, "1-3;7" removes pages 1, 2, 3 and 7.
				if (frmOptionsDelete.Instance.DeleteExtractPages.txtPageRanges.Text.Trim() != string.Empty)
				{
					
					string pages = frmOptionsDelete.Instance.DeleteExtractPages.txtPageRanges.Text;
					
					string[] allpages = pages.Split(new string[] {
						";"
					}, StringSplitOptions.RemoveEmptyEntries);
					
					foreach (string p in allpages) {
						string[] fromto = p.Split(new string[] {
							"-"
						}, StringSplitOptions.RemoveEmptyEntries);
						
						// An entry that is not a number makes int.Parse throw, which ends the run
						// through ProcessFiles' outer catch.
						int from = int.Parse(fromto[0]);
						// A single number, or a form like "5-" whose empty part is dropped by the
						// split, covers just that one page.
						int to = fromto.Length > 1 ? int.Parse(fromto[1]) : from;
						
						
						if (pagenum >= from && pagenum <= to) {
							return false;
						}
					}
					
				}
				
				if (frmOptionsDelete.Instance.DeleteExtractPages.chkText.Checked == true)
				{
					
					// The text is extracted again for each page checked; an empty search text is
					// found in every page, so every page would be removed.
					if (PdfTextExtractor.GetTextFromPage(pr, pagenum).Contains(frmOptionsDelete.Instance.DeleteExtractPages.txtText.Text) == true)
					{
						return false;
					}
					
				}
				
				
				return true;

		}
		
		
		/// <summary>
		/// Counts the pages that are both kept and inside the header text range. CountFooterPages
		/// does the same for the footer; this count fills [PAGE] in the header text.
		/// </summary>
		private static int CountHeaderPages(int TotalPages, PdfReader pr)
		{
			int pagecount = 0;
			
			for (int i = 1; i <= TotalPages; i++)
			{
				
				if (ShouldIncludePage(i, pr) == true)
				{
					
					if (IsHeaderTextPage( i) == true)
					{
						pagecount++;
					}
				}
			}
			
			
			return pagecount;
		}
		
		
		/// <summary>
		/// Same as CountHeaderPages, but uses the footer range for the footer text.
		/// </summary>
		private static int CountFooterPages(int TotalPages, PdfReader pr)
		{
			int pagecount = 0;
			
			for (int i = 1; i <= TotalPages; i++)
			{
				
				if (ShouldIncludePage(i, pr) == true)
				{
					
					if (IsFooterTextPage( i) == true)
					{
						pagecount++;
					}
				}
			}
			
			
			return pagecount;
		}
		
		
		/// <summary>
		/// Builds the full output path without an extension; ProcessFiles adds ".pdf".
		/// </summary>
		private static string ResolveOutputFilename(string inputfile, int curpage)
		{
			// The page and file-name placeholders are replaced here, and
			// CommandLineProcessor.ReplacePlaceholders handles the rest.
			string filename = frmOptionsDelete.Instance.OutputFile.txtOutputPattern.Text;
			
			filename = filename.Replace("[PAGENUM]", curpage.ToString());
			filename = filename.Replace("[PAGE]", curpage.ToString());
			
			filename = filename.Replace("[FILENAME]", Path.GetFileNameWithoutExtension(inputfile));
			filename = filename.Replace("[ORIGINALFILENAME]", Path.GetFileNameWithoutExtension(inputfile));
			
			filename = CommandLineProcessor.ReplacePlaceholders(filename);
			
			// Checked puts the output next to its source; otherwise it goes to the chosen output
			// folder.
			if (frmOptionsDelete.Instance.OutputFile.chkSameFolder.Checked == true) {
				return Path.Combine(Path.GetDirectoryName(inputfile), filename);
			}
			else
			{
				return Path.Combine(frmOptionsDelete.Instance.OutputFile.txtOutputFolder.Text, filename);
			}
			
		}
	
		/// <summary>
		/// Moves or encrypts the closed temp file into its final name, replacing any file already
		/// there, and removes the temp file in both cases.
		/// </summary>
		private static void WriteOutput(string tempfile, string outputfile, string ownerPassword, string userPassword)
		{
			
			// With no password at all, the temp file is just moved into place, with no encryption
			// step.
			if (ownerPassword == string.Empty) {
				if (userPassword == string.Empty) {
					if (File.Exists(outputfile))
					{
						File.Delete(outputfile);
					}
					File.Move(tempfile, outputfile);
					
					return ;
				}
			}
			
			using (Stream input = new FileStream(tempfile, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				using (Stream output = new FileStream(outputfile, FileMode.Create, FileAccess.Write, FileShare.None))
				{
					PdfReader reader = new iTextSharp.text.pdf.PdfReader(input);
					// An empty password becomes null, so setting only one of the two still
					// encrypts.
					if (ownerPassword == string.Empty)
					{
						ownerPassword = null;
					}
					if (userPassword == string.Empty)
					{
						userPassword = null;
					}
					
					// Starts with no permissions, and each checked box ORs in its flag.
					int perms = 0;
					if (frmOptionsDelete.Instance.Properties.chkAnnotations.Checked == true)
					{
						perms = perms | iTextSharp.text.pdf.PdfWriter.ALLOW_MODIFY_ANNOTATIONS ;
					}
					
					if (frmOptionsDelete.Instance.Properties.chkAssembly.Checked == true)
					{
						perms = perms | iTextSharp.text.pdf.PdfWriter.ALLOW_ASSEMBLY ;
					}
					if (frmOptionsDelete.Instance.Properties.chkCopy.Checked == true)
					{
						perms = perms | iTextSharp.text.pdf.PdfWriter.ALLOW_COPY;
					}
					if (frmOptionsDelete.Instance.Properties.chkFormFill.Checked == true)
					{
						perms = perms | iTextSharp.text.pdf.PdfWriter.ALLOW_FILL_IN;
					}
					if (frmOptionsDelete.Instance.Properties.chkHighPrinting.Checked == true)
					{
						// High-quality printing also sets the degraded-printing flag, so it allows
						// both kinds of printing.
						perms = perms | iTextSharp.text.pdf.PdfWriter.ALLOW_DEGRADED_PRINTING | iTextSharp.text.pdf.PdfWriter.ALLOW_PRINTING ;
					}
					
					if (frmOptionsDelete.Instance.Properties.chkLowPrinting.Checked == true)
					{
						perms = perms | iTextSharp.text.pdf.PdfWriter.ALLOW_DEGRADED_PRINTING ;
					}
					
					if (frmOptionsDelete.Instance.Properties.chkModifyContents.Checked == true)
					{
						perms = perms | iTextSharp.text.pdf.PdfWriter.ALLOW_MODIFY_CONTENTS ;
					}
					if (frmOptionsDelete.Instance.Properties.chkScreenReaders.Checked == true)
					{
						perms = perms | iTextSharp.text.pdf.PdfWriter.ALLOW_SCREENREADERS  ;
					}
					
					// Passing true asks for the stronger 128-bit encryption.
					iTextSharp.text.pdf.PdfEncryptor.Encrypt(reader, output, true, userPassword , ownerPassword, perms);
					
				}
			}
			
			// Runs after both streams are disposed, so the temp file is no longer open when it is
			// deleted.
			File.Delete(tempfile);
			
		}
		
		
		
		
	}
}

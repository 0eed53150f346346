/*
 * Splits each PDF listed in the main form's split table into several output files, using the
 * options on the split options form. Run opens each source, asking for a password when needed, and
 * asks GetParts for the page lists. For each part it writes the pages to a temp file, copying
 * metadata, header and footer state and the bookmarks that fall in it. SaveOutput then moves or
 * encrypts that temp file to the name ResolveOutputName built. The public static header and footer
 * fields hold the current part's state and are set again before each part's page event is
 * attached.
 */
namespace App.Diagnostics
{
    using iTextSharp.text.pdf;
    using iTextSharp.text.pdf.parser;
    using PdfMergeSplitTool;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// The split job: writes each document of the split list into several files, a new file
    /// starting at each split point that frmOptionsSplit's SplitPages panel sets.
    /// </summary>
    internal class SplitCommand
    {
        /// <summary>
        /// Per-part stamp state: for each part Run sets the flags, images and texts, attaches the
        /// page event and then resets the three counters to 0. The -1 and empty defaults hold only
        /// until the first part starts.
        /// </summary>
        public static bool HasHeaderText = false;
        public static bool HasHeaderImage = false;
        public static bool HasFooterText = false;
        public static bool HasFooterImage = false;
        public static iTextSharp.text.Image HeaderImage = null;
        public static iTextSharp.text.Image FooterImage = null;
        public static int PagesWritten = -1;
        public static int HeaderStampCount = -1;
        public static int FooterStampCount = -1;
        public static string HeaderText = "";
        public static string FooterText = "";

        /// <summary>
        /// Returns false when a source can't be opened or a stamp image is invalid. Parts saved
        /// before that point stay on disk. Any other exception is rethrown after the part in
        /// progress is cleaned up.
        /// </summary>
        public static bool Run()
        {
            frmOptionsSplit options = frmOptionsSplit.Instance;
            List<string> files = new List<string>();
            List<string> passwords = new List<string>();
            // The two lists stay index-aligned: row i's Path and its Tag, which holds a stored
            // password or is empty, share index i.
            for (int i = 0; i < frmMain.Instance.dtSplit.Rows.Count; i++)
            {
                files.Add(frmMain.Instance.dtSplit.Rows[i]["Path"].ToString());
                passwords.Add(frmMain.Instance.dtSplit.Rows[i]["Tag"].ToString());
            }
            iTextSharp.text.Document document = null;
            string path = "";
            string firstOutputFile = "";
            try
            {
                for (int j = 0; j < files.Count; j++)
                {
                    PdfReader reader = null;
                    try
                    {
                        // An empty Tag opens the file without a password. Otherwise the Tag text
                        // is turned into bytes with the system's default code page.
                        reader = passwords[j] != string.Empty ? new PdfReader(files[j], Encoding.Default.GetBytes(passwords[j])) : new PdfReader(files[j]);
                    }
                    catch (BadPasswordException)
                    {
                        // As in PdfOperations: the shared default password is tried once, then the
                        // dialog is shown until a password works or the user cancels.
                        bool failed = false;
                        // The loop leaves only by break, once a reader is open, or by returning
                        // false on Cancel. A dialog closed with any other result just shows the
                        // dialog again.
                        while (true)
                        {
                            try
                            {
                                if ((frmMain.Instance.DefaultPassword == "") || failed)
                                {
                                    frmPassword password = new frmPassword(files[j]);
                                    if (password.ShowDialog() == DialogResult.OK)
                                    {
                                        reader = new PdfReader(files[j], Encoding.Default.GetBytes(password.txtPassword.Text));
                                        if (password.chkPassword.Checked)
                                        {
                                            frmMain.Instance.DefaultPassword = password.txtPassword.Text;
                                        }
                                        break;
                                    }
                                    if (password.DialogResult == DialogResult.Cancel)
                                    {
                                        AppHost.ShowWarning("Unable to open " + files[j]);
                                        return false;
                                    }
                                }
                                else
                                {
                                    reader = new PdfReader(files[j], Encoding.Default.GetBytes(frmMain.Instance.DefaultPassword));
                                    break;
                                }
                            }
                            catch
                            {
                                // Any failure here, whether a wrong default password or a wrong
                                // typed one, sets failed. The next pass then goes to the dialog
                                // rather than retrying the default password.
                                AppHost.ShowWarning("Unable to open " + files[j]);
                                failed = true;
                            }
                        }
                    }
                    // If every page is left out as blank, GetParts returns no parts. The source
                    // then produces no files but is still closed below.
                    List<List<int>> parts = GetParts(reader);
                    for (int part = 0; part < parts.Count; part++)
                    {
                        List<int> pages = parts[part];
                        // The part's name is fixed before its file is begun.
                        string outputFile = ResolveOutputName(files[j], part + 1);
                        // Only the first file written across all sources is kept, for the Explorer
                        // selection at the end.
                        if (firstOutputFile == string.Empty)
                        {
                            firstOutputFile = outputFile;
                        }
                        // The document starts with the first page's size. Each page below sets its
                        // own size again before NewPage.
                        document = new iTextSharp.text.Document(reader.GetPageSizeWithRotation(pages[0]));
                        // Each part is written to a new temp file first. SaveOutput later moves it
                        // to the output name or writes an encrypted copy there.
                        path = System.IO.Path.GetTempFileName();
                        PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(path, FileMode.Create));
                        document.Open();
                        // When the box is unchecked, the typed metadata is used. When it is
                        // checked, the source's Info entries are copied, and any missing key
                        // becomes an empty string.
                        if (!options.Properties.chkProperties.Checked)
                        {
                            document.AddAuthor(options.Properties.txtAuthor.Text);
                            document.AddKeywords(options.Properties.txtKeywords.Text);
                            document.AddSubject(options.Properties.txtSubject.Text);
                            document.AddTitle(options.Properties.txtTitle.Text);
                        }
                        else
                        {
                            document.AddAuthor(reader.Info.ContainsKey("Author") ? reader.Info["Author"] : "");
                            document.AddKeywords(reader.Info.ContainsKey("Keywords") ? reader.Info["Keywords"] : "");
                            document.AddSubject(reader.Info.ContainsKey("Subject") ? reader.Info["Subject"] : "");
                            document.AddTitle(reader.Info.ContainsKey("Title") ? reader.Info["Title"] : "");
                        }
                        // Header and footer flags are re-read from the form for every part. An
                        // image counts only if its path is non-empty and the file exists.
                        HasHeaderText = options.Header.txtHeader.Text != string.Empty;
                        HasFooterText = options.Footer.txtFooter.Text != string.Empty;
                        HasHeaderImage = options.Header.txtHeaderImage.Text != string.Empty && File.Exists(options.Header.txtHeaderImage.Text);
                        HasFooterImage = options.Footer.txtFooterImage.Text != string.Empty && File.Exists(options.Footer.txtFooterImage.Text);
                        HeaderImage = null;
                        FooterImage = null;
                        try
                        {
                            if (HasHeaderImage)
                            {
                                HeaderImage = LoadStampImage(options.Header.txtHeaderImage.Text);
                            }
                            if (HasFooterImage)
                            {
                                FooterImage = LoadStampImage(options.Footer.txtFooterImage.Text);
                            }
                        }
                        catch
                        {
                            AppHost.ShowWarning("Invalid header or footer image");
                            // Marking the page as not empty lets Close finish a document that has
                            // no pages yet, since iText throws when closing an empty one. The
                            // reader and the temp file are then released before returning false.
                            writer.PageEmpty = false;
                            document.Close();
                            reader.Close();
                            File.Delete(path);
                            return false;
                        }
                        if (HasHeaderText)
                        {
                            // The {{p}} count is taken over the part's own page numbers. For a
                            // 10-page part with header range 3 to 20, pages 3 to 10 match, giving
                            // 8.
                            HeaderText = ReplaceTextPlaceholders(options.Header.txtHeader.Text, CountStampPages(pages.Count, IsHeaderPage));
                        }
                        if (HasFooterText)
                        {
                            FooterText = ReplaceTextPlaceholders(options.Footer.txtFooter.Text, CountStampPages(pages.Count, IsFooterPage));
                        }
                        writer.PageEvent = new SplitHeaderFooterHelper();
                        // Counters are zeroed after the page event is attached and before the
                        // first page is added, so each part counts from 0.
                        HeaderStampCount = 0;
                        FooterStampCount = 0;
                        PagesWritten = 0;
                        PdfContentByte directContent = writer.DirectContent;
                        foreach (int pageNumber in pages)
                        {
                            // iText applies a page size to the next page it starts, so the size
                            // must be set before NewPage. The size used already includes the
                            // source page's rotation.
                            document.SetPageSize(new iTextSharp.text.Rectangle(reader.GetPageSizeWithRotation(pageNumber).Width, reader.GetPageSizeWithRotation(pageNumber).Height));
                            document.NewPage();
                            // The imported page keeps its unrotated content. Each branch uses a
                            // matrix that turns it by the source's /Rotate angle (90, 180 or 270)
                            // into the rotated page box. Any other rotation value is drawn
                            // unchanged.
                            PdfImportedPage page = writer.GetImportedPage(reader, pageNumber);
                            int rotation = reader.GetPageRotation(pageNumber);
                            if (rotation == 90)
                            {
                                directContent.AddTemplate(page, 0f, -1f, 1f, 0f, 0f, reader.GetPageSizeWithRotation(pageNumber).Height);
                            }
                            else if (rotation == 270)
                            {
                                directContent.AddTemplate(page, 0f, 1f, -1f, 0f, reader.GetPageSizeWithRotation(pageNumber).Width, 0f);
                            }
                            else if (rotation == 180)
                            {
                                directContent.AddTemplate(page, -1f, 0f, 0f, -1f, reader.GetPageSizeWithRotation(pageNumber).Width, reader.GetPageSizeWithRotation(pageNumber).Height);
                            }
                            else
                            {
                                directContent.AddTemplate(page, 1f, 0f, 0f, 1f, 0f, 0f);
                            }
                            PagesWritten++;
                        }
                        // Bookmarks are read again for every part, so trimming one part's copy
                        // does not affect the next part.
                        if (options.Bookmarks.chkAddExisting.Checked)
                        {
                            // The source's bookmarks that point into this part, moved to the
                            // part's own page numbers.
                            IList<System.util.INullValueDictionary<string, object>> bookmarks = SimpleBookmark.GetBookmark(reader);
                            if (bookmarks != null)
                            {
                                // Parts are contiguous page runs, because GetParts closes a part
                                // at every left-out page. That lets the first and last page
                                // describe the whole part.
                                int first = pages[0];
                                int last = pages[pages.Count - 1];
                                List<int> outside = new List<int>();
                                if (first > 1)
                                {
                                    // EliminatePages takes from-to pairs. For pages 5 to 8 of 10
                                    // the list is [1, 4, 9, 10], and bookmarks into pages 1 to 4
                                    // and 9 to 10 are removed.
                                    outside.AddRange(new[] { 1, first - 1 });
                                }
                                if (last < reader.NumberOfPages)
                                {
                                    outside.AddRange(new[] { last + 1, reader.NumberOfPages });
                                }
                                if (outside.Count > 0)
                                {
                                    SimpleBookmark.EliminatePages(bookmarks, outside.ToArray());
                                }
                                // Shifting by 1 - first maps the part's first page to 1. For a
                                // part starting at page 5, the shift is -4, so page 5 becomes 1
                                // and page 8 becomes 4.
                                SimpleBookmark.ShiftPageNumbers(bookmarks, 1 - first, null);
                                writer.Outlines = bookmarks;
                            }
                        }
                        // Close finishes writing the temp file, which SaveOutput then reads or
                        // moves.
                        document.Close();
                        SaveOutput(path, outputFile, options.Properties.txtOwnerPassword.Text, options.Properties.txtUserPassword.Text);
                    }
                    // The reader stays open through all of a source's parts, because each part
                    // imports its pages from it.
                    reader.Close();
                }
                // Originals are deleted only after every source has been split. A failed deletion
                // is reported but does not stop the rest.
                if (options.Misc.chkDeleteOriginals.Checked)
                {
                    string message = "";
                    for (int k = 0; k < files.Count; k++)
                    {
                        try
                        {
                            File.Delete(files[k]);
                        }
                        catch (Exception exception)
                        {
                            message = "Deletion of - " + files[k] + " - Failed! | " + exception.Message;
                        }
                    }
                    if (message != string.Empty)
                    {
                        AppHost.ShowWarning(message);
                    }
                }
                if (options.Misc.chkOpenDestinationFolder.Checked)
                {
                    // The /select argument opens Explorer with the first output file highlighted.
                    Process.Start("Explorer.exe", "/e, /select,\"" + firstOutputFile + "\"");
                }
            }
            catch (Exception)
            {
                // Only the part in progress is undone: its open document is closed and its temp
                // file removed. Outputs already saved stay. Failure to delete the temp file is
                // ignored so the original exception is rethrown.
                if (document != null && document.IsOpen())
                {
                    document.Close();
                }
                if (File.Exists(path))
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch
                    {
                    }
                }
                throw;
            }
            return true;
        }

        /// <summary>
        /// The pages of each output file, in order. A new file starts at every split point of the
        /// checked rules; a run of at least nudBlankPages blank pages ends a file and is left out.
        /// </summary>
        internal static List<List<int>> GetParts(PdfReader reader)
        {
            // Three sets of page numbers meet here. Starts are pages that open a new file, leftOut
            // pages are dropped, and text matches are tested per page in the final pass.
            SplitPagesPanel split = frmOptionsSplit.Instance.SplitPages;
            int pageCount = reader.NumberOfPages;
            HashSet<int> starts = new HashSet<int>();
            HashSet<int> leftOut = new HashSet<int>();
            if (split.chkEvery.Checked)
            {
                // Counted from the From page, as the page choices of the other jobs are.
                for (int page = (int)split.nudEveryFrom.Value; page <= split.nudEveryTo.Value; page += (int)split.nudEvery.Value)
                {
                    starts.Add(page);
                }
            }
            if (split.txtPageRanges.Text.Trim() != string.Empty)
            {
                // Ranges are separated by ";", each "from-to" or a single page; each one starts a file.
                foreach (string range in split.txtPageRanges.Text.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // Only the number before the dash becomes a start, so "1-3;7" gives starts 1
                    // and 7. int.Parse throws on text that is not a number, and that exception
                    // leaves Run.
                    starts.Add(int.Parse(range.Split(new[] { "-" }, StringSplitOptions.RemoveEmptyEntries)[0]));
                }
            }
            if (split.chkBookmarks.Checked)
            {
                AddBookmarkPages(SimpleBookmark.GetBookmark(reader), 1, (int)split.nudBookmarkLevel.Value, starts);
            }
            if (split.chkBlankPages.Checked)
            {
                int runStart = 0;
                // The loop goes one past the last page so that a blank run reaching the end of the
                // document is still measured.
                for (int page = 1; page <= pageCount + 1; page++)
                {
                    if (page <= pageCount && IsBlankPage(reader, page))
                    {
                        if (runStart == 0)
                        {
                            runStart = page;
                        }
                        continue;
                    }
                    // A run is dropped only if it has at least nudBlankPages pages. With a limit
                    // of 2, pages 4 and 5 blank and page 6 not, page 6 sees 6 - 4 = 2, so 4 and 5
                    // are left out. A single blank page stays.
                    if (runStart != 0 && page - runStart >= split.nudBlankPages.Value)
                    {
                        for (int blank = runStart; blank < page; blank++)
                        {
                            leftOut.Add(blank);
                        }
                    }
                    runStart = 0;
                }
            }
            List<List<int>> parts = new List<List<int>>();
            List<int> current = new List<int>();
            for (int page = 1; page <= pageCount; page++)
            {
                // The text test uses Contains. An empty txtText matches every page, so with the
                // box checked each page becomes its own file.
                bool textStart = split.chkText.Checked && PdfTextExtractor.GetTextFromPage(reader, page).Contains(split.txtText.Text);
                // A left-out page also closes the current file, so the pages on each side of a
                // dropped blank run land in different files.
                if ((leftOut.Contains(page) || starts.Contains(page) || textStart) && current.Count > 0)
                {
                    parts.Add(current);
                    current = new List<int>();
                }
                if (!leftOut.Contains(page))
                {
                    current.Add(page);
                }
            }
            if (current.Count > 0)
            {
                parts.Add(current);
            }
            return parts;
        }

        /// <summary>
        /// Adds the pages that the GoTo bookmarks of the wanted level point at; the top level is 1.
        /// </summary>
        private static void AddBookmarkPages(IList<System.util.INullValueDictionary<string, object>> bookmarks, int level, int wanted, HashSet<int> pages)
        {
            // Bookmark pages read here become starts in GetParts. A source with no outline, or a
            // bookmark with no Kids, simply adds nothing.
            if (bookmarks == null)
            {
                return;
            }
            foreach (System.util.INullValueDictionary<string, object> bookmark in bookmarks)
            {
                // Recursion stops at the wanted level, so children of a matching bookmark are
                // never visited. Only GoTo bookmarks with a Page entry count.
                if (level == wanted)
                {
                    if ("GoTo".Equals(bookmark["Action"]) && bookmark["Page"] != null)
                    {
                        // SimpleBookmark's Page value begins with the page number followed by the
                        // view, as in "5 Fit", so the first token is parsed.
                        pages.Add(int.Parse(bookmark["Page"].ToString().Split(' ')[0]));
                    }
                }
                else
                {
                    AddBookmarkPages(bookmark["Kids"] as IList<System.util.INullValueDictionary<string, object>>, level + 1, wanted, pages);
                }
            }
        }

        /// <summary>
        /// A page with no text and no image.
        /// </summary>
        private static bool IsBlankPage(PdfReader reader, int pageNumber)
        {
            // Whitespace-only text counts as no text.
            if (PdfTextExtractor.GetTextFromPage(reader, pageNumber).Trim() != string.Empty)
            {
                return false;
            }
            // Only image XObjects named directly in the page's resources count. A page with vector
            // drawing or a form XObject but no text is treated as blank.
            PdfDictionary resources = reader.GetPageN(pageNumber).GetAsDict(PdfName.Resources);
            PdfDictionary xObjects = resources == null ? null : resources.GetAsDict(PdfName.Xobject);
            if (xObjects != null)
            {
                foreach (PdfName name in xObjects.Keys)
                {
                    PdfDictionary xObject = PdfReader.GetPdfObject(xObjects.Get(name)) as PdfDictionary;
                    if (xObject != null && PdfName.Image.Equals(xObject.GetAsName(PdfName.Subtype)))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public static bool IsHeaderPage(int pageNumber)
        {
            // Page numbers are counted within the part, from 1. The From-To range is inclusive at
            // both ends.
            return (frmOptionsSplit.Instance.Header.txtHeader.Text != string.Empty) && InRange(pageNumber, frmOptionsSplit.Instance.Header.nudFrom, frmOptionsSplit.Instance.Header.nudTo);
        }

        public static bool IsHeaderImagePage(int pageNumber)
        {
            return (frmOptionsSplit.Instance.Header.txtHeaderImage.Text != string.Empty) && File.Exists(frmOptionsSplit.Instance.Header.txtHeaderImage.Text) && InRange(pageNumber, frmOptionsSplit.Instance.Header.nudFrom, frmOptionsSplit.Instance.Header.nudTo);
        }

        public static bool IsFooterPage(int pageNumber)
        {
            return (frmOptionsSplit.Instance.Footer.txtFooter.Text != string.Empty) && InRange(pageNumber, frmOptionsSplit.Instance.Footer.nudFrom, frmOptionsSplit.Instance.Footer.nudTo);
        }

        public static bool IsFooterImagePage(int pageNumber)
        {
            return (frmOptionsSplit.Instance.Footer.txtFooterImage.Text != string.Empty) && File.Exists(frmOptionsSplit.Instance.Footer.txtFooterImage.Text) && InRange(pageNumber, frmOptionsSplit.Instance.Footer.nudFrom, frmOptionsSplit.Instance.Footer.nudTo);
        }

        private static bool InRange(int pageNumber, NumericUpDown from, NumericUpDown to)
        {
            return (pageNumber >= from.Value) && (pageNumber <= to.Value);
        }

        /// <summary>
        /// Counts the numbers 1 to pageCount that the predicate accepts. This is the value used for
        /// the page-count placeholder.
        /// </summary>
        private static int CountStampPages(int pageCount, Func<int, bool> isStampPage)
        {
            int count = 0;
            for (int i = 1; i <= pageCount; i++)
            {
                if (isStampPage(i))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// The same placeholders as the extract job's header and footer texts.
        /// </summary>
        private static string ReplaceTextPlaceholders(string text, int stampPages)
        {
            PropertiesPanel properties = frmOptionsSplit.Instance.Properties;
            // Both the {{x}} and <<x>> forms are replaced. Title, author and subject always come
            // from the typed Properties fields, even when the document's metadata is copied from
            // the source.
            return text.Replace("{{p}}", stampPages.ToString()).Replace("<<p>>", stampPages.ToString()).Replace("{{d}}", DateTime.Now.ToShortDateString()).Replace("<<d>>", DateTime.Now.ToShortDateString()).Replace("{{t}}", properties.txtTitle.Text).Replace("<<t>>", properties.txtTitle.Text).Replace("{{a}}", properties.txtAuthor.Text).Replace("<<a>>", properties.txtAuthor.Text).Replace("{{s}}", properties.txtSubject.Text).Replace("<<s>>", properties.txtSubject.Text);
        }

        private static iTextSharp.text.Image LoadStampImage(string imagePath)
        {
            // The image is loaded through ImageLoader, saved to a temp file for iText to read and
            // then deleted. A file that isn't an image throws, which Run reports as an invalid
            // header or footer image.
            string fileName = System.IO.Path.GetTempFileName();
            using (System.Drawing.Bitmap image = ImageLoader.LoadImage(imagePath))
            {
                image.Save(fileName);
            }
            iTextSharp.text.Image stamp = iTextSharp.text.Image.GetInstance(fileName);
            File.Delete(fileName);
            return stamp;
        }

        /// <summary>
        /// [FILENAME] is the source's name without extension and [PART] the part's number.
        /// </summary>
        private static string ResolveOutputName(string sourcePath, int part)
        {
            string name = frmOptionsSplit.Instance.OutputFile.txtOutputPattern.Text;
            // With the pattern "[FILENAME]_[PART].pdf", source report.pdf and part 2, the name
            // becomes "report_2.pdf". Any further placeholders are then filled in by
            // CommandLineProcessor.
            name = name.Replace("[FILENAME]", System.IO.Path.GetFileNameWithoutExtension(sourcePath));
            name = name.Replace("[PART]", part.ToString());
            name = CommandLineProcessor.ReplacePlaceholders(name);
            if (frmOptionsSplit.Instance.OutputFile.chkSameFolder.Checked)
            {
                // With the same-folder option the file goes beside its source. Otherwise it goes
                // in the chosen output folder.
                return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(sourcePath), name);
            }
            return System.IO.Path.Combine(frmOptionsSplit.Instance.OutputFile.txtOutputFolder.Text, name);
        }

        /// <summary>
        /// Moves the temp file into place, or writes it encrypted with the chosen permissions when
        /// a password is set.
        /// </summary>
        private static void SaveOutput(string tempPath, string outputPath, string ownerPassword, string userPassword)
        {
            // With no passwords the temp file is moved as it is, and any existing file at the
            // output path is deleted first so the move can succeed.
            if ((ownerPassword == string.Empty) && (userPassword == string.Empty))
            {
                if (File.Exists(outputPath))
                {
                    File.Delete(outputPath);
                }
                File.Move(tempPath, outputPath);
                return;
            }
            PropertiesPanel properties = frmOptionsSplit.Instance.Properties;
            // Each checked permission box adds its flag to the bitmask. With none checked, the
            // value stays 0 and no permission is granted.
            int permissions = 0;
            permissions |= properties.chkAnnotations.Checked ? PdfWriter.ALLOW_MODIFY_ANNOTATIONS : 0;
            permissions |= properties.chkAssembly.Checked ? PdfWriter.ALLOW_ASSEMBLY : 0;
            permissions |= properties.chkCopy.Checked ? PdfWriter.ALLOW_COPY : 0;
            permissions |= properties.chkFormFill.Checked ? PdfWriter.ALLOW_FILL_IN : 0;
            permissions |= properties.chkHighPrinting.Checked ? PdfWriter.ALLOW_PRINTING : 0;
            permissions |= properties.chkLowPrinting.Checked ? PdfWriter.ALLOW_DEGRADED_PRINTING : 0;
            permissions |= properties.chkModifyContents.Checked ? PdfWriter.ALLOW_MODIFY_CONTENTS : 0;
            permissions |= properties.chkScreenReaders.Checked ? PdfWriter.ALLOW_SCREENREADERS : 0;
            using (Stream output = new FileStream(outputPath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                PdfReader reader = new PdfReader(tempPath);
                // The true argument selects 128-bit encryption. Empty passwords are passed as null
                // rather than as empty strings.
                PdfEncryptor.Encrypt(reader, output, true, userPassword == string.Empty ? null : userPassword, ownerPassword == string.Empty ? null : ownerPassword, permissions);
                reader.Close();
            }
            File.Delete(tempPath);
        }
    }
}

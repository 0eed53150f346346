/*
 * Merges the documents listed in the main form's table, PDF files and images, into one PDF, with
 * every choice read from the options form. Sources are taken in row order. The first is opened
 * before the output document exists so that its page size and properties can seed it. Header and
 * footer state is then prepared in static fields and a page event is attached. The loop imports
 * the chosen pages of each source into a temporary file and collects bookmarks as it goes. The
 * temporary file is then given its outlines and named destinations, and is moved or encrypted to
 * the output path.
 */
namespace App.Diagnostics
{
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using PdfMergeSplitTool;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Holds one merge run in static members. The public static fields keep header, footer and
    /// counter state for the whole run and are reset when a merge starts, so two merges running at
    /// once would share them.
    /// </summary>
    internal class PdfMergeJob
    {
        /// <summary>
        /// Set for each run: true only when the header text box is not empty.
        /// </summary>
        public static bool HasHeader = false;
        /// <summary>
        /// True only when a header image path is given and the file exists. IsHeaderImagePage makes
        /// the same check again for each page.
        /// </summary>
        public static bool HasHeaderImage = false;
        public static bool HasFooter = false;
        public static bool HasFooterImage = false;
        /// <summary>
        /// The header picture converted to an iText image, or null when no header image is used in
        /// this run.
        /// </summary>
        public static iTextSharp.text.Image HeaderImage = null;
        public static iTextSharp.text.Image FooterImage = null;
        /// <summary>
        /// Stays -1 until a merge first reaches the page loop. From there it counts the pages
        /// written so far, across all sources.
        /// </summary>
        public static int MergedPageCount = -1;
        /// <summary>
        /// Set to 0 when page writing starts. It is set back to 0 for each new source unless
        /// "continue numbering" is checked for the header.
        /// </summary>
        public static int HeaderPageNumber = -1;
        public static int FooterPageNumber = -1;
        /// <summary>
        /// The header template with its placeholders already replaced. It keeps the last run's
        /// value when the header is empty.
        /// </summary>
        public static string HeaderText = "";
        public static string FooterText = "";
        /// <summary>
        /// Parsed from the main form's total-pages box at the start of each run. Non-numeric text
        /// throws, and the outer catch removes the temp file and rethrows.
        /// </summary>
        public static int TotalPages = 0;
        public static string StatusText = "";

        /// <summary>
        /// Returns false when the user cancels a password prompt, when the external titles file is
        /// missing, or when a header or footer image cannot be loaded. It returns true after the
        /// output file is written. Any other exception is rethrown after the temp file is removed.
        /// </summary>
        public static bool MergePdfs()
        {
            List<string> sourceFiles = new List<string>();
            List<PageRange> pageRanges = new List<PageRange>();
            List<string> passwords = new List<string>();
            List<System.util.INullValueDictionary<string, object>> outlines = new List<System.util.INullValueDictionary<string, object>>();
            string author = "";
            string subject = "";
            string keywords = "";
            string title = "";
            string userPassword = "";
            string ownerPassword = "";
            int pageOffset = 0;
            // Holds one line of the external titles file for each source, matched by position. A
            // source past the end of the list gets no title bookmark.
            List<string> externalTitles = new List<string>();
            // The titles file is read before anything else is opened, so a missing file stops the
            // merge before a temp file exists.
            if (frmOptions.Instance.Bookmarks.chkListFile.Checked && (frmOptions.Instance.Bookmarks.txtExternalFile.Text != string.Empty))
            {
                if (!File.Exists(frmOptions.Instance.Bookmarks.txtExternalFile.Text))
                {
                    AppHost.ShowError("Input text file for external titles not found");
                    return false;
                }
                using (StreamReader reader = new StreamReader(frmOptions.Instance.Bookmarks.txtExternalFile.Text))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        externalTitles.Add(line);
                    }
                }
            }
            // Each grid row gives a source path, its PageRange settings and the stored password in
            // the Tag column. An empty Tag means the file is opened without a password.
            for (int j = 0; j < frmMain.Instance.dtDocs.Rows.Count; j++)
            {
                sourceFiles.Add(frmMain.Instance.dtDocs.Rows[j]["Path"].ToString());
                pageRanges.Add((PageRange) frmMain.Instance.dtDocs.Rows[j]["PageRanges"]);
                passwords.Add(frmMain.Instance.dtDocs.Rows[j]["Tag"].ToString());
            }
            string destFile = "";
            // Pages are written here first, because the output name is only known once the first
            // page is included.
            string tempFile = Path.GetTempFileName();
            PdfReader pdfReader = null;
            Document document = null;
            try
            {
                // The first source is opened outside the page loop so its first page can size the
                // document. An empty document list makes this index throw, and the outer catch
                // handles it.
                int fileIndex = 0;
                // Stays 1 for an image source, which adds exactly one page.
                int pageCount = 1;
                if (!pageRanges[fileIndex].IsImage)
                {
                    try
                    {
                        if (passwords[fileIndex] != string.Empty)
                        {
                            // The stored password is turned into bytes with the system's default
                            // code page before it is passed to the reader.
                            pdfReader = new PdfReader(sourceFiles[fileIndex], Encoding.Default.GetBytes(passwords[fileIndex]));
                        }
                        else
                        {
                            pdfReader = new PdfReader(sourceFiles[fileIndex]);
                        }
                    }
                    catch (BadPasswordException)
                    {
                        // Retries until a reader opens or the user cancels. The first pass tries
                        // the saved default password if there is one. After any failure,
                        // askPassword forces the dialog on the next pass.
                        bool askPassword = false;
                        while (true)
                        {
                            try
                            {
                                if ((frmMain.Instance.DefaultPassword == "") || askPassword)
                                {
                                    frmPassword password = new frmPassword(sourceFiles[fileIndex]);
                                    DialogResult result = password.ShowDialog();
                                    if (result == DialogResult.OK)
                                    {
                                        pdfReader = new PdfReader(sourceFiles[fileIndex], Encoding.Default.GetBytes(password.txtPassword.Text));
                                        if (password.chkPassword.Checked)
                                        {
                                            frmMain.Instance.DefaultPassword = password.txtPassword.Text;
                                        }
                                        passwords[fileIndex] = password.txtPassword.Text;
                                        break;
                                    }
                                    if (result == DialogResult.Cancel)
                                    {
                                        AppHost.ShowError(StringTable.ReadString(8115) + sourceFiles[fileIndex]);
                                        // No document has been created yet, so only the empty temp
                                        // file has to be removed.
                                        File.Delete(tempFile);
                                        return false;
                                    }
                                    // A dialog result other than OK or Cancel shows the dialog
                                    // again.
                                    continue;
                                }
                                pdfReader = new PdfReader(sourceFiles[fileIndex], Encoding.Default.GetBytes(frmMain.Instance.DefaultPassword));
                                passwords[fileIndex] = frmMain.Instance.DefaultPassword;
                                break;
                            }
                            catch
                            {
                                // Reached when the default or the typed password is rejected. The
                                // error is shown and the loop goes on with the dialog.
                                AppHost.ShowError(StringTable.ReadString(8115) + sourceFiles[fileIndex]);
                                askPassword = true;
                            }
                        }
                    }
                    pageCount = pdfReader.NumberOfPages;
                }
                if (pdfReader != null)
                {
                    // The document starts at the first source's first page size, including its
                    // rotation. An image source uses 600 by 800 points.
                    document = new Document(pdfReader.GetPageSizeWithRotation(1));
                }
                else
                {
                    document = new Document(new iTextSharp.text.Rectangle(600f, 800f));
                }
                if (frmOptions.Instance.Bookmarks.chkAddExisting.Checked && (pdfReader != null))
                {
                    pdfReader.ConsolidateNamedDestinations();
                }
                // The writer is attached before Open, so the document's metadata and pages go to
                // the temp file.
                PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(tempFile, FileMode.Create));
                document.Open();
                // When the "copy properties" box is unchecked, the values typed on the options
                // form are used instead of the first source's.
                if (!frmOptions.Instance.Properties.chkProperties.Checked)
                {
                    document.AddAuthor(frmOptions.Instance.Properties.txtAuthor.Text);
                    document.AddKeywords(frmOptions.Instance.Properties.txtKeywords.Text);
                    document.AddSubject(frmOptions.Instance.Properties.txtSubject.Text);
                    document.AddTitle(frmOptions.Instance.Properties.txtTitle.Text);
                }
                else if (pdfReader != null)
                {
                    // Properties are copied only from the first source. Keys missing from its Info
                    // leave that field empty, and an image as the first source gives none.
                    if (pdfReader.Info.ContainsKey("Author"))
                    {
                        author = pdfReader.Info["Author"];
                    }
                    if (pdfReader.Info.ContainsKey("Keywords"))
                    {
                        keywords = pdfReader.Info["Keywords"];
                    }
                    if (pdfReader.Info.ContainsKey("Title"))
                    {
                        title = pdfReader.Info["Title"];
                    }
                    if (pdfReader.Info.ContainsKey("Subject"))
                    {
                        subject = pdfReader.Info["Subject"];
                    }
                    document.AddAuthor(author);
                    document.AddSubject(subject);
                    document.AddTitle(title);
                    document.AddKeywords(keywords);
                }
                // fileIndex is always 0 here, so the output passwords are read once from
                // the options form.
                if (fileIndex == 0)
                {
                    ownerPassword = frmOptions.Instance.Properties.txtOwnerPassword.Text;
                    userPassword = frmOptions.Instance.Properties.txtUserPassword.Text;
                }
                HasHeader = false;
                HasHeaderImage = false;
                HasFooter = false;
                HasFooterImage = false;
                // The flags are set only from the options form. Text and image are tested
                // separately, so a header can have either one or both.
                if (frmOptions.Instance.Header.txtHeader.Text != string.Empty)
                {
                    HasHeader = true;
                }
                if (frmOptions.Instance.Footer.txtFooter.Text != string.Empty)
                {
                    HasFooter = true;
                }
                if (frmOptions.Instance.Header.txtHeaderImage.Text != string.Empty)
                {
                    // A path to a file that does not exist is ignored silently, with no image and
                    // no error.
                    if (File.Exists(frmOptions.Instance.Header.txtHeaderImage.Text))
                    {
                        HasHeaderImage = true;
                    }
                }
                if (frmOptions.Instance.Footer.txtFooterImage.Text != string.Empty)
                {
                    if (File.Exists(frmOptions.Instance.Footer.txtFooterImage.Text))
                    {
                        HasFooterImage = true;
                    }
                }
                HeaderImage = null;
                FooterImage = null;
                TotalPages = int.Parse(frmMain.Instance.txtTotalPages.Text);
                if (HasHeaderImage)
                {
                    // The picture is loaded through System.Drawing, saved to a temp file and
                    // loaded again by iText, so any format the loader reads can be used. The temp
                    // copy is deleted right away.
                    System.Drawing.Image image = null;
                    try
                    {
                        image = ImageLoader.LoadImage(frmOptions.Instance.Header.txtHeaderImage.Text);
                    }
                    catch
                    {
                        AppHost.ShowError(StringTable.ReadString(8234));
                        // The page-less document gets an empty page so that it closes, then the
                        // temp file is removed.
                        writer.PageEmpty = false;
                        document.Close();
                        File.Delete(tempFile);
                        return false;
                    }
                    string headerImagePath = Path.GetTempFileName();
                    image.Save(headerImagePath);
                    image.Dispose();
                    HeaderImage = iTextSharp.text.Image.GetInstance(headerImagePath);
                    File.Delete(headerImagePath);
                }
                if (HasHeader)
                {
                    // Counts the header range inclusively. For example, from 2 to 5 gives 5 - 2 +
                    // 1 = 4.
                    int headerPageCount = ((int) frmOptions.Instance.Header.nudTo.Value) - ((int) frmOptions.Instance.Header.nudFrom.Value);
                    headerPageCount++;
                    // [#PAGES] and [#PAGECOUNT] both become the header range's length, not the
                    // merged page count. The date is read once here, so it is the same on every
                    // page. Title, author and subject come from the options form even when
                    // properties are copied from the first source.
                    HeaderText = frmOptions.Instance.Header.txtHeader.Text.Replace("[#PAGES]", headerPageCount.ToString()).Replace("[#PAGECOUNT]", headerPageCount.ToString()).Replace("[#DATE]", DateTime.Now.ToShortDateString()).Replace("[#TODAYSDATE]", DateTime.Now.ToShortDateString()).Replace("[#TITLE]", frmOptions.Instance.Properties.txtTitle.Text).Replace("[#DOCTITLE]", frmOptions.Instance.Properties.txtTitle.Text).Replace("[#AUTHOR]", frmOptions.Instance.Properties.txtAuthor.Text).Replace("[#DOCAUTHOR]", frmOptions.Instance.Properties.txtAuthor.Text).Replace("[#SUBJECT]", frmOptions.Instance.Properties.txtSubject.Text).Replace("[#DOCSUBJECT]", frmOptions.Instance.Properties.txtSubject.Text);
                }
                if (HasFooter)
                {
                    // Counts the footer range inclusively, as for the header: from 1 to 10 gives
                    // 10.
                    int footerPageCount = ((int) frmOptions.Instance.Footer.nudTo.Value) - ((int) frmOptions.Instance.Footer.nudFrom.Value);
                    footerPageCount++;
                    // Uses the same placeholder set as the header. [#PAGES] here means the footer
                    // range's length.
                    FooterText = frmOptions.Instance.Footer.txtFooter.Text.Replace("[#PAGES]", footerPageCount.ToString()).Replace("[#PAGECOUNT]", footerPageCount.ToString()).Replace("[#DATE]", DateTime.Now.ToShortDateString()).Replace("[#TODAYSDATE]", DateTime.Now.ToShortDateString()).Replace("[#TITLE]", frmOptions.Instance.Properties.txtTitle.Text).Replace("[#DOCTITLE]", frmOptions.Instance.Properties.txtTitle.Text).Replace("[#AUTHOR]", frmOptions.Instance.Properties.txtAuthor.Text).Replace("[#DOCAUTHOR]", frmOptions.Instance.Properties.txtAuthor.Text).Replace("[#SUBJECT]", frmOptions.Instance.Properties.txtSubject.Text).Replace("[#DOCSUBJECT]", frmOptions.Instance.Properties.txtSubject.Text);
                }
                if (HasFooterImage)
                {
                    System.Drawing.Image image = null;
                    try
                    {
                        image = ImageLoader.LoadImage(frmOptions.Instance.Footer.txtFooterImage.Text);
                    }
                    catch
                    {
                        // Cleans up the same way as a failed header image: an empty page is forced
                        // so that the document can close, then the temp file is deleted.
                        AppHost.ShowError(StringTable.ReadString(8483));
                        writer.PageEmpty = false;
                        document.Close();
                        File.Delete(tempFile);
                        return false;
                    }
                    string footerImagePath = Path.GetTempFileName();
                    image.Save(footerImagePath);
                    image.Dispose();
                    FooterImage = iTextSharp.text.Image.GetInstance(footerImagePath);
                    File.Delete(footerImagePath);
                }
                // The page event is attached before the first NewPage so that it sees every merged
                // page. The counters below are reset after it is set and before any page is
                // written.
                writer.PageEvent = new PdfHeaderFooterHelper();
                HeaderPageNumber = 0;
                FooterPageNumber = 0;
                MergedPageCount = 0;
                PdfContentByte directContent = writer.DirectContent;
                // Keeps the last imported PDF page across sources. An image source that comes
                // after a PDF is centered on that page's size.
                PdfImportedPage page = null;
                // One pass for each source. fileIndex moves forward only inside the inner loop,
                // when a source's last page index is reached.
                while (fileIndex < sourceFiles.Count)
                {
                    int pageIndex = 0;
                    // Saves the number of pages written before this source. Named destinations are
                    // shifted by this value after pageOffset has grown.
                    int fileOffset = pageOffset;
                    if (!frmOptions.Instance.Header.chkContinueNumbering.Checked)
                    {
                        HeaderPageNumber = 0;
                    }
                    if (!frmOptions.Instance.Footer.chkContinueNumbering.Checked)
                    {
                        FooterPageNumber = 0;
                    }
                    // Every bookmark for this source points to its first merged page. For example,
                    // if earlier sources wrote 12 pages, this one's bookmarks target page 13, even
                    // when this source's first pages are left out.
                    if (frmOptions.Instance.Bookmarks.chkListFile.Checked && (fileIndex < externalTitles.Count))
                    {
                        outlines.Add(CreateBookmarkEntry(pageOffset + 1, externalTitles[fileIndex]));
                    }
                    if (frmOptions.Instance.Bookmarks.chkFilenames.Checked)
                    {
                        outlines.Add(CreateBookmarkEntry(pageOffset + 1, Path.GetFileName(sourceFiles[fileIndex])));
                    }
                    if (frmOptions.Instance.Bookmarks.chkFilePaths.Checked)
                    {
                        outlines.Add(CreateBookmarkEntry(pageOffset + 1, sourceFiles[fileIndex]));
                    }
                    if (frmOptions.Instance.Bookmarks.chkTitles.Checked)
                    {
                        string docTitle;
                        // The title bookmark uses the source's own Title entry. An image source,
                        // or a PDF without a Title, gets a bookmark with an empty title.
                        if ((pdfReader != null) && pdfReader.Info.ContainsKey("Title"))
                        {
                            docTitle = pdfReader.Info["Title"];
                        }
                        else
                        {
                            docTitle = "";
                        }
                        outlines.Add(CreateBookmarkEntry(pageOffset + 1, docTitle));
                    }
                    if (frmOptions.Instance.Bookmarks.chkAddExisting.Checked)
                    {
                        // The list starts empty so an image source adds nothing. A null from
                        // GetBookmark, for a PDF with no outline, is skipped.
                        IList<System.util.INullValueDictionary<string, object>> bookmarks = new List<System.util.INullValueDictionary<string, object>>();
                        if (pdfReader != null)
                        {
                            bookmarks = SimpleBookmark.GetBookmark(pdfReader);
                        }
                        if (bookmarks != null)
                        {
                            // Existing bookmarks are moved down by the pages already written, so
                            // they still point at their own pages in the merged file.
                            SimpleBookmark.ShiftPageNumbers(bookmarks, pageOffset, null);
                            for (int k = 0; k < bookmarks.Count; k++)
                            {
                                outlines.Add(bookmarks[k]);
                            }
                        }
                    }
                    // Walks page indexes from 1 up to pageCount. Each index is tested against the
                    // source's PageRange.
                    while (true)
                    {
                        pageIndex++;
                        // The output path is fixed by the first page included from any source,
                        // with that page's index as [#DOC]/[#INDEX]. If no page is ever included,
                        // it stays empty.
                        if (ShouldIncludePage(pageIndex, pageRanges[fileIndex], pdfReader) && (destFile == string.Empty))
                        {
                            destFile = GetOutputFile(sourceFiles[fileIndex], pageIndex);
                        }
                        if (ShouldIncludePage(pageIndex, pageRanges[fileIndex], pdfReader))
                        {
                            if (pdfReader != null)
                            {
                                // The size is set before NewPage so the new page takes the size of
                                // the source page, including its rotation.
                                document.SetPageSize(new iTextSharp.text.Rectangle(pdfReader.GetPageSizeWithRotation(pageIndex).Width, pdfReader.GetPageSizeWithRotation(pageIndex).Height));
                            }
                            else
                            {
                                document.SetPageSize(new iTextSharp.text.Rectangle(600f, 800f));
                            }
                            document.NewPage();
                            if (pdfReader != null)
                            {
                                // In reversed import the indexes run backwards. For example, with
                                // 10 pages, index 1 takes page 10 and index 10 takes page 1.
                                int pageNumber = pageIndex;
                                if (pageRanges[fileIndex].ImportReversed)
                                {
                                    pageNumber = pdfReader.NumberOfPages - pageIndex + 1;
                                }
                                page = writer.GetImportedPage(pdfReader, pageNumber);
                                int rotation = pdfReader.GetPageRotation(pageNumber);
                                float width = pdfReader.GetPageSize(pageNumber).Width;
                                float height = pdfReader.GetPageSize(pageNumber).Height;
                                if (width > height)
                                {
                                    PdfDictionary pageN = pdfReader.GetPageN(pageNumber);
                                    pageN.Put(PdfName.Rotate, new PdfNumber(90));
                                }
                                directContent.SetTextMatrix(pdfReader.GetPageSizeWithRotation(pageNumber).Left, pdfReader.GetPageSizeWithRotation(pageNumber).Top);
                                // The template is placed according to the page's /Rotate value,
                                // read before the /Rotate change above. A 0 page goes through
                                // unrotated; 270 turns the other way from 90, and 180 turns over.
                                if (rotation == 90)
                                {
                                    directContent.AddTemplate(page, 0f, -1f, 1f, 0f, 0f, pdfReader.GetPageSizeWithRotation(pageNumber).Height);
                                }
                                else if (rotation == 270)
                                {
                                    directContent.AddTemplate(page, 0f, 1f, -1f, 0f, pdfReader.GetPageSizeWithRotation(pageNumber).Width, 0f);
                                }
                                else if (rotation == 180)
                                {
                                    directContent.AddTemplate(page, -1f, 0f, 0f, -1f, width, height);
                                }
                                else
                                {
                                    directContent.AddTemplate(page, 1f, 0f, 0f, 1f, 0f, 0f);
                                }
                            }
                            else
                            {
                                // An image source is read again and encoded as PNG in memory for
                                // each page it adds. An image source adds exactly one page.
                                MemoryStream pageImageData = new MemoryStream();
                                ImageLoader.LoadImage(sourceFiles[fileIndex]).Save(pageImageData, ImageFormat.Png);
                                iTextSharp.text.Image pageImage = iTextSharp.text.Image.GetInstance(pageImageData.ToArray());
                                // The scaling options are applied in order: percentage, absolute
                                // size, then fit. When several are set, the later one decides the
                                // final size.
                                if (pageRanges[fileIndex].ScaledPercentage)
                                {
                                    pageImage.ScalePercent(pageRanges[fileIndex].ScaledPercetnageValue);
                                }
                                if (pageRanges[fileIndex].ScaledSize)
                                {
                                    pageImage.ScaleAbsolute(pageRanges[fileIndex].ScaledWidth, pageRanges[fileIndex].ScaledHeight);
                                }
                                if (pageRanges[fileIndex].ScaleToFit)
                                {
                                    if (pdfReader != null)
                                    {
                                        pageImage.ScaleToFit(page.Width, page.Height);
                                    }
                                    else
                                    {
                                        // With no PDF reader, the image is fitted into a 600 by
                                        // 650 point box.
                                        pageImage.ScaleToFit(600f, 650f);
                                    }
                                }
                                // Without an absolute position, the image is centered on the last
                                // imported PDF page. If no PDF page was imported before, it is
                                // centered on A4. In both cases the size used is not the 600 by
                                // 800 page just set.
                                if (pageRanges[fileIndex].AbsolutePosition)
                                {
                                    pageImage.SetAbsolutePosition(pageRanges[fileIndex].AbsX, pageRanges[fileIndex].AbsY);
                                }
                                else if (page != null)
                                {
                                    pageImage.SetAbsolutePosition((page.Width - pageImage.ScaledWidth) / 2f, (page.Height - pageImage.ScaledHeight) / 2f);
                                }
                                else
                                {
                                    pageImage.SetAbsolutePosition((iTextSharp.text.PageSize.A4.Width - pageImage.ScaledWidth) / 2f, (iTextSharp.text.PageSize.A4.Height - pageImage.ScaledHeight) / 2f);
                                }
                                directContent.AddImage(pageImage);
                            }
                            Console.WriteLine("PageInPDF " + pageIndex);
                            // pageOffset drives bookmark targets and destination shifts.
                            // MergedPageCount is the same count kept in the shared static field.
                            pageOffset++;
                            MergedPageCount++;
                        }
                        // Reached after the last index of the current source, even if that page
                        // was left out. The named destinations are copied and the next source is
                        // opened here.
                        if (pageIndex >= pageCount)
                        {
                            if (frmOptions.Instance.Bookmarks.chkAddExisting.Checked && (pdfReader != null))
                            {
                                try
                                {
                                    // Named destinations are shifted by the pages written from
                                    // earlier files, as the bookmarks are. If the first read
                                    // throws, it is retried with the boolean flag flipped.
                                    writer.AddNamedDestinations(SimpleNamedDestination.GetNamedDestination(pdfReader, false), fileOffset);
                                }
                                catch
                                {
                                    writer.AddNamedDestinations(SimpleNamedDestination.GetNamedDestination(pdfReader, true), fileOffset);
                                }
                            }
                            // The reader is switched inside the inner loop, so that the break
                            // below returns to the outer loop with the next source ready.
                            fileIndex++;
                            if (fileIndex < sourceFiles.Count)
                            {
                                // The finished source's reader is closed, and an image source
                                // gets no reader.
                                if (pdfReader != null)
                                {
                                    pdfReader.Close();
                                }
                                pdfReader = null;
                                if (!pageRanges[fileIndex].IsImage)
                                {
                                    // Opens the next source in the same way as the first one. A
                                    // cancel here comes after pages have already been written, so
                                    // the document is closed and its temp file deleted.
                                    try
                                    {
                                        if (passwords[fileIndex] != string.Empty)
                                        {
                                            pdfReader = new PdfReader(sourceFiles[fileIndex], Encoding.Default.GetBytes(passwords[fileIndex]));
                                        }
                                        else
                                        {
                                            pdfReader = new PdfReader(sourceFiles[fileIndex]);
                                        }
                                    }
                                    catch (BadPasswordException)
                                    {
                                        bool askPassword = false;
                                        while (true)
                                        {
                                            try
                                            {
                                                if ((frmMain.Instance.DefaultPassword == "") || askPassword)
                                                {
                                                    frmPassword password = new frmPassword(sourceFiles[fileIndex]);
                                                    DialogResult result = password.ShowDialog();
                                                    if (result == DialogResult.OK)
                                                    {
                                                        pdfReader = new PdfReader(sourceFiles[fileIndex], Encoding.Default.GetBytes(password.txtPassword.Text));
                                                        if (password.chkPassword.Checked)
                                                        {
                                                            frmMain.Instance.DefaultPassword = password.txtPassword.Text;
                                                        }
                                                        passwords[fileIndex] = password.txtPassword.Text;
                                                        break;
                                                    }
                                                    if (result == DialogResult.Cancel)
                                                    {
                                                        AppHost.ShowError(StringTable.ReadString(8115) + sourceFiles[fileIndex]);
                                                        writer.PageEmpty = false;
                                                        document.Close();
                                                        File.Delete(tempFile);
                                                        return false;
                                                    }
                                                    continue;
                                                }
                                                pdfReader = new PdfReader(sourceFiles[fileIndex], Encoding.Default.GetBytes(frmMain.Instance.DefaultPassword));
                                                passwords[fileIndex] = frmMain.Instance.DefaultPassword;
                                                break;
                                            }
                                            catch
                                            {
                                                AppHost.ShowError(StringTable.ReadString(8115) + sourceFiles[fileIndex]);
                                                askPassword = true;
                                            }
                                        }
                                    }
                                    // The new source's page count sets where the next pass of the
                                    // inner loop ends.
                                    pageCount = pdfReader.NumberOfPages;
                                }
                                else
                                {
                                    pageCount = 1;
                                }
                                if (frmOptions.Instance.Bookmarks.chkAddExisting.Checked && (pdfReader != null))
                                {
                                    pdfReader.ConsolidateNamedDestinations();
                                }
                                Console.WriteLine("That PDF's pages " + pageCount + " t ");
                            }
                            break;
                        }
                    }
                }
                // The outlines are set before Close, so the collected bookmarks are written into
                // the temp file.
                writer.Outlines = outlines;
                document.Close();
                // The last source's reader is not closed inside the loop, so it is closed here.
                if (pdfReader != null)
                {
                    pdfReader.Close();
                }
                if (frmOptions.Instance.Bookmarks.chkAddExisting.Checked)
                {
                    // Runs after Close, on the finished temp file, before it is moved or encrypted
                    // to the output path.
                    PDFHelper.MakeRemoteNamedDestinationsLocal(tempFile);
                }
                // Moves or encrypts the temp file to the output path. The temp file no longer
                // exists after this returns.
                EncryptPDF(tempFile, destFile, ownerPassword, userPassword);
                if (frmOptions.Instance.Misc.chkDeleteOriginals.Checked)
                {
                    // Each failed deletion replaces the message, so only the last failure is
                    // shown. Files that were deleted stay deleted.
                    string text = "";
                    for (int i = 0; i < frmMain.Instance.dtDocs.Rows.Count; i++)
                    {
                        try
                        {
                            File.Delete(frmMain.Instance.dtDocs.Rows[i]["Path"].ToString());
                        }
                        catch (Exception exception)
                        {
                            text = "Unable to delete " + frmMain.Instance.dtDocs.Rows[i]["Path"].ToString() + " : " + exception.Message;
                        }
                    }
                    if (text != string.Empty)
                    {
                        AppHost.ShowError(text);
                    }
                }
                if (frmOptions.Instance.Misc.chkOpenDestinationFolder.Checked)
                {
                    // The /select switch and the quoted file are passed to Explorer as one argument.
                    Process.Start("explorer.exe", "/select,\"" + destFile + "\"");
                }
            }
            catch (Exception exception)
            {
                // Closing an open document flushes what was written. The temp file is then removed
                // and the exception is passed on to the caller.
                if (document != null)
                {
                    document.Close();
                }
                if (File.Exists(tempFile))
                {
                    try
                    {
                        File.Delete(tempFile);
                    }
                    catch
                    {
                    }
                }
                throw exception;
            }
            return true;
        }

        /// <summary>
        /// Produces the final output from the temp file. With both passwords empty it is a plain
        /// move. Otherwise the file is encrypted with the chosen permissions, and in both cases the
        /// temp file is deleted.
        /// </summary>
        private static void EncryptPDF(string sourceFile, string destFile, string ownerPassword, string userPassword)
        {
            if (ownerPassword == string.Empty)
            {
                if (userPassword == string.Empty)
                {
                    // An existing output file is removed first, so File.Move does not throw
                    // because the target already exists.
                    if (File.Exists(destFile))
                    {
                        File.Delete(destFile);
                    }
                    File.Move(sourceFile, destFile);
                    return;
                }
            }
            // The input stream is opened for reading only, and the output stream replaces any
            // existing file at destFile.
            using (Stream input = new FileStream(sourceFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (Stream output = new FileStream(destFile, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    PdfReader reader = new PdfReader(input);
                    // An empty password becomes null, so only the passwords actually given are
                    // applied. For example, an owner password with no user password lets the file
                    // open without a prompt.
                    if (ownerPassword == string.Empty)
                    {
                        ownerPassword = null;
                    }
                    if (userPassword == string.Empty)
                    {
                        userPassword = null;
                    }
                    // Starts with no permissions. Each checked box adds one PdfWriter allow flag,
                    // so an all-unchecked form gives 0.
                    int permissions = 0;
                    if (frmOptions.Instance.Properties.chkAnnotations.Checked)
                    {
                        permissions |= PdfWriter.ALLOW_MODIFY_ANNOTATIONS;
                    }
                    if (frmOptions.Instance.Properties.chkAssembly.Checked)
                    {
                        permissions |= PdfWriter.ALLOW_ASSEMBLY;
                    }
                    if (frmOptions.Instance.Properties.chkCopy.Checked)
                    {
                        permissions |= PdfWriter.ALLOW_COPY;
                    }
                    if (frmOptions.Instance.Properties.chkFormFill.Checked)
                    {
                        permissions |= PdfWriter.ALLOW_FILL_IN;
                    }
                    if (frmOptions.Instance.Properties.chkHighPrinting.Checked)
                    {
                        permissions |= PdfWriter.ALLOW_PRINTING;
                    }
                    if (frmOptions.Instance.Properties.chkLowPrinting.Checked)
                    {
                        permissions |= PdfWriter.ALLOW_DEGRADED_PRINTING;
                    }
                    if (frmOptions.Instance.Properties.chkModifyContents.Checked)
                    {
                        permissions |= PdfWriter.ALLOW_MODIFY_CONTENTS;
                    }
                    if (frmOptions.Instance.Properties.chkScreenReaders.Checked)
                    {
                        permissions |= PdfWriter.ALLOW_SCREENREADERS;
                    }
                    // The true argument asks for 128-bit encryption. The reader's content is
                    // written encrypted into the output stream.
                    PdfEncryptor.Encrypt(reader, output, true, userPassword, ownerPassword, permissions);
                }
            }
            // Deleted after both using blocks have closed their streams, so the file is no longer
            // held open.
            File.Delete(sourceFile);
        }

        /// <summary>
        /// True only when header text is set and pageNumber lies in the header's inclusive From–To
        /// range. For example, with 2 to 5, pages 2 through 5 qualify. The options form is read
        /// again on each call.
        /// </summary>
        public static bool IsHeaderPage(int pageNumber)
        {
            if (frmOptions.Instance.Header.txtHeader.Text != string.Empty)
            {
                if ((pageNumber >= frmOptions.Instance.Header.nudFrom.Value) && (pageNumber <= frmOptions.Instance.Header.nudTo.Value))
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Like IsHeaderPage, but also requires the header image file to exist. This checks each
        /// call, so a file deleted during a merge stops matching.
        /// </summary>
        public static bool IsHeaderImagePage(int pageNumber)
        {
            if (frmOptions.Instance.Header.txtHeaderImage.Text != string.Empty)
            {
                if (File.Exists(frmOptions.Instance.Header.txtHeaderImage.Text))
                {
                    if ((pageNumber >= frmOptions.Instance.Header.nudFrom.Value) && (pageNumber <= frmOptions.Instance.Header.nudTo.Value))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Uses the footer's own text and From–To range, which are independent of the header's.
        /// </summary>
        public static bool IsFooterPage(int pageNumber)
        {
            if (frmOptions.Instance.Footer.txtFooter.Text != string.Empty)
            {
                if ((pageNumber >= frmOptions.Instance.Footer.nudFrom.Value) && (pageNumber <= frmOptions.Instance.Footer.nudTo.Value))
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// True only when the footer image path is set, the file exists and the page is in the
        /// footer range.
        /// </summary>
        public static bool IsFooterImagePage(int pageNumber)
        {
            if (frmOptions.Instance.Footer.txtFooterImage.Text != string.Empty)
            {
                if (File.Exists(frmOptions.Instance.Footer.txtFooterImage.Text))
                {
                    if ((pageNumber >= frmOptions.Instance.Footer.nudFrom.Value) && (pageNumber <= frmOptions.Instance.Footer.nudTo.Value))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Any one matching rule includes the page, so the range modes add up. Image sources and
        /// "all pages" always include. Each later rule is checked only if the ones before it do not
        /// match.
        /// </summary>
        public static bool ShouldIncludePage(int pageNumber, PageRange range, PdfReader reader)
        {
            if (range.IsImage)
            {
                return true;
            }
            if (range.AllPages)
            {
                return true;
            }
            if (range.Pages && (pageNumber >= range.PagesFrom) && (pageNumber <= range.PagesTo))
            {
                return true;
            }
            // Odd pages within their own bounds. For example, from 1 to 6 gives pages 1, 3 and 5.
            if (range.PagesOdd && ((pageNumber % 2) != 0) && (pageNumber >= range.PagesOddFrom) && (pageNumber <= range.PagesOddTo))
            {
                return true;
            }
            if (range.PagesEven && ((pageNumber % 2) == 0) && (pageNumber >= range.PagesEvenFrom) && (pageNumber <= range.PagesEvenTo))
            {
                return true;
            }
            if (range.PagesEvery && (pageNumber >= range.PagesEveryFrom) && (pageNumber <= range.PagesEveryTo))
            {
                // Counts steps from PagesEveryFrom. For example, from 3 with value 4 includes
                // pages 3, 7 and 11. A value of 0 makes the modulo throw.
                if (((pageNumber - range.PagesEveryFrom) % range.PagesEveryValue) == 0)
                {
                    return true;
                }
            }
            if (range.PageRanges.Trim() != string.Empty)
            {
                string[] bounds;
                // Ranges are separated by ";" or by "," as the grid's page range cell takes them,
                // and each one is "a-b", inclusive, or a single page. A non-numeric part throws.
                string[] ranges = range.PageRanges.Split(";,".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                int index = 0;
                while (index < ranges.Length)
                {
                    bounds = ranges[index].Split("-".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    int rangeFrom = int.Parse(bounds[0]);
                    // "2-5" covers pages 2 to 5, and "7" alone covers only page 7. A part with an
                    // empty start, such as "-5", is read as a single page.
                    int rangeTo = bounds.Length > 1 ? int.Parse(bounds[1]) : rangeFrom;
                    if ((pageNumber >= rangeFrom) && (pageNumber <= rangeTo))
                    {
                        return true;
                    }
                    index++;
                }
            }
            // Needs a PDF reader, and the match is case-sensitive. The page's text is extracted on
            // each call.
            if (range.PagesContainingText && (reader != null) && iTextSharp.text.pdf.parser.PdfTextExtractor.GetTextFromPage(reader, pageNumber).Contains(range.PageText))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the title, action and page entries that SimpleBookmark outlines use. The page is
        /// stored as text, for example "13", with no view mode.
        /// </summary>
        private static System.util.INullValueDictionary<string, object> CreateBookmarkEntry(int pageNumber, string title)
        {
            System.util.INullValueDictionary<string, object> dictionary = new System.util.NullValueDictionary<string, object> {
                { 
                    "Title",
                    title
                }
            };
            dictionary.Add("Action", "GoTo");
            dictionary.Add("Page", pageNumber.ToString());
            return dictionary;
        }

        /// <summary>
        /// [#DOC] and [#INDEX] both become the given index, and [#FILENAME] and [#SOURCENAME] both
        /// become the source name without its extension. For example, the pattern
        /// "[#FILENAME]_merged.pdf" with "report.pdf" gives "report_merged.pdf". The remaining
        /// placeholders go to CommandLineProcessor.
        /// </summary>
        private static string GetOutputFile(string sourceFile, int index)
        {
            string fileName = frmOptions.Instance.OutputFile.txtOutputPattern.Text;
            fileName = fileName.Replace("[#DOC]", index.ToString());
            fileName = fileName.Replace("[#INDEX]", index.ToString());
            fileName = fileName.Replace("[#FILENAME]", Path.GetFileNameWithoutExtension(sourceFile));
            fileName = fileName.Replace("[#SOURCENAME]", Path.GetFileNameWithoutExtension(sourceFile));
            fileName = CommandLineProcessor.ReplacePlaceholders(fileName);
            // The folder is either the source file's own folder or the output folder typed on the
            // options form.
            if (frmOptions.Instance.OutputFile.chkSameFolder.Checked)
            {
                return Path.Combine(Path.GetDirectoryName(sourceFile), fileName);
            }
            return Path.Combine(frmOptions.Instance.OutputFile.txtOutputFolder.Text, fileName);
        }
    }
}

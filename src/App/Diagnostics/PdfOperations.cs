/*
 * Copies the pages chosen on the extract options form out of each PDF listed in the main form's
 * split table, producing one new PDF per source file that has at least one chosen page.
 * ExtractDocuments opens each source (asking for a password when needed) and writes the chosen
 * pages into a temp document. It fills the public static header and footer fields before attaching
 * the page event. It names the output from the first chosen page through ParsePattern, and
 * SaveOutput then moves or encrypts the temp file into place. The selection and header/footer
 * predicates read the option form singletons on every call, so they reflect whatever the form
 * holds at that moment.
 */
namespace App.Diagnostics
{
    using iTextSharp.text;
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
    /// Holds shared per-run state in public static fields, which ExtractDocuments resets for each
    /// source file. The instance constructor does nothing.
    /// </summary>
    internal class PdfOperations
    {
        public PdfOperations()
        {
        }

        /// <summary>
        /// ExtractDocuments recomputes these flags for each file from the option form. The image
        /// flags become true only when the path box is non-empty and the file exists.
        /// </summary>
        public static bool HasHeaderText = false;
        public static bool HasHeaderImage = false;
        public static bool HasFooterText = false;
        public static bool HasFooterImage = false;
        /// <summary>
        /// Reset to null for each file, then loaded only when the matching image flag is set.
        /// </summary>
        public static iTextSharp.text.Image HeaderImage = null;
        public static iTextSharp.text.Image FooterImage = null;
        /// <summary>
        /// Starts at -1, is zeroed before each file's page loop and rises by one per written page,
        /// so after a run it holds the count for the last file processed.
        /// </summary>
        public static int PagesWritten = -1;
        /// <summary>
        /// Both counts start at -1 and ExtractDocuments sets them to zero before each file's pages
        /// are written; nothing in this class increments them.
        /// </summary>
        public static int HeaderStampCount = -1;
        public static int FooterStampCount = -1;
        /// <summary>
        /// Holds the header template after placeholder substitution. It is only reassigned when the
        /// header box is non-empty, so otherwise it keeps the value from an earlier file.
        /// </summary>
        public static string HeaderText = "";
        public static string FooterText = "";
        public static int SplitIndex = 0;
        public static string LastError = "";

        /// <summary>
        /// Returns false when the user cancels a password prompt or a header or footer image cannot
        /// be loaded; files finished before that keep their outputs. Returns true once every row is
        /// processed. Any other exception is rethrown after the temp file is cleaned up.
        /// </summary>
        public static bool ExtractDocuments()
        {
            // The rows are copied into parallel lists: "Path" is the source file and "Tag" its
            // known password, where an empty string means none.
            List<string> files = new List<string>();
            List<string> passwords = new List<string>();
            for (int i = 0; i < frmMain.Instance.dtSplit.Rows.Count; i++)
            {
                files.Add(frmMain.Instance.dtSplit.Rows[i]["Path"].ToString());
                passwords.Add(frmMain.Instance.dtSplit.Rows[i]["Tag"].ToString());
            }
            iTextSharp.text.pdf.PdfReader reader = null;
            iTextSharp.text.Document document = null;
            PdfWriter writer = null;
            string outputFile = "";
            string path = "";
            string firstOutputFile = "";
            string author = "";
            string keywords = "";
            string subject = "";
            string title = "";
            try
            {
                for (int j = 0; j < files.Count; j++)
                {
                    outputFile = "";
                    path = "";
                    author = "";
                    keywords = "";
                    subject = "";
                    title = "";
                    int pageCount = 1;
                    try
                    {
                        // The password string is turned into bytes with the system's default ANSI
                        // encoding before being handed to the reader.
                        if (passwords[j] != string.Empty)
                        {
                            reader = new iTextSharp.text.pdf.PdfReader(files[j], Encoding.Default.GetBytes(passwords[j]));
                        }
                        else
                        {
                            reader = new iTextSharp.text.pdf.PdfReader(files[j]);
                        }
                    }
                    catch (BadPasswordException)
                    {
                        bool askPassword = false;
                        // The shared default password is tried first, once. After any failure,
                        // askPassword forces the dialog on every later attempt until the user gives a
                        // working password or cancels.
                        while (true)
                        {
                            try
                            {
                                // With no shared default password, the dialog is shown straight
                                // away rather than trying an empty password.
                                if ((frmMain.Instance.DefaultPassword == "") || askPassword)
                                {
                                    frmPassword password = new frmPassword(files[j]);
                                    if (password.ShowDialog() == DialogResult.OK)
                                    {
                                        reader = new iTextSharp.text.pdf.PdfReader(files[j], Encoding.Default.GetBytes(password.txtPassword.Text));
                                        if (password.chkPassword.Checked)
                                        {
                                            frmMain.Instance.DefaultPassword = password.txtPassword.Text;
                                        }
                                        // The accepted password is recorded against this file.
                                        // Ticking the dialog's checkbox also makes it the default
                                        // that the next protected file tries first.
                                        passwords[j] = password.txtPassword.Text;
                                        break;
                                    }
                                    // A dialog closed with any result other than OK or Cancel
                                    // loops round and shows the dialog again.
                                    if (password.DialogResult == DialogResult.Cancel)
                                    {
                                        AppHost.ShowWarning("Unable to open " + files[j]);
                                        return false;
                                    }
                                }
                                else
                                {
                                    reader = new iTextSharp.text.pdf.PdfReader(files[j], Encoding.Default.GetBytes(frmMain.Instance.DefaultPassword));
                                    passwords[j] = frmMain.Instance.DefaultPassword;
                                    break;
                                }
                            }
                            catch
                            {
                                AppHost.ShowWarning("Unable to open " + files[j]);
                                askPassword = true;
                            }
                        }
                    }
                    // Reached only with a reader open, since the password loop either breaks with
                    // one or returns.
                    pageCount = reader.NumberOfPages;
                    // The first page's size only seeds the document; each imported page sets its
                    // own size before NewPage.
                    document = new iTextSharp.text.Document(reader.GetPageSizeWithRotation(1));
                    // The pages are written to a temp file first; SaveOutput later moves it to the
                    // output path or encrypts it there.
                    path = System.IO.Path.GetTempFileName();
                    writer = PdfWriter.GetInstance(document, new FileStream(path, FileMode.Create));
                    document.Open();
                    // With chkProperties unchecked, the typed metadata is used. With it checked,
                    // Author, Keywords, Subject and Title are copied from the source's Info
                    // dictionary.
                    if (!frmOptionsExtract.Instance.Properties.chkProperties.Checked)
                    {
                        document.AddAuthor(frmOptionsExtract.Instance.Properties.txtAuthor.Text);
                        document.AddKeywords(frmOptionsExtract.Instance.Properties.txtKeywords.Text);
                        document.AddSubject(frmOptionsExtract.Instance.Properties.txtSubject.Text);
                        document.AddTitle(frmOptionsExtract.Instance.Properties.txtTitle.Text);
                    }
                    else
                    {
                        // A key missing from Info leaves that value empty; the variables are
                        // cleared for each file.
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
                    // The output passwords are read once per file and only used by SaveOutput
                    // after the document is closed.
                    string userPassword = "";
                    string ownerPassword = "";
                    ownerPassword = frmOptionsExtract.Instance.Properties.txtOwnerPassword.Text;
                    userPassword = frmOptionsExtract.Instance.Properties.txtUserPassword.Text;
                    // Clearing the flags for each file keeps the previous file's outcome from
                    // carrying over, for example a missing image file.
                    HasHeaderText = false;
                    HasHeaderImage = false;
                    HasFooterText = false;
                    HasFooterImage = false;
                    if (frmOptionsExtract.Instance.Header.txtHeader.Text != string.Empty)
                    {
                        HasHeaderText = true;
                    }
                    if (frmOptionsExtract.Instance.Footer.txtFooter.Text != string.Empty)
                    {
                        HasFooterText = true;
                    }
                    if (frmOptionsExtract.Instance.Header.txtHeaderImage.Text != string.Empty)
                    {
                        if (File.Exists(frmOptionsExtract.Instance.Header.txtHeaderImage.Text))
                        {
                            HasHeaderImage = true;
                        }
                    }
                    if (frmOptionsExtract.Instance.Footer.txtFooterImage.Text != string.Empty)
                    {
                        if (File.Exists(frmOptionsExtract.Instance.Footer.txtFooterImage.Text))
                        {
                            HasFooterImage = true;
                        }
                    }
                    HeaderImage = null;
                    FooterImage = null;
                    if (HasHeaderImage)
                    {
                        System.Drawing.Image image = null;
                        try
                        {
                            image = ImageLoader.LoadImage(frmOptionsExtract.Instance.Header.txtHeaderImage.Text);
                        }
                        catch
                        {
                            AppHost.ShowWarning("Invalid header image - ");
                            // The page-less temp document gets an empty page so that it closes,
                            // then its file is removed.
                            writer.PageEmpty = false;
                            document.Close();
                            reader.Close();
                            System.IO.File.Delete(path);
                            return false;
                        }
                        // The loaded bitmap is saved to a temp file, and iText builds its image
                        // from that path. The temp copy is deleted once GetInstance has returned.
                        string fileName = System.IO.Path.GetTempFileName();
                        image.Save(fileName);
                        image.Dispose();
                        HeaderImage = iTextSharp.text.Image.GetInstance(fileName);
                        System.IO.File.Delete(fileName);
                    }
                    if (HasHeaderText)
                    {
                        // {{p}} becomes the number of pages that are both selected and inside the
                        // header range. For example, with a 10-page source, pages 2–5 selected and
                        // a header range of 4–10, only pages 4 and 5 count, giving 2. Each
                        // placeholder is accepted in both {{x}} and <<x>> form. Title, author and
                        // subject always come from the Properties text boxes, even when source
                        // metadata is being copied.
                        int headerPageCount = CountHeaderPages(pageCount, reader);
                        HeaderText = frmOptionsExtract.Instance.Header.txtHeader.Text.Replace("{{p}}", headerPageCount.ToString()).Replace("<<p>>", headerPageCount.ToString()).Replace("{{d}}", DateTime.Now.ToShortDateString()).Replace("<<d>>", DateTime.Now.ToShortDateString()).Replace("{{t}}", frmOptionsExtract.Instance.Properties.txtTitle.Text).Replace("<<t>>", frmOptionsExtract.Instance.Properties.txtTitle.Text).Replace("{{a}}", frmOptionsExtract.Instance.Properties.txtAuthor.Text).Replace("<<a>>", frmOptionsExtract.Instance.Properties.txtAuthor.Text).Replace("{{s}}", frmOptionsExtract.Instance.Properties.txtSubject.Text).Replace("<<s>>", frmOptionsExtract.Instance.Properties.txtSubject.Text);
                    }
                    if (HasFooterText)
                    {
                        // Same substitution as the header, with the page count taken against the
                        // footer range.
                        int footerPageCount = CountFooterPages(pageCount, reader);
                        FooterText = frmOptionsExtract.Instance.Footer.txtFooter.Text.Replace("{{p}}", footerPageCount.ToString()).Replace("<<p>>", footerPageCount.ToString()).Replace("{{d}}", DateTime.Now.ToShortDateString()).Replace("<<d>>", DateTime.Now.ToShortDateString()).Replace("{{t}}", frmOptionsExtract.Instance.Properties.txtTitle.Text).Replace("<<t>>", frmOptionsExtract.Instance.Properties.txtTitle.Text).Replace("{{a}}", frmOptionsExtract.Instance.Properties.txtAuthor.Text).Replace("<<a>>", frmOptionsExtract.Instance.Properties.txtAuthor.Text).Replace("{{s}}", frmOptionsExtract.Instance.Properties.txtSubject.Text).Replace("<<s>>", frmOptionsExtract.Instance.Properties.txtSubject.Text);
                    }
                    if (HasFooterImage)
                    {
                        System.Drawing.Image image = null;
                        try
                        {
                            image = ImageLoader.LoadImage(frmOptionsExtract.Instance.Footer.txtFooterImage.Text);
                        }
                        catch
                        {
                            AppHost.ShowWarning("Invalid header image - ");
                            writer.PageEmpty = false;
                            document.Close();
                            reader.Close();
                            System.IO.File.Delete(path);
                            return false;
                        }
                        string fileName = System.IO.Path.GetTempFileName();
                        image.Save(fileName);
                        image.Dispose();
                        FooterImage = iTextSharp.text.Image.GetInstance(fileName);
                        System.IO.File.Delete(fileName);
                    }
                    // The page event is attached only after the static header and footer state and
                    // the counters are ready, and before the first NewPage, so every written page
                    // goes through it.
                    IPdfPageEvent pageEvent = new ExtractHeaderFooterHelper();
                    writer.PageEvent = pageEvent;
                    HeaderStampCount = 0;
                    FooterStampCount = 0;
                    PagesWritten = 0;
                    PdfContentByte directContent = writer.DirectContent;
                    PdfImportedPage page = null;
                    int pageNumber = 0;
                    // Pages are numbered from 1, and each source page number is tested against the
                    // selection rules.
                    while (pageNumber < pageCount)
                    {
                        pageNumber++;
                        if (IsPageSelected(pageNumber, reader))
                        {
                            // The output name is fixed by the first selected page, and all later
                            // selected pages go into the same file. For example, the pattern
                            // "[f]_[p].pdf" with pages 3–5 chosen from report.pdf gives
                            // report_3.pdf.
                            if (outputFile == string.Empty)
                            {
                                outputFile = ParsePattern(files[j], pageNumber);
                                // The first output of the whole run is kept so Explorer can
                                // highlight it at the end.
                                if (firstOutputFile == string.Empty)
                                {
                                    firstOutputFile = outputFile;
                                }
                            }
                            // The page size is set before NewPage so that the new page takes the
                            // source page's rotated dimensions.
                            iTextSharp.text.Rectangle pageSize = new iTextSharp.text.Rectangle(reader.GetPageSizeWithRotation(pageNumber).Width, reader.GetPageSizeWithRotation(pageNumber).Height);
                            document.SetPageSize(pageSize);
                            document.NewPage();
                            page = writer.GetImportedPage(reader, pageNumber);
                            int pageRotation = reader.GetPageRotation(pageNumber);
                            // For pages rotated 90 degrees the matrix (0,-1,1,0,0,h) turns the
                            // imported page by a quarter turn and shifts it up by the rotated
                            // height h, so it fills the rotated page. For example, with h = 612
                            // the point (0,0) lands at (0,612). For 270 degrees (0,1,-1,0,w,0)
                            // turns it the other way and shifts it right by the rotated width w;
                            // for 180 degrees (-1,0,0,-1,w,h) turns it over.
                            if (pageRotation == 90)
                            {
                                directContent.AddTemplate(page, 0f, -1f, 1f, 0f, 0f, reader.GetPageSizeWithRotation(pageNumber).Height);
                            }
                            else if (pageRotation == 270)
                            {
                                directContent.AddTemplate(page, 0f, 1f, -1f, 0f, reader.GetPageSizeWithRotation(pageNumber).Width, 0f);
                            }
                            else if (pageRotation == 180)
                            {
                                directContent.AddTemplate(page, -1f, 0f, 0f, -1f, reader.GetPageSizeWithRotation(pageNumber).Width, reader.GetPageSizeWithRotation(pageNumber).Height);
                            }
                            else
                            {
                                // A rotation of 0, or any value other than 90, 180 or 270, is
                                // drawn with the identity matrix.
                                directContent.AddTemplate(page, 1f, 0f, 0f, 1f, 0f, 0f);
                            }
                            PagesWritten++;
                        }
                    }
                    if (outputFile == string.Empty)
                    {
                        // No page of this file is selected, so it gives no output. The temp
                        // document gets an empty page so that it closes, then its file is removed.
                        writer.PageEmpty = false;
                        document.Close();
                        reader.Close();
                        System.IO.File.Delete(path);
                        continue;
                    }
                    // The document must be closed before SaveOutput so that the temp file is
                    // complete and no longer held by the writer.
                    document.Close();
                    reader.Close();
                    SaveOutput(path, outputFile, ownerPassword, userPassword);
                }
                // Runs only after every file has been processed. It deletes every listed source,
                // including those that produced no output.
                if (frmOptionsExtract.Instance.Misc.chkDeleteOriginals.Checked)
                {
                    string message = "";
                    for (int k = 0; k < frmMain.Instance.dtSplit.Rows.Count; k++)
                    {
                        try
                        {
                            System.IO.File.Delete(frmMain.Instance.dtSplit.Rows[k]["Path"].ToString());
                        }
                        catch (Exception exception)
                        {
                            // Each failure overwrites message, so only the last failed deletion is
                            // reported.
                            message = "Deletion of - " + frmMain.Instance.dtSplit.Rows[k]["Path"].ToString() + " - Failed! | " + exception.Message;
                        }
                    }
                    if (message != string.Empty)
                    {
                        AppHost.ShowWarning(message);
                    }
                }
                if (frmOptionsExtract.Instance.Misc.chkOpenDestinationFolder.Checked)
                {
                    // Explorer's /select opens the folder with the first output highlighted. When
                    // no file produced output, firstOutputFile is still empty.
                    Process.Start("Explorer.exe", "/e, /select,\"" + firstOutputFile + "\"");
                }
            }
            catch (Exception exception)
            {
                // Closes the document and removes the temp file of the file being processed,
                // ignoring any error from the delete, then rethrows.
                if (document != null)
                {
                    document.Close();
                }
                if (System.IO.File.Exists(path))
                {
                    try
                    {
                        System.IO.File.Delete(path);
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
        /// True only when header text is set and the page lies within nudFrom..nudTo, both ends
        /// inclusive. For example, with From 2 and To 4, page 1 is false and pages 2 to 4 are true.
        /// </summary>
        public static bool IsHeaderPage(int pageNumber)
        {
            if (frmOptionsExtract.Instance.Header.txtHeader.Text != string.Empty)
            {
                if (((pageNumber < frmOptionsExtract.Instance.Header.nudFrom.Value) || (pageNumber > frmOptionsExtract.Instance.Header.nudTo.Value)))
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the same range as the text header, and in addition needs the image path to point to
        /// an existing file.
        /// </summary>
        public static bool IsHeaderImagePage(int pageNumber)
        {
            if (frmOptionsExtract.Instance.Header.txtHeaderImage.Text != string.Empty)
            {
                if (File.Exists(frmOptionsExtract.Instance.Header.txtHeaderImage.Text))
                {
                    if (((pageNumber < frmOptionsExtract.Instance.Header.nudFrom.Value) || (pageNumber > frmOptionsExtract.Instance.Header.nudTo.Value)))
                    {
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The footer counterpart of IsHeaderPage, using the footer panel's text and range.
        /// </summary>
        public static bool IsFooterPage(int pageNumber)
        {
            if (frmOptionsExtract.Instance.Footer.txtFooter.Text != string.Empty)
            {
                if (((pageNumber < frmOptionsExtract.Instance.Footer.nudFrom.Value) || (pageNumber > frmOptionsExtract.Instance.Footer.nudTo.Value)))
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Like IsHeaderImagePage, but using the footer image path and the footer range.
        /// </summary>
        public static bool IsFooterImagePage(int pageNumber)
        {
            if (frmOptionsExtract.Instance.Footer.txtFooterImage.Text != string.Empty)
            {
                if (File.Exists(frmOptionsExtract.Instance.Footer.txtFooterImage.Text))
                {
                    if (((pageNumber < frmOptionsExtract.Instance.Footer.nudFrom.Value) || (pageNumber > frmOptionsExtract.Instance.Footer.nudTo.Value)))
                    {
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The criteria are OR'ed: the first one that matches returns true, and a page matching
        /// none is skipped. Because every call rereads the form, the result for a given page stays
        /// the same only while the options are unchanged.
        /// </summary>
        public static bool IsPageSelected(int pageNumber, iTextSharp.text.pdf.PdfReader reader)
        {
            if (frmOptionsExtract.Instance.ExtractPages.chkPagesFromTo.Checked)
            {
                if (((pageNumber >= frmOptionsExtract.Instance.ExtractPages.nudFrom.Value) && (pageNumber <= frmOptionsExtract.Instance.ExtractPages.nudTo.Value)))
                {
                    return true;
                }
            }
            if (frmOptionsExtract.Instance.ExtractPages.chkOdd.Checked && ((pageNumber % 2) != 0))
            {
                if (((pageNumber >= frmOptionsExtract.Instance.ExtractPages.nudOddFrom.Value) && (pageNumber <= frmOptionsExtract.Instance.ExtractPages.nudOddTo.Value)))
                {
                    return true;
                }
            }
            if (frmOptionsExtract.Instance.ExtractPages.chkEven.Checked && ((pageNumber % 2) == 0))
            {
                if (((pageNumber >= frmOptionsExtract.Instance.ExtractPages.nudEvenFrom.Value) && (pageNumber <= frmOptionsExtract.Instance.ExtractPages.nudEvenTo.Value)))
                {
                    return true;
                }
            }
            if (frmOptionsExtract.Instance.ExtractPages.chkEvery.Checked)
            {
                if (((pageNumber >= frmOptionsExtract.Instance.ExtractPages.nudEveryFrom.Value) && (pageNumber <= frmOptionsExtract.Instance.ExtractPages.nudEveryTo.Value)))
                {
                    int everyFrom = (int)frmOptionsExtract.Instance.ExtractPages.nudEveryFrom.Value;
                    // Selects every nudEvery-th page starting at nudEveryFrom. For example, with
                    // From 3 and a step of 4, the page list is (7 − 3) % 4 = 0, so pages 3, 7, 11
                    // and so on are picked up to To. A step of zero makes the decimal remainder
                    // throw DivideByZeroException.
                    if (((pageNumber - everyFrom) % frmOptionsExtract.Instance.ExtractPages.nudEvery.Value) == 0M)
                    {
                        return true;
                    }
                }
            }
            if (frmOptionsExtract.Instance.ExtractPages.txtPageRanges.Text.Trim() != string.Empty)
            {
                string[] textArray;
                int first;
                int last;
                // The ranges are separated by spaces, and each one has the form "from-to" with
                // both ends inclusive, as in "1-3 8-10", or is a single page.
                foreach (string str in frmOptionsExtract.Instance.ExtractPages.txtPageRanges.Text.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // Empty pieces are dropped, so "-5" and "5-" both stand for page 5. A reversed
                    // range such as "5-3" matches no page, and a piece that is not a number makes
                    // int.Parse throw.
                    textArray = str.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                    first = int.Parse(textArray[0]);
                    last = textArray.Length > 1 ? int.Parse(textArray[1]) : first;
                    if (((pageNumber >= first) && (pageNumber <= last)))
                    {
                        return true;
                    }
                }
            }
            // Extracts the page's text on every call and matches it with an ordinal,
            // case-sensitive Contains. An empty search string matches every page.
            if (frmOptionsExtract.Instance.ExtractPages.chkText.Checked)
            {
                if (PdfTextExtractor.GetTextFromPage(reader, pageNumber).Contains(frmOptionsExtract.Instance.ExtractPages.txtText.Text))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs the full selection test on every page, so text matching extracts each page's text
        /// again here.
        /// </summary>
        private static int CountHeaderPages(int pageCount, iTextSharp.text.pdf.PdfReader reader)
        {
            int num = 0;
            for (int i = 1; i <= pageCount; i++)
            {
                if (IsPageSelected(i, reader))
                {
                    if (IsHeaderPage(i))
                    {
                        num++;
                    }
                }
            }
            return num;
        }

        private static int CountFooterPages(int pageCount, iTextSharp.text.pdf.PdfReader reader)
        {
            int num = 0;
            for (int i = 1; i <= pageCount; i++)
            {
                if (IsPageSelected(i, reader))
                {
                    if (IsFooterPage(i))
                    {
                        num++;
                    }
                }
            }
            return num;
        }

        /// <summary>
        /// Replaces the long and short page and file-name tokens, then passes the result through
        /// CommandLineProcessor.ReplacePlaceholders. The name is joined to the source's folder or
        /// to the chosen output folder; Path.Combine returns the pattern unchanged when it is
        /// already a rooted path.
        /// </summary>
        private static string ParsePattern(string sourcePath, int pageNumber)
        {
            string str = frmOptionsExtract.Instance.OutputFile.txtOutputPattern.Text;
            str = str.Replace("[page]", pageNumber.ToString());
            str = str.Replace("[p]", pageNumber.ToString());
            str = str.Replace("[filename]", System.IO.Path.GetFileNameWithoutExtension(sourcePath));
            str = str.Replace("[f]", System.IO.Path.GetFileNameWithoutExtension(sourcePath));
            str = CommandLineProcessor.ReplacePlaceholders(str);
            if (frmOptionsExtract.Instance.OutputFile.chkSameFolder.Checked)
            {
                return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(sourcePath), str);
            }
            return System.IO.Path.Combine(frmOptionsExtract.Instance.OutputFile.txtOutputFolder.Text, str);
        }

        /// <summary>
        /// With neither password set, the temp file is moved over the output, replacing any
        /// existing file. Otherwise the temp file is read, encrypted into the output, and then
        /// deleted.
        /// </summary>
        private static void SaveOutput(string tempPath, string outputPath, string ownerPassword, string userPassword)
        {
            if (((ownerPassword == string.Empty) && (userPassword == string.Empty)))
            {
                if (File.Exists(outputPath))
                {
                    File.Delete(outputPath);
                }
                File.Move(tempPath, outputPath);
            }
            else
            {
                using (Stream stream = new FileStream(tempPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (Stream outputStream = new FileStream(outputPath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(stream);
                        // Empty passwords become null so that PdfEncryptor treats that password as
                        // absent.
                        if (ownerPassword == string.Empty)
                        {
                            ownerPassword = null;
                        }
                        if (userPassword == string.Empty)
                        {
                            userPassword = null;
                        }
                        // Starts with no permissions, so only the checked boxes are granted in the
                        // encrypted file.
                        int permissions = 0;
                        if (frmOptionsExtract.Instance.Properties.chkAnnotations.Checked)
                        {
                            permissions |= PdfWriter.ALLOW_MODIFY_ANNOTATIONS;
                        }
                        if (frmOptionsExtract.Instance.Properties.chkAssembly.Checked)
                        {
                            permissions |= PdfWriter.ALLOW_ASSEMBLY;
                        }
                        if (frmOptionsExtract.Instance.Properties.chkCopy.Checked)
                        {
                            permissions |= PdfWriter.ALLOW_COPY;
                        }
                        if (frmOptionsExtract.Instance.Properties.chkFormFill.Checked)
                        {
                            permissions |= PdfWriter.ALLOW_FILL_IN;
                        }
                        if (frmOptionsExtract.Instance.Properties.chkHighPrinting.Checked)
                        {
                            permissions |= PdfWriter.ALLOW_PRINTING;
                        }
                        if (frmOptionsExtract.Instance.Properties.chkLowPrinting.Checked)
                        {
                            permissions |= PdfWriter.ALLOW_DEGRADED_PRINTING;
                        }
                        if (frmOptionsExtract.Instance.Properties.chkModifyContents.Checked)
                        {
                            permissions |= PdfWriter.ALLOW_MODIFY_CONTENTS;
                        }
                        if (frmOptionsExtract.Instance.Properties.chkScreenReaders.Checked)
                        {
                            permissions |= PdfWriter.ALLOW_SCREENREADERS;
                        }
                        // The strength flag set to true selects 128-bit encryption.
                        iTextSharp.text.pdf.PdfEncryptor.Encrypt(reader, outputStream, true, userPassword, ownerPassword, permissions);
                    }
                }
                // Runs after both using blocks have closed their streams, so the temp file is no
                // longer open when it is deleted.
                File.Delete(tempPath);
            }
        }
    }
}

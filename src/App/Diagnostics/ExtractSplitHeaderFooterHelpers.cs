/*
 * Stamps optional header and footer bands onto pages as iText finishes each one. One page-event
 * helper reads the extract settings and the other reads the split settings. Each OnEndPage pulls
 * its flags, text, images and page-selection tests from static members of PdfOperations or
 * SplitCommand, and its alignment choices from the check boxes on the matching options form
 * singleton. For each band it raises a stamp counter, builds a one- or two-column PdfPTable as
 * tall as the margin, and draws it directly onto the writer's content. The counters live outside
 * the helpers, so their values carry from page to page and feed the page-number placeholder.
 */
namespace App.Diagnostics
{
    using iTextSharp.text.pdf;
    using iTextSharp.text;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The pdf page event helper.
    /// </summary>
    internal class ExtractHeaderFooterHelper : PdfPageEventHelper
    {
        /// <summary>
        /// Creates Headers and Footers.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="document"></param>
        public override void OnEndPage(PdfWriter writer, Document document)
        {

            // iText calls OnEndPage once for each finished page when this helper is the writer's
            // page event. With none of the four header or footer options set, the page is left
            // untouched.
            if (!PdfOperations.HasFooterText && !PdfOperations.HasFooterImage && !PdfOperations.HasHeaderText && !PdfOperations.HasHeaderImage)
            {
                return;
            }

            if (PdfOperations.HasHeaderText || PdfOperations.HasHeaderImage)
            {
                // Text and image each have their own page test, and either one is enough for the
                // page to qualify. Once it qualifies, any header text and image that exist are
                // both drawn, whichever test passed.
                if (PdfOperations.IsHeaderPage(PdfOperations.PagesWritten) || PdfOperations.IsHeaderImagePage(PdfOperations.PagesWritten))
                {
                    // Raised before the text is built, so the first stamped header reads 1. It
                    // counts stamped headers rather than physical pages, and it is kept apart from
                    // FooterStampCount.
                    PdfOperations.HeaderStampCount++;

                    PdfPTable tableHeader = null;
                    // Two columns are used only when both text and image exist. iText splits
                    // TotalWidth evenly, so each column is half the band and the page centre falls
                    // on the boundary between them.
                    if (PdfOperations.HasHeaderText && PdfOperations.HasHeaderImage)
                    {
                        tableHeader = new PdfPTable(2);
                    }
                    else
                    {
                        tableHeader = new PdfPTable(1);
                    }
                    // The band is exactly as tall as the top margin, so the header fills the
                    // margin strip instead of overlapping body text.
                    float cellHeight = document.TopMargin;
                    Rectangle pageSizeHeader = document.PageSize;
                    // Example: a 595-point page with a 36-point left margin gives 595 - 72 = 523.
                    // The left margin stands in for the right one as well, which keeps the band
                    // symmetric about the page centre.
                    tableHeader.TotalWidth = pageSizeHeader.Width - (2 * document.LeftMargin);

                    PdfPCell cellText = null;
                    PdfPCell cellImage = null;

                    if (PdfOperations.HasHeaderText)
                    {
                        // Both "{pdfpage}" and "{PdfPage}" are replaced with the stamp count, and
                        // any other spelling stays as typed. The text is set in 8-point Courier.
                        cellText = new PdfPCell(new Phrase(PdfOperations.HeaderText.Replace("{pdfpage}", PdfOperations.HeaderStampCount.ToString()).Replace("{PdfPage}", PdfOperations.HeaderStampCount.ToString()), new iTextSharp.text.Font(Font.COURIER, 8)));
                        cellText.Border = 0;


                        cellText.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        // Center and Left exclude each other, but Right is tested in a separate
                        // if, so a checked Right box overrides either of them. With no box
                        // checked, the cell keeps iText's default alignment.
                        if (PdfMergeSplitTool.frmOptionsExtract.Instance.Header.chkTextPositionCenter.Checked)
                        {
                            cellText.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        }
                        else if (PdfMergeSplitTool.frmOptionsExtract.Instance.Header.chkTextPositionLeft.Checked)
                        {
                            cellText.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                        }
                        if (PdfMergeSplitTool.frmOptionsExtract.Instance.Header.chkTextPositionRight.Checked)
                        {
                            cellText.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                        }

                        // A fixed height equal to the margin makes the row height predictable, and
                        // the vertical placement in WriteSelectedRows below relies on it.
                        cellText.FixedHeight = cellHeight;
                    }

                    if (PdfOperations.HasHeaderImage)
                    {
                        // The true argument makes iText scale the image to fit the cell, so a
                        // large image shrinks to the band height instead of growing the row.
                        cellImage = new PdfPCell(PdfOperations.HeaderImage, true);

                        // The image follows the same order as the text: Right is checked last and
                        // wins over Center or Left.
                        if (PdfMergeSplitTool.frmOptionsExtract.Instance.Header.chkImagePositionCenter.Checked)
                        {
                            cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        }
                        else if (PdfMergeSplitTool.frmOptionsExtract.Instance.Header.chkImagePositionLeft.Checked)
                        {
                            cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                        }
                        if (PdfMergeSplitTool.frmOptionsExtract.Instance.Header.chkImagePositionRight.Checked)
                        {
                            cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                        }
                        cellImage.FixedHeight = cellHeight;
                        cellImage.Border = 0;
                    }


                    // With two columns, the text position decides which column the text takes. A
                    // centred image is re-aligned toward the page centre, because centring it
                    // inside a half-width column would push it off to one side.
                    if (cellText != null && cellImage != null)
                    {
                        // Text on the left puts the text in the left column and the image in the
                        // right one. A centred image is aligned left, so it sits just right of the
                        // page centre.
                        if (PdfMergeSplitTool.frmOptionsExtract.Instance.Header.chkTextPositionLeft.Checked)
                        {
                            tableHeader.AddCell(cellText);
                            if (PdfMergeSplitTool.frmOptionsExtract.Instance.Header.chkImagePositionCenter.Checked)
                            {
                                cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                            }

                            tableHeader.AddCell(cellImage);
                        }
                        else if (PdfMergeSplitTool.frmOptionsExtract.Instance.Header.chkTextPositionRight.Checked)
                        {
                            // Text on the right puts the image first, into the left column. A
                            // centred image is aligned right so it ends just left of the page
                            // centre, and the text fills the right column.
                            tableHeader.AddCell(cellImage);
                            if (PdfMergeSplitTool.frmOptionsExtract.Instance.Header.chkImagePositionCenter.Checked)
                            {
                                cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            }
                            tableHeader.AddCell(cellText);
                        }
                        else if (PdfMergeSplitTool.frmOptionsExtract.Instance.Header.chkTextPositionCenter.Checked)
                        {
                            // Centred text is right-aligned in the left column, and a centred
                            // image is left-aligned in the right column. Both then meet at the
                            // page centre, one on each side.
                            cellText.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            tableHeader.AddCell(cellText);
                            if (PdfMergeSplitTool.frmOptionsExtract.Instance.Header.chkImagePositionCenter.Checked)
                            {
                                cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                            }
                            tableHeader.AddCell(cellImage);
                        }

                    }
                    else if (cellImage != null)
                    {
                        // In a one-column table, the single existing cell spans the whole band
                        // width.
                        tableHeader.AddCell(cellImage);
                    }
                    else if (cellText != null)
                    {
                        tableHeader.AddCell(cellText);
                    }

                    // WriteSelectedRows takes y as the table's top edge, and -1 means all rows.
                    // Example: an 842-point page, a 36-point top margin and a 36-point row give
                    // 842 - 36 + 36 = 842, so the row runs from the page top down to the margin
                    // line. It is drawn on DirectContent, outside the text flow, so it does not
                    // move body content.
                    tableHeader.WriteSelectedRows(0, -1, document.LeftMargin, pageSizeHeader.Height - cellHeight + tableHeader.TotalHeight, writer.DirectContent);

                }
            }

            // The footer mirrors the header, using FooterStampCount and the bottom margin. The
            // image cell is built before the text cell, but only the AddCell calls below set the
            // order of cells in the table.
            if (PdfOperations.HasFooterText || PdfOperations.HasFooterImage)
            {
                if (PdfOperations.IsFooterPage(PdfOperations.PagesWritten) || PdfOperations.IsFooterImagePage(PdfOperations.PagesWritten))
                {
                    // Because this counter is separate, a page can carry a footer number that
                    // differs from its header number when the two page selections differ.
                    PdfOperations.FooterStampCount++;

                    // The row height equals the bottom margin, so the footer fills the strip below
                    // the body.
                    float cellHeightFooter = document.BottomMargin;
                    Rectangle pageSizeFooter = document.PageSize;

                    PdfPCell cellText = null;
                    PdfPCell cellImage = null;
                    PdfPTable tableFooter = null;

                    if (PdfOperations.HasFooterText && PdfOperations.HasFooterImage)
                    {
                        tableFooter = new PdfPTable(2);
                    }
                    else
                    {
                        tableFooter = new PdfPTable(1);
                    }
                    // The same width rule as the header applies, again using the left margin for
                    // both sides.
                    tableFooter.TotalWidth = pageSizeFooter.Width - (2 * document.LeftMargin);

                    if (PdfOperations.HasFooterImage)
                    {
                        // The image is fitted to the cell and aligned by the footer image check
                        // boxes, with Right overriding Center or Left.
                        cellImage = new PdfPCell(PdfOperations.FooterImage, true);
                        if (PdfMergeSplitTool.frmOptionsExtract.Instance.Footer.chkImagePositionCenter.Checked)
                        {
                            cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        }
                        else if (PdfMergeSplitTool.frmOptionsExtract.Instance.Footer.chkImagePositionLeft.Checked)
                        {
                            cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                        }
                        if (PdfMergeSplitTool.frmOptionsExtract.Instance.Footer.chkImagePositionRight.Checked)
                        {
                            cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                        }
                        cellImage.FixedHeight = cellHeightFooter;
                        cellImage.Border = 0;
                    }

                    if (PdfOperations.HasFooterText)
                    {
                        // The placeholders are filled from FooterStampCount, which was already
                        // raised for this page, so the first footer shows 1.
                        cellText = new PdfPCell(new Phrase(PdfOperations.FooterText.Replace("{pdfpage}", PdfOperations.FooterStampCount.ToString()).Replace("{PdfPage}", PdfOperations.FooterStampCount.ToString()), new iTextSharp.text.Font(Font.COURIER, 8)));
                        cellText.Border = 0;
                        cellText.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;

                        // As in the header, Right is tested last and takes precedence.
                        if (PdfMergeSplitTool.frmOptionsExtract.Instance.Footer.chkTextPositionCenter.Checked)
                        {
                            cellText.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        }
                        else if (PdfMergeSplitTool.frmOptionsExtract.Instance.Footer.chkTextPositionLeft.Checked)
                        {
                            cellText.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                        }
                        if (PdfMergeSplitTool.frmOptionsExtract.Instance.Footer.chkTextPositionRight.Checked)
                        {
                            cellText.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                        }

                        cellText.FixedHeight = cellHeightFooter;
                    }

                    // The same column and centre-alignment rules as the header apply here, driven
                    // by the footer check boxes instead of the header ones.
                    if (cellText != null && cellImage != null)
                    {
                        if (PdfMergeSplitTool.frmOptionsExtract.Instance.Footer.chkTextPositionLeft.Checked)
                        {
                            tableFooter.AddCell(cellText);
                            if (PdfMergeSplitTool.frmOptionsExtract.Instance.Footer.chkImagePositionCenter.Checked)
                            {
                                cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                            }
                            tableFooter.AddCell(cellImage);
                        }
                        else if (PdfMergeSplitTool.frmOptionsExtract.Instance.Footer.chkTextPositionRight.Checked)
                        {
                            tableFooter.AddCell(cellImage);
                            if (PdfMergeSplitTool.frmOptionsExtract.Instance.Footer.chkImagePositionCenter.Checked)
                            {
                                cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            }
                            tableFooter.AddCell(cellText);
                        }
                        else if (PdfMergeSplitTool.frmOptionsExtract.Instance.Footer.chkTextPositionCenter.Checked)
                        {
                            // Centred text again goes right-aligned into the left column so that
                            // it meets the image at the page centre.
                            cellText.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            tableFooter.AddCell(cellText);
                            if (PdfMergeSplitTool.frmOptionsExtract.Instance.Footer.chkImagePositionCenter.Checked)
                            {
                                cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                            }
                            tableFooter.AddCell(cellImage);
                        }

                    }
                    else if (cellImage != null)
                    {
                        tableFooter.AddCell(cellImage);
                    }
                    else if (cellText != null)
                    {
                        tableFooter.AddCell(cellText);
                    }


                    // Since y is the table's top, placing the table at the bottom-margin line lets
                    // a row as tall as the margin hang down to the bottom edge of the page.
                    tableFooter.WriteSelectedRows(0, -1, document.LeftMargin, document.BottomMargin, writer.DirectContent);


                }
            }

        }
    }

    /// <summary>
    /// Does the same stamping as the extract helper, but its flags, text, images, page tests and
    /// counters come from SplitCommand, and its alignment comes from the frmOptionsSplit header and
    /// footer panels. Layout changes made in one class are not picked up by the other.
    /// </summary>
    internal class SplitHeaderFooterHelper : PdfPageEventHelper
    {

        /// <summary>
        /// Creates Headers and Footers.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="document"></param>
        public override void OnEndPage(PdfWriter writer, Document document)
        {

            // When no split header or footer option is set, the page is returned unchanged.
            if (!SplitCommand.HasFooterText && !SplitCommand.HasFooterImage && !SplitCommand.HasHeaderText && !SplitCommand.HasHeaderImage)
            {
                return;
            }

            if (SplitCommand.HasHeaderText || SplitCommand.HasHeaderImage)
            {
                // The page qualifies if either the text test or the image test accepts
                // SplitCommand.PagesWritten. After that, every header element that exists is
                // drawn.
                if (SplitCommand.IsHeaderPage(SplitCommand.PagesWritten) || SplitCommand.IsHeaderImagePage(SplitCommand.PagesWritten))
                {
                    // SplitCommand's header counter is raised first, so the placeholder on the
                    // first stamped page reads 1.
                    SplitCommand.HeaderStampCount++;

                    PdfPTable tableHeader = null;
                    // Two equal columns only when both text and image are present; otherwise one
                    // full-width column.
                    if (SplitCommand.HasHeaderText && SplitCommand.HasHeaderImage)
                    {
                        tableHeader = new PdfPTable(2);
                    }
                    else
                    {
                        tableHeader = new PdfPTable(1);
                    }
                    float cellHeight = document.TopMargin;
                    Rectangle pageSizeHeader = document.PageSize;
                    // The band width is the page width minus twice the left margin, matching the
                    // extract helper's layout.
                    tableHeader.TotalWidth = pageSizeHeader.Width - (2 * document.LeftMargin);

                    PdfPCell cellText = null;
                    PdfPCell cellImage = null;

                    if (SplitCommand.HasHeaderText)
                    {
                        // The text comes from SplitCommand.HeaderText with both placeholder
                        // spellings swapped for the header stamp count.
                        cellText = new PdfPCell(new Phrase(SplitCommand.HeaderText.Replace("{pdfpage}", SplitCommand.HeaderStampCount.ToString()).Replace("{PdfPage}", SplitCommand.HeaderStampCount.ToString()), new iTextSharp.text.Font(Font.COURIER, 8)));
                        cellText.Border = 0;


                        cellText.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        // A checked Right box overrides Center or Left because it is tested after
                        // them in its own if.
                        if (PdfMergeSplitTool.frmOptionsSplit.Instance.Header.chkTextPositionCenter.Checked)
                        {
                            cellText.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        }
                        else if (PdfMergeSplitTool.frmOptionsSplit.Instance.Header.chkTextPositionLeft.Checked)
                        {
                            cellText.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                        }
                        if (PdfMergeSplitTool.frmOptionsSplit.Instance.Header.chkTextPositionRight.Checked)
                        {
                            cellText.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                        }

                        cellText.FixedHeight = cellHeight;
                    }

                    if (SplitCommand.HasHeaderImage)
                    {
                        // The image is fitted to a cell as high as the top margin.
                        cellImage = new PdfPCell(SplitCommand.HeaderImage, true);

                        if (PdfMergeSplitTool.frmOptionsSplit.Instance.Header.chkImagePositionCenter.Checked)
                        {
                            cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        }
                        else if (PdfMergeSplitTool.frmOptionsSplit.Instance.Header.chkImagePositionLeft.Checked)
                        {
                            cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                        }
                        if (PdfMergeSplitTool.frmOptionsSplit.Instance.Header.chkImagePositionRight.Checked)
                        {
                            cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                        }
                        cellImage.FixedHeight = cellHeight;
                        cellImage.Border = 0;
                    }


                    // Column order and the pull toward the page centre for a centred image follow
                    // the text position, just as in the extract helper.
                    if (cellText != null && cellImage != null)
                    {
                        if (PdfMergeSplitTool.frmOptionsSplit.Instance.Header.chkTextPositionLeft.Checked)
                        {
                            tableHeader.AddCell(cellText);
                            if (PdfMergeSplitTool.frmOptionsSplit.Instance.Header.chkImagePositionCenter.Checked)
                            {
                                cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                            }

                            tableHeader.AddCell(cellImage);
                        }
                        else if (PdfMergeSplitTool.frmOptionsSplit.Instance.Header.chkTextPositionRight.Checked)
                        {
                            tableHeader.AddCell(cellImage);
                            if (PdfMergeSplitTool.frmOptionsSplit.Instance.Header.chkImagePositionCenter.Checked)
                            {
                                cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            }
                            tableHeader.AddCell(cellText);
                        }
                        else if (PdfMergeSplitTool.frmOptionsSplit.Instance.Header.chkTextPositionCenter.Checked)
                        {
                            // Centred text, right-aligned in the left column, and a centred image,
                            // left-aligned in the right column, meet at the page centre.
                            cellText.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            tableHeader.AddCell(cellText);
                            if (PdfMergeSplitTool.frmOptionsSplit.Instance.Header.chkImagePositionCenter.Checked)
                            {
                                cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                            }
                            tableHeader.AddCell(cellImage);
                        }

                    }
                    else if (cellImage != null)
                    {
                        tableHeader.AddCell(cellImage);
                    }
                    else if (cellText != null)
                    {
                        tableHeader.AddCell(cellText);
                    }

                    // The top edge is the page height minus the top margin plus the table height;
                    // with a margin-high row this equals the page height.
                    tableHeader.WriteSelectedRows(0, -1, document.LeftMargin, pageSizeHeader.Height - cellHeight + tableHeader.TotalHeight, writer.DirectContent);

                }
            }

            if (SplitCommand.HasFooterText || SplitCommand.HasFooterImage)
            {
                // The footer uses SplitCommand's own page tests and its own counter, independent
                // of the header's.
                if (SplitCommand.IsFooterPage(SplitCommand.PagesWritten) || SplitCommand.IsFooterImagePage(SplitCommand.PagesWritten))
                {
                    SplitCommand.FooterStampCount++;

                    // The row height comes from the bottom margin, so the footer occupies the
                    // strip below the body.
                    float cellHeightFooter = document.BottomMargin;
                    Rectangle pageSizeFooter = document.PageSize;

                    PdfPCell cellText = null;
                    PdfPCell cellImage = null;
                    PdfPTable tableFooter = null;

                    if (SplitCommand.HasFooterText && SplitCommand.HasFooterImage)
                    {
                        tableFooter = new PdfPTable(2);
                    }
                    else
                    {
                        tableFooter = new PdfPTable(1);
                    }
                    // The width is computed the same way as for the header band.
                    tableFooter.TotalWidth = pageSizeFooter.Width - (2 * document.LeftMargin);

                    if (SplitCommand.HasFooterImage)
                    {
                        cellImage = new PdfPCell(SplitCommand.FooterImage, true);
                        if (PdfMergeSplitTool.frmOptionsSplit.Instance.Footer.chkImagePositionCenter.Checked)
                        {
                            cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        }
                        else if (PdfMergeSplitTool.frmOptionsSplit.Instance.Footer.chkImagePositionLeft.Checked)
                        {
                            cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                        }
                        if (PdfMergeSplitTool.frmOptionsSplit.Instance.Footer.chkImagePositionRight.Checked)
                        {
                            cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                        }
                        cellImage.FixedHeight = cellHeightFooter;
                        cellImage.Border = 0;
                    }

                    if (SplitCommand.HasFooterText)
                    {
                        // FooterStampCount is substituted after being raised for this page.
                        cellText = new PdfPCell(new Phrase(SplitCommand.FooterText.Replace("{pdfpage}", SplitCommand.FooterStampCount.ToString()).Replace("{PdfPage}", SplitCommand.FooterStampCount.ToString()), new iTextSharp.text.Font(Font.COURIER, 8)));
                        cellText.Border = 0;
                        cellText.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;

                        if (PdfMergeSplitTool.frmOptionsSplit.Instance.Footer.chkTextPositionCenter.Checked)
                        {
                            cellText.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        }
                        else if (PdfMergeSplitTool.frmOptionsSplit.Instance.Footer.chkTextPositionLeft.Checked)
                        {
                            cellText.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                        }
                        // Right alignment, checked last, wins over any Center or Left setting.
                        if (PdfMergeSplitTool.frmOptionsSplit.Instance.Footer.chkTextPositionRight.Checked)
                        {
                            cellText.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                        }

                        cellText.FixedHeight = cellHeightFooter;
                    }

                    // When both cells exist, the footer text position chooses which cell takes the
                    // left column.
                    if (cellText != null && cellImage != null)
                    {
                        if (PdfMergeSplitTool.frmOptionsSplit.Instance.Footer.chkTextPositionLeft.Checked)
                        {
                            tableFooter.AddCell(cellText);
                            if (PdfMergeSplitTool.frmOptionsSplit.Instance.Footer.chkImagePositionCenter.Checked)
                            {
                                cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                            }
                            tableFooter.AddCell(cellImage);
                        }
                        else if (PdfMergeSplitTool.frmOptionsSplit.Instance.Footer.chkTextPositionRight.Checked)
                        {
                            tableFooter.AddCell(cellImage);
                            if (PdfMergeSplitTool.frmOptionsSplit.Instance.Footer.chkImagePositionCenter.Checked)
                            {
                                cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            }
                            tableFooter.AddCell(cellText);
                        }
                        else if (PdfMergeSplitTool.frmOptionsSplit.Instance.Footer.chkTextPositionCenter.Checked)
                        {
                            // Centred footer text is right-aligned in the left column so that it
                            // sits against a centred image at the page centre.
                            cellText.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            tableFooter.AddCell(cellText);
                            if (PdfMergeSplitTool.frmOptionsSplit.Instance.Footer.chkImagePositionCenter.Checked)
                            {
                                cellImage.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                            }
                            tableFooter.AddCell(cellImage);
                        }

                    }
                    else if (cellImage != null)
                    {
                        tableFooter.AddCell(cellImage);
                    }
                    else if (cellText != null)
                    {
                        tableFooter.AddCell(cellText);
                    }


                    // The table's top sits on the bottom-margin line, and it is drawn directly
                    // onto the page below the body.
                    tableFooter.WriteSelectedRows(0, -1, document.LeftMargin, document.BottomMargin, writer.DirectContent);


                }
            }

        }
    }
}

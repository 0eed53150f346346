/*
 * Adds header and footer bands to merged output pages from iTextSharp's end-of-page event. All of
 * its inputs live as static members on PdfMergeJob: the four enable flags, the texts and images,
 * the two running page numbers and the tests that pick which merged pages qualify. The alignment
 * choices come from checkboxes on the frmOptions instance, read fresh on every page. Each band
 * becomes a borderless table whose height matches the top or bottom margin and which is drawn
 * straight onto the page's direct content.
 */
using System;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Windows.Forms;
using PdfMergeSplitTool;


namespace App.Diagnostics
{
    /// <summary>
    /// Attached to a PdfWriter as its page event handler; only OnEndPage is overridden, and all
    /// state sits on PdfMergeJob.
    /// </summary>
    class PdfHeaderFooterHelper : PdfPageEventHelper
    {
        public PdfHeaderFooterHelper() { }
        /// <summary>
        /// Called by the writer as each page closes, so drawing here overlays what the page already
        /// holds.
        /// </summary>
        public override void OnEndPage(PdfWriter writer, Document document)
        {

            // Leaves early when no header or footer feature is enabled, without touching either
            // page number.
            if (!PdfMergeJob.HasFooter && !PdfMergeJob.HasFooterImage && !PdfMergeJob.HasHeader && !PdfMergeJob.HasHeaderImage)
            {
                return;
            }

            if (PdfMergeJob.HasHeader || PdfMergeJob.HasHeaderImage)
            {
                // The test uses the merged page count at the moment the page ends; passing either
                // the text test or the image test draws every enabled header part.
                if (PdfMergeJob.IsHeaderPage(PdfMergeJob.MergedPageCount) || PdfMergeJob.IsHeaderImagePage(PdfMergeJob.MergedPageCount))
                {
                    // Advanced before the text is formatted, so the first qualifying page prints
                    // the starting value plus one.
                    PdfMergeJob.HeaderPageNumber++;
                    PdfPTable table = null;
                    // Two columns only when both header text and header image are on; a single
                    // part gets one full-width column.
                    if (PdfMergeJob.HasHeader && PdfMergeJob.HasHeaderImage) // both
                    {
                        table = new PdfPTable(2);


                    }
                    else
                    {
                        // only 1
                        table = new PdfPTable(1);
                    }

                    iTextSharp.text.Rectangle pageSize = document.PageSize;
                    float w = pageSize.Width;
                    float l = document.LeftMargin;
                    float top = document.TopMargin;
                    // The width subtracts the left margin from both sides; for example 612 − 2 ×
                    // 72 = 468.
                    table.TotalWidth = w - 2 * l;
                    PdfPCell cellText = null;
                    PdfPCell cellImage = null;

                    if (PdfMergeJob.HasHeader)
                    {
                        // Each of the two string-table tokens in the header text becomes the
                        // current header number; the phrase uses 8-point Courier.
                        cellText = new PdfPCell(new Phrase(PdfMergeJob.HeaderText.
                            Replace(StringTable.ReadString(8051), PdfMergeJob.HeaderPageNumber.ToString()).
                            Replace(StringTable.ReadString(8064), PdfMergeJob.HeaderPageNumber.ToString()), new iTextSharp.text.Font(iTextSharp.text.Font.COURIER, 8)));
                        cellText.Border = 0;
                        cellText.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;

                        // Right is tested in its own if after the center/left chain, so it wins
                        // whenever it is checked.
                        if (frmOptions.Instance.Header.chkTextPositionCenter.Checked)
                        {
                            cellText.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        }
                        else if (frmOptions.Instance.Header.chkTextPositionLeft.Checked)
                        {

                            cellText.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                        }

                        if (frmOptions.Instance.Header.chkTextPositionRight.Checked)
                        {
                            cellText.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                        }
                        // The top margin becomes the cell height, so the header exactly fills the
                        // space above the body.
                        cellText.FixedHeight = top;
                    }

                    if (PdfMergeJob.HasHeaderImage)
                    {
                        // The second argument fits the image into the cell, scaling it to the
                        // margin-height band.
                        cellImage = new PdfPCell(PdfMergeJob.HeaderImage, true);
                        if (frmOptions.Instance.Header.chkImagePositionCenter.Checked)
                        {
                            cellImage.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        }
                        else if (frmOptions.Instance.Header.chkImagePositionLeft.Checked)
                        {

                            cellImage.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                        }

                        if (frmOptions.Instance.Header.chkImagePositionRight.Checked)
                        {
                            cellImage.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                        }
                        cellImage.FixedHeight = top;
                        cellImage.Border = 0;
                    }



                    // The add order below decides which column each part lands in; when no text
                    // position box is checked, nothing is added to the two-column table.
                    if (cellImage != null && cellText != null)
                    {
                        // Text on the left goes first; a centered image is turned left-aligned so
                        // it hugs the text from the right-hand column.
                        if (frmOptions.Instance.Header.chkTextPositionLeft.Checked)
                        {
                            table.AddCell(cellText);

                            if (frmOptions.Instance.Header.chkImagePositionCenter.Checked)
                            {
                                cellImage.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                            }

                            table.AddCell(cellImage);
                        }
                        else if (frmOptions.Instance.Header.chkTextPositionRight.Checked)
                        {

                            // Text on the right makes the image the left column; a centered image
                            // becomes right-aligned to sit against the text.
                            table.AddCell(cellImage);

                            if (frmOptions.Instance.Header.chkImagePositionCenter.Checked)
                            {
                                cellImage.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                            }
                            table.AddCell(cellText);


                        }
                        else if (frmOptions.Instance.Header.chkTextPositionCenter.Checked)
                        {
                            // Centered text is pushed to the right edge of the left column and a
                            // centered image to the left edge of the right column, so the pair
                            // sits at the page center.
                            cellText.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                            table.AddCell(cellText);

                            if (frmOptions.Instance.Header.chkImagePositionCenter.Checked)
                            {
                                cellImage.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                            }

                            table.AddCell(cellImage);
                        }


                    }
                    else if (cellImage != null)
                    {
                        table.AddCell(cellImage);

                    }
                    else if (cellText != null)
                    {
                        table.AddCell(cellText);
                    }


                    // Draws all rows with the top-left corner at (left margin, y). TotalHeight
                    // equals the fixed top-margin height, so y is the page height: with a 792 page
                    // and 72 margin, 792 − 72 + 72 = 792.
                    table.WriteSelectedRows(0, -1, document.LeftMargin, pageSize.Height - top + table.TotalHeight, writer.DirectContent);


                }

            }

            if (PdfMergeJob.HasFooter || PdfMergeJob.HasFooterImage)
            {
                // Footer selection runs separately from the header and uses its own counter, so a
                // page may get a footer without a header.
                if (PdfMergeJob.IsFooterPage(PdfMergeJob.MergedPageCount) || PdfMergeJob.IsFooterImagePage(PdfMergeJob.MergedPageCount))
                {
                    // Incremented before formatting, so the printed footer number counts this
                    // page.
                    PdfMergeJob.FooterPageNumber++;
                    PdfPCell cellText = null;

                    PdfPCell cellImage = null;
                    float bottom = document.BottomMargin;
                    iTextSharp.text.Rectangle pageSize = document.PageSize;
                    PdfPTable table = null;

                    if (PdfMergeJob.HasFooter && PdfMergeJob.HasFooterImage) // both
                    {
                        table = new PdfPTable(2);


                    }
                    else
                    {
                        // only 1
                        table = new PdfPTable(1);
                    }


                    // The same width rule as the header: the full page width minus twice the left
                    // margin.
                    table.TotalWidth = pageSize.Width - 2 * document.LeftMargin;

                    if (PdfMergeJob.HasFooterImage)
                    {
                        // The image is scaled to fit its cell, which is fixed to the bottom-margin
                        // height below.
                        cellImage = new PdfPCell(PdfMergeJob.FooterImage, true);
                        if (frmOptions.Instance.Footer.chkImagePositionCenter.Checked)
                        {
                            cellImage.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        }
                        else if (frmOptions.Instance.Footer.chkImagePositionLeft.Checked)
                        {

                            cellImage.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                        }

                        if (frmOptions.Instance.Footer.chkImagePositionRight.Checked)
                        {
                            cellImage.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                        }
                        cellImage.FixedHeight = bottom;
                        cellImage.Border = 0;
                    }


                    if (PdfMergeJob.HasFooter)
                    {

                        // Both tokens are replaced with the footer number rather than the header
                        // number.
                        cellText = new PdfPCell(new Phrase(PdfMergeJob.FooterText.
                                  Replace(StringTable.ReadString(8051), PdfMergeJob.FooterPageNumber.ToString()).
                                  Replace(StringTable.ReadString(8064), PdfMergeJob.FooterPageNumber.ToString()),
                              new iTextSharp.text.Font(iTextSharp.text.Font.COURIER, 8)));
                        cellText.Border = 0;

                        cellText.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;

                        if (frmOptions.Instance.Footer.chkTextPositionCenter.Checked)
                        {
                            cellText.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        }
                        else if (frmOptions.Instance.Footer.chkTextPositionLeft.Checked)
                        {

                            cellText.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                        }

                        if (frmOptions.Instance.Footer.chkTextPositionRight.Checked)
                        {
                            cellText.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                        }
                        // The bottom margin sets the height, so the footer fills the strip under
                        // the body.
                        cellText.FixedHeight = bottom;
                    }

                    // The same three text-position layouts as the header decide the column order
                    // and the centered-image shift.
                    if (cellImage != null && cellText != null)
                    {
                        if (frmOptions.Instance.Footer.chkTextPositionLeft.Checked)
                        {
                            table.AddCell(cellText);

                            if (frmOptions.Instance.Footer.chkImagePositionCenter.Checked)
                            {
                                cellImage.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                            }

                            table.AddCell(cellImage);
                        }
                        else if (frmOptions.Instance.Footer.chkTextPositionRight.Checked)
                        {

                            table.AddCell(cellImage);

                            if (frmOptions.Instance.Footer.chkImagePositionCenter.Checked)
                            {
                                cellImage.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                            }
                            table.AddCell(cellText);


                        }
                        else if (frmOptions.Instance.Footer.chkTextPositionCenter.Checked)
                        {
                            cellText.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                            table.AddCell(cellText);

                            if (frmOptions.Instance.Footer.chkImagePositionCenter.Checked)
                            {
                                cellImage.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                            }

                            table.AddCell(cellImage);
                        }


                    }
                    else if (cellImage != null)
                    {
                        table.AddCell(cellImage);

                    }
                    else if (cellText != null)
                    {
                        table.AddCell(cellText);
                    }

                    // The y value is the table's top, placed at the bottom margin, so a 72-high
                    // band occupies y 72 down to 0.
                    table.WriteSelectedRows(0, -1, document.LeftMargin, document.BottomMargin, writer.DirectContent);

                }
            }
        }
    }
}

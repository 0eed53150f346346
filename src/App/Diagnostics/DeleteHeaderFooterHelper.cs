/*
 * Stamps a header band and a footer band onto pages as iTextSharp finishes each page of the
 * output. The on/off flags, texts, images, page counters and page-selection tests are all shared
 * static members of PdfSplitWorker. The position checkboxes are read live from the
 * frmOptionsDelete instance, so both must be ready before the writer emits pages. For each band it
 * builds a borderless table of one or two columns, sizes its cells to the page margin, and writes
 * it to the writer's direct content over the page. Each band's page counter advances only on pages
 * that receive that band.
 */
using System;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Windows.Forms;
using PdfMergeSplitTool;

namespace App.Diagnostics
{
    /// <summary>
    /// Registered as a PdfWriter page event, so OnEndPage runs once per finished page; it keeps no
    /// state of its own.
    /// </summary>
    class DeleteHeaderFooterHelper : PdfPageEventHelper
    {
        public DeleteHeaderFooterHelper() { }
        /// <summary>
        /// Runs after the page's content is laid out, so the tables drawn here sit on top of it.
        /// Header and footer are decided independently, so a page can get one, both or neither.
        /// </summary>
        public override void OnEndPage(PdfWriter writer, Document document)
        {

            // With all four features off there is nothing to draw, and neither page counter moves.
            if (!PdfSplitWorker.hasFooterText && !PdfSplitWorker.hasFooterImage && !PdfSplitWorker.hasHeaderText && !PdfSplitWorker.hasHeaderImage)
            {
                return;
            }

            if (PdfSplitWorker.hasHeaderText || PdfSplitWorker.hasHeaderImage)
            {
                // Once either page test passes for the current included-page count, every header
                // part whose flag is set is drawn, not only the part whose test passed.
                if (PdfSplitWorker.IsHeaderTextPage(PdfSplitWorker.includedPageCount) || PdfSplitWorker.IsHeaderImagePage(PdfSplitWorker.includedPageCount))
                {
                    // Incremented before the text is built, so the printed number counts
                    // header-stamped pages including this one; pages that fail the test leave it
                    // unchanged.
                    PdfSplitWorker.headerPageNumber++;
                    PdfPTable table = null;
                    // The column count must match the cells added below: two when text and image
                    // share the band, one otherwise.
                    if (PdfSplitWorker.hasHeaderText && PdfSplitWorker.hasHeaderImage) // both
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
                    // The right margin is taken to equal the left one; a 595-wide page with 36
                    // margins gives a 523-wide table.
                    table.TotalWidth = w - 2 * l;
                    PdfPCell cellText = null;
                    PdfPCell cellImage = null;

                    if (PdfSplitWorker.hasHeaderText)
                    {
                        // Both string-table tokens are replaced by the header counter, and the
                        // result is set in 8-point Courier.
                        cellText = new PdfPCell(new Phrase(PdfSplitWorker.headerText.
                            Replace(StringTable.ReadString(8051), PdfSplitWorker.headerPageNumber.ToString()).
                            Replace(StringTable.ReadString(8064), PdfSplitWorker.headerPageNumber.ToString()), new iTextSharp.text.Font(iTextSharp.text.Font.COURIER, 8)));
                        cellText.Border = 0;
                        cellText.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;

                        // Center or left is chosen first, but the separate right test runs last,
                        // so a checked right box overrides either of them.
                        if (frmOptionsDelete.Instance.Header.chkTextPositionCenter.Checked)
                        {
                            cellText.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        }
                        else if (frmOptionsDelete.Instance.Header.chkTextPositionLeft.Checked)
                        {

                            cellText.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                        }

                        if (frmOptionsDelete.Instance.Header.chkTextPositionRight.Checked)
                        {
                            cellText.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                        }
                        // Fixing the height to the top margin makes the cell fill exactly the
                        // margin band.
                        cellText.FixedHeight = top;
                    }

                    if (PdfSplitWorker.hasHeaderImage)
                    {
                        // The true argument makes the cell scale the image to fit, so a large
                        // header image is shrunk to the band.
                        cellImage = new PdfPCell(PdfSplitWorker.headerImage, true);
                        if (frmOptionsDelete.Instance.Header.chkImagePositionCenter.Checked)
                        {
                            cellImage.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        }
                        else if (frmOptionsDelete.Instance.Header.chkImagePositionLeft.Checked)
                        {

                            cellImage.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                        }

                        if (frmOptionsDelete.Instance.Header.chkImagePositionRight.Checked)
                        {
                            cellImage.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                        }
                        cellImage.FixedHeight = top;
                        cellImage.Border = 0;
                    }



                    // With both parts present, the text position decides the column order; if no
                    // text position box is checked, none of the three branches runs and no cell is
                    // added.
                    if (cellImage != null && cellText != null)
                    {
                        // Text left: the text takes the first column, and a centered image is
                        // pushed left so it sits next to the text instead of mid-column.
                        if (frmOptionsDelete.Instance.Header.chkTextPositionLeft.Checked)
                        {
                            table.AddCell(cellText);

                            if (frmOptionsDelete.Instance.Header.chkImagePositionCenter.Checked)
                            {
                                cellImage.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                            }

                            table.AddCell(cellImage);
                        }
                        else if (frmOptionsDelete.Instance.Header.chkTextPositionRight.Checked)
                        {

                            // Text right: the image takes the first column, and a centered image
                            // is pushed right, toward the text in the second column.
                            table.AddCell(cellImage);

                            if (frmOptionsDelete.Instance.Header.chkImagePositionCenter.Checked)
                            {
                                cellImage.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                            }
                            table.AddCell(cellText);


                        }
                        else if (frmOptionsDelete.Instance.Header.chkTextPositionCenter.Checked)
                        {
                            // Text centered: the text is right-aligned in the left column and a
                            // centered image left-aligned in the right one, so the two meet at the
                            // page middle.
                            cellText.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                            table.AddCell(cellText);

                            if (frmOptionsDelete.Instance.Header.chkImagePositionCenter.Checked)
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


                    // Rows 0 to -1 means all rows; the last two numbers are x and the table's top
                    // edge. With fixed-height cells TotalHeight equals the top margin, so y lands
                    // at the page top: 842 − 36 + 36 = 842, and the table fills the band down to
                    // 806.
                    table.WriteSelectedRows(0, -1, document.LeftMargin, pageSize.Height - top + table.TotalHeight, writer.DirectContent);


                }

            }


            if (PdfSplitWorker.hasFooterText || PdfSplitWorker.hasFooterImage)
            {
                // The selection is the same as for the header, but it uses the footer tests and
                // the footer counter, which advances separately.
                if (PdfSplitWorker.IsFooterTextPage(PdfSplitWorker.includedPageCount) || PdfSplitWorker.IsFooterImagePage(PdfSplitWorker.includedPageCount))
                {
                    PdfSplitWorker.footerPageNumber++;
                    PdfPCell cellText = null;

                    PdfPCell cellImage = null;
                    float bottom = document.BottomMargin;
                    iTextSharp.text.Rectangle pageSize = document.PageSize;
                    PdfPTable table = null;

                    if (PdfSplitWorker.hasFooterText && PdfSplitWorker.hasFooterImage) // both
                    {
                        table = new PdfPTable(2);


                    }
                    else
                    {
                        // only 1
                        table = new PdfPTable(1);
                    }


                    table.TotalWidth = pageSize.Width - 2 * document.LeftMargin;

                    // The image cell is built before the text cell here, but the adding branches
                    // below still set the column order.
                    if (PdfSplitWorker.hasFooterImage)
                    {
                        cellImage = new PdfPCell(PdfSplitWorker.footerImage, true);
                        if (frmOptionsDelete.Instance.Footer.chkImagePositionCenter.Checked)
                        {
                            cellImage.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        }
                        else if (frmOptionsDelete.Instance.Footer.chkImagePositionLeft.Checked)
                        {

                            cellImage.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                        }

                        if (frmOptionsDelete.Instance.Footer.chkImagePositionRight.Checked)
                        {
                            cellImage.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                        }
                        cellImage.FixedHeight = bottom;
                        cellImage.Border = 0;
                    }


                    if (PdfSplitWorker.hasFooterText)
                    {

                        // The tokens take the footer counter, so header and footer numbers differ
                        // when their page selections differ.
                        cellText = new PdfPCell(new Phrase(PdfSplitWorker.footerText.
                                  Replace(StringTable.ReadString(8051), PdfSplitWorker.footerPageNumber.ToString()).
                                  Replace(StringTable.ReadString(8064), PdfSplitWorker.footerPageNumber.ToString()),
                              new iTextSharp.text.Font(iTextSharp.text.Font.COURIER, 8)));
                        cellText.Border = 0;

                        cellText.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;

                        if (frmOptionsDelete.Instance.Footer.chkTextPositionCenter.Checked)
                        {
                            cellText.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        }
                        else if (frmOptionsDelete.Instance.Footer.chkTextPositionLeft.Checked)
                        {

                            cellText.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                        }

                        if (frmOptionsDelete.Instance.Footer.chkTextPositionRight.Checked)
                        {
                            cellText.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                        }
                        // Footer cells take the bottom margin as their fixed height.
                        cellText.FixedHeight = bottom;
                    }

                    // Column order and the shifting of a centered image follow the same three
                    // text-position cases as the header.
                    if (cellImage != null && cellText != null)
                    {
                        if (frmOptionsDelete.Instance.Footer.chkTextPositionLeft.Checked)
                        {
                            table.AddCell(cellText);

                            if (frmOptionsDelete.Instance.Footer.chkImagePositionCenter.Checked)
                            {
                                cellImage.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                            }

                            table.AddCell(cellImage);
                        }
                        else if (frmOptionsDelete.Instance.Footer.chkTextPositionRight.Checked)
                        {

                            table.AddCell(cellImage);

                            if (frmOptionsDelete.Instance.Footer.chkImagePositionCenter.Checked)
                            {
                                cellImage.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                            }
                            table.AddCell(cellText);


                        }
                        else if (frmOptionsDelete.Instance.Footer.chkTextPositionCenter.Checked)
                        {
                            cellText.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                            table.AddCell(cellText);

                            if (frmOptionsDelete.Instance.Footer.chkImagePositionCenter.Checked)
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

                    // Here y is the table's top edge, set at the bottom margin; with a 36-high
                    // margin the table spans from y 36 down to the page's bottom edge at 0.
                    table.WriteSelectedRows(0, -1, document.LeftMargin, document.BottomMargin, writer.DirectContent);

                }
            }
        }
    }
}

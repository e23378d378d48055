/*
 * Writes auction records to a Word file, one page per record: a bold centred organizer and title,
 * the document number and date, the parameter items, then a bold times heading and the time items.
 * ExportToDocx walks DataSource in order and builds every line through paragraph. append prints an
 * item list either as "Name: Value" lines or as a two-column bordered table, as
 * ExportOptions.Docx.TableLayout says. One closing section sets the page size and margins for all
 * pages.
 */
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace MDeposDoc.Reports
{
    /// <summary>
    /// Auction parameters report: a page per auction, exported to Word.
    /// </summary>
    public class ReportAuctionParams
    {
        /// <summary>
        /// One line of a list: Name is the left text, Value the right text or the text after the
        /// colon; a null value prints as empty.
        /// </summary>
        public class PrintItem
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// One page of the report; TableData prints before the times heading and TimesData after
        /// it.
        /// </summary>
        public class ReportAuctionParamsPrintData
        {
            public Documents.DocumentAuctionParams Params { get; set; }
            public string OrganizerText { get; set; }
            public List<PrintItem> TableData { get; } = new List<PrintItem>();
            public List<PrintItem> TimesData { get; } = new List<PrintItem>();
        }

        public class DocxOptions
        {
            /// <summary>
            /// Word tables instead of lines of text.
            /// </summary>
            public bool TableLayout { get; set; }
        }

        public class Options
        {
            public DocxOptions Docx { get; } = new DocxOptions();
        }

        public List<ReportAuctionParamsPrintData> DataSource { get; set; }
        /// <summary>
        /// TableLayout starts false, so the lists print as plain lines unless a caller sets it.
        /// </summary>
        public Options ExportOptions { get; } = new Options();

        /// <summary>
        /// DataSource must be set, with no null entries and no records lacking Params, or a
        /// NullReferenceException is thrown; an empty list gives a file with only the page
        /// settings.
        /// </summary>
        public void ExportToDocx(string fileName)
        {
            using (var doc = WordprocessingDocument.Create(fileName, WordprocessingDocumentType.Document))
            {
                var body = new Body();
                // Only the first record finds the body empty, so no blank page comes before it.
                foreach (var data in DataSource)
                {
                    // Each auction starts on a new page.
                    if (body.HasChildren)
                        body.Append(new Paragraph(new Run(new Break { Type = BreakValues.Page })));
                    body.Append(paragraph(data.OrganizerText, true, JustificationValues.Center));
                    body.Append(paragraph("Параметры депозитного аукциона", true, JustificationValues.Center));
                    body.Append(paragraph($"Документ № {data.Params.FileNum} от {data.Params.DocDate:dd.MM.yyyy}", false, JustificationValues.Center));
                    body.Append(paragraph("", false, JustificationValues.Left));
                    append(body, data.TableData);
                    body.Append(paragraph("Время проведения аукциона", true, JustificationValues.Left));
                    append(body, data.TimesData);
                }
                // The section properties close the body. Sizes are in twentieths of a point: 11906
                // × 16838 is an A4 page, 1134 is a 2 cm margin, and 709 is a 1.25 cm header and
                // footer distance.
                body.Append(new SectionProperties(
                    new PageSize { Width = 11906, Height = 16838 },
                    new PageMargin { Top = 1134, Bottom = 1134, Left = 1134, Right = 1134, Header = 709, Footer = 709 }));
                doc.AddMainDocumentPart().Document = new Document(body);
            }
        }

        private static Paragraph paragraph(string text, bool bold, JustificationValues justification)
        {
            // A null text gives an empty run; Preserve keeps leading and trailing spaces that Word
            // would otherwise drop.
            var run = new Run(new Text(text ?? "") { Space = SpaceProcessingModeValues.Preserve });
            if (bold)
                run.RunProperties = new RunProperties(new Bold());
            return new Paragraph(new ParagraphProperties(new Justification { Val = justification }), run);
        }

        private void append(Body body, List<PrintItem> items)
        {
            if (!ExportOptions.Docx.TableLayout)
            {
                foreach (var item in items)
                    body.Append(paragraph($"{item.Name}: {item.Value}", false, JustificationValues.Left));
                body.Append(paragraph("", false, JustificationValues.Left));
                return;
            }
            var border = new EnumValue<BorderValues>(BorderValues.Single);
            // Width 5000 of type Pct is in fiftieths of a percent, so the table spans the full
            // text width; the grid columns 6000 + 3638 = 9638 equal the page width 11906 minus two
            // 1134 margins. Border size 4 is in eighths of a point, giving half-point lines.
            var table = new Table(new TableProperties(
                new TableWidth { Width = "5000", Type = TableWidthUnitValues.Pct },
                new TableBorders(
                    new TopBorder { Val = border, Size = 4 }, new BottomBorder { Val = border, Size = 4 },
                    new LeftBorder { Val = border, Size = 4 }, new RightBorder { Val = border, Size = 4 },
                    new InsideHorizontalBorder { Val = border, Size = 4 }, new InsideVerticalBorder { Val = border, Size = 4 })),
                new TableGrid(new GridColumn { Width = "6000" }, new GridColumn { Width = "3638" }));
            // Each item is one row, with the name left-aligned and the value centred; the cell
            // widths repeat the grid columns.
            foreach (var item in items)
                table.Append(new TableRow(
                    new TableCell(new TableCellProperties(new TableCellWidth { Width = "6000", Type = TableWidthUnitValues.Dxa }),
                        paragraph(item.Name, false, JustificationValues.Left)),
                    new TableCell(new TableCellProperties(new TableCellWidth { Width = "3638", Type = TableWidthUnitValues.Dxa }),
                        paragraph(item.Value, false, JustificationValues.Center))));
            body.Append(table);
            // Word merges adjacent tables, so a paragraph follows each one.
            body.Append(paragraph("", false, JustificationValues.Left));
        }
    }
}

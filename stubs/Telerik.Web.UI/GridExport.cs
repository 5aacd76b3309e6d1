// Stand-in for Telerik UI for ASP.NET AJAX (commercial, not available here), written for this
// application: the grid's export to Excel and Word (an HTML table the office programs open)
// and PDF (the grid's text laid out as a table by a small PDF writer, Helvetica only).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI.GridExcelBuilder;

namespace Telerik.Web.UI.GridExcelBuilder
{
    /// <summary>The Excel export is an HTML table sent as an .xls file.</summary>
    public static class ExcelHtmlFormat
    {
        /// <summary>
        /// Excel output in this stub is always an HTML table with an .xls name; Telerik also offers
        /// ExcelML, Biff and Xlsx formats, chosen through ExportSettings.Excel.Format.
        /// </summary>
        public const string ContentType = "application/vnd.ms-excel";

        public const string FileExtension = ".xls";
    }
}

namespace Telerik.Web.UI
{
    internal sealed class ExportRow
    {
        public ExportRow(string[] cells, bool isHeader, bool spansAll)
        {
            Cells = cells;
            IsHeader = isHeader;
            SpansAll = spansAll;
        }

        /// <summary>Cell contents as HTML.</summary>
        public string[] Cells { get; private set; }

        public bool IsHeader { get; private set; }

        public bool SpansAll { get; private set; }
    }

    internal static class GridExporter
    {
        /// <summary>
        /// Writes the master table as a file download: HTMLExporting (Excel, Word), then
        /// GridExporting with the whole output, which the handler may change, then the end of the
        /// response.
        /// </summary>
        public static void Export(RadGrid grid, ExportType type)
        {
            GridExportSettings settings = grid.ExportSettings;
            GridTableView view = grid.MasterTableView;
            List<int> columns = Enumerable.Range(0, view.RenderColumns.Count)
                .Where(i => view.RenderColumns[i].Visible && !(settings.HideStructureColumns && view.RenderColumns[i].IsStructureColumn))
                .ToList();
            // Only the master table's own rows are exported here: nested view rows and their
            // detail tables are skipped, while Telerik also exports expanded detail tables.
            List<ExportRow> rows = CollectRows(view, columns);
            HttpResponse response = HttpContext.Current.Response;
            response.Clear();
            Encoding encoding = Encoding.UTF8;
            string extension;
            string output;
            switch (type)
            {
                case ExportType.Pdf:
                    response.ContentType = "application/pdf";
                    extension = ".pdf";
                    string title = settings.Pdf.PageTitle.Length > 0 ? settings.Pdf.PageTitle : PlainText(view.Caption);
                    // The PDF in this stub holds only the cells' plain text in built-in Helvetica,
                    // without the grid's styles, images or other fonts, and any character above
                    // 255 prints as '?'. Telerik renders the grid's styled markup and can use
                    // other fonts.
                    output = PdfTableWriter.Latin1.GetString(PdfTableWriter.Write(ToPoints(settings.Pdf.PageWidth, 595), ToPoints(settings.Pdf.PageHeight, 842),
                        title, rows.Select(r => new ExportRow(r.Cells.Select(PlainText).ToArray(), r.IsHeader, r.SpansAll)).ToList(), columns.Count));
                    encoding = PdfTableWriter.Latin1;
                    break;
                default:
                    bool excel = type == ExportType.Excel;
                    response.ContentType = excel ? ExcelHtmlFormat.ContentType : "application/msword";
                    extension = excel ? ExcelHtmlFormat.FileExtension : ".doc";
                    GridHTMLExportingEventArgs e = new GridHTMLExportingEventArgs(type);
                    grid.RaiseHTMLExporting(e);
                    output = BuildHtml(view.Caption, rows, columns.Count, e, excel);
                    break;
            }
            GridExportingArgs args = new GridExportingArgs(type, output);
            grid.RaiseGridExporting(args);
            response.ContentEncoding = encoding;
            response.AddHeader("Content-Disposition", "attachment; filename=\"" + settings.FileName + extension + "\"");
            response.BinaryWrite(encoding.GetBytes(args.ExportOutput ?? string.Empty));
            response.End();
        }

        private static List<ExportRow> CollectRows(GridTableView view, List<int> columns)
        {
            List<ExportRow> rows = new List<ExportRow>();
            foreach (GridItem item in view.Controls[0].Controls)
            {
                if (!item.Visible)
                {
                    continue;
                }
                if (item is GridHeaderItem)
                {
                    rows.Add(new ExportRow(columns.Select(i => view.RenderColumns[i].HeaderText).ToArray(), true, false));
                }
                else if (item is GridGroupHeaderItem)
                {
                    rows.Add(new ExportRow(new[] { item.Cells[0].Text }, false, true));
                }
                else if (item is GridDataItem || item is GridFooterItem || item is GridGroupFooterItem)
                {
                    rows.Add(new ExportRow(columns.Where(i => i < item.Cells.Count).Select(i => CellText(item.Cells[i])).ToArray(), false, false));
                }
            }
            return rows;
        }

        /// <summary>The text of a cell: its Text, or the text of the data controls in it (no buttons).</summary>
        private static string CellText(Control control)
        {
            TableCell cell = control as TableCell;
            if (cell != null && !cell.HasControls())
            {
                return cell.Text;
            }
            StringBuilder text = new StringBuilder();
            foreach (Control child in control.Controls)
            {
                if (!child.Visible || child is IButtonControl)
                {
                    continue;
                }
                ITextControl textControl = child as ITextControl;
                text.Append(textControl != null ? textControl.Text : CellText(child));
            }
            return text.ToString();
        }

        private static string BuildHtml(string caption, List<ExportRow> rows, int columnCount, GridHTMLExportingEventArgs e, bool excel)
        {
            StringBuilder html = new StringBuilder();
            html.Append("<html xmlns:o=\"urn:schemas-microsoft-com:office:office\" ");
            html.Append(excel ? "xmlns:x=\"urn:schemas-microsoft-com:office:excel\"" : "xmlns:w=\"urn:schemas-microsoft-com:office:word\"");
            html.Append(" xmlns=\"http://www.w3.org/TR/REC-html40\">\r\n<head>\r\n");
            html.Append("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n");
            html.Append("<style>\r\n").Append(e.Styles).Append("\r\n</style>\r\n").Append(e.XmlOptions).Append("\r\n</head>\r\n<body>");
            html.Append("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">");
            if (!string.IsNullOrEmpty(caption))
            {
                html.Append("<caption>").Append(caption).Append("</caption>");
            }
            foreach (ExportRow row in rows)
            {
                html.Append("<tr>");
                string tag = row.IsHeader ? "th" : "td";
                foreach (string cell in row.Cells)
                {
                    html.Append('<').Append(tag);
                    if (row.SpansAll)
                    {
                        html.Append(" colspan=\"").Append(columnCount.ToString(CultureInfo.InvariantCulture)).Append('"');
                    }
                    html.Append('>').Append(cell).Append("</").Append(tag).Append('>');
                }
                html.Append("</tr>\r\n");
            }
            html.Append("</table></body></html>");
            return html.ToString();
        }

        /// <summary>Markup to plain text: tags dropped (line breaks kept as spaces), entities decoded.</summary>
        internal static string PlainText(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return string.Empty;
            }
            string text = HttpUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", " "));
            return Regex.Replace(text.Replace('\u00a0', ' '), @"\s+", " ").Trim();
        }

        private static float ToPoints(Unit unit, float fallback)
        {
            switch (unit.Type)
            {
                case UnitType.Mm:
                    return (float)(unit.Value * 72 / 25.4);
                case UnitType.Cm:
                    return (float)(unit.Value * 72 / 2.54);
                case UnitType.Inch:
                    return (float)(unit.Value * 72);
                case UnitType.Point:
                    return (float)unit.Value;
                case UnitType.Pixel:
                    return (float)(unit.Value * 0.75);
                default:
                    return fallback;
            }
        }
    }

    /// <summary>
    /// Lays rows of text out as a table on one or more PDF pages (Helvetica, WinAnsi text),
    /// wrapping cell text within its column and repeating the header row on every page.
    /// </summary>
    internal static class PdfTableWriter
    {
        private const float Margin = 36f;
        private const float FontSize = 8f;
        private const float LineHeight = 10f;
        private const float Padding = 2f;

        /// <summary>PDF text and structure are single-byte; Latin-1 maps chars 0-255 to bytes as they are.</summary>
        public static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        public static byte[] Write(float pageWidth, float pageHeight, string title, IList<ExportRow> rows, int columnCount)
        {
            float usable = pageWidth - 2 * Margin;
            float[] widths = ColumnWidths(rows, Math.Max(1, columnCount), usable);
            ExportRow header = rows.FirstOrDefault(r => r.IsHeader);
            List<StringBuilder> pages = new List<StringBuilder>();
            StringBuilder page = null;
            float y = 0;
            foreach (ExportRow row in rows.Where(r => !r.IsHeader))
            {
                List<string>[] lines = WrapRow(row, widths, usable);
                float height = lines.Max(l => l.Count) * LineHeight + 2 * Padding;
                if (page == null || y - height < Margin)
                {
                    page = new StringBuilder();
                    pages.Add(page);
                    y = pageHeight - Margin;
                    if (title.Length > 0)
                    {
                        DrawText(page, "F2", 12f, Margin, y - 12f, title);
                        y -= 22f;
                    }
                    if (header != null)
                    {
                        y = DrawRow(page, WrapRow(header, widths, usable), widths, y, true);
                    }
                }
                y = DrawRow(page, lines, widths, y, false);
            }
            if (pages.Count == 0)
            {
                page = new StringBuilder();
                pages.Add(page);
                DrawText(page, "F2", 12f, Margin, pageHeight - Margin - 12f, title);
                if (header != null)
                {
                    DrawRow(page, WrapRow(header, widths, usable), widths, pageHeight - Margin - 22f, true);
                }
            }
            return Assemble(pages, pageWidth, pageHeight);
        }

        private static float[] ColumnWidths(IList<ExportRow> rows, int columnCount, float usable)
        {
            float[] natural = new float[columnCount];
            foreach (ExportRow row in rows.Where(r => !r.SpansAll))
            {
                for (int i = 0; i < row.Cells.Length && i < columnCount; i++)
                {
                    natural[i] = Math.Max(natural[i], Math.Min(TextWidth(row.Cells[i]), usable / 2) + 2 * Padding);
                }
            }
            float total = natural.Sum(w => Math.Max(w, 30f));
            return natural.Select(w => Math.Max(w, 30f) * usable / total).ToArray();
        }

        private static List<string>[] WrapRow(ExportRow row, float[] widths, float usable)
        {
            if (row.SpansAll)
            {
                return new[] { Wrap(row.Cells[0], usable - 2 * Padding) };
            }
            return row.Cells.Take(widths.Length).Select((text, i) => Wrap(text, widths[i] - 2 * Padding)).ToArray();
        }

        private static List<string> Wrap(string text, float width)
        {
            List<string> lines = new List<string>();
            string line = string.Empty;
            foreach (string word in text.Split(' '))
            {
                string candidate = line.Length == 0 ? word : line + " " + word;
                if (TextWidth(candidate) <= width || line.Length == 0 && TextWidth(word) <= width)
                {
                    line = candidate;
                    continue;
                }
                if (line.Length > 0)
                {
                    lines.Add(line);
                }
                line = word;
                while (TextWidth(line) > width && line.Length > 1)
                {
                    int fit = 1;
                    while (fit < line.Length && TextWidth(line.Substring(0, fit + 1)) <= width)
                    {
                        fit++;
                    }
                    lines.Add(line.Substring(0, fit));
                    line = line.Substring(fit);
                }
            }
            lines.Add(line);
            return lines;
        }

        private static float DrawRow(StringBuilder page, List<string>[] cells, float[] widths, float top, bool bold)
        {
            float x = Margin;
            int maxLines = 1;
            for (int i = 0; i < cells.Length; i++)
            {
                for (int l = 0; l < cells[i].Count; l++)
                {
                    DrawText(page, bold ? "F2" : "F1", FontSize, x + Padding, top - Padding - (l + 1) * LineHeight + 2f, cells[i][l]);
                }
                maxLines = Math.Max(maxLines, cells[i].Count);
                x += i < widths.Length ? widths[i] : 0;
            }
            float bottom = top - maxLines * LineHeight - 2 * Padding;
            page.AppendFormat(CultureInfo.InvariantCulture, "0.6 G 0.5 w {0:0.##} {1:0.##} m {2:0.##} {1:0.##} l S\n",
                Margin, bottom, Margin + widths.Sum());
            return bottom;
        }

        private static void DrawText(StringBuilder page, string font, float size, float x, float y, string text)
        {
            if (text.Length == 0)
            {
                return;
            }
            page.AppendFormat(CultureInfo.InvariantCulture, "BT /{0} {1:0.##} Tf {2:0.##} {3:0.##} Td (", font, size, x, y);
            foreach (char c in text)
            {
                char ch = c == '\u2018' || c == '\u2019' ? '\'' : c == '\u201c' || c == '\u201d' ? '"' : c == '\u2013' || c == '\u2014' ? '-' : c;
                if (ch == '(' || ch == ')' || ch == '\\')
                {
                    page.Append('\\');
                }
                page.Append(ch < 32 ? ' ' : ch > 255 ? '?' : ch);
            }
            page.Append(") Tj ET\n");
        }

        /// <summary>Approximate Helvetica advance widths at FontSize, good enough for wrapping.</summary>
        private static float TextWidth(string text)
        {
            float units = 0;
            foreach (char c in text)
            {
                units += "ijl.,:;'|!I ".IndexOf(c) >= 0 ? 278 : "frt()[]-".IndexOf(c) >= 0 ? 333
                    : "mwMW%@".IndexOf(c) >= 0 ? 889 : char.IsUpper(c) ? 667 : 556;
            }
            return units * FontSize / 1000f;
        }

        private static byte[] Assemble(List<StringBuilder> pages, float width, float height)
        {
            List<string> objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (5 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>"
            };
            for (int i = 0; i < pages.Count; i++)
            {
                objects.Add(string.Format(CultureInfo.InvariantCulture,
                    "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents {2} 0 R >>",
                    width, height, 6 + 2 * i));
                string content = pages[i].ToString();
                objects.Add("<< /Length " + Latin1.GetByteCount(content) + " >>\nstream\n" + content + "endstream");
            }
            using (MemoryStream stream = new MemoryStream())
            {
                List<long> offsets = new List<long>();
                Action<string> write = s =>
                {
                    byte[] bytes = Latin1.GetBytes(s);
                    stream.Write(bytes, 0, bytes.Length);
                };
                write("%PDF-1.4\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(stream.Position);
                    write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                long xref = stream.Position;
                StringBuilder table = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long offset in offsets)
                {
                    table.Append(offset.ToString("0000000000", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
                }
                table.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                write(table.ToString());
                return stream.ToArray();
            }
        }
    }
}

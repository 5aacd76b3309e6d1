// Stand-in for the EvoPdf HTML to PDF converter (a commercial product that is not served here),
// written for this application. It holds only the members LeadershipLearningGuide uses. It does not
// lay out HTML: it writes the text of the HTML (tags dropped, lines kept) into a plain PDF. No
// licence key is ever valid, so it works as an unlicensed copy does and marks every page.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace EvoPdf
{
    /// <summary>Named by a using line in the application; nothing in it is called.</summary>
    public static class EvoPdfInfo
    {
        public const string Product = "EvoPdf stand-in";
    }
}

namespace EvoPdf.HtmlToPdf
{
    public enum PdfPageSize { A4, Letter }

    public enum PdfCompressionLevel { NoCompression, Normal, Best }

    public enum PdfPageOrientation { Portrait, Landscape }

    public class PdfDocumentOptions
    {
        public PdfPageSize PdfPageSize { get; set; }
        public PdfCompressionLevel PdfCompressionLevel { get; set; }
        public PdfPageOrientation PdfPageOrientation { get; set; }
        public int LeftMargin { get; set; }
        public int RightMargin { get; set; }
        public int TopMargin { get; set; }
        public bool ShowHeader { get; set; }
        public bool ShowFooter { get; set; }
        public bool FitWidth { get; set; }
        public bool EmbedFonts { get; set; }
        public bool LiveUrlsEnabled { get; set; }
        public bool JpegCompressionEnabled { get; set; }
    }

    public class PdfFooterOptions
    {
        public float FooterHeight { get; set; }
    }

    public class PdfConverter
    {
        private const string UnlicensedMark = "This document was created with an unlicensed copy of the HTML to PDF converter.";

        public PdfConverter()
        {
            PdfDocumentOptions = new PdfDocumentOptions();
            PdfFooterOptions = new PdfFooterOptions();
        }

        /// <summary>Kept as given; no key unlocks this stand-in.</summary>
        public string LicenseKey { get; set; }
        /// <summary>
        /// JavaScriptEnabled is kept but never read, so scripts in the HTML never run, whereas
        /// EvoPdf runs page JavaScript when this is on.
        /// </summary>
        public bool JavaScriptEnabled { get; set; }
        public PdfDocumentOptions PdfDocumentOptions { get; private set; }
        public PdfFooterOptions PdfFooterOptions { get; private set; }

        /// <summary>
        /// Only page size, orientation and the left, right and top margins are read from the
        /// options. Compression, header, footer, fit width, font embedding, live links and JPEG
        /// settings, as well as the footer height, are ignored here, while EvoPdf applies them to
        /// the output.
        /// </summary>
        public byte[] GetPdfBytesFromHtmlString(string html)
        {
            bool landscape = PdfDocumentOptions.PdfPageOrientation == PdfPageOrientation.Landscape;
            bool letter = PdfDocumentOptions.PdfPageSize == PdfPageSize.Letter;
            int width = letter ? 612 : 595, height = letter ? 792 : 842;
            if (landscape)
            {
                int swap = width; width = height; height = swap;
            }
            int left = Math.Max(PdfDocumentOptions.LeftMargin, 18);
            int top = Math.Max(PdfDocumentOptions.TopMargin, 18);
            int lineHeight = 14;
            int perPage = (height - 2 * top) / lineHeight - 2;
            int charsPerLine = (width - left - Math.Max(PdfDocumentOptions.RightMargin, 18)) / 5;

            List<string> lines = new List<string>();
            foreach (string line in TextOf(html))
            {
                for (string rest = line; ; )
                {
                    if (rest.Length <= charsPerLine)
                    {
                        lines.Add(rest);
                        break;
                    }
                    int cut = rest.LastIndexOf(' ', charsPerLine);
                    if (cut <= 0) cut = charsPerLine;
                    lines.Add(rest.Substring(0, cut));
                    rest = rest.Substring(cut).TrimStart();
                }
            }

            List<string> pages = new List<string>();
            for (int start = 0; start < Math.Max(lines.Count, 1); start += perPage)
            {
                StringBuilder content = new StringBuilder();
                content.AppendFormat(CultureInfo.InvariantCulture, "BT /F1 8 Tf {0} {1} Td ({2}) Tj ET\n", left, height - top + 8, Escape(UnlicensedMark));
                content.AppendFormat(CultureInfo.InvariantCulture, "BT /F1 10 Tf {0} TL {1} {2} Td\n", lineHeight, left, height - top - lineHeight);
                for (int i = start; i < Math.Min(start + perPage, lines.Count); i++)
                {
                    content.Append('(').Append(Escape(lines[i])).Append(") Tj T*\n");
                }
                content.Append("ET\n");
                pages.Add(content.ToString());
            }
            return Write(pages, width, height);
        }

        /// <summary>The text of the HTML, one entry a line: block tags break lines, other tags are dropped.</summary>
        private static IEnumerable<string> TextOf(string html)
        {
            string text = Regex.Replace(html ?? "", @"<(script|style|head)[^>]*>.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"\s+", " ");
            text = Regex.Replace(text, @"<(br|/?p|/?div|/?tr|/?table|/?li|/?ul|/?h\d)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</t[dh]\s*>", " ", RegexOptions.IgnoreCase);
            text = HttpUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
            foreach (string line in text.Split('\n'))
            {
                string trimmed = line.Replace('\u00a0', ' ').Trim();
                if (trimmed.Length > 0) yield return trimmed;
            }
        }

        /// <summary>
        /// Any character above 255 is written as '?', so text outside Latin-1 is lost in this stub,
        /// unlike EvoPdf, which renders such text.
        /// </summary>
        private static string Escape(string text)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '(' || c == ')' || c == '\\') escaped.Append('\\').Append(c);
                else escaped.Append(c < 256 ? c : '?');
            }
            return escaped.ToString();
        }

        private static byte[] Write(List<string> pages, int width, int height)
        {
            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            List<string> objects = new List<string>();
            StringBuilder kids = new StringBuilder();
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add(null);
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            foreach (string content in pages)
            {
                int pageObject = objects.Count + 1;
                kids.Append(pageObject).Append(" 0 R ");
                objects.Add(string.Format(CultureInfo.InvariantCulture,
                    "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /Font << /F1 3 0 R >> >> /Contents {2} 0 R >>",
                    width, height, pageObject + 1));
                objects.Add("<< /Length " + latin1.GetByteCount(content) + " >>\nstream\n" + content + "endstream");
            }
            objects[1] = "<< /Type /Pages /Kids [" + kids.ToString().Trim() + "] /Count " + pages.Count + " >>";

            MemoryStream output = new MemoryStream();
            List<long> offsets = new List<long>();
            Action<string> write = s => { byte[] b = latin1.GetBytes(s); output.Write(b, 0, b.Length); };
            write("%PDF-1.4\n");
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(output.Position);
                write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            long xref = output.Position;
            write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long offset in offsets)
            {
                write(offset.ToString("D10") + " 00000 n \n");
            }
            write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return output.ToArray();
        }
    }
}

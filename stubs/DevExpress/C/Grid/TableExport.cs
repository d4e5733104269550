// Stand-in for DevExpress grid/tree export: writes the shown rows (display texts) as XLSX, CSV, HTML, RTF, DOCX or a plain PDF table.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;

namespace DevExpress.XtraGrid
{
    internal static class TableExport
    {
        internal static void ToCsv(List<string[]> table, string path)
        {
            string sep = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            var sb = new StringBuilder();
            foreach (var row in table)
                sb.AppendLine(string.Join(sep, row.Select(v => v.Contains(sep) || v.Contains("\"") || v.Contains("\n") ? "\"" + v.Replace("\"", "\"\"") + "\"" : v)));
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }

        internal static void ToHtml(List<string[]> table, string path, string title)
        {
            var sb = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(title ?? string.Empty) + "</title></head><body>\n<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">\n");
            for (int i = 0; i < table.Count; i++)
            {
                string tag = i == 0 ? "th" : "td";
                sb.Append("<tr>");
                foreach (var v in table[i]) sb.Append('<').Append(tag).Append('>').Append(WebUtility.HtmlEncode(v)).Append("</").Append(tag).Append('>');
                sb.Append("</tr>\n");
            }
            sb.Append("</table></body></html>\n");
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }

        internal static void ToRtf(List<string[]> table, string path)
        {
            var sb = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\fs18\n");
            int cols = table.Count > 0 ? table[0].Length : 0;
            foreach (var row in table)
            {
                sb.Append("\\trowd\\trgaph60");
                for (int c = 1; c <= cols; c++) sb.Append("\\clbrdrt\\brdrs\\clbrdrl\\brdrs\\clbrdrb\\brdrs\\clbrdrr\\brdrs\\cellx").Append(c * 1800);
                sb.Append('\n');
                foreach (var v in row) sb.Append("\\intbl ").Append(RtfEscape(v)).Append("\\cell ");
                sb.Append("\\row\n");
            }
            sb.Append("}");
            File.WriteAllText(path, sb.ToString(), Encoding.ASCII);
        }

        static string RtfEscape(string s)
        {
            var sb = new StringBuilder();
            foreach (char ch in s)
            {
                if (ch == '\\' || ch == '{' || ch == '}') sb.Append('\\').Append(ch);
                else if (ch == '\n') sb.Append("\\line ");
                else if (ch > 127) sb.Append("\\u").Append((int)ch).Append('?');
                else sb.Append(ch);
            }
            return sb.ToString();
        }

        internal static void ToXlsx(List<string[]> table, string path)
        {
            if (File.Exists(path)) File.Delete(path);
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                Write(zip, "[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Write(zip, "_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Write(zip, "xl/workbook.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Write(zip, "xl/_rels/workbook.xml.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
                for (int r = 0; r < table.Count; r++)
                {
                    sb.Append("<row r=\"").Append(r + 1).Append("\">");
                    for (int c = 0; c < table[r].Length; c++)
                    {
                        string v = table[r][c];
                        string cellRef = ColumnName(c) + (r + 1);
                        if (r > 0 && double.TryParse(v, NumberStyles.Float, CultureInfo.CurrentCulture, out double d))
                            sb.Append("<c r=\"").Append(cellRef).Append("\"><v>").Append(d.ToString(CultureInfo.InvariantCulture)).Append("</v></c>");
                        else
                            sb.Append("<c r=\"").Append(cellRef).Append("\" t=\"inlineStr\"><is><t xml:space=\"preserve\">").Append(SecurityElement.Escape(v)).Append("</t></is></c>");
                    }
                    sb.Append("</row>");
                }
                sb.Append("</sheetData></worksheet>");
                Write(zip, "xl/worksheets/sheet1.xml", sb.ToString());
            }
        }

        internal static void ToDocx(List<string[]> table, string path)
        {
            if (File.Exists(path)) File.Delete(path);
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                Write(zip, "[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>");
                Write(zip, "_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>");
                var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body><w:tbl><w:tblPr><w:tblBorders><w:top w:val=\"single\" w:sz=\"4\"/><w:left w:val=\"single\" w:sz=\"4\"/><w:bottom w:val=\"single\" w:sz=\"4\"/><w:right w:val=\"single\" w:sz=\"4\"/><w:insideH w:val=\"single\" w:sz=\"4\"/><w:insideV w:val=\"single\" w:sz=\"4\"/></w:tblBorders></w:tblPr>");
                foreach (var row in table)
                {
                    sb.Append("<w:tr>");
                    foreach (var v in row) sb.Append("<w:tc><w:p><w:r><w:t xml:space=\"preserve\">").Append(SecurityElement.Escape(v)).Append("</w:t></w:r></w:p></w:tc>");
                    sb.Append("</w:tr>");
                }
                sb.Append("</w:tbl><w:p/></w:body></w:document>");
                Write(zip, "word/document.xml", sb.ToString());
            }
        }

        /// <summary>A plain one-font PDF listing the table row by row (columns padded), several pages as needed.</summary>
        internal static void ToPdf(List<string[]> table, string path, string title)
        {
            int cols = table.Count > 0 ? table[0].Length : 0;
            var widths = new int[cols];
            foreach (var row in table) for (int c = 0; c < cols && c < row.Length; c++) widths[c] = Math.Min(40, Math.Max(widths[c], row[c].Length));
            var lines = new List<string>();
            if (!string.IsNullOrEmpty(title)) { lines.Add(title); lines.Add(string.Empty); }
            foreach (var row in table) lines.Add(string.Join(" | ", row.Select((v, c) => (v.Length > widths[c] ? v.Substring(0, widths[c]) : v).PadRight(widths[c]))));
            const int perPage = 60;
            var pages = new List<List<string>>();
            for (int i = 0; i < Math.Max(1, lines.Count); i += perPage) pages.Add(lines.Skip(i).Take(perPage).ToList());
            int totalWidth = lines.Count == 0 ? 80 : lines.Max(l => l.Length);
            float fontSize = Math.Max(4f, Math.Min(9f, 800f / Math.Max(1, totalWidth) / 0.6f));

            var objects = new List<string>();
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add(null); // pages, filled below
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>");
            var kids = new List<int>();
            foreach (var page in pages)
            {
                var content = new StringBuilder("BT /F1 " + fontSize.ToString("0.##", CultureInfo.InvariantCulture) + " Tf " + (fontSize * 1.3f).ToString("0.##", CultureInfo.InvariantCulture) + " TL 30 565 Td\n");
                foreach (var l in page) content.Append('(').Append(PdfEscape(l)).Append(") Tj T*\n");
                content.Append("ET");
                objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
                int contentId = objects.Count;
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 842 595] /Resources << /Font << /F1 3 0 R >> >> /Contents " + contentId + " 0 R >>");
                kids.Add(objects.Count);
            }
            objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids.Select(k => k + " 0 R")) + "] /Count " + kids.Count + " >>";

            using (var fs = File.Create(path))
            {
                var offsets = new List<long>();
                void W(string s) { var b = s.Select(ch => ch < 256 ? (byte)ch : (byte)'?').ToArray(); fs.Write(b, 0, b.Length); }
                W("%PDF-1.4\n");
                for (int i = 0; i < objects.Count; i++) { offsets.Add(fs.Position); W((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n"); }
                long xref = fs.Position;
                W("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (var o in offsets) W(o.ToString("D10") + " 00000 n \n");
                W("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            }
        }

        static string PdfEscape(string s) => s.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");

        static string ColumnName(int index)
        {
            string name = string.Empty;
            index++;
            while (index > 0) { int m = (index - 1) % 26; name = (char)('A' + m) + name; index = (index - 1) / 26; }
            return name;
        }

        static void Write(ZipArchive zip, string name, string content)
        {
            var e = zip.CreateEntry(name);
            using (var w = new StreamWriter(e.Open(), new UTF8Encoding(false))) w.Write(content);
        }
    }
}

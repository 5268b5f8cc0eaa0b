// Stand-in for Telerik UI for ASP.NET AJAX (Telerik.Web.UI), a commercial library not available here:
// only the members the zentatro pages use.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace Telerik.Web.UI
{
    // Rebinds the grid (all rows once the page has turned paging off), writes its visible data columns as a file
    // and ends the response.
    internal static class GridExporter
    {
        internal static void Export(RadGrid grid, string format)
        {
            if (grid.ExportSettings.IgnorePaging) grid.AllowPaging = false;
            grid.Rebind();
            List<GridBoundColumn> columns = grid.Columns.OfType<GridBoundColumn>().Where(c => c.Visible).ToList();
            List<string[]> rows = new List<string[]> { columns.Select(c => c.HeaderText ?? "").ToArray() };
            rows.AddRange(grid.Items.Select(i => columns.Select(c => c.Format(i.Values[c.DataField])).ToArray()));
            byte[] data;
            string type, extension;
            switch (format)
            {
                case "Csv":
                    type = "text/csv"; extension = ".csv";
                    data = Text(string.Join("\r\n", rows.Select(r => string.Join(",", r.Select(Quote)))) + "\r\n");
                    break;
                case "Pdf":
                    type = "application/pdf"; extension = ".pdf";
                    // Unlike Telerik, whose PDF export lays the grid out as a table, this stub
                    // writes each row as one text line with cells joined by " | ", wraps it every
                    // 130 characters and strips accents.
                    data = Pdf(rows);
                    break;
                default:
                    // Excel and Word are always written here as an HTML table with a .xls or .doc
                    // name. Telerik also offers other Excel and Word formats chosen in
                    // ExportSettings, which this stub does not read.
                    type = format == "Word" ? "application/msword" : "application/vnd.ms-excel";
                    extension = format == "Word" ? ".doc" : ".xls";
                    data = Text(Html(rows));
                    break;
            }
            HttpResponse response = grid.Page.Response;
            response.Clear();
            response.ContentType = type;
            response.AddHeader("Content-Disposition", (grid.ExportSettings.OpenInNewWindow ? "attachment" : "inline") + "; filename=" + grid.ID + extension);
            response.BinaryWrite(data);
            response.End();
        }

        private static byte[] Text(string text) { return Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(text)).ToArray(); }

        private static string Quote(string s)
        {
            return s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? s : "\"" + s.Replace("\"", "\"\"") + "\"";
        }

        private static string Html(List<string[]> rows)
        {
            StringBuilder b = new StringBuilder("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"></head><body><table border=\"1\">");
            for (int i = 0; i < rows.Count; i++)
                b.Append("<tr>").Append(string.Concat(rows[i].Select(s => (i == 0 ? "<th>" : "<td>") + HttpUtility.HtmlEncode(s) + (i == 0 ? "</th>" : "</td>")))).Append("</tr>");
            return b.Append("</table></body></html>").ToString();
        }

        // Landscape A4 pages of Helvetica text lines: the header, then each row, wrapped to the page width.
        private static byte[] Pdf(List<string[]> rows)
        {
            const double size = 8, margin = 30, lineHeight = 10;
            const int perLine = 130;
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
            PdfPageBuilder page = null;
            double y = 0;
            foreach (string[] row in rows)
            {
                string line = string.Join(" | ", row.Select(Ascii));
                for (int at = 0; at == 0 || at < line.Length; at += perLine)
                {
                    if (page == null || y < margin)
                    {
                        page = builder.AddPage(PageSize.A4, false);
                        y = page.PageSize.Height - margin;
                    }
                    page.AddText((at > 0 ? "    " : "") + line.Substring(at, System.Math.Min(perLine, line.Length - at)), size, new PdfPoint(margin, y), font);
                    y -= lineHeight;
                }
            }
            return builder.Build();
        }

        // The standard font's encoding has no accented letters: they lose their accents ("ação" gives "acao").
        private static string Ascii(string s)
        {
            return new string(s.Normalize(NormalizationForm.FormKD).Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                .Select(c => c >= 32 && c < 127 ? c : '?').ToArray());
        }
    }
}

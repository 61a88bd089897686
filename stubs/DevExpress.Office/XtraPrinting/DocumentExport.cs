// Stand-in for the DevExpress HTML and RTF document export, written for this project: HTML places every brick of
// every page where it is printed; RTF writes the texts of each page row by row, tab-separated, a page per page.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// Both writers walk the document's pages in order and read each page's bricks. WriteHtml
    /// places every brick absolutely, multiplying page sizes and margins by 0.96 and brick
    /// rectangles and font sizes by the page Scale. WriteRtf keeps only text bricks, grouped into
    /// rows by equal top edge.
    /// </summary>
    internal static class DocumentExport
    {
        internal static void WriteHtml(PrintingDocument document, string filePath)
        {
            string Css(Color c) => c.A == 0 ? "transparent" : ColorTranslator.ToHtml(Color.FromArgb(c.R, c.G, c.B));
            string Px(float v) => v.ToString("0.#", CultureInfo.InvariantCulture) + "px";
            var html = new StringBuilder("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(document.Name) + "</title></head><body style=\"background:#eee\">\n");
            foreach (var page in document.Pages)
            {
                html.Append("<div style=\"position:relative;background:white;margin:12px auto;width:" + Px(page.PageSize.Width * 0.96f) + ";height:" + Px(page.PageSize.Height * 0.96f) + "\">");
                foreach (var brick in page.Bricks)
                {
                    var r = brick.Rect;
                    var style = new StringBuilder("position:absolute;overflow:hidden;box-sizing:border-box;left:" + Px(page.Margins.Left * 0.96f + r.X * page.Scale) + ";top:" + Px(page.Margins.Top * 0.96f + r.Y * page.Scale)
                        + ";width:" + Px(r.Width * page.Scale) + ";height:" + Px(r.Height * page.Scale) + ";background:" + Css(brick.BackColor) + ";");
                    foreach (var (side, name) in new[] { (BorderSide.Left, "left"), (BorderSide.Top, "top"), (BorderSide.Right, "right"), (BorderSide.Bottom, "bottom") })
                        if ((brick.Sides & side) != 0)
                            style.Append("border-" + name + ":" + Px(brick.BorderWidth) + (brick.BorderDashStyle == BorderDashStyle.Solid ? " solid " : " dashed ") + Css(brick.BorderColor) + ";");
                    var content = "";
                    if (brick is TextBrick text)
                    {
                        style.Append("font-family:'" + text.Font.Name + "';font-size:" + (text.Font.SizeInPoints * page.Scale).ToString("0.#", CultureInfo.InvariantCulture) + "pt;color:" + Css(text.ForeColor) + ";"
                            + (text.Font.Bold ? "font-weight:bold;" : "") + (text.Font.Italic ? "font-style:italic;" : "")
                            + "text-align:" + (text.StringFormat.Alignment == StringAlignment.Center ? "center" : text.StringFormat.Alignment == StringAlignment.Far ? "right" : "left") + ";"
                            + ((text.StringFormat.FormatFlags & StringFormatFlags.NoWrap) != 0 ? "white-space:nowrap;" : ""));
                        content = WebUtility.HtmlEncode(text.Text ?? "").Replace("\n", "<br>");
                    }
                    else if (brick is LineBrick line)
                        style.Append(line.Vertical ? "border-left:" + Px(line.LineWidth) + " solid " + Css(line.ForeColor) + ";" : "border-top:" + Px(line.LineWidth) + " solid " + Css(line.ForeColor) + ";");
                    else if (brick is ImageBrick image && image.Image != null)
                        using (var stream = new MemoryStream())
                        {
                            new Bitmap(image.Image).Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                            content = "<img style=\"width:100%;height:100%\" src=\"data:image/png;base64," + Convert.ToBase64String(stream.ToArray()) + "\">";
                        }
                    html.Append("<div style=\"" + style + "\">" + content + "</div>");
                }
                html.Append("</div>\n");
            }
            File.WriteAllText(filePath, html.Append("</body></html>").ToString(), new UTF8Encoding(false));
        }

        internal static void WriteRtf(PrintingDocument document, string filePath)
        {
            var rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\n");
            string Escape(string t) => string.Concat((t ?? "").Select(ch => ch == '\\' || ch == '{' || ch == '}' ? "\\" + ch : ch == '\n' ? "\\line " : ch > 127 ? "\\u" + (short)ch + "?" : ch.ToString()));
            for (var i = 0; i < document.Pages.Count; i++)
            {
                if (i > 0)
                    rtf.Append("\\page\n");
                // Only text bricks reach the RTF file, so images, lines, borders and colors are
                // dropped and every run uses Arial. The DevExpress RTF export also keeps pictures
                // and layout.
                foreach (var row in document.Pages[i].Bricks.OfType<TextBrick>().GroupBy(o => o.Rect.Top).OrderBy(o => o.Key))
                {
                    rtf.Append(string.Join("\\tab ", row.OrderBy(o => o.Rect.Left).Select(o =>
                        "{" + (o.Font.Bold ? "\\b" : "") + (o.Font.Italic ? "\\i" : "") + "\\fs" + (int)Math.Round(o.Font.SizeInPoints * 2) + " " + Escape(o.Text) + "}")));
                    rtf.Append("\\par\n");
                }
            }
            File.WriteAllText(filePath, rtf.Append("}").ToString(), Encoding.ASCII);
        }
    }
}

// Stand-in for the DevExpress PDF export, written for this project: writes the pages of a printing document as a
// plain PDF 1.4 file (Helvetica texts in WinAnsi encoding, filled boxes, borders, lines, JPEG images).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace DevExpress.XtraPrinting
{
    internal static class PdfExport
    {
        static readonly string[] FontNames = { "Helvetica", "Helvetica-Bold", "Helvetica-Oblique", "Helvetica-BoldOblique" };

        internal static void Write(PrintingDocument document, string filePath)
        {
            Encoding ansi;
            try { ansi = Encoding.GetEncoding(1252); } catch (Exception) { ansi = Encoding.GetEncoding(28591); }
            var objects = new List<byte[]>();
            int Add(string text) { objects.Add(ansi.GetBytes(text)); return objects.Count; }
            int AddStream(string dictionary, byte[] data)
            {
                var head = ansi.GetBytes("<< " + dictionary + " /Length " + data.Length + " >>\nstream\n");
                var tail = ansi.GetBytes("\nendstream");
                objects.Add(head.Concat(data).Concat(tail).ToArray());
                return objects.Count;
            }

            Add("<< /Type /Catalog /Pages 2 0 R >>");
            Add("");
            // This stub writes every text in standard Helvetica with WinAnsi encoding and embeds
            // no font. The brick's font family is ignored, and characters outside the encoding
            // come out as '?'. The DevExpress PDF export embeds the fonts the document uses.
            var fonts = FontNames.Select(o => Add("<< /Type /Font /Subtype /Type1 /BaseFont /" + o + " /Encoding /WinAnsiEncoding >>")).ToList();
            var fontResources = string.Join(" ", fonts.Select((o, i) => "/F" + i + " " + o + " 0 R"));
            var pageIds = new List<int>();
            using (var bitmap = new Bitmap(1, 1))
            using (var measure = Graphics.FromImage(bitmap))
            {
                measure.PageUnit = GraphicsUnit.Pixel;
                foreach (var page in document.Pages.DefaultIfEmpty(new Page(new Size(850, 1100), new System.Drawing.Printing.Margins(100, 100, 100, 100))))
                {
                    float width = page.PageSize.Width * 0.72f, height = page.PageSize.Height * 0.72f;
                    float left = page.Margins.Left * 0.72f, top = page.Margins.Top * 0.72f, k = 0.75f * page.Scale;
                    string N(float v) => v.ToString("0.##", CultureInfo.InvariantCulture);
                    string X(float px) => N(left + px * k);
                    string Y(float px) => N(height - top - px * k);
                    string Rgb(Color c, string op) => N(c.R / 255f) + " " + N(c.G / 255f) + " " + N(c.B / 255f) + " " + op + "\n";
                    var content = new StringBuilder();
                    var images = new List<int>();
                    void Place(Image source, RectangleF ir)
                    {
                        // Raw RGB through Flate keeps sharp edges (QR codes) that JPEG would blur.
                        using (var copy = new Bitmap(source.Width, source.Height, PixelFormat.Format24bppRgb))
                        {
                            using (var g = Graphics.FromImage(copy))
                            {
                                g.Clear(Color.White);
                                g.DrawImage(source, 0, 0, source.Width, source.Height);
                            }
                            var pixels = new byte[copy.Width * copy.Height * 3];
                            var data = copy.LockBits(new Rectangle(0, 0, copy.Width, copy.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                            var row = new byte[copy.Width * 3];
                            for (var y = 0; y < copy.Height; y++)
                            {
                                Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                                for (var i = 0; i < row.Length; i += 3)
                                {
                                    var o = y * row.Length + i;
                                    pixels[o] = row[i + 2]; pixels[o + 1] = row[i + 1]; pixels[o + 2] = row[i];
                                }
                            }
                            copy.UnlockBits(data);
                            images.Add(AddStream("/Type /XObject /Subtype /Image /Width " + copy.Width + " /Height " + copy.Height +
                                " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /FlateDecode", Zlib(pixels)));
                        }
                        content.Append("q " + N(ir.Width * k) + " 0 0 " + N(ir.Height * k) + " " + X(ir.Left) + " " + Y(ir.Bottom) + " cm /Im" + (images.Count - 1) + " Do Q\n");
                    }
                    foreach (var brick in page.Bricks)
                    {
                        var r = brick.Rect;
                        if (brick is VisualBrick && brick.BackColor.A > 0)
                            content.Append(Rgb(brick.BackColor, "rg")).Append(X(r.Left) + " " + Y(r.Bottom) + " " + N(r.Width * k) + " " + N(r.Height * k) + " re f\n");
                        if (brick is LineBrick line)
                        {
                            content.Append(Rgb(line.ForeColor, "RG")).Append(N(line.LineWidth * k) + " w\n");
                            content.Append(line.Vertical
                                ? X(r.X + r.Width / 2) + " " + Y(r.Top) + " m " + X(r.X + r.Width / 2) + " " + Y(r.Bottom) + " l S\n"
                                : X(r.Left) + " " + Y(r.Y + r.Height / 2) + " m " + X(r.Right) + " " + Y(r.Y + r.Height / 2) + " l S\n");
                        }
                        if (brick is ImageBrick image && image.Image != null)
                            Place(image.Image, image.ImageRect(r));
                        // A drawn brick goes in as a picture of it at twice the screen resolution.
                        if (brick is DrawingBrick drawing && r.Width >= 1 && r.Height >= 1)
                            using (var picture = new Bitmap((int)Math.Ceiling(r.Width * 2), (int)Math.Ceiling(r.Height * 2)))
                            {
                                using (var g = Graphics.FromImage(picture))
                                {
                                    g.Clear(Color.White);
                                    g.ScaleTransform(2, 2);
                                    drawing.Paint(g);
                                }
                                Place(picture, r);
                            }
                        if (brick is TextBrick text && !string.IsNullOrEmpty(text.Text))
                            AppendText(content, text, measure, X, Y, N, k, Rgb);
                        if (brick.Sides != BorderSide.None && !(brick is LineBrick))
                        {
                            content.Append(Rgb(brick.BorderColor, "RG")).Append(N(brick.BorderWidth * k) + " w " + (brick.BorderDashStyle == BorderDashStyle.Solid ? "[] 0 d\n" : "[3 2] 0 d\n"));
                            if ((brick.Sides & BorderSide.Left) != 0) content.Append(X(r.Left) + " " + Y(r.Top) + " m " + X(r.Left) + " " + Y(r.Bottom) + " l S\n");
                            if ((brick.Sides & BorderSide.Top) != 0) content.Append(X(r.Left) + " " + Y(r.Top) + " m " + X(r.Right) + " " + Y(r.Top) + " l S\n");
                            if ((brick.Sides & BorderSide.Right) != 0) content.Append(X(r.Right) + " " + Y(r.Top) + " m " + X(r.Right) + " " + Y(r.Bottom) + " l S\n");
                            if ((brick.Sides & BorderSide.Bottom) != 0) content.Append(X(r.Left) + " " + Y(r.Bottom) + " m " + X(r.Right) + " " + Y(r.Bottom) + " l S\n");
                            content.Append("[] 0 d\n");
                        }
                    }
                    var contentId = AddStream("", ansi.GetBytes(content.ToString()));
                    var xobjects = images.Count == 0 ? "" : " /XObject << " + string.Join(" ", images.Select((o, i) => "/Im" + i + " " + o + " 0 R")) + " >>";
                    pageIds.Add(Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + N(width) + " " + N(height) + "] /Contents " + contentId +
                        " 0 R /Resources << /Font << " + fontResources + " >>" + xobjects + " >> >>"));
                }
            }
            objects[1] = ansi.GetBytes("<< /Type /Pages /Count " + pageIds.Count + " /Kids [" + string.Join(" ", pageIds.Select(o => o + " 0 R")) + "] >>");

            using (var file = File.Create(filePath))
            {
                var offsets = new List<long>();
                void Write(string s) { var b = ansi.GetBytes(s); file.Write(b, 0, b.Length); }
                Write("%PDF-1.4\n");
                for (var i = 0; i < objects.Count; i++)
                {
                    offsets.Add(file.Position);
                    Write((i + 1) + " 0 obj\n");
                    file.Write(objects[i], 0, objects[i].Length);
                    Write("\nendobj\n");
                }
                var xref = file.Position;
                Write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (var offset in offsets)
                    Write(offset.ToString("0000000000") + " 00000 n \n");
                Write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            }
        }

        /// <summary>Zlib data (header, deflate, Adler-32) as PDF's FlateDecode reads it.</summary>
        static byte[] Zlib(byte[] data)
        {
            using (var output = new MemoryStream())
            {
                output.WriteByte(0x78);
                output.WriteByte(0x9C);
                using (var deflate = new System.IO.Compression.DeflateStream(output, System.IO.Compression.CompressionLevel.Optimal, true))
                    deflate.Write(data, 0, data.Length);
                uint a = 1, b = 0;
                foreach (var d in data)
                {
                    a = (a + d) % 65521;
                    b = (b + a) % 65521;
                }
                var adler = (b << 16) | a;
                output.Write(new[] { (byte)(adler >> 24), (byte)(adler >> 16), (byte)(adler >> 8), (byte)adler }, 0, 4);
                return output.ToArray();
            }
        }

        /// <summary>Dashes and spaces outside WinAnsi become the nearest dash or space it has.</summary>
        static string Normalize(string text) => new string(text.Replace('\u2010', '-').Replace('\u2011', '-').Replace('\u2012', '-').Replace('\u2015', '\u2014')
            .Select(c => c > '\u00ff' && char.GetUnicodeCategory(c) == UnicodeCategory.SpaceSeparator ? ' ' : c).ToArray());

        /// <summary>Writes a text brick as lines wrapped at its width, aligned as its string format says.</summary>
        static void AppendText(StringBuilder content, TextBrick text, Graphics measure, Func<float, string> X, Func<float, string> Y, Func<float, string> N, float k, Func<Color, string, string> Rgb)
        {
            var r = text.Rect;
            float innerLeft = r.Left + text.Padding.Left, innerWidth = r.Width - text.Padding.Left - text.Padding.Right;
            var noWrap = (text.StringFormat.FormatFlags & StringFormatFlags.NoWrap) != 0;
            var lines = new List<string>();
            float Width(string t) => measure.MeasureString(t, text.Font).Width;
            foreach (var paragraph in Normalize(text.Text).Replace("\r\n", "\n").Split('\n'))
            {
                var line = "";
                foreach (var word in paragraph.Split(' '))
                {
                    var candidate = line.Length == 0 ? word : line + " " + word;
                    if (noWrap || Width(candidate) <= innerWidth)
                    {
                        line = candidate;
                        continue;
                    }
                    if (line.Length > 0)
                        lines.Add(line);
                    // A word longer than the line is broken between characters, as GDI+ does.
                    var rest = word;
                    while (rest.Length > 1 && Width(rest) > innerWidth)
                    {
                        int low = 1, high = rest.Length - 1;
                        while (low < high)
                        {
                            var middle = (low + high + 1) / 2;
                            if (Width(rest.Substring(0, middle)) <= innerWidth) low = middle; else high = middle - 1;
                        }
                        lines.Add(rest.Substring(0, low));
                        rest = rest.Substring(low);
                    }
                    line = rest;
                }
                lines.Add(line);
            }
            var lineHeight = text.Font.GetHeight(96);
            var total = lineHeight * lines.Count;
            var y = text.StringFormat.LineAlignment == StringAlignment.Center ? r.Top + (r.Height - total) / 2
                : text.StringFormat.LineAlignment == StringAlignment.Far ? r.Bottom - total - text.Padding.Bottom : r.Top + text.Padding.Top;
            var font = (text.Font.Bold ? 1 : 0) + (text.Font.Italic ? 2 : 0);
            content.Append(Rgb(text.ForeColor, "rg"));
            foreach (var line in lines)
            {
                var width = measure.MeasureString(line, text.Font, PointF.Empty, StringFormat.GenericTypographic).Width;
                var x = text.StringFormat.Alignment == StringAlignment.Center ? innerLeft + (innerWidth - width) / 2
                    : text.StringFormat.Alignment == StringAlignment.Far ? innerLeft + innerWidth - width : innerLeft;
                var escaped = line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
                content.Append("BT /F" + font + " " + N(text.Font.SizeInPoints * k / 0.75f) + " Tf " + X(x) + " " + Y(y + lineHeight * 0.8f) + " Td (" + escaped + ") Tj ET\n");
                y += lineHeight;
            }
        }
    }
}

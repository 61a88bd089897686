// Stand-in for the DevExpress UI (the HTML-like caption markup of DevExpress.Utils), written for this project:
// lays out <b>, <i>, <u>, <s>, <br>, <color=..>, <size=..>, <href=..> and <image=..> runs with word wrapping.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public static class HtmlRuns
    {
        public sealed class Run
        {
            public string Text; public Font Font; public Color Color; public Rectangle Bounds; public string Link; public Image Image;
        }

        const TextFormatFlags Flags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.NoClipping;
        static readonly Dictionary<(string, float, FontStyle), Font> fontCache = new Dictionary<(string, float, FontStyle), Font>();
        static Font Get(FontFamily family, float size, FontStyle style)
        {
            var key = (family.Name, size, style);
            if (!fontCache.TryGetValue(key, out var f)) fontCache[key] = f = new Font(family, size, style);
            return f;
        }

        /// <summary>Places the runs of a caption inside a width (int.MaxValue: no wrapping); returns them and the size used.</summary>
        public static List<Run> Layout(string html, Font baseFont, Color fore, int width, ImageCollection images, out Size size)
        {
            var runs = new List<Run>();
            var fonts = new Stack<Font>(); fonts.Push(baseFont);
            var colors = new Stack<Color>(); colors.Push(fore);
            string link = null;
            FontStyle style = FontStyle.Regular;
            int x = 0, y = 0, lineH = baseFont.Height, maxW = 0;
            var line = new List<Run>();
            void newLine()
            {
                foreach (var r in line) r.Bounds = new Rectangle(r.Bounds.X, y + lineH - r.Bounds.Height, r.Bounds.Width, r.Bounds.Height);
                maxW = Math.Max(maxW, x); y += lineH; x = 0; lineH = fonts.Peek().Height; line.Clear();
            }
            Font cur() { var f = fonts.Peek(); return (f.Style | style) == f.Style ? f : Get(f.FontFamily, f.Size, f.Style | style); }
            void add(string word, bool isSpace)
            {
                var font = cur();
                var measured = TextRenderer.MeasureText(word, font, new Size(int.MaxValue, int.MaxValue), Flags);
                int w = measured.Width, h = Math.Max(font.Height, measured.Height);
                if (!isSpace && x > 0 && width != int.MaxValue && x + w > width) newLine();
                if (isSpace && x == 0 && line.Count == 0 && y > 0) return;
                var run = new Run { Text = word, Font = font, Color = link != null ? Color.Blue : colors.Peek(), Link = link, Bounds = new Rectangle(x, 0, w, h) };
                if (link != null) run.Font = Get(font.FontFamily, font.Size, font.Style | FontStyle.Underline);
                runs.Add(run); line.Add(run); x += w; lineH = Math.Max(lineH, h);
            }
            string text = html ?? "";
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (c == '<')
                {
                    int end = text.IndexOf('>', i);
                    if (end > i)
                    {
                        string tag = text.Substring(i + 1, end - i - 1).Trim();
                        string low = tag.ToLowerInvariant();
                        i = end + 1;
                        // Tags outside this chain, such as backcolor, are dropped in this stub and
                        // the text after them is drawn in the current style; DevExpress applies
                        // them.
                        if (low == "b") style |= FontStyle.Bold; else if (low == "/b") style &= ~FontStyle.Bold;
                        else if (low == "i") style |= FontStyle.Italic; else if (low == "/i") style &= ~FontStyle.Italic;
                        else if (low == "u") style |= FontStyle.Underline; else if (low == "/u") style &= ~FontStyle.Underline;
                        else if (low == "s") style |= FontStyle.Strikeout; else if (low == "/s") style &= ~FontStyle.Strikeout;
                        else if (low == "br" || low == "br/" || low == "br /") newLine();
                        else if (low.StartsWith("href")) link = tag.Substring(4).Trim().TrimStart('=').Trim().Trim('"', '\'');
                        else if (low == "/href") link = null;
                        else if (low.StartsWith("color=")) colors.Push(ParseColor(tag.Substring(6), colors.Peek()));
                        else if (low == "/color" && colors.Count > 1) colors.Pop();
                        else if (low.StartsWith("size="))
                        {
                            string v = tag.Substring(5).Trim(); float sz = fonts.Peek().Size;
                            if (float.TryParse(v.TrimStart('+'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float n)) sz = v.StartsWith("+") || v.StartsWith("-") ? sz + n : n;
                            fonts.Push(Get(fonts.Peek().FontFamily, Math.Max(1f, sz), fonts.Peek().Style));
                        }
                        else if (low == "/size" && fonts.Count > 1) fonts.Pop();
                        else if (low.StartsWith("image="))
                        {
                            var img = images?.Images[tag.Substring(6).Trim().Trim('"', ';')];
                            if (img != null)
                            {
                                if (x > 0 && width != int.MaxValue && x + img.Width > width) newLine();
                                var run = new Run { Image = img, Bounds = new Rectangle(x, 0, img.Width, img.Height) };
                                runs.Add(run); line.Add(run); x += img.Width; lineH = Math.Max(lineH, img.Height);
                            }
                        }
                        continue;
                    }
                }
                if (c == '\n') { newLine(); i++; continue; }
                if (c == '\r') { i++; continue; }
                int j = i;
                bool space = char.IsWhiteSpace(c);
                while (j < text.Length && text[j] != '<' && text[j] != '\n' && text[j] != '\r' && char.IsWhiteSpace(text[j]) == space) j++;
                add(Decode(text.Substring(i, j - i)), space);
                i = j;
            }
            newLine();
            size = new Size(maxW, y);
            return runs;
        }

        public static void Draw(Graphics g, List<Run> runs, Point origin)
        {
            foreach (var r in runs)
            {
                var b = r.Bounds; b.Offset(origin);
                if (r.Image != null) g.DrawImage(r.Image, b);
                else TextRenderer.DrawText(g, r.Text, r.Font, b, r.Color, Flags);
            }
        }

        static string Decode(string s) => System.Net.WebUtility.HtmlDecode(s);
        static Color ParseColor(string v, Color fallback)
        {
            v = v.Trim().Trim('"');
            try
            {
                if (v.StartsWith("#")) return ColorTranslator.FromHtml(v);
                var parts = v.Split(',');
                if (parts.Length >= 3) return Color.FromArgb(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]));
                var named = Color.FromName(v);
                return named.IsKnownColor ? named : fallback;
            }
            catch (Exception) { return fallback; }
        }
    }
}

// Stand-in for the DevExpress HTML import, written for this project: turns the HTML pages the program makes
// (headings, paragraphs, line breaks, bold/italic/underline/strike, coloured spans with simple class rules from
// <style>, lists, tables as tab-separated rows, preformatted text) into RTF for the RichTextBox.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace DevExpress.XtraRichEdit
{
    /// <summary>
    /// Converts HTML to one RTF string by walking the body recursively. Each element gets a cloned
    /// Style, changed by its tag, any matching &lt;style&gt; rules and its own style attribute, so
    /// a change never reaches its siblings or parent. Text is buffered as runs and written out as a
    /// paragraph at each line break and once more at the end. Colours are numbered as runs are
    /// written, starting at 1 because the colour table opens with an empty default entry. That is
    /// why the RTF header and colour table are built only after the walk.
    /// </summary>
    internal static class HtmlToRtf
    {
        class Style
        {
            public bool Bold, Italic, Underline, Strike, Mono;
            public Color? Color, Back;
            public float Size;
            public Style Clone() => (Style)MemberwiseClone();
        }

        static readonly Encoding Ansi = Encoding.GetEncoding(1252);

        internal static string Convert(string html, Font baseFont)
        {
            var document = new HtmlDocument();
            document.LoadHtml(html);
            var rules = ParseCss(string.Join("\n", document.DocumentNode.Descendants("style").Select(o => o.InnerText)));
            var colors = new List<Color>();
            var body = new StringBuilder();
            var runs = new List<(string Text, Style Style)>();
            var atLineStart = true;
            // A cell's tab goes into the run of the text after it: Mono's text box misplaces the last letter of a
            // line whose tab stands in a run of its own.
            var tabPending = false;

            int ColorIndex(Color c)
            {
                var i = colors.FindIndex(o => o.ToArgb() == c.ToArgb());
                if (i < 0) { colors.Add(c); i = colors.Count - 1; }
                return i + 1;
            }

            void Text(string text, Style s)
            {
                if (text.Length == 0)
                    return;
                if (tabPending)
                    text = "\t" + text;
                tabPending = false;
                runs.Add((text, s));
                atLineStart = false;
            }

            // Mono's text box places a run by measuring all the text of its line before it in the run's own
            // font, so runs after a change of weight, slant, size or family overprint. A paragraph whose runs
            // differ so is written in one plain font, the size most of its text has; colours, underline and strike stay.
            void Paragraph()
            {
                var fonts = runs.Where(o => o.Text.Trim().Length > 0).GroupBy(o => (o.Style.Bold, o.Style.Italic, o.Style.Mono, o.Style.Size))
                    .OrderByDescending(o => o.Sum(r => r.Text.Length)).ToList();
                var font = fonts.Count > 1 ? (false, false, false, fonts[0].Key.Size) : fonts.FirstOrDefault()?.Key;
                foreach (var (text, style) in runs)
                {
                    var s = style.Clone();
                    if (font != null)
                        (s.Bold, s.Italic, s.Mono, s.Size) = font.Value;
                    body.Append("{");
                    if (s.Bold) body.Append("\\b");
                    if (s.Italic) body.Append("\\i");
                    if (s.Underline) body.Append("\\ul");
                    if (s.Strike) body.Append("\\strike");
                    if (s.Mono) body.Append("\\f1");
                    if (s.Color != null) body.Append("\\cf" + ColorIndex(s.Color.Value));
                    if (s.Back != null) body.Append("\\highlight" + ColorIndex(s.Back.Value));
                    body.Append("\\fs" + (int)Math.Round(s.Size * 2) + " ");
                    // A character of code page 1252 is written as its hex escape: Mono's text box may break a line before a \u one.
                    foreach (var ch in text)
                    {
                        var ansi = Ansi.GetBytes(new[] { ch }); // '?' when it has none
                        body.Append(ch == '\\' || ch == '{' || ch == '}' ? "\\" + ch : ch == '\t' ? "\\tab " : ch > 127 ? (ansi[0] != '?' ? "\\'" + ansi[0].ToString("x2") : "\\u" + (short)ch + "?") : ch.ToString());
                    }
                    body.Append("}");
                }
                runs.Clear();
            }

            void Break()
            {
                Paragraph();
                body.Append("\\par\n");
                atLineStart = true;
                tabPending = false;
            }

            void Block()
            {
                if (!atLineStart)
                    Break();
            }

            void Walk(HtmlNode node, Style style, bool pre)
            {
                if (node.NodeType == HtmlNodeType.Text)
                {
                    var text = HtmlEntity.DeEntitize(node.InnerText);
                    if (!pre)
                    {
                        text = Regex.Replace(text, "[ \\t\\r\\n]+", " ");
                        if (atLineStart)
                            text = text.TrimStart();
                    }
                    var lines = text.Replace("\r\n", "\n").Split('\n');
                    for (var i = 0; i < lines.Length; i++)
                    {
                        if (i > 0) Break();
                        Text(lines[i], style);
                    }
                    return;
                }
                if (node.NodeType != HtmlNodeType.Element && node.NodeType != HtmlNodeType.Document)
                    return;
                var name = node.Name.ToLowerInvariant();
                if (name == "style" || name == "script" || name == "head" || name == "title")
                    return;
                var s = style.Clone();
                switch (name)
                {
                    case "b": case "strong": case "th": s.Bold = true; break;
                    case "i": case "em": s.Italic = true; break;
                    case "u": s.Underline = true; break;
                    case "a": if (node.GetAttributeValue("href", null) != null) { s.Underline = true; s.Color = Color.Blue; } break;
                    case "strike": case "s": case "del": s.Strike = true; break;
                    case "pre": case "code": s.Mono = true; break;
                    case "h1": s.Bold = true; s.Size = style.Size * 2f; break;
                    case "h2": s.Bold = true; s.Size = style.Size * 1.5f; break;
                    case "h3": s.Bold = true; s.Size = style.Size * 1.17f; break;
                    case "h4": case "h5": case "h6": s.Bold = true; break;
                    case "small": s.Size = style.Size * 0.83f; break;
                    case "font":
                        var color = ParseColor(node.GetAttributeValue("color", null));
                        if (color != null) s.Color = color;
                        break;
                }
                foreach (var rule in rules.Where(r => Matches(r.Selector, node)))
                    ApplyDeclarations(rule.Declarations, s, style.Size);
                ApplyDeclarations(node.GetAttributeValue("style", ""), s, style.Size);

                var isBlock = new[] { "p", "div", "h1", "h2", "h3", "h4", "h5", "h6", "ul", "ol", "table", "tr", "pre", "blockquote", "hr" }.Contains(name);
                if (isBlock)
                    Block();
                switch (name)
                {
                    case "br": Break(); return;
                    case "hr": Text(new string('\u2500', 40), s); Break(); return;
                    case "img": var alt = node.GetAttributeValue("alt", ""); if (alt.Length > 0) Text(alt, s); return;
                    case "li":
                        Block();
                        var ordered = node.ParentNode?.Name == "ol";
                        Text((ordered ? (node.ParentNode.ChildNodes.Where(o => o.Name == "li").ToList().IndexOf(node) + 1) + ". " : "\u2022 "), s);
                        break;
                    case "td": case "th":
                        if (node.PreviousSibling != null && node.ParentNode.ChildNodes.TakeWhile(o => o != node).Any(o => o.Name == "td" || o.Name == "th"))
                            tabPending = true;
                        break;
                }
                foreach (var child in node.ChildNodes)
                    Walk(child, s, pre || name == "pre");
                if (isBlock || name == "li")
                    Block();
                if (name == "p" || name.Length == 2 && name[0] == 'h' && char.IsDigit(name[1]))
                    Break();
            }

            var root = document.DocumentNode.SelectSingleNode("//body") ?? document.DocumentNode;
            Walk(root, new Style { Size = baseFont.SizeInPoints }, false);
            Paragraph();

            var rtf = new StringBuilder();
            rtf.Append("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 " + baseFont.Name + ";}{\\f1 Courier New;}}");
            rtf.Append("{\\colortbl ;" + string.Concat(colors.Select(c => "\\red" + c.R + "\\green" + c.G + "\\blue" + c.B + ";")) + "}");
            rtf.Append("\\tx3000\\tx6000\\tx9000 ").Append(body).Append("}");
            return rtf.ToString();
        }

        static List<(string Selector, string Declarations)> ParseCss(string css) =>
            Regex.Matches(Regex.Replace(css, "/\\*.*?\\*/", "", RegexOptions.Singleline), "([^{}]+)\\{([^}]*)\\}").Cast<Match>()
                .SelectMany(m => m.Groups[1].Value.Split(',').Select(s => (s.Trim(), m.Groups[2].Value))).ToList();

        /// <summary>Simple selectors only: tag, .class, tag.class.</summary>
        static bool Matches(string selector, HtmlNode node)
        {
            var m = Regex.Match(selector, "^([a-zA-Z0-9]*)(?:\\.([\\w-]+))?$");
            if (!m.Success || m.Groups[1].Value.Length == 0 && m.Groups[2].Value.Length == 0)
                return false;
            if (m.Groups[1].Value.Length > 0 && !m.Groups[1].Value.Equals(node.Name, StringComparison.OrdinalIgnoreCase))
                return false;
            return m.Groups[2].Value.Length == 0 || node.GetAttributeValue("class", "").Split(' ').Contains(m.Groups[2].Value);
        }

        static void ApplyDeclarations(string declarations, Style s, float parentSize)
        {
            foreach (var declaration in declarations.Split(';'))
            {
                var parts = declaration.Split(new[] { ':' }, 2);
                if (parts.Length < 2)
                    continue;
                string property = parts[0].Trim().ToLowerInvariant(), value = parts[1].Trim().ToLowerInvariant();
                switch (property)
                {
                    case "color": s.Color = ParseColor(value) ?? s.Color; break;
                    case "background-color": case "background": s.Back = ParseColor(value) ?? s.Back; break;
                    case "font-weight": s.Bold = value == "bold" || value == "bolder" || int.TryParse(value, out var w) && w >= 600; break;
                    case "font-style": s.Italic = value == "italic"; break;
                    case "text-decoration": s.Underline = value.Contains("underline"); s.Strike = value.Contains("line-through"); break;
                    case "font-size":
                        var m = Regex.Match(value, "^([\\d.]+)(pt|px|em|%)?$");
                        if (m.Success && float.TryParse(m.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var size))
                            s.Size = m.Groups[2].Value == "px" ? size * 0.75f : m.Groups[2].Value == "em" ? size * parentSize : m.Groups[2].Value == "%" ? size * parentSize / 100 : size;
                        break;
                }
            }
        }

        static Color? ParseColor(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return null;
            value = value.Trim();
            try
            {
                var m = Regex.Match(value, "rgba?\\((\\d+),\\s*(\\d+),\\s*(\\d+)");
                if (m.Success)
                    return Color.FromArgb(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value));
                if (value.StartsWith("#") && value.Length == 4)
                    value = "#" + value[1] + value[1] + value[2] + value[2] + value[3] + value[3];
                var color = ColorTranslator.FromHtml(value.Split(' ')[0]);
                return color.IsEmpty ? (Color?)null : color;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}

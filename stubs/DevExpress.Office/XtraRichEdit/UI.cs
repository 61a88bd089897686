// Stand-in for the DevExpress RichEdit ribbon items, written for this project: bar items and ribbon groups of the
// notice editor; RichEditBarController runs each item's command on the RichTextBox of its RichEditControl.
// Line and paragraph spacing and formatting marks have no RichTextBox counterpart, so those items stay disabled.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraRichEdit.Commands;

namespace DevExpress.XtraRichEdit.UI
{
    public class PasteItem : BarButtonItem { public PasteItem() { Caption = "Paste"; } }
    public class CutItem : BarButtonItem { public CutItem() { Caption = "Cut"; } }
    public class CopyItem : BarButtonItem { public CopyItem() { Caption = "Copy"; } }
    public class PasteSpecialItem : BarButtonItem { public PasteSpecialItem() { Caption = "Paste text"; } }
    public class ChangeFontNameItem : BarEditItem { public ChangeFontNameItem() { Caption = "Font"; Width = 130; } }
    public class ChangeFontSizeItem : BarEditItem { public ChangeFontSizeItem() { Caption = "Size"; Width = 50; } }
    public class FontSizeIncreaseItem : BarButtonItem { public FontSizeIncreaseItem() { Caption = "A+"; } }
    public class FontSizeDecreaseItem : BarButtonItem { public FontSizeDecreaseItem() { Caption = "A-"; } }
    public class ToggleFontBoldItem : BarCheckItem { public ToggleFontBoldItem() { Caption = "B"; } }
    public class ToggleFontItalicItem : BarCheckItem { public ToggleFontItalicItem() { Caption = "I"; } }
    public class ToggleFontUnderlineItem : BarCheckItem { public ToggleFontUnderlineItem() { Caption = "U"; } }
    public class ToggleFontDoubleUnderlineItem : BarCheckItem { public ToggleFontDoubleUnderlineItem() { Caption = "UU"; } }
    public class ToggleFontStrikeoutItem : BarCheckItem { public ToggleFontStrikeoutItem() { Caption = "S"; } }
    public class ToggleFontDoubleStrikeoutItem : BarCheckItem { public ToggleFontDoubleStrikeoutItem() { Caption = "SS"; } }
    public class ToggleFontSuperscriptItem : BarCheckItem { public ToggleFontSuperscriptItem() { Caption = "x²"; } }
    public class ToggleFontSubscriptItem : BarCheckItem { public ToggleFontSubscriptItem() { Caption = "x₂"; } }
    public class ChangeFontColorItem : BarButtonItem { public ChangeFontColorItem() { Caption = "Color"; } }
    public class ChangeFontBackColorItem : BarButtonItem { public ChangeFontBackColorItem() { Caption = "Highlight"; } }
    public class ChangeTextCaseItem : BarSubItem { public ChangeTextCaseItem() { Caption = "Aa"; } }
    public class MakeTextUpperCaseItem : BarButtonItem { public MakeTextUpperCaseItem() { Caption = "UPPERCASE"; } }
    public class MakeTextLowerCaseItem : BarButtonItem { public MakeTextLowerCaseItem() { Caption = "lowercase"; } }
    public class CapitalizeEachWordCaseItem : BarButtonItem { public CapitalizeEachWordCaseItem() { Caption = "Capitalize Each Word"; } }
    public class ToggleTextCaseItem : BarButtonItem { public ToggleTextCaseItem() { Caption = "tOGGLE cASE"; } }
    public class ClearFormattingItem : BarButtonItem { public ClearFormattingItem() { Caption = "Clear formatting"; } }
    public class ToggleBulletedListItem : BarCheckItem { public ToggleBulletedListItem() { Caption = "•"; } }
    public class ToggleNumberingListItem : BarCheckItem { public ToggleNumberingListItem() { Caption = "1."; } }
    public class ToggleMultiLevelListItem : BarCheckItem { public ToggleMultiLevelListItem() { Caption = "1.a"; } }
    public class DecreaseIndentItem : BarButtonItem { public DecreaseIndentItem() { Caption = "⇤"; } }
    public class IncreaseIndentItem : BarButtonItem { public IncreaseIndentItem() { Caption = "⇥"; } }
    public class ToggleParagraphAlignmentLeftItem : BarCheckItem { public ToggleParagraphAlignmentLeftItem() { Caption = "Left"; } }
    public class ToggleParagraphAlignmentCenterItem : BarCheckItem { public ToggleParagraphAlignmentCenterItem() { Caption = "Center"; } }
    public class ToggleParagraphAlignmentRightItem : BarCheckItem { public ToggleParagraphAlignmentRightItem() { Caption = "Right"; } }
    public class ToggleParagraphAlignmentJustifyItem : BarCheckItem { public ToggleParagraphAlignmentJustifyItem() { Caption = "Justify"; } }
    public class ToggleShowWhitespaceItem : BarCheckItem { public ToggleShowWhitespaceItem() { Caption = "¶"; Enabled = false; } }
    public class ChangeParagraphLineSpacingItem : BarSubItem { public ChangeParagraphLineSpacingItem() { Caption = "Spacing"; } }
    public class SetSingleParagraphSpacingItem : BarCheckItem { public SetSingleParagraphSpacingItem() { Caption = "1.0"; Enabled = false; } }
    public class SetSesquialteralParagraphSpacingItem : BarCheckItem { public SetSesquialteralParagraphSpacingItem() { Caption = "1.5"; Enabled = false; } }
    public class SetDoubleParagraphSpacingItem : BarCheckItem { public SetDoubleParagraphSpacingItem() { Caption = "2.0"; Enabled = false; } }
    public class ShowLineSpacingFormItem : BarButtonItem { public ShowLineSpacingFormItem() { Caption = "Line spacing options..."; Enabled = false; } }
    public class AddSpacingBeforeParagraphItem : BarButtonItem { public AddSpacingBeforeParagraphItem() { Caption = "Add space before paragraph"; Enabled = false; } }
    public class RemoveSpacingBeforeParagraphItem : BarButtonItem { public RemoveSpacingBeforeParagraphItem() { Caption = "Remove space before paragraph"; Enabled = false; } }
    public class AddSpacingAfterParagraphItem : BarButtonItem { public AddSpacingAfterParagraphItem() { Caption = "Add space after paragraph"; Enabled = false; } }
    public class RemoveSpacingAfterParagraphItem : BarButtonItem { public RemoveSpacingAfterParagraphItem() { Caption = "Remove space after paragraph"; Enabled = false; } }
    public class ChangeParagraphBackColorItem : BarButtonItem { public ChangeParagraphBackColorItem() { Caption = "Shading"; } }
    public class ChangePageColorItem : BarButtonItem { public ChangePageColorItem() { Caption = "Page color"; } }

    public class ClipboardRibbonPageGroup : RibbonPageGroup
    {
        public ClipboardRibbonPageGroup() { Text = "Clipboard"; }
        public XtraBars.Commands.Ribbon.ShowCaptionButtonMode ShowCaptionButtonMode { get => CaptionButtonVisible; set => CaptionButtonVisible = value; }
    }

    public class FontRibbonPageGroup : RibbonPageGroup
    {
        public FontRibbonPageGroup() { Text = "Font"; }
        public XtraBars.Commands.Ribbon.ShowCaptionButtonMode ShowCaptionButtonMode { get => CaptionButtonVisible; set => CaptionButtonVisible = value; }
    }

    public class ParagraphRibbonPageGroup : RibbonPageGroup
    {
        public ParagraphRibbonPageGroup() { Text = "Paragraph"; }
        public XtraBars.Commands.Ribbon.ShowCaptionButtonMode ShowCaptionButtonMode { get => CaptionButtonVisible; set => CaptionButtonVisible = value; }
    }

    public class HomeRibbonPage : RibbonPage
    {
        public HomeRibbonPage() { Text = "Home"; }
    }

    public class RichEditBarItemCollection : Collection<BarItem>
    {
        readonly RichEditBarController owner;
        internal RichEditBarItemCollection(RichEditBarController owner) => this.owner = owner;

        protected override void InsertItem(int index, BarItem item)
        {
            base.InsertItem(index, item);
            owner.Attach(item);
        }
    }

    /// <summary>Connects the rich edit bar items to a RichEditControl and keeps their states in step with the selection.</summary>
    public class RichEditBarController : Component, ISupportInitialize
    {
        RichEditControl control;
        bool updating;

        public RichEditBarController() => BarItems = new RichEditBarItemCollection(this);
        public RichEditBarController(IContainer container) : this() => container?.Add(this);

        public RichEditBarItemCollection BarItems { get; }

        public RichEditControl Control
        {
            get => control;
            set
            {
                if (control != null)
                    control.SelectionChanged -= Control_SelectionChanged;
                control = value;
                if (control != null)
                    control.SelectionChanged += Control_SelectionChanged;
                UpdateItems();
            }
        }

        public void BeginInit() { }
        public void EndInit() => UpdateItems();

        internal void Attach(BarItem item)
        {
            if (item is BarEditItem edit)
                edit.EditValueChanged += (s, e) => { if (!updating) Run(item); };
            else
                item.ItemClick += (s, e) => Run(item);
        }

        void Control_SelectionChanged(object sender, EventArgs e) => UpdateItems();

        /// <summary>Shows the selection's font, style, list and alignment on the items.</summary>
        void UpdateItems()
        {
            var box = control?.Box;
            if (box == null)
                return;
            updating = true;
            try
            {
                var font = box.SelectionFont;
                var align = Alignment(box);
                foreach (var item in BarItems)
                {
                    switch (item)
                    {
                        case ChangeFontNameItem name when font != null: name.EditValue = font.Name; break;
                        case ChangeFontSizeItem size when font != null: size.EditValue = (int)Math.Round(font.SizeInPoints); break;
                        case ToggleFontBoldItem b: b.Checked = font?.Bold == true; break;
                        case ToggleFontItalicItem i: i.Checked = font?.Italic == true; break;
                        case ToggleFontUnderlineItem u: u.Checked = font?.Underline == true; break;
                        case ToggleFontStrikeoutItem s: s.Checked = font?.Strikeout == true; break;
                        case ToggleBulletedListItem l: l.Checked = box.SelectionBullet; break;
                        case ToggleParagraphAlignmentLeftItem a when align != null: a.Checked = align == HorizontalAlignment.Left; break;
                        case ToggleParagraphAlignmentCenterItem a when align != null: a.Checked = align == HorizontalAlignment.Center; break;
                        case ToggleParagraphAlignmentRightItem a when align != null: a.Checked = align == HorizontalAlignment.Right; break;
                    }
                }
            }
            finally
            {
                updating = false;
            }
        }

        // Mono's RichTextBox throws reading or setting the alignment while the selection starts on a wrapped
        // line of the first paragraph; that paragraph starts at 0, so it is set from there, and not shown.
        static HorizontalAlignment? Alignment(RichTextBox box)
        {
            try { return box.SelectionAlignment; } catch (NullReferenceException) { return null; }
        }

        static void Align(RichTextBox box, HorizontalAlignment alignment)
        {
            if (Alignment(box) != null) { box.SelectionAlignment = alignment; return; }
            int start = box.SelectionStart, length = box.SelectionLength;
            box.Select(0, start + length);
            box.SelectionAlignment = alignment;
            box.Select(start, length);
        }

        void Run(BarItem item)
        {
            var box = control?.Box;
            if (box == null || control.ReadOnly && !(item is CopyItem))
                return;
            var font = box.SelectionFont ?? control.Font;
            // Each run of one font in the selection keeps what the change leaves alone (a bold toggle keeps the sizes).
            // Mono's select-all reaches one past the text, where the selection's font can't be read.
            void Fonts(Func<Font, Font> change)
            {
                int start = box.SelectionStart, end = Math.Min(start + box.SelectionLength, box.TextLength);
                var runs = new System.Collections.Generic.List<(int Start, Font Font)>();
                for (var i = start; i < end; i++)
                {
                    box.Select(i, 1);
                    var current = box.SelectionFont ?? font;
                    if (runs.Count == 0 || !runs[runs.Count - 1].Font.Equals(current))
                        runs.Add((i, current));
                }
                for (var r = 0; r < runs.Count; r++)
                {
                    box.Select(runs[r].Start, (r + 1 < runs.Count ? runs[r + 1].Start : end) - runs[r].Start);
                    box.SelectionFont = change(runs[r].Font);
                }
                box.Select(start, end - start);
                if (end == start)
                    box.SelectionFont = change(font);
            }
            void Style(FontStyle style) { var on = (font.Style & style) == 0; Fonts(f => new Font(f, on ? f.Style | style : f.Style & ~style)); }
            void Size(float size) { if (size >= 1) Fonts(f => new Font(f.FontFamily, size, f.Style)); }
            void Case(Func<string, string> change)
            {
                int start = box.SelectionStart, length = box.SelectionLength;
                if (length == 0) return;
                box.SelectedText = change(box.SelectedText);
                box.Select(start, length);
            }
            Color? Pick(Color current)
            {
                using (var dialog = new ColorDialog { Color = current })
                    return dialog.ShowDialog(control.FindForm()) == DialogResult.OK ? dialog.Color : (Color?)null;
            }
            var culture = CultureInfo.CurrentCulture.TextInfo;
            switch (item)
            {
                case PasteItem _: control.CreateCommand(RichEditCommandId.PasteSelection)?.Execute(); break;
                // Plain clipboard text is pasted straight away, with no choice offered, whereas
                // DevExpress shows a Paste Special dialog for picking the format.
                case PasteSpecialItem _: if (Clipboard.ContainsText()) box.SelectedText = Clipboard.GetText(); break;
                case CutItem _: box.Cut(); break;
                case CopyItem _: box.Copy(); break;
                case ChangeFontNameItem name when name.EditValue != null: Fonts(f => new Font(name.EditValue.ToString(), f.Size, f.Style)); break;
                case ChangeFontSizeItem size when float.TryParse(Convert.ToString(size.EditValue, CultureInfo.CurrentCulture), out var points): Size(points); break;
                case FontSizeIncreaseItem _: Size(font.SizeInPoints + 1); break;
                case FontSizeDecreaseItem _: Size(font.SizeInPoints - 1); break;
                case ToggleFontBoldItem _: Style(FontStyle.Bold); break;
                case ToggleFontItalicItem _: Style(FontStyle.Italic); break;
                // The double underline item sets a single underline here, and the double strikeout
                // item below a single strikeout, whereas DevExpress draws the lines twice.
                case ToggleFontUnderlineItem _: case ToggleFontDoubleUnderlineItem _: Style(FontStyle.Underline); break;
                case ToggleFontStrikeoutItem _: case ToggleFontDoubleStrikeoutItem _: Style(FontStyle.Strikeout); break;
                case ToggleFontSuperscriptItem _: box.SelectionCharOffset = box.SelectionCharOffset > 0 ? 0 : 4; break;
                case ToggleFontSubscriptItem _: box.SelectionCharOffset = box.SelectionCharOffset < 0 ? 0 : -4; break;
                case ChangeFontColorItem _: var fore = Pick(box.SelectionColor); if (fore != null) box.SelectionColor = fore.Value; break;
                // Paragraph shading only colours the background behind the selected characters,
                // not the whole paragraph as DevExpress does.
                case ChangeFontBackColorItem _: case ChangeParagraphBackColorItem _: var back = Pick(box.SelectionBackColor); if (back != null) box.SelectionBackColor = back.Value; break;
                case ChangePageColorItem _: var page = Pick(control.BackColor); if (page != null) control.BackColor = page.Value; break;
                case MakeTextUpperCaseItem _: Case(culture.ToUpper); break;
                case MakeTextLowerCaseItem _: Case(culture.ToLower); break;
                case CapitalizeEachWordCaseItem _: Case(t => culture.ToTitleCase(culture.ToLower(t))); break;
                case ToggleTextCaseItem _: Case(t => new string(t.Select(c => char.IsUpper(c) ? char.ToLower(c) : char.ToUpper(c)).ToArray())); break;
                case ClearFormattingItem _: box.SelectionFont = control.Font; box.SelectionColor = control.ForeColor; box.SelectionBackColor = control.BackColor; box.SelectionCharOffset = 0; break;
                // Numbered and multilevel lists are not available here; all three items toggle
                // plain bullets on the selected paragraphs.
                case ToggleBulletedListItem _: case ToggleNumberingListItem _: case ToggleMultiLevelListItem _: box.SelectionBullet = !box.SelectionBullet; break;
                case IncreaseIndentItem _: box.SelectionIndent += 30; break;
                case DecreaseIndentItem _: box.SelectionIndent = Math.Max(0, box.SelectionIndent - 30); break;
                // Justify aligns the paragraph to the left, since the text box offers no justified
                // alignment, whereas DevExpress spreads the lines to both margins.
                case ToggleParagraphAlignmentLeftItem _: case ToggleParagraphAlignmentJustifyItem _: Align(box, HorizontalAlignment.Left); break;
                case ToggleParagraphAlignmentCenterItem _: Align(box, HorizontalAlignment.Center); break;
                case ToggleParagraphAlignmentRightItem _: Align(box, HorizontalAlignment.Right); break;
            }
            if (!(item is CopyItem))
                control.RaiseContentChanged();
            UpdateItems();
        }
    }
}

namespace DevExpress.XtraRichEdit.Design
{
    /// <summary>The font size list of the rich edit ribbon.</summary>
    public class RepositoryItemRichEditFontSizeEdit : XtraEditors.Repository.RepositoryItemComboBox
    {
        public RepositoryItemRichEditFontSizeEdit() => Items.AddRange(new object[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 });

        public RichEditControl Control { get; set; }
    }
}

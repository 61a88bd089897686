// Stand-in for the DevExpress RichEditControl, written for this project: a WinForms RichTextBox host with the
// document API, services (syntax colouring, command factory) and paste commands the program uses. RTF goes
// in and out as is; HTML is shown through HtmlToRtf.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Commands.Internal;
using DevExpress.XtraRichEdit.Services;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditScrollbarVisibility { Auto, Visible, Hidden }
    public enum RichEditViewType { PrintLayout, Draft, Simple }
    public enum DocumentCapability { Default, Disabled, Enabled, Hidden }

    /// <summary>A document format; the program names Html only, files are picked by it.</summary>
    public struct DocumentFormat : IEquatable<DocumentFormat>
    {
        readonly int value;
        DocumentFormat(int value) => this.value = value;
        public static readonly DocumentFormat Undefined = new DocumentFormat(0);
        public static readonly DocumentFormat PlainText = new DocumentFormat(1);
        public static readonly DocumentFormat Rtf = new DocumentFormat(2);
        public static readonly DocumentFormat Html = new DocumentFormat(3);
        public bool Equals(DocumentFormat other) => value == other.value;
        public override bool Equals(object obj) => obj is DocumentFormat other && Equals(other);
        public override int GetHashCode() => value;
        public static bool operator ==(DocumentFormat a, DocumentFormat b) => a.value == b.value;
        public static bool operator !=(DocumentFormat a, DocumentFormat b) => a.value != b.value;
    }

    public interface IRichEditControl
    {
        Document Document { get; }
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(ContextMenuStrip menu) => Menu = menu;
        /// <summary>The context menu about to open; clearing its items shows none.</summary>
        public ContextMenuStrip Menu { get; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class ScrollbarOptions
    {
        readonly Action changed;
        RichEditScrollbarVisibility visibility;
        internal ScrollbarOptions(Action changed) => this.changed = changed;

        public RichEditScrollbarVisibility Visibility
        {
            get => visibility;
            set { visibility = value; changed(); }
        }
    }

    public class DocumentSaveOptions
    {
        public DocumentFormat CurrentFormat { get; set; } = DocumentFormat.Rtf;
        public string CurrentFileName { get; set; }
    }

    public class RichEditControlOptions
    {
        internal RichEditControlOptions(Action changed)
        {
            VerticalScrollbar = new ScrollbarOptions(changed);
            HorizontalScrollbar = new ScrollbarOptions(changed);
        }

        public ScrollbarOptions VerticalScrollbar { get; }
        public ScrollbarOptions HorizontalScrollbar { get; }
        public DocumentSaveOptions DocumentSaveOptions { get; } = new DocumentSaveOptions();
        public RichEditBehaviorOptions Behavior { get; } = new RichEditBehaviorOptions();
    }

    /// <summary>What the user may do with the document; the text box takes no drops (Drop Disabled).</summary>
    public class RichEditBehaviorOptions
    {
        public DocumentCapability Drop { get; set; }
    }

    public class RichEditAppearance
    {
        /// <summary>The default look of the text (font, colours).</summary>
        public Utils.AppearanceObject Text { get; } = new Utils.AppearanceObject();
    }

    public class SimpleView
    {
        readonly Control host;
        internal SimpleView(Control host) => this.host = host;

        /// <summary>The space between the control's edge and the text.</summary>
        public Padding Padding
        {
            get => host.Padding;
            set => host.Padding = value;
        }
    }

    public class RichEditViewRepository
    {
        internal RichEditViewRepository(Control host) => SimpleView = new SimpleView(host);
        public SimpleView SimpleView { get; }
    }

    /// <summary>The active view; Control is the box that shows the text.</summary>
    public class RichEditView
    {
        internal RichEditView(Control control) => Control = control;
        public Control Control { get; }
    }

    public class RichEditControl : Control, IRichEditControl
    {
        internal readonly RichTextBox Box = new ViewBox { BorderStyle = System.Windows.Forms.BorderStyle.None, DetectUrls = true, HideSelection = false };
        readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        readonly HashSet<Keys> removedShortcuts = new HashSet<Keys>();
        string html, pendingRtf;
        XtraEditors.Controls.BorderStyles borderStyle;
        bool highlighting;

        public RichEditControl()
        {
            SetStyle(ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            Controls.Add(Box);
            BorderStyle = XtraEditors.Controls.BorderStyles.Default;
            Document = new Document(this);
            Options = new RichEditControlOptions(UpdateScrollBars);
            Views = new RichEditViewRepository(this);
            ActiveView = new RichEditView(Box);
            services[typeof(IRichEditCommandFactoryService)] = new RichEditCommandFactoryService(this);
            Appearance.Text.Changed += (s, e) =>
            {
                if (Appearance.Text.IsFontSet)
                    Font = Appearance.Text.Font;
                if (Appearance.Text.Options.UseForeColor)
                    Box.ForeColor = Appearance.Text.ForeColor;
            };
            Box.TextChanged += (s, e) =>
            {
                if (highlighting)
                    return;
                html = null;
                (GetService<ISyntaxHighlightService>())?.Execute();
                OnTextChanged(EventArgs.Empty);
                ContentChanged?.Invoke(this, EventArgs.Empty);
            };
            // Mono's text box drops the formatting of text set before it is shown, so it is set again then.
            Box.HandleCreated += (s, e) => Box.BeginInvoke((Action)(() =>
            {
                if (pendingRtf != null)
                {
                    var shown = html;
                    int start = Box.SelectionStart, length = Box.SelectionLength;
                    LoadRtf(pendingRtf);
                    pendingRtf = null;
                    html = shown;
                    Box.Select(start, length);
                }
                GetService<ISyntaxHighlightService>()?.Execute();
            }));
            Box.SelectionChanged += (s, e) => { if (!highlighting) SelectionChanged?.Invoke(this, EventArgs.Empty); };
            Box.KeyDown += Box_KeyDown;
            Box.MouseUp += Box_MouseUp;
            Box.LinkClicked += (s, e) => { try { System.Diagnostics.Process.Start(e.LinkText); } catch (Exception) { } };
        }

        public Document Document { get; }
        public RichEditControlOptions Options { get; }
        public RichEditViewRepository Views { get; }
        public RichEditView ActiveView { get; }
        public RichEditAppearance Appearance { get; } = new RichEditAppearance();
        /// <summary>
        /// Setting the view type here changes nothing on screen, since the text box has one look
        /// only, whereas DevExpress switches between its print layout, draft and simple views.
        /// </summary>
        public RichEditViewType ActiveViewType { get; set; } = RichEditViewType.PrintLayout;
        /// <summary>The menu host of the form; kept only to mirror the designer setting.</summary>
        public object MenuManager { get; set; }
        /// <summary>
        /// This value is only stored and never reaches the text box's caret, unlike DevExpress,
        /// where it decides whether the caret shows in a read-only document.
        /// </summary>
        public bool ShowCaretInReadOnly { get; set; } = true;

        /// <summary>NoBorder shows the text without a frame; every other style draws a single line.</summary>
        public XtraEditors.Controls.BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                Box.BorderStyle = value == XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public bool ReadOnly
        {
            get => Box.ReadOnly;
            set { Box.ReadOnly = value; Box.BackColor = BackColor; }
        }

        public override string Text
        {
            get => Box.Text.Replace("\n", Environment.NewLine);
            set
            {
                pendingRtf = null;
                Box.Text = value ?? "";
            }
        }

        public string RtfText
        {
            // The text box writes one paragraph mark more than its text has, which reading back would turn
            // into an extra empty line each time; the last one is dropped.
            get => System.Text.RegularExpressions.Regex.Replace(Box.Rtf, @"\\par\s*\}\s*$", "}");
            set => SetRtf(string.IsNullOrEmpty(value) ? @"{\rtf1 }" : value);
        }

        void SetRtf(string rtf)
        {
            LoadRtf(rtf);
            // A loaded document starts with the caret at its top; Mono's box leaves it at the end, and would scroll there.
            Box.Select(0, 0);
            pendingRtf = Box.IsHandleCreated ? null : rtf;
            // Mono's text box raises no TextChanged when its RTF is set.
            OnTextChanged(EventArgs.Empty);
            ContentChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A closing \par ends the last paragraph, but Mono's text box starts one more, empty line in its own font
        /// after it; that line is dropped, and the caret keeps the font of the paragraph before it. No events are raised.
        /// </summary>
        void LoadRtf(string rtf)
        {
            Box.Rtf = rtf;
            if (Box.TextLength == 0 || Box.Text[Box.TextLength - 1] != '\n' || !System.Text.RegularExpressions.Regex.IsMatch(rtf, @"\\par\s*\}\s*$"))
                return;
            highlighting = true;
            try
            {
                Box.Select(Box.TextLength - 1, 0);
                var font = Box.SelectionFont;
                Box.Select(Box.TextLength - 1, 1);
                Box.SelectedText = "";
                Box.SelectionFont = font;
                // The box keeps a stale selection end after the deletion, which its next Select reports as a
                // one-character selection; selecting the start here, unseen, clears it.
                Box.Select(0, 0);
            }
            finally
            {
                highlighting = false;
            }
        }

        public string HtmlText
        {
            // Unless the text was set as HTML, this gives each line as a bare paragraph with all
            // formatting dropped, whereas DevExpress exports fonts, colours and alignment to its
            // HTML.
            get => html ?? "<html><body>" + string.Join("", Box.Lines.Select(o => "<p>" + System.Net.WebUtility.HtmlEncode(o) + "</p>")) + "</body></html>";
            set
            {
                SetRtf(HtmlToRtf.Convert(value ?? "", Font));
                html = value;
            }
        }

        public event EventHandler SelectionChanged;
        /// <summary>Raised when the text or its formatting changes.</summary>
        public event EventHandler ContentChanged;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public void LoadDocument(Stream stream, DocumentFormat format)
        {
            using (var reader = new StreamReader(stream, Encoding.UTF8, true, 4096, true))
                Load(reader.ReadToEnd(), format);
        }

        public void LoadDocument(string fileName, DocumentFormat format) => Load(File.ReadAllText(fileName), format);

        /// <summary>
        /// Any name that does not end in .rtf or .txt is read as HTML here, whereas DevExpress also
        /// picks its other formats, such as Word files, by the extension.
        /// </summary>
        public void LoadDocument(string fileName) => LoadDocument(fileName,
            fileName.EndsWith(".rtf", StringComparison.OrdinalIgnoreCase) ? DocumentFormat.Rtf : fileName.EndsWith(".txt", StringComparison.OrdinalIgnoreCase) ? DocumentFormat.PlainText : DocumentFormat.Html);

        void Load(string content, DocumentFormat format)
        {
            if (format == DocumentFormat.Html)
                HtmlText = content;
            else if (format == DocumentFormat.Rtf)
                RtfText = content;
            else
                Text = content;
        }

        public void ScrollToCaret() => Box.ScrollToCaret();

        internal void RaiseContentChanged() => ContentChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>Turns off a keyboard shortcut of the control, e.g. Ctrl+O.</summary>
        public void RemoveShortcutKey(Keys key, Keys modifier) => removedShortcuts.Add(key | modifier);

        public T GetService<T>() where T : class => services.TryGetValue(typeof(T), out var service) ? (T)service : null;
        public object GetService(Type serviceType) => services.TryGetValue(serviceType, out var service) ? service : null;
        public void AddService(Type serviceType, object serviceInstance) => services[serviceType] = serviceInstance;
        public void RemoveService(Type serviceType) => services.Remove(serviceType);
        public void ReplaceService<T>(T newService) where T : class
        {
            services[typeof(T)] = newService;
            (newService as ISyntaxHighlightService)?.Execute();
        }

        public RichEditCommand CreateCommand(RichEditCommandId id) => GetService<IRichEditCommandFactoryService>()?.CreateCommand(id);

        /// <summary>Called before the context menu opens; returning false shows none.</summary>
        protected virtual bool OnPopupMenu(Point point) => true;

        /// <summary>Places the text box inside the view's padding (SimpleView.Padding), which docking leaves out under Mono.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Box.SetBounds(Padding.Left, Padding.Top, Math.Max(0, ClientSize.Width - Padding.Horizontal), Math.Max(0, ClientSize.Height - Padding.Vertical));
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            Box.BackColor = BackColor;
        }

        protected override void OnTabStopChanged(EventArgs e)
        {
            base.OnTabStopChanged(e);
            Box.TabStop = TabStop;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Box.Focus();
        }

        /// <summary>The text box, with the view's non-public VerticalScrollBar whose Maximum is the height of the text.</summary>
        class ViewBox : RichTextBox
        {
            XtraEditors.ScrollBarBase VerticalScrollBar => new XtraEditors.ScrollBarBase { Maximum = TextLength == 0 ? 0 : GetPositionFromCharIndex(TextLength - 1).Y - GetPositionFromCharIndex(0).Y + Font.Height + Padding.Vertical };
        }

        void UpdateScrollBars()
        {
            bool v = Options.VerticalScrollbar.Visibility != RichEditScrollbarVisibility.Hidden, h = Options.HorizontalScrollbar.Visibility != RichEditScrollbarVisibility.Hidden;
            Box.ScrollBars = v && h ? RichTextBoxScrollBars.Both : v ? RichTextBoxScrollBars.Vertical : h ? RichTextBoxScrollBars.Horizontal : RichTextBoxScrollBars.None;
        }

        void Box_KeyDown(object sender, KeyEventArgs e)
        {
            if (removedShortcuts.Contains(e.KeyData))
            {
                e.Handled = e.SuppressKeyPress = true;
                return;
            }
            if (e.KeyData == (Keys.Control | Keys.V) || e.KeyData == (Keys.Shift | Keys.Insert))
            {
                e.Handled = e.SuppressKeyPress = true;
                if (!ReadOnly)
                    CreateCommand(RichEditCommandId.PasteSelection)?.Execute();
            }
            // Mono's text box starts the line made by Return in the box's own font, so the font at the caret is carried on to it.
            if (e.KeyData == Keys.Enter && Box.SelectionLength == 0 && Box.SelectionFont is Font font)
                Box.BeginInvoke((Action)(() => { if (Box.SelectionLength == 0) Box.SelectionFont = font; }));
        }

        void Box_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || !OnPopupMenu(e.Location))
                return;
            var menu = new ContextMenuStrip();
            if (!ReadOnly)
                menu.Items.Add("Cut", null, (s, a) => Box.Cut());
            menu.Items.Add("Copy", null, (s, a) => Box.Copy());
            if (!ReadOnly)
                menu.Items.Add("Paste", null, (s, a) => CreateCommand(RichEditCommandId.PasteSelection)?.Execute());
            menu.Items.Add("Select all", null, (s, a) => Box.SelectAll());
            PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(menu));
            if (menu.Items.Count > 0)
                menu.Show(Box, e.Location);
        }

        /// <summary>Colours the given ranges, keeping the selection and the scroll position.</summary>
        internal void ApplyColors(IEnumerable<SyntaxHighlightToken> tokens)
        {
            if (highlighting)
                return;
            highlighting = true;
            int start = Box.SelectionStart, length = Box.SelectionLength;
            try
            {
                foreach (var token in tokens.Where(o => o.Length > 0 && o.Start < Box.TextLength))
                {
                    Box.Select(token.Start, Math.Min(token.Length, Box.TextLength - token.Start));
                    Box.SelectionColor = token.Properties?.ForeColor ?? ForeColor;
                    if (token.Properties?.BackColor != null)
                        Box.SelectionBackColor = token.Properties.BackColor.Value;
                }
            }
            finally
            {
                Box.Select(start, length);
                highlighting = false;
            }
        }

        class RichEditCommandFactoryService : IRichEditCommandFactoryService
        {
            readonly RichEditControl control;
            internal RichEditCommandFactoryService(RichEditControl control) => this.control = control;

            public RichEditCommand CreateCommand(RichEditCommandId id) =>
                id == RichEditCommandId.PasteSelection ? new PasteSelectionCommand(control) : new RichEditCommand(control, id);
        }
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    [Flags]
    public enum SearchOptions { None = 0, CaseSensitive = 1, WholeWord = 2 }

    public class DocumentPosition
    {
        readonly int position;
        public DocumentPosition(int position) => this.position = position;
        public int ToInt() => position;
        public override string ToString() => position.ToString();
    }

    /// <summary>A character position, as named by the program's tuples.</summary>
    public class Position : DocumentPosition
    {
        public Position(int position) : base(position) { }
    }

    public class DocumentRange
    {
        public DocumentRange(int start, int length)
        {
            Start = new DocumentPosition(start);
            End = new DocumentPosition(start + length);
            Length = length;
        }

        public DocumentPosition Start { get; }
        public DocumentPosition End { get; }
        public int Length { get; }
    }

    public class DocumentImage
    {
        public DocumentRange Range { get; internal set; }
    }

    public class DocumentImageCollection
    {
        /// <summary>The images inside a range; the text box keeps no separate images, so none are found.</summary>
        public IList<DocumentImage> Get(DocumentRange range) => new List<DocumentImage>();
    }

    public class SyntaxHighlightProperties
    {
        public Color? ForeColor { get; set; }
        public Color? BackColor { get; set; }
    }

    public class SyntaxHighlightToken
    {
        public SyntaxHighlightToken(int start, int length, SyntaxHighlightProperties properties)
        {
            Start = start;
            Length = length;
            Properties = properties;
        }

        public int Start { get; }
        public int Length { get; }
        public int End => Start + Length;
        public SyntaxHighlightProperties Properties { get; }
    }

    /// <summary>The text of a RichEditControl, addressed by character positions.</summary>
    public class Document
    {
        readonly RichEditControl control;
        internal Document(RichEditControl control) => this.control = control;

        RichTextBox Box => control.Box;

        public string Text => Box.Text;
        public DocumentRange Range => new DocumentRange(0, Box.TextLength);
        public DocumentImageCollection Images { get; } = new DocumentImageCollection();

        public DocumentRange Selection
        {
            get => new DocumentRange(Box.SelectionStart, Box.SelectionLength);
            set => Box.Select(value.Start.ToInt(), value.Length);
        }

        public DocumentPosition CaretPosition
        {
            get => new DocumentPosition(Box.SelectionStart + Box.SelectionLength);
            set => Box.Select(value.ToInt(), 0);
        }

        public DocumentRange CreateRange(DocumentPosition start, int length) => new DocumentRange(start.ToInt(), length);
        public DocumentRange CreateRange(int start, int length) => new DocumentRange(start, length);

        /// <summary>
        /// When the selection starts at the given position, the selected text is overwritten,
        /// whereas DevExpress's InsertText only inserts; Replace relies on this by selecting the
        /// range first.
        /// </summary>
        public DocumentRange InsertText(DocumentPosition position, string text)
        {
            text = (text ?? "").Replace("\r\n", "\n");
            Box.Select(position.ToInt(), Box.SelectionStart == position.ToInt() ? Box.SelectionLength : 0);
            Box.SelectedText = text;
            return new DocumentRange(position.ToInt(), text.Length);
        }

        public DocumentRange Replace(DocumentRange range, string text)
        {
            Box.Select(range.Start.ToInt(), range.Length);
            return InsertText(range.Start, text);
        }

        public string GetText(DocumentRange range) => Box.Text.Substring(range.Start.ToInt(), range.Length);

        public DocumentRange[] FindAll(string text, SearchOptions options)
        {
            var list = new List<DocumentRange>();
            if (string.IsNullOrEmpty(text))
                return list.ToArray();
            var content = Box.Text;
            var comparison = (options & SearchOptions.CaseSensitive) != 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            bool IsWordChar(int i) => i >= 0 && i < content.Length && (char.IsLetterOrDigit(content[i]) || content[i] == '_');
            for (var i = content.IndexOf(text, comparison); i >= 0; i = content.IndexOf(text, i + 1, comparison))
                if ((options & SearchOptions.WholeWord) == 0 || !IsWordChar(i - 1) && !IsWordChar(i + text.Length))
                    list.Add(new DocumentRange(i, text.Length));
            return list.ToArray();
        }

        public void ApplySyntaxHighlight(List<SyntaxHighlightToken> tokens) => control.ApplyColors(tokens);
    }
}

namespace DevExpress.XtraRichEdit.Export.Html
{
    /// <summary>The program imports this namespace without using a type of it.</summary>
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraRichEdit.Services
{
    public interface ISyntaxHighlightService
    {
        void Execute();
        void ForceExecute();
    }

    public interface IRichEditCommandFactoryService
    {
        RichEditCommand CreateCommand(RichEditCommandId id);
    }
}

namespace DevExpress.XtraRichEdit.Commands
{
    public enum RichEditCommandId { None, CopySelection, CutSelection, PasteSelection, SelectAll, Undo, Redo }

    /// <summary>A command on a rich edit control; Execute runs ForceExecute.</summary>
    public class RichEditCommand
    {
        public RichEditCommand(IRichEditControl control) => Control = control;
        internal RichEditCommand(IRichEditControl control, RichEditCommandId id) : this(control) => Id = id;

        public IRichEditControl Control { get; }
        public RichEditCommandId Id { get; }

        public virtual void Execute() => ForceExecute(new Utils.Commands.DefaultCommandUIState());

        public virtual void ForceExecute(Utils.Commands.ICommandUIState state)
        {
            var box = (Control as RichEditControl)?.Box;
            // Only these five ids act here; any other id, None included, does nothing when run,
            // whereas DevExpress carries out the command each id names.
            switch (Id)
            {
                case RichEditCommandId.CopySelection: box?.Copy(); break;
                case RichEditCommandId.CutSelection: box?.Cut(); break;
                case RichEditCommandId.SelectAll: box?.SelectAll(); break;
                case RichEditCommandId.Undo: box?.Undo(); break;
                case RichEditCommandId.Redo: box?.Redo(); break;
            }
        }
    }

    /// <summary>Pastes the clipboard through the command that CreateInsertObjectCommand gives.</summary>
    public class PasteSelectionCommand : RichEditCommand
    {
        public PasteSelectionCommand(IRichEditControl control) : base(control) { }

        public override void ForceExecute(Utils.Commands.ICommandUIState state) => CreateInsertObjectCommand().ForceExecute(state);

        protected virtual RichEditCommand CreateInsertObjectCommand() => new PasteSelectionCoreCommand(Control, new ClipboardPasteSource());
    }
}

namespace DevExpress.XtraRichEdit.Commands.Internal
{
    public class PasteSource { }

    public class ClipboardPasteSource : PasteSource { }

    public class PasteSelectionCoreCommand : RichEditCommand
    {
        public PasteSelectionCoreCommand(IRichEditControl control, PasteSource pasteSource) : base(control) => PasteSource = pasteSource;

        public PasteSource PasteSource { get; }

        /// <summary>
        /// The paste source is ignored and the box always pastes from the clipboard, whereas in
        /// DevExpress the source decides where the pasted content comes from.
        /// </summary>
        public override void ForceExecute(Utils.Commands.ICommandUIState state) => (Control as RichEditControl)?.Box.Paste();
    }
}

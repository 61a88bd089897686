// Stand-in for the DevExpress UI (DevExpress.Utils), written for this project on System.Windows.Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Imitates part of DevExpress.Utils on top of Windows Forms: enums, appearance objects, image
    /// lists, tooltips, flyout panels, command states and popup menus. AppearanceObject and its
    /// TextOptions call RaiseChanged whenever a setter runs, so an owner can listen to Changed. The
    /// tooltip classes turn their text into plain text with HtmlText.Strip, and ToolTipController
    /// passes that text to a WinForms ToolTip. FlyoutPanel shows and hides itself by setting
    /// Visible inside its owner control. DXPopupMenu.Show builds a ContextMenuStrip from its
    /// visible items, and each entry calls the item's PerformClick.
    /// </summary>
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }

    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
        public static readonly PointFloat Empty = new PointFloat(0, 0);
        public bool IsEmpty => X == 0 && Y == 0;
        public PointF ToPointF() => new PointF(X, Y);
        public override string ToString() => $"{X}, {Y}";
    }

    public static class Guard
    {
        public static void ArgumentNotNull(object value, string name)
        {
            if (value == null) throw new ArgumentNullException(name);
        }
    }

    /// <summary>Format of a displayed value (FormatString applied through string.Format or IFormattable).</summary>
    public class FormatInfo
    {
        public event EventHandler Changed;
        string formatString = "";
        FormatType formatType;
        public string FormatString { get => formatString; set { formatString = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); } }
        public FormatType FormatType { get => formatType; set { formatType = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public IFormatProvider Format { get; set; }
        public bool IsEmpty => string.IsNullOrEmpty(formatString);
        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (string.IsNullOrEmpty(formatString) || formatType == FormatType.None) return value.ToString();
            try
            {
                if (formatString.Contains("{")) return string.Format(Format, formatString, value);
                if (value is IFormattable f) return f.ToString(formatString, Format);
            }
            catch (FormatException) { }
            return value.ToString();
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        readonly AppearanceObject owner;
        HorzAlignment h; VertAlignment v; WordWrap w; Trimming t;
        public TextOptions(AppearanceObject owner) { this.owner = owner; }
        public HorzAlignment HAlignment { get => h; set { h = value; owner?.RaiseChanged(); } }
        public VertAlignment VAlignment { get => v; set { v = value; owner?.RaiseChanged(); } }
        public WordWrap WordWrap { get => w; set { w = value; owner?.RaiseChanged(); } }
        public Trimming Trimming { get => t; set { t = value; owner?.RaiseChanged(); } }
        public System.Drawing.Text.HotkeyPrefix HotkeyPrefix { get; set; }

        public ContentAlignment ToContentAlignment(ContentAlignment fallback)
        {
            int col = h == HorzAlignment.Near ? 0 : h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : -1;
            int row = v == VertAlignment.Top ? 0 : v == VertAlignment.Center ? 1 : v == VertAlignment.Bottom ? 2 : -1;
            int fb = (int)Math.Log((int)fallback, 2);
            if (col < 0) col = fb % 4;
            if (row < 0) row = fb / 4;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
        public TextFormatFlags ToFlags(bool defaultWrap)
        {
            var f = TextFormatFlags.NoPrefix;
            f |= h == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : h == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            f |= v == VertAlignment.Center ? TextFormatFlags.VerticalCenter : v == VertAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.Top;
            if (w == WordWrap.Wrap || (w == WordWrap.Default && defaultWrap)) f |= TextFormatFlags.WordBreak;
            return f;
        }
    }

    /// <summary>Font, colours, image and text layout of an element. Owners listen to Changed.</summary>
    public class AppearanceObject : IDisposable
    {
        Font font; Color backColor = Color.Empty, backColor2 = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty;
        Image image;
        public AppearanceObject() { Options = new AppearanceOptions(); TextOptions = new TextOptions(this); }
        public event EventHandler Changed;
        internal void RaiseChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }
        public Font Font { get => font ?? Control.DefaultFont; set { font = value; Options.UseFont = value != null; RaiseChanged(); } }
        public bool IsFontSet => font != null;
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = !value.IsEmpty; RaiseChanged(); } }
        public Color BackColor2 { get => backColor2; set { backColor2 = value; RaiseChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = !value.IsEmpty; RaiseChanged(); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; Options.UseBorderColor = !value.IsEmpty; RaiseChanged(); } }
        public Image Image { get => image; set { image = value; Options.UseImage = value != null; RaiseChanged(); } }
        public ContentAlignment ImageAlign { get; set; } = ContentAlignment.MiddleLeft;
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
        public FontStyle FontStyleDelta { get; set; }
        public float FontSizeDelta { get; set; }
        public int FontHeight => Font.Height;
        public string Name { get; set; }

        public Font GetFont(Font fallback = null)
        {
            Font f = font ?? fallback ?? Control.DefaultFont;
            if (FontStyleDelta != FontStyle.Regular || FontSizeDelta != 0)
                f = new Font(f.FontFamily, Math.Max(1f, f.Size + FontSizeDelta), f.Style | FontStyleDelta);
            return f;
        }
        public Color GetForeColor(Color fallback) => foreColor.IsEmpty ? fallback : foreColor;
        public Color GetBackColor(Color fallback) => backColor.IsEmpty ? fallback : backColor;

        public virtual void Assign(AppearanceObject source)
        {
            if (source == null) return;
            font = source.font; backColor = source.backColor; backColor2 = source.backColor2; foreColor = source.foreColor;
            borderColor = source.borderColor; image = source.image;
            TextOptions.HAlignment = source.TextOptions.HAlignment; TextOptions.VAlignment = source.TextOptions.VAlignment;
            TextOptions.WordWrap = source.TextOptions.WordWrap;
            RaiseChanged();
        }
        public void Reset()
        {
            font = null; backColor = backColor2 = foreColor = borderColor = Color.Empty; image = null;
            RaiseChanged();
        }

        /// <summary>Copies what was set onto a WinForms control.</summary>
        public void ApplyTo(Control c)
        {
            if (c == null) return;
            if (font != null || FontStyleDelta != FontStyle.Regular || FontSizeDelta != 0) c.Font = GetFont(font ?? c.Font);
            if (!backColor.IsEmpty && backColor.A == 255) c.BackColor = backColor;
            if (!foreColor.IsEmpty) c.ForeColor = foreColor;
        }

        public void DrawString(Graphics g, string text, Rectangle bounds)
        {
            TextRenderer.DrawText(g, text, GetFont(), bounds, GetForeColor(SystemColors.ControlText), TextOptions.ToFlags(false));
        }
        public void Dispose() { }
    }

    public class AppearanceDefault
    {
        public AppearanceDefault() { }
        public AppearanceDefault(Color foreColor, Color backColor) { ForeColor = foreColor; BackColor = backColor; }
        public AppearanceDefault(Color foreColor, Color backColor, HorzAlignment hAlignment) : this(foreColor, backColor) { HAlignment = hAlignment; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get; set; }
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    /// <summary>Appearance held per visual state (Normal/Hovered/Pressed/Disabled).</summary>
    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    public class ImageCollectionStreamer { }

    /// <summary>Images by index and key (a list kept in step with a WinForms ImageList).</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public class ImageList : IEnumerable<Image>
        {
            internal readonly List<Image> images = new List<Image>();
            internal readonly List<string> keys = new List<string>();
            public int Count => images.Count;
            public Image this[int index] => index >= 0 && index < images.Count ? images[index] : null;
            public Image this[string key] { get { int i = keys.IndexOf(key); return i < 0 ? null : images[i]; } }
            public void Add(Image image) => Add(image, "");
            public void Add(Image image, string key) { images.Add(image); keys.Add(key ?? ""); }
            public int IndexOf(Image image) => images.IndexOf(image);
            public int IndexOf(string key) => keys.IndexOf(key);
            public void SetKeyName(int index, string key) { if (index >= 0 && index < keys.Count) keys[index] = key; }
            public IList<string> Keys => keys;
            public void Clear() { images.Clear(); keys.Clear(); }
            public IEnumerator<Image> GetEnumerator() => images.GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => images.GetEnumerator();
        }
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public ImageList Images { get; } = new ImageList();
        public Size ImageSize { get; set; } = new Size(16, 16);
        /// <summary>
        /// ImageStream is never read, and BeginInit and EndInit do nothing, so images serialized
        /// into the stream are not loaded into Images here, unlike DevExpress, which restores them
        /// from the stream.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get; set; }
        public void AddImage(Image image) => Images.Add(image);
        public void AddImage(Image image, string key) => Images.Add(image, key);
        public void InsertImage(Image image, string key, Type resourceType, int index)
        {
            index = Math.Max(0, Math.Min(index, Images.Count));
            Images.images.Insert(index, image); Images.keys.Insert(index, key ?? "");
        }
        public void InsertGalleryImage(string name, string path, Image image, int index) => InsertImage(image, name, null, index);
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>A WinForms ImageList with the same images.</summary>
        public System.Windows.Forms.ImageList ToImageList()
        {
            var list = new System.Windows.Forms.ImageList { ImageSize = ImageSize, ColorDepth = ColorDepth.Depth32Bit };
            for (int i = 0; i < Images.Count; i++) if (Images[i] != null) list.Images.Add(Images.keys[i], Images[i]);
            return list;
        }
    }

    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);
    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Link { get; set; }
        public string Text { get; set; }
        public MouseEventArgs MouseArgs { get; set; }
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta) : base(buttons, clicks, x, y, delta) { }
        public bool Handled { get; set; }
        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
            => e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
    }

    // ---- tooltips ----

    public abstract class BaseToolTipItem
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string Text { get; set; }
        public Image Image { get; set; }
        public bool AllowHtmlText { get; set; }
        public int LeftIndent { get; set; }
    }
    public class ToolTipItem : BaseToolTipItem { }
    public class ToolTipTitleItem : ToolTipItem { }
    public class ToolTipSeparatorItem : BaseToolTipItem { }

    public class ToolTipItemCollection : List<BaseToolTipItem>
    {
        public ToolTipItem Add(string text) { var i = new ToolTipItem { Text = text }; Add(i); return i; }
        public ToolTipTitleItem AddTitle(string text) { var i = new ToolTipTitleItem { Text = text }; Add(i); return i; }
        public void AddSeparator() => Add(new ToolTipSeparatorItem());
    }

    public class ToolTipSetupItem { public string Text { get; set; } public Font Font { get; set; } public Image Image { get; set; } }

    public class SuperToolTipSetupArgs
    {
        public ToolTipSetupItem Title { get; } = new ToolTipSetupItem();
        public ToolTipSetupItem Contents { get; } = new ToolTipSetupItem();
        public ToolTipSetupItem Footer { get; } = new ToolTipSetupItem();
        public DefaultBoolean AllowHtmlText { get; set; }
        public bool ShowFooterSeparator { get; set; }
    }

    [Serializable]
    public class SuperToolTip : System.Runtime.Serialization.ISerializable
    {
        public SuperToolTip() { }
        protected SuperToolTip(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) { }
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) { }
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        public bool FixedTooltipWidth { get; set; }
        public int MaxWidth { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public bool IsEmpty => Items.Count == 0;
        public void Setup(SuperToolTipSetupArgs args)
        {
            Items.Clear();
            if (!string.IsNullOrEmpty(args.Title.Text)) Items.Add(new ToolTipTitleItem { Text = args.Title.Text });
            if (!string.IsNullOrEmpty(args.Contents.Text))
            {
                var i = new ToolTipItem { Text = args.Contents.Text };
                if (args.Contents.Font != null) i.Appearance.Font = args.Contents.Font;
                Items.Add(i);
            }
            if (!string.IsNullOrEmpty(args.Footer.Text)) Items.Add(new ToolTipItem { Text = args.Footer.Text });
        }
        /// <summary>The plain text of all items, one per line.</summary>
        public string ToPlainText()
        {
            var parts = new List<string>();
            foreach (var i in Items) if (!string.IsNullOrEmpty(i.Text)) parts.Add(HtmlText.Strip(i.Text));
            return string.Join(Environment.NewLine, parts);
        }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public ToolTipControlInfo(object obj, string text, string title) : this(obj, text) { Title = title; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipIconType IconType { get; set; }
        public bool ImmediateToolTip { get; set; }
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public SuperToolTip SuperTip { get; set; }
        public string ToolTip { get; set; }
        public string Title { get; set; }
        public object SelectedObject { get; set; }
        public Control SelectedControl { get; set; }
        public ToolTipType ToolTipType { get; set; }
    }
    public class ToolTipControllerCalcSizeEventArgs : EventArgs
    {
        public ToolTipControllerShowEventArgs ShowInfo { get; set; } = new ToolTipControllerShowEventArgs();
        public Size Size { get; set; }
        public Point Position { get; set; }
    }
    public delegate void ToolTipControllerCalcSizeEventHandler(object sender, ToolTipControllerCalcSizeEventArgs e);
    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, object selectedObject, ToolTipControlInfo info, Point pt)
        { SelectedControl = control; SelectedObject = selectedObject; Info = info; ControlMousePosition = pt; }
        public ToolTipControlInfo Info { get; set; }
        public Point ControlMousePosition { get; }
        public Control SelectedControl { get; }
        public object SelectedObject { get; }
    }
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Shows tooltips for the controls it serves through a WinForms ToolTip; the
    /// GetActiveObjectInfo event may supply the text per mouse position.</summary>
    public class ToolTipController : Component
    {
        static ToolTipController defaultController;
        public static ToolTipController DefaultController => defaultController ?? (defaultController = new ToolTipController());
        /// <summary>
        /// Every tooltip goes through this WinForms ToolTip as plain text, so markup, titles, icons
        /// and SuperToolTip layout are dropped, unlike DevExpress, which draws them in its own hint
        /// window.
        /// </summary>
        readonly ToolTip tip = new ToolTip();
        readonly HashSet<Control> hooked = new HashSet<Control>();
        object lastObject;
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceTitle { get; } = new AppearanceObject();
        public int AutoPopDelay { get => tip.AutoPopDelay; set => tip.AutoPopDelay = value; }
        public int InitialDelay { get => tip.InitialDelay; set => tip.InitialDelay = value; }
        public int ReshowDelay { get => tip.ReshowDelay; set => tip.ReshowDelay = value; }
        public bool AllowHtmlText { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public bool Active { get => tip.Active; set => tip.Active = value; }
        public event ToolTipControllerCalcSizeEventHandler CalcSize;
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
        public event EventHandler BeforeShow;

        public void SetToolTip(Control control, string text) { if (control != null) tip.SetToolTip(control, HtmlText.Strip(text)); }
        public void SetSuperTip(Control control, SuperToolTip superTip)
        {
            if (control == null) return;
            tip.SetToolTip(control, superTip?.ToPlainText());
        }
        /// <summary>
        /// The title is ignored in this stub, unlike DevExpress, which shows it above the tooltip
        /// text.
        /// </summary>
        public void SetTitle(Control control, string title) { }
        public void HideHint() { foreach (var c in hooked) tip.Hide(c); }

        /// <summary>Makes the controller ask GetActiveObjectInfo while the mouse moves over the control.</summary>
        public void Hook(Control control)
        {
            if (control == null || !hooked.Add(control)) return;
            control.MouseMove += (s, e) =>
            {
                if (GetActiveObjectInfo == null) return;
                var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, null, null, e.Location);
                GetActiveObjectInfo(this, args);
                var info = args.Info;
                if (info == null) { if (lastObject != null) { tip.Hide(control); lastObject = null; } return; }
                if (Equals(info.Object, lastObject)) return;
                lastObject = info.Object;
                string text = info.SuperTip != null ? info.SuperTip.ToPlainText() : HtmlText.Strip(info.Text);
                if (!string.IsNullOrEmpty(text)) tip.Show(text, control, e.X + 12, e.Y + 18, tip.AutoPopDelay > 0 ? tip.AutoPopDelay : 5000);
            };
            control.MouseLeave += (s, e) => { tip.Hide(control); lastObject = null; };
        }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>Removes the DevExpress HTML-like markup (&lt;b&gt;, &lt;href=..&gt;, &lt;br&gt;, ...) from a caption.</summary>
    public static class HtmlText
    {
        public static string Strip(string text)
        {
            if (string.IsNullOrEmpty(text) || text.IndexOf('<') < 0) return text;
            var sb = new System.Text.StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '<')
                {
                    int end = text.IndexOf('>', i);
                    if (end > i)
                    {
                        string tag = text.Substring(i + 1, end - i - 1).Trim().ToLowerInvariant();
                        if (tag == "br" || tag == "br/" || tag == "br /") sb.Append('\n');
                        else if (tag.StartsWith("image=") || tag.StartsWith("img")) { }
                        i = end;
                        continue;
                    }
                }
                sb.Append(text[i]);
            }
            return sb.ToString().Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&").Replace("&nbsp;", " ");
        }
        /// <summary>The first href target found in the markup, or null.</summary>
        public static string FirstLink(string text)
        {
            if (string.IsNullOrEmpty(text)) return null;
            int i = text.IndexOf("<href", StringComparison.OrdinalIgnoreCase);
            if (i < 0) return null;
            int end = text.IndexOf('>', i);
            if (end < 0) return null;
            string tag = text.Substring(i + 5, end - i - 5).Trim().TrimStart('=').Trim().Trim('"', '\'');
            return tag;
        }
    }

    // ---- flyout panel ----

    public class FlyoutPanelOptions
    {
        public Win.PopupToolWindowAnchor AnchorType { get; set; }
        public Win.PopupToolWindowAnimation AnimationType { get; set; }
        public bool CloseOnOuterClick { get; set; }
        public Point Location { get; set; }
        public bool CloseOnHidingOwner { get; set; } = true;
    }

    /// <summary>A panel shown on demand over its owner control, at Options.Location when the anchor is Manual.</summary>
    public class FlyoutPanel : Panel, ISupportInitialize
    {
        public FlyoutPanel() { Visible = false; BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        public FlyoutPanelOptions Options { get; } = new FlyoutPanelOptions();
        public Control OwnerControl { get; set; }
        public bool IsPopupOpen => Visible;
        public event EventHandler Shown, Hidden;
        public void ShowPopup() => ShowPopup(false);
        /// <summary>
        /// The immediate argument and Options.AnimationType are ignored, so the panel always
        /// appears at once, whereas DevExpress animates it unless it is asked to show immediately.
        /// </summary>
        public void ShowPopup(bool immediate)
        {
            Control owner = OwnerControl ?? Parent;
            if (owner != null && Parent != owner && !(owner is Form f && f.IsMdiContainer && false)) { Parent?.Controls.Remove(this); owner.Controls.Add(this); }
            if (Options.AnchorType == Win.PopupToolWindowAnchor.Manual) Location = Options.Location;
            else if (owner != null) Location = new Point((owner.ClientSize.Width - Width) / 2, (owner.ClientSize.Height - Height) / 2);
            Visible = true; BringToFront();
            Shown?.Invoke(this, EventArgs.Empty);
        }
        public void HidePopup() => HidePopup(false);
        public void HidePopup(bool immediate) { if (!Visible) return; Visible = false; Hidden?.Invoke(this, EventArgs.Empty); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class FlyoutPanelControl : Panel, ISupportInitialize
    {
        public FlyoutPanelControl() { Dock = DockStyle.Fill; }
        public FlyoutPanel FlyoutPanel { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.Win
{
    public enum PopupToolWindowAnchor { Manual, Top, Bottom, Left, Right, Center, TopLeft, TopRight, BottomLeft, BottomRight }
    public enum PopupToolWindowAnimation { Fade, Slide }
}

namespace DevExpress.Utils.Commands
{
    public interface ICommandUIState
    {
        bool Enabled { get; set; }
        bool Visible { get; set; }
        bool Checked { get; set; }
        object EditValue { get; set; }
    }
    public class DefaultCommandUIState : ICommandUIState
    {
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool Checked { get; set; }
        public object EditValue { get; set; }
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>Implemented by the bar manager and the ribbon, which can show menus for other controls.</summary>
    public interface IDXMenuManager
    {
        void ShowPopupMenu(DXPopupMenu menu, Control control, Point pos);
    }

    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) { Caption = caption; Click += click; }
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        public event EventHandler Click;
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }
    public class DXMenuItemCollection : List<DXMenuItem> { }
    public class DXPopupMenu : DXMenuItem
    {
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
        /// <summary>Shows the items as a context menu.</summary>
        public void Show(Control control, Point pos)
        {
            var m = new ContextMenuStrip();
            foreach (var i in Items)
            {
                if (!i.Visible) continue;
                if (i.BeginGroup && m.Items.Count > 0) m.Items.Add(new ToolStripSeparator());
                var item = i;
                var t = new ToolStripMenuItem(i.Caption, i.Image, (s, e) => item.PerformClick()) { Enabled = i.Enabled };
                m.Items.Add(t);
            }
            m.Show(control, pos);
        }
    }
}

// Stand-in for the DevExpress UI (XtraLayout), written for this project. The layout control places each
// item's control at the rectangle the designer gave the item (widths follow the control's width), draws the
// item captions and group frames, and closes the vertical gaps left by hidden items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public enum LayoutType { Horizontal, Vertical }

    /// <summary>Item spacing: new Padding(left, right, top, bottom).</summary>
    public struct Padding
    {
        public Padding(int all) { Left = Right = Top = Bottom = all; }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int All { get => Left == Right && Left == Top && Left == Bottom ? Left : -1; set { Left = Right = Top = Bottom = value; } }
        public int Width => Left + Right;
        public int Height => Top + Bottom;
        public static readonly Padding Empty = new Padding(0);
        public Padding SetLeft(int v) => new Padding(v, Right, Top, Bottom);
        public Padding SetRight(int v) => new Padding(Left, v, Top, Bottom);
        public Padding SetTop(int v) => new Padding(Left, Right, v, Bottom);
        public Padding SetBottom(int v) => new Padding(Left, Right, Top, v);
        public override string ToString() => $"{Left}, {Right}, {Top}, {Bottom}";
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom, Minimum }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, AutoSizeInGroups }
    public enum TextAlignModeGroup { UseParentOptions, AlignLocal, AlignWithChildren, AutoSize, CustomSize }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        string text = "";
        LayoutVisibility visibility; bool enabled = true; Size size; Point location;
        Utils.Padding padding, spacing;
        internal bool paddingSet, spacingSet;
        public string Name { get; set; }
        public object Tag { get; set; }
        public virtual string Text { get => text; set { text = value ?? ""; Changed(); } }
        public string CustomizationFormText { get; set; }
        public bool TextVisible { get => textVisible; set { textVisible = value; Changed(); } }
        bool textVisible = true;
        public Point Location { get => location; set { location = value; Changed(); } }
        public Size Size { get => size; set { size = value; Changed(); } }
        public int Width { get => size.Width; set => Size = new Size(value, size.Height); }
        public int Height { get => size.Height; set => Size = new Size(size.Width, value); }
        public Rectangle Bounds => new Rectangle(location, size);
        /// <summary>The padding the item is laid out with: until set, 2 on each side of a control item, none for a group.</summary>
        public Utils.Padding Padding { get => paddingSet ? padding : new Utils.Padding(this is LayoutGroup ? 0 : 2); set { padding = value; paddingSet = true; Changed(); } }
        public Utils.Padding Spacing { get => spacing; set { spacing = value; spacingSet = true; Changed(); } }
        public LayoutVisibility Visibility { get => visibility; set { visibility = value; Changed(); } }
        public bool Enabled { get => enabled; set { enabled = value; OnEnabledChanged(); Changed(); } }
        protected virtual void OnEnabledChanged() { }
        /// <summary>False when this item or a group it is in is disabled.</summary>
        internal bool EnabledInGroups => enabled && (Parent?.EnabledInGroups ?? true);
        public bool IsHidden => visibility == LayoutVisibility.Never || visibility == LayoutVisibility.OnlyInCustomization;
        public Size TextSize { get; set; }
        public Locations TextLocation { get => textLocation; set { textLocation = value; Changed(); } }
        Locations textLocation;
        public int TextToControlDistance { get; set; } = 5;
        public bool AllowHotTrack { get; set; }
        public bool AllowHtmlStringInCaption { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public LayoutGroup Parent { get; internal set; }
        public LayoutControl Owner => Parent?.Owner ?? ownerOfRoot;
        internal LayoutControl ownerOfRoot;
        public SuperToolTip OptionsToolTip { get; set; }
        protected void Changed() => Owner?.RequestLayout();
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        public void RestoreFromCustomization() { Visibility = LayoutVisibility.Always; }
        public void HideToCustomization() { Visibility = LayoutVisibility.Never; }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        Control control; bool contentVisible = true;
        bool? heldEnabled;
        public Control Control
        {
            get => control;
            set
            {
                if (control != null) control.EnabledChanged -= Control_EnabledChanged;
                control = value; heldEnabled = null;
                if (control != null) { control.EnabledChanged += Control_EnabledChanged; ApplyGroupsEnabled(); }
                Changed();
            }
        }
        public bool ContentVisible { get => contentVisible; set { contentVisible = value; Changed(); } }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public ContentAlignment ControlAlignment { get; set; } = ContentAlignment.TopLeft;
        public bool FillControlToClientArea { get; set; } = true;
        public bool TrimClientAreaToControl { get; set; }
        public ContentAlignment ImageAlignment { get; set; }
        public Image Image { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public ContentAlignment ImageToTextAlignment { get; set; }
        protected override void OnEnabledChanged() { if (heldEnabled != null) heldEnabled = Enabled; else if (control != null) control.Enabled = Enabled; }
        /// <summary>A disabled group keeps its controls disabled; the control's own Enabled (set in the meantime too)
        /// comes back when the groups are enabled again.</summary>
        internal void ApplyGroupsEnabled()
        {
            if (control == null) return;
            bool groupsEnabled = Parent?.EnabledInGroups ?? true;
            if (!groupsEnabled && heldEnabled == null) { heldEnabled = control.Enabled; control.Enabled = false; }
            else if (groupsEnabled && heldEnabled != null) { bool own = heldEnabled.Value; heldEnabled = null; control.Enabled = own; }
        }
        void Control_EnabledChanged(object sender, EventArgs e)
        {
            if (heldEnabled != null && control.Enabled) { heldEnabled = true; control.Enabled = false; }
        }
    }

    public class EmptySpaceItem : LayoutControlItem
    {
        public EmptySpaceItem() { TextVisible = false; }
    }


    public class LayoutGroupItemCollection : IEnumerable<BaseLayoutItem>
    {
        readonly List<BaseLayoutItem> items = new List<BaseLayoutItem>();
        readonly LayoutGroup group;
        internal LayoutGroupItemCollection(LayoutGroup group) { this.group = group; }
        public int Count => items.Count;
        public BaseLayoutItem this[int index] => items[index];
        public void Add(BaseLayoutItem item) { items.Add(item); item.Parent = group; ApplyGroupsEnabled(item); group.Owner?.RequestLayout(); }
        public void AddRange(BaseLayoutItem[] newItems) { foreach (var i in newItems) { items.Add(i); i.Parent = group; ApplyGroupsEnabled(i); } group.Owner?.RequestLayout(); }
        static void ApplyGroupsEnabled(BaseLayoutItem item)
        {
            foreach (var i in item is LayoutGroup g ? g.AllItems() : new[] { item }) (i as LayoutControlItem)?.ApplyGroupsEnabled();
        }
        public void Remove(BaseLayoutItem item) { if (items.Remove(item)) { item.Parent = null; ApplyGroupsEnabled(item); group.Owner?.RequestLayout(); } }
        public bool Contains(BaseLayoutItem item) => items.Contains(item);
        public int IndexOf(BaseLayoutItem item) => items.IndexOf(item);
        public IEnumerator<BaseLayoutItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class LayoutGroup : BaseLayoutItem
    {
        bool groupBordersVisible = true;
        public LayoutGroup() { Items = new LayoutGroupItemCollection(this); }
        public LayoutGroupItemCollection Items { get; }
        public bool GroupBordersVisible { get => groupBordersVisible; set { groupBordersVisible = value; Changed(); } }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public Image BackgroundImage { get; set; }
        public bool BackgroundImageVisible { get; set; }
        public LayoutType DefaultLayoutType { get; set; }
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public TextAlignModeGroup TextAlignMode { get; set; }
        public bool ExpandButtonVisible { get; set; }
        public bool Expanded { get; set; } = true;
        public LayoutControlItem AddItem(string text, Control control)
        {
            // The new item takes a row of its own under the others, as wide as the group's items.
            int bottom = Items.Count == 0 ? 0 : Items.Max(i => i.Location.Y + i.Size.Height);
            int width = Items.Count == 0 ? Size.Width : Items.Max(i => i.Location.X + i.Size.Width);
            var item = new LayoutControlItem { Text = text, Control = control, Location = new Point(0, bottom), Size = new Size(Math.Max(width, control.Width), control.Height + 4) };
            Items.Add(item);
            Owner?.Controls.Add(control);
            return item;
        }
        public LayoutGroup AddGroup(string text) { var g = new LayoutControlGroup { Text = text }; Items.Add(g); return g; }
        public void BestFit() => Owner?.RequestLayout();
        public IEnumerable<BaseLayoutItem> AllItems() => Items.SelectMany(i => i is LayoutGroup g ? new[] { i }.Concat(g.AllItems()) : new[] { i });
        protected override void OnEnabledChanged() { foreach (var i in AllItems().OfType<LayoutControlItem>()) i.ApplyGroupsEnabled(); }
    }

    public class LayoutControlGroup : LayoutGroup { }

    public class OptionsCustomizationForm { public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; } public bool ShowLoadButton { get; set; } public bool ShowSaveButton { get; set; } }
    public class LayoutOptionsView
    {
        public bool ShareLookAndFeelWithChildren { get; set; } = true;
        public bool UseDefaultDragAndDropRendering { get; set; } = true;
        public bool AlwaysScrollActiveControlIntoView { get; set; } = true;
        public bool EnableIndentsInGroupsWithoutBorders { get; set; }
        public bool AllowHotTrack { get; set; }
    }
    public class LayoutOptionsItem { public bool AllowLockSizeIndicators { get; set; } public Size MinItemSize { get; set; } }

    /// <summary>Hosts the item controls (as its own children) at the designer rectangles of the Root group.</summary>
    public class LayoutControl : ContainerControl, ISupportInitialize, IStyleController
    {
        const int CaptionHeight = 20;
        /// <summary>The width a control keeps beside its caption when it sets no minimum width: a spin or drop-down
        /// button and a few characters.</summary>
        const int MinControlWidth = 40;
        LayoutControlGroup root; int init, captionWidth; bool layingOut;
        readonly List<(Rectangle rect, Image image)> backgrounds = new List<(Rectangle, Image)>();
        readonly Dictionary<LayoutControlItem, bool> appliedVisibility = new Dictionary<LayoutControlItem, bool>();
        readonly List<(Rectangle rect, string text, BaseLayoutItem item, bool group)> captions = new List<(Rectangle, string, BaseLayoutItem, bool)>();
        readonly List<(Rectangle rect, Control control)> itemAreas = new List<(Rectangle, Control)>();
        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            AutoScroll = true;
            Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false, TextVisible = false };
        }
        public LayoutControlGroup Root
        {
            get => root;
            set { if (root != null) root.ownerOfRoot = null; root = value; if (root != null) root.ownerOfRoot = this; RequestLayout(); }
        }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public LayoutOptionsView OptionsView { get; } = new LayoutOptionsView();
        public LayoutOptionsItem OptionsItem { get; } = new LayoutOptionsItem();
        public bool AllowCustomization { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public IEnumerable<BaseLayoutItem> Items => root == null ? Enumerable.Empty<BaseLayoutItem>() : root.AllItems();
        public LayoutControlItem GetItemByControl(Control control) => Items.OfType<LayoutControlItem>().FirstOrDefault(i => i.Control == control);
        public LayoutControlItem GetItemByControl(Control control, LayoutControlGroup group) => group.AllItems().OfType<LayoutControlItem>().FirstOrDefault(i => i.Control == control);
        public void BestFit() => RequestLayout();
        public void BeginUpdate() { init++; }
        public void EndUpdate() { if (--init <= 0) { init = 0; RequestLayout(); } }
        public void BeginInit() { init++; }
        public void EndInit() { if (--init <= 0) { init = 0; RequestLayout(); } }
        public void ShowCustomizationForm() { }
        public void HideCustomizationForm() { }

        internal void RequestLayout()
        {
            if (init > 0 || layingOut || IsDisposed) return;
            PerformItemLayout();
        }
        protected override void OnResize(EventArgs e) { base.OnResize(e); RequestLayout(); }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); RequestLayout(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); RequestLayout(); }

        /// <summary>Places every item. Extra (or missing) width goes to the resizable items of each row; extra height to
        /// the resizable items of each column, missing height comes from the rows whose items can shrink (down to their
        /// minimum heights, then the layout scrolls); rows of hidden items are removed and rows fitted to their radio
        /// groups and wrapped labels.</summary>
        void PerformItemLayout()
        {
            if (root == null) return;
            layingOut = true;
            try
            {
                captions.Clear();
                itemAreas.Clear();
                backgrounds.Clear();
                // The captions left of their controls are aligned in the layout control: all as wide as the widest.
                captionWidth = Items.OfType<LayoutControlItem>().Where(i => i.Control != null && i.TextVisible && !i.IsHidden && i.TextLocation <= Locations.Left && i.TextAlignMode == TextAlignModeItem.UseParentOptions)
                    .Select(i => CaptionSize(i, HtmlText.Strip(i.Text)).Width).DefaultIfEmpty(0).Max();
                int clientW = ClientSize.Width > 0 ? ClientSize.Width : root.Size.Width;
                var design = new Size(root.Size.Width > 0 ? root.Size.Width : clientW, root.Size.Height > 0 ? root.Size.Height : ClientSize.Height);
                int clientH = ClientSize.Height > 0 ? ClientSize.Height : design.Height;
                int bottom = LayoutGroupItems(root, design, new Point(0, 0), Math.Max(design.Width / 2, clientW), Math.Max(design.Height / 2, clientH), true);
                AutoScrollMinSize = new Size(0, bottom > ClientSize.Height + 2 ? bottom : 0);
                // The tab order follows the items (row by row in each group), not the controls' own TabIndex.
                int tab = 0;
                foreach (var control in TabOrder(root)) control.TabIndex = tab++;
                Invalidate();
            }
            finally { layingOut = false; }
        }

        static IEnumerable<Control> TabOrder(LayoutGroup group) => group.Items.OrderBy(i => i.Location.Y).ThenBy(i => i.Location.X)
            .SelectMany(i => i is LayoutGroup g ? TabOrder(g) : (i as LayoutControlItem)?.Control is Control c ? new[] { c } : Enumerable.Empty<Control>());

        /// <summary>An item's caption size: the measured text, unless the item asks for a custom size.</summary>
        Size CaptionSize(LayoutControlItem item, string text) => item.TextAlignMode == TextAlignModeItem.CustomSize ? item.TextSize : TextRenderer.MeasureText(text, item.AppearanceItemCaption.GetFont(Font));

        /// <summary>Whether an item takes a share of the width the layout gains or loses.</summary>
        static bool IsFlexible(BaseLayoutItem item)
        {
            if (!(item is LayoutControlItem li) || item is LayoutGroup) return true;
            if (li.SizeConstraintsType == SizeConstraintsType.Custom && li.MaxSize.Width > 0 && li.MaxSize.Width <= li.Size.Width) return false;
            var c = li.Control;
            return c == null || c.MaximumSize.Width <= 0 || c.MaximumSize.Width < c.MinimumSize.Width;
        }

        /// <summary>The bands of a group's rows that only hidden items occupy: (top, length) in design coordinates.</summary>
        static List<(int top, int len)> Cuts(List<BaseLayoutItem> items)
        {
            var spans = items.Select(i => (item: i, top: i.Location.Y, vis: i.Location.Y + i.Size.Height - (i is LayoutGroup g && !i.IsHidden ? Cuts(g.Items.ToList()).Sum(c => c.len) : 0), bottom: i.Location.Y + i.Size.Height)).ToList();
            var cuts = new List<(int top, int len)>();
            var edges = spans.SelectMany(x => new[] { x.top, x.vis, x.bottom }).Distinct().OrderBy(y => y).ToList();
            for (int k = 0; k + 1 < edges.Count; k++)
            {
                int a = edges[k], b = edges[k + 1];
                bool visibleCovers = spans.Any(x => !x.item.IsHidden && x.top < b && x.vis > a);
                bool hiddenCovers = spans.Any(x => (x.item.IsHidden ? x.top : x.vis) < b && x.bottom > a);
                if (!visibleCovers && hiddenCovers) cuts.Add((a, b - a));
            }
            return cuts;
        }

        /// <summary>The growths of a group's rows, whose items are extra pixels wider than designed: (design bottom of the
        /// row, pixels it needs more, or fewer when all its items need fewer).</summary>
        List<(int at, int len)> Grows(List<BaseLayoutItem> items, int extra) =>
            items.Where(i => !i.IsHidden).Select(i => (at: i.Location.Y + i.Size.Height, len: Growth(i, Span(items, i, extra).width))).GroupBy(g => g.at)
                .Select(g => (g.Key, g.Max(x => x.len))).Where(g => g.Item2 != 0).ToList();
        /// <summary>How much higher than designed an item of the given width must be to show its whole control: a radio
        /// group's items, and a vertically auto-sized label's, whose text wrapped at that width decides its height, as a
        /// check box's caption wrapped beside its mark does when it needs more than the item down to its bottom edge
        /// (never lower).</summary>
        int Growth(BaseLayoutItem item, int width)
        {
            if (item is LayoutGroup g) return Grows(g.Items.ToList(), width - g.Size.Width).Sum(x => x.len);
            if (!(item is LayoutControlItem li) || !li.ContentVisible) return 0;
            var label = li.Control as LabelControl;
            if (li.Control is CheckEdit ce && (!li.TextVisible || string.IsNullOrEmpty(HtmlText.Strip(li.Text))))
                return Math.Max(0, ce.GetPreferredSize(new Size(Math.Max(1, width - li.Padding.Width - li.Spacing.Width), 0)).Height + li.Padding.Top + li.Spacing.Top - li.Size.Height);
            if (!(li.Control is RadioGroup) && label?.AutoSizeMode != LabelAutoSizeMode.Vertical) return 0;
            string text = HtmlText.Strip(li.Text);
            bool captioned = li.TextVisible && !string.IsNullOrEmpty(text);
            bool above = li.TextLocation == Locations.Top || li.TextLocation == Locations.Bottom;
            int caption = captioned && above ? CaptionSize(li, text).Height + 3 : 0;
            if (label == null) return Math.Max(0, li.Control.GetPreferredSize(Size.Empty).Height + caption + li.Padding.Height + li.Spacing.Height - li.Size.Height);
            int side = !captioned || above ? 0 : (li.TextLocation <= Locations.Left && li.TextAlignMode == TextAlignModeItem.UseParentOptions ? captionWidth : CaptionSize(li, text).Width) + li.TextToControlDistance;
            int textH = Math.Max(label.Font.Height, label.GetPreferredSize(new Size(Math.Max(1, width - li.Padding.Width - li.Spacing.Width - side), 0)).Height);
            return textH + caption + li.Padding.Height + li.Spacing.Height - li.Size.Height;
        }

        /// <summary>An item's offset and width in its group when the group is extra pixels wider than designed: the
        /// items in the item's row share the extra width by their designed widths. A hidden item of the item's own band
        /// (same top and height) gives its width to the band's visible resizable items, if it has any. An item too
        /// narrow for its control's minimum width (with padding and spacing) widens, taking the width from the row's
        /// items with room to spare, the rightmost first.</summary>
        static (int shift, int width) Span(List<BaseLayoutItem> items, BaseLayoutItem item, int extra)
        {
            var row = items.Where(j => j.Location.Y < item.Location.Y + item.Size.Height && j.Location.Y + j.Size.Height > item.Location.Y).OrderBy(j => j.Location.X).ToList();
            bool band(BaseLayoutItem j) => j.Location.Y == item.Location.Y && j.Size.Height == item.Size.Height;
            int bandFlex = row.Where(j => band(j) && !j.IsHidden && IsFlexible(j)).Sum(j => j.Size.Width);
            bool collapsed(BaseLayoutItem j) => bandFlex > 0 && band(j) && j.IsHidden;
            int freed = row.Where(collapsed).Sum(j => j.Size.Width);
            int flexTotal = row.Where(j => IsFlexible(j) && !collapsed(j)).Sum(j => j.Size.Width);
            int share(BaseLayoutItem j) => collapsed(j) ? -j.Size.Width : (flexTotal > 0 && IsFlexible(j) ? (int)Math.Round((double)extra * j.Size.Width / flexTotal) : 0)
                + (bandFlex > 0 && band(j) && !j.IsHidden && IsFlexible(j) ? (int)Math.Round((double)freed * j.Size.Width / bandFlex) : 0);
            int min(BaseLayoutItem j) => !j.IsHidden && j is LayoutControlItem li && li.Control != null ? li.Control.MinimumSize.Width + li.Padding.Width + li.Spacing.Width : 0;
            var widths = row.Select(j => Math.Max(0, j.Size.Width + share(j))).ToArray();
            int need = row.Select((j, k) => Math.Max(0, min(j) - widths[k])).Sum();
            for (int k = 0; k < row.Count; k++) widths[k] = Math.Max(widths[k], min(row[k]));
            for (int k = row.Count - 1; k >= 0 && need > 0; k--)
            {
                int give = row[k].IsHidden ? 0 : Math.Min(need, Math.Max(0, widths[k] - Math.Max(min(row[k]), 1)));
                widths[k] -= give; need -= give;
            }
            return (row.Select((j, k) => j.Location.X < item.Location.X ? widths[k] - j.Size.Width : 0).Sum(), widths[row.IndexOf(item)]);
        }

        /// <summary>A design y in a group's pixels, without its cut rows and with its grown rows.</summary>
        static int Map(int y, List<(int top, int len)> cuts, List<(int at, int len)> grows) =>
            y - cuts.Where(c => c.top < y).Sum(c => Math.Min(c.len, y - c.top)) + grows.Where(g => g.at <= y).Sum(g => g.len);

        /// <summary>The heights that the bands of a group's rows give up when the group is loss pixels lower than its
        /// items (at extra pixels wider than designed): (bottom of the band, pixels), in the group's pixels. A band that
        /// only items able to shrink cover loses height in proportion to its height, each item down to its minimum.</summary>
        List<(int at, int len)> Shrinks(List<BaseLayoutItem> items, int extra, int loss)
        {
            var cuts = Cuts(items); var grows = Grows(items, extra);
            var spans = items.Where(i => !i.IsHidden).Select(i =>
            {
                int top = Map(i.Location.Y, cuts, grows), bottom = Map(i.Location.Y + i.Size.Height, cuts, grows);
                return (top, bottom, slack: Math.Max(0, bottom - top - MinHeight(i, Span(items, i, extra).width)));
            }).ToList();
            var edges = spans.SelectMany(x => new[] { x.top, x.bottom }).Distinct().OrderBy(y => y).ToList();
            var slack = spans.Select(x => x.slack).ToArray();
            var cut = new int[Math.Max(0, edges.Count - 1)];
            bool covers(int s, int k) => spans[s].top <= edges[k] && spans[s].bottom >= edges[k + 1];
            double left(int k) => 1 - (double)cut[k] / (edges[k + 1] - edges[k]);
            for (; loss > 0; loss--)
            {
                int best = -1;
                for (int k = 0; k < cut.Length; k++)
                    if (left(k) > 0 && Enumerable.Range(0, spans.Count).All(s => !covers(s, k) || slack[s] > 0) && (best < 0 || left(k) > left(best))) best = k;
                if (best < 0) break;
                cut[best]++;
                for (int s = 0; s < spans.Count; s++) if (covers(s, best)) slack[s]--;
            }
            return cut.Select((c, k) => (at: edges[k + 1], len: c)).Where(x => x.len > 0).ToList();
        }

        /// <summary>The lowest an item of the given width can be: a group's rows shrunk as far as they can, a radio group
        /// showing all its items, another item that shrinks with its control 20 pixels high (or its control's minimum or
        /// maximum height) and never lower than its custom minimum size; any other item as high as it needs (rows grown
        /// for other items give their height back).</summary>
        int MinHeight(BaseLayoutItem item, int width)
        {
            if (item is LayoutGroup g)
            {
                var gi = g.Items.ToList(); int extra = width - g.Size.Width;
                return g.Size.Height - Cuts(gi).Sum(x => x.len) + Grows(gi, extra).Sum(x => x.len) - Shrinks(gi, extra, g.Size.Height).Sum(x => x.len);
            }
            var c = (item as LayoutControlItem)?.Control;
            if (!(item is LayoutControlItem li) || !(c is RadioGroup) && !IsVFlexible(item, true)) return item.Size.Height + Growth(item, width);
            string text = HtmlText.Strip(li.Text);
            int caption = li.TextVisible && text != "" && (li.TextLocation == Locations.Top || li.TextLocation == Locations.Bottom) ? CaptionSize(li, text).Height + 3 : 0;
            int inner = c == null ? 0 : c is RadioGroup ? c.GetPreferredSize(Size.Empty).Height : c.MaximumSize.Height > 0 ? c.MaximumSize.Height : Math.Max(20, c.MinimumSize.Height);
            return Math.Max(li.SizeConstraintsType == SizeConstraintsType.Custom ? li.MinSize.Height : 0, inner + caption + li.Padding.Height + li.Spacing.Height);
        }

        /// <summary>Whether an item grows with the height the layout gains (not single-line editors, check boxes and
        /// fixed-height buttons), or shrinks with the height it loses (also an item higher than its fixed-height control
        /// or than its custom minimum size, not one held at its minimum size).</summary>
        static bool IsVFlexible(BaseLayoutItem item, bool shrink)
        {
            if (item is LayoutGroup g) return g.Items.Any(i => !i.IsHidden && IsVFlexible(i, shrink));
            if (!(item is LayoutControlItem li)) return false;
            if (li.SizeConstraintsType == SizeConstraintsType.Custom && (shrink ? li.MinSize.Height >= li.Size.Height : li.MaxSize.Height > 0 && li.MaxSize.Height <= li.Size.Height)) return false;
            if (shrink && li.SizeConstraintsType == SizeConstraintsType.Custom && li.MinSize.Height > 0) return true;
            var c = li.Control;
            if (c == null) return item is EmptySpaceItem;
            if (c.MaximumSize.Height > 0) return shrink && c.MaximumSize.Height + li.Padding.Height + li.Spacing.Height < li.Size.Height;
            return !(c is TextEdit && !(c is MemoEdit) || c is CheckEdit || c is LabelControl || c is BaseButton || c is ComboBox || c is TextBox tb && !tb.Multiline || c is ProgressBarBaseControl);
        }

        /// <summary>Lays out a group's items: design is the group's designed size, origin its pixel position, width and
        /// height its pixel size. Returns the lowest bottom used.</summary>
        int LayoutGroupItems(LayoutGroup group, Size design, Point origin, int width, int height, bool visible)
        {
            var items = group.Items.ToList();
            bool borders = group.GroupBordersVisible && group != root;
            int captionH = borders && group.TextVisible ? CaptionHeight : 0;
            int maxRight = items.Count == 0 ? 0 : items.Max(i => i.Location.X + i.Size.Width);
            int maxBottom = items.Count == 0 ? 0 : items.Max(i => i.Location.Y + i.Size.Height);
            int ox, oy;
            if (group.paddingSet || group.spacingSet)
            {
                ox = group.Padding.Left + group.Spacing.Left + (borders ? 2 : 0);
                oy = group.Padding.Top + group.Spacing.Top + captionH + (borders ? 2 : 0);
            }
            else
            {
                ox = Math.Max(0, (design.Width - maxRight) / 2);
                oy = captionH + Math.Max(0, (design.Height - captionH - maxBottom) / 2);
            }
            int extra = width - design.Width;
            // Rows covered only by hidden items (or by the emptied lower part of a child group) are removed.
            var cuts = Cuts(items);
            // Rows holding an item too low (or too high) for its control grow (or shrink), moving the rows below.
            var grows = Grows(items, extra);
            int growth = grows.Sum(g => g.len), designH = design.Height - cuts.Sum(c => c.len) + growth;
            // A group lower than its items need takes the height from the bands of rows whose items can shrink.
            int extraH = height - designH;
            var shrinks = extraH < 0 ? Shrinks(items, extra, -extraH) : new List<(int at, int len)>();
            int MapY(int y) { int m = Map(y, cuts, grows); return m - shrinks.Where(s => s.at <= m).Sum(s => s.len); }
            if (extraH < 0) extraH = 0;
            int lowest = 0;
            foreach (var item in items)
            {
                bool shown = visible && !item.IsHidden;
                var (shift, w) = Span(items, item, extra);
                int x = origin.X + ox + item.Location.X + shift;
                // The items in this item's column share the extra height the same way; the items of a row (spanning the
                // same rows) keep one height, so none grows beside one held at its custom maximum height.
                var col = items.Where(j => !j.IsHidden && j.Location.X < item.Location.X + item.Size.Width && j.Location.X + j.Size.Width > item.Location.X).ToList();
                bool stretches(BaseLayoutItem j) => IsVFlexible(j, false) && !items.Any(k => !k.IsHidden && k.Location.Y == j.Location.Y && k.Size.Height == j.Size.Height && k is LayoutControlItem lk
                    && lk.SizeConstraintsType == SizeConstraintsType.Custom && lk.MaxSize.Height > 0 && lk.MaxSize.Height <= lk.Size.Height);
                int vflexTotal = col.Where(stretches).Sum(j => j.Size.Height);
                int shareH(BaseLayoutItem j) => vflexTotal > 0 && !j.IsHidden && stretches(j) ? (int)Math.Round((double)extraH * j.Size.Height / vflexTotal) : 0;
                int shiftY = col.Where(j => j.Location.Y < item.Location.Y).Sum(shareH);
                int top = MapY(item.Location.Y) + shiftY, h = Math.Max(0, MapY(item.Location.Y + item.Size.Height) - MapY(item.Location.Y) + shareH(item));
                var r = new Rectangle(x, origin.Y + oy + top, w, h);
                if (shown) lowest = Math.Max(lowest, r.Bottom);
                if (item is LayoutGroup g)
                {
                    if (shown && g.BackgroundImageVisible && g.BackgroundImage != null) backgrounds.Add((r, g.BackgroundImage));
                    if (shown && g.GroupBordersVisible && g != root) captions.Add((r, g.TextVisible ? g.Text : null, g, true));
                    LayoutGroupItems(g, item.Size, r.Location, w, h, shown);
                    continue;
                }
                if (item is LayoutControlItem li) PlaceItem(li, r, shown);
            }
            return lowest;
        }

        void PlaceItem(LayoutControlItem item, Rectangle r, bool shown)
        {
            var c = item.Control;
            if (item is EmptySpaceItem || c == null)
            {
                if (shown && item.TextVisible && !string.IsNullOrEmpty(item.Text) && !(item is EmptySpaceItem && string.IsNullOrEmpty(item.Text)))
                    captions.Add((r, item.Text, item, false));
                return;
            }
            if (c.Parent != this && c.Parent == null) Controls.Add(c);
            bool show = shown && item.ContentVisible;
            // Only a change of the item's own visibility is passed on, so a control hidden by code stays hidden.
            if (!appliedVisibility.TryGetValue(item, out bool last) || last != show) { appliedVisibility[item] = show; c.Visible = show; }
            if (!shown) return;
            // An item is never higher than its custom maximum size; the rest of its row stays empty.
            if (item.SizeConstraintsType == SizeConstraintsType.Custom && item.MaxSize.Height > 0) r.Height = Math.Min(r.Height, item.MaxSize.Height);
            itemAreas.Add((r, c));
            var sp = item.Spacing; var pd = item.Padding;
            var area = new Rectangle(r.X + sp.Left + pd.Left, r.Y + sp.Top + pd.Top, Math.Max(1, r.Width - sp.Width - pd.Width), Math.Max(1, r.Height - sp.Height - pd.Height));
            string text = HtmlText.Strip(item.Text);
            Rectangle? side = null; Size ts = Size.Empty; bool wrapped = false;
            if (item.TextVisible && !string.IsNullOrEmpty(text))
            {
                ts = CaptionSize(item, text);
                if (item.TextLocation <= Locations.Left && item.TextAlignMode == TextAlignModeItem.UseParentOptions) ts.Width = captionWidth;
                int gap = item.TextToControlDistance;
                // A caption beside its control leaves the control its minimum width and wraps in the rest.
                wrapped = item.TextLocation != Locations.Top && item.TextLocation != Locations.Bottom && ts.Width > area.Width - gap - Math.Max(MinControlWidth, c.MinimumSize.Width);
                if (wrapped)
                {
                    ts.Width = Math.Max(0, area.Width - gap - Math.Max(MinControlWidth, c.MinimumSize.Width));
                    ts.Height = TextRenderer.MeasureText(text, item.AppearanceItemCaption.GetFont(Font), new Size(Math.Max(1, ts.Width), 0), TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding).Height;
                }
                switch (item.TextLocation)
                {
                    case Locations.Top:
                        captions.Add((new Rectangle(area.X, area.Y, area.Width, ts.Height), text, item, false));
                        area = new Rectangle(area.X, area.Y + ts.Height + 3, area.Width, Math.Max(1, area.Height - ts.Height - 3));
                        break;
                    case Locations.Bottom:
                        captions.Add((new Rectangle(area.X, area.Bottom - ts.Height, area.Width, ts.Height), text, item, false));
                        area = new Rectangle(area.X, area.Y, area.Width, Math.Max(1, area.Height - ts.Height - 3));
                        break;
                    case Locations.Right:
                        side = new Rectangle(area.Right - ts.Width, area.Y, ts.Width, area.Height);
                        area = new Rectangle(area.X, area.Y, Math.Max(1, area.Width - ts.Width - gap), area.Height);
                        break;
                    default:
                        side = new Rectangle(area.X, area.Y, ts.Width, area.Height);
                        area = new Rectangle(area.X + ts.Width + gap, area.Y, Math.Max(1, area.Width - ts.Width - gap), area.Height);
                        break;
                }
            }
            var bounds = area;
            bool fixedHeight = c is TextEdit && !(c is MemoEdit) || c is CheckEdit || c is ComboBox || c is TextBox tb && !tb.Multiline;
            if (fixedHeight)
            {
                // A text box is as high as its font needs and a check box as its wrapped caption (at least 20 pixels); under its
                // caption, or when it needs more than its area, the editor may reach into the item's padding and spacing.
                int need = Math.Max(20, c is CheckEdit ? c.GetPreferredSize(new Size(area.Width, 0)).Height : (c is TextEdit te ? te.MaskBox : c as TextBox)?.PreferredHeight ?? 20);
                int h = Math.Min(item.TextLocation == Locations.Top || need > Math.Max(20, area.Height) ? r.Bottom - area.Y : area.Height, need);
                // In a higher item it stands at the item's top unless its alignment says otherwise.
                string va = item.ControlAlignment.ToString();
                int y = item.TextLocation == Locations.Top || va.StartsWith("Top") ? area.Y : va.StartsWith("Bottom") ? area.Bottom - h : area.Y + (area.Height - h) / 2;
                bounds = new Rectangle(area.X, y, area.Width, h);
            }
            // A button keeps its own height in a higher item, at the item's top unless its alignment says otherwise.
            if (c is BaseButton && c.Height < area.Height)
            {
                string va = item.ControlAlignment.ToString();
                bounds = new Rectangle(area.X, va.StartsWith("Bottom") ? area.Bottom - c.Height : va.StartsWith("Middle") ? area.Y + (area.Height - c.Height) / 2 : area.Y, area.Width, c.Height);
            }
            // A label whose text is higher than its area may reach into the item's padding and spacing below.
            if (c is LabelControl lc && lc.AutoSizeMode != LabelAutoSizeMode.Vertical)
                bounds.Height = Math.Max(area.Height, Math.Min(r.Bottom - area.Y, lc.GetPreferredSize(new Size(area.Width, 0)).Height));
            if (item.SizeConstraintsType == SizeConstraintsType.Custom && item.MaxSize.Width > 0 && !item.FillControlToClientArea)
            {
                int w = Math.Min(bounds.Width, item.MaxSize.Width);
                int x = item.ControlAlignment.ToString().Contains("Center") ? bounds.X + (bounds.Width - w) / 2 : item.ControlAlignment.ToString().Contains("Right") ? bounds.Right - w : bounds.X;
                bounds = new Rectangle(x, bounds.Y, w, bounds.Height);
            }
            if (c.MaximumSize.Width > 0 && c.MaximumSize.Width < bounds.Width)
            {
                int w = c.MaximumSize.Width;
                string al = item.ControlAlignment.ToString();
                int x = al.Contains("Center") ? bounds.X + (bounds.Width - w) / 2 : al.Contains("Right") ? bounds.Right - w : bounds.X;
                bounds = new Rectangle(x, bounds.Y, w, bounds.Height);
            }
            if (c.MaximumSize.Height > 0 && c.MaximumSize.Height < bounds.Height)
                bounds = new Rectangle(bounds.X, bounds.Y + (bounds.Height - c.MaximumSize.Height) / 2, bounds.Width, c.MaximumSize.Height);
            // A caption beside its control is aligned with the control's first line, not centred in a higher item.
            // A caption wrapped onto more lines than its control is high is centred on the control.
            if (side is Rectangle sr) captions.Add((wrapped && ts.Height > bounds.Height ? new Rectangle(sr.X, Math.Max(r.Y, bounds.Y - (ts.Height - bounds.Height) / 2), sr.Width, ts.Height)
                : new Rectangle(sr.X, bounds.Y, sr.Width, Math.Min(bounds.Height, Math.Max(20, ts.Height))), text, item, false));
            bounds.Offset(AutoScrollPosition);
            if (c.Bounds != bounds) c.Bounds = bounds;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            if (root != null && root.BackgroundImageVisible && root.BackgroundImage != null) g.DrawImage(root.BackgroundImage, new Rectangle(Point.Empty, ClientSize));
            foreach (var (rect, image) in backgrounds) g.DrawImage(image, rect);
            foreach (var (rect, text, item, isGroup) in captions)
            {
                if (isGroup)
                {
                    var frame = Rectangle.Inflate(rect, -2, -2);
                    g.DrawRectangle(SystemPens.ControlDark, frame.X, frame.Y, frame.Width - 1, frame.Height - 1);
                    if (!string.IsNullOrEmpty(text))
                    {
                        var cap = new Rectangle(frame.X + 1, frame.Y + 1, frame.Width - 2, CaptionHeight - 2);
                        using (var b = new SolidBrush(SystemColors.ControlLight)) g.FillRectangle(b, cap);
                        TextRenderer.DrawText(g, HtmlText.Strip(text), new Font(Font, FontStyle.Bold), new Rectangle(cap.X + 4, cap.Y, cap.Width - 8, cap.Height), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                    }
                    continue;
                }
                var ap = item.AppearanceItemCaption;
                var flags = TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis;
                bool top = ap.TextOptions.VAlignment == VertAlignment.Top || item.TextLocation == Locations.Top;
                flags |= top ? TextFormatFlags.Top : TextFormatFlags.VerticalCenter;
                if (ap.TextOptions.HAlignment == HorzAlignment.Far) flags |= TextFormatFlags.Right;
                Color fore = item.EnabledInGroups && Enabled ? ap.GetForeColor(ForeColor) : SystemColors.GrayText;
                if (!ap.BackColor.IsEmpty) using (var b = new SolidBrush(ap.BackColor)) g.FillRectangle(b, rect);
                if (item.AllowHtmlStringInCaption)
                {
                    var runs = HtmlRuns.Layout(item.Text, ap.GetFont(Font), fore, rect.Width, null, out Size used);
                    HtmlRuns.Draw(g, runs, new Point(rect.X, top ? rect.Y : rect.Y + (rect.Height - used.Height) / 2));
                }
                else TextRenderer.DrawText(g, text, ap.GetFont(Font), rect, fore, flags);
            }
            g.ResetTransform();
        }
        protected override void OnScroll(ScrollEventArgs se) { base.OnScroll(se); RequestLayout(); }
        /// <summary>A click on an item's caption or margin focuses the item's control; a click elsewhere leaves the focus
        /// where it is (Mono would move it to the first control of the layout).</summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_LBUTTONDOWN = 0x201;
            if (m.Msg != WM_LBUTTONDOWN) { base.WndProc(ref m); return; }
            long lp = m.LParam.ToInt64();
            var p = new Point((short)lp - AutoScrollPosition.X, (short)(lp >> 16) - AutoScrollPosition.Y);
            var target = itemAreas.Where(a => a.rect.Contains(p)).Select(a => a.control).LastOrDefault(c => c.CanFocus && (c.CanSelect || c is BaseEdit));
            bool selectable = GetStyle(ControlStyles.Selectable);
            SetStyle(ControlStyles.Selectable, false);
            try { base.WndProc(ref m); } finally { SetStyle(ControlStyles.Selectable, selectable); }
            target?.Focus();
        }
    }
}

namespace DevExpress.XtraLayout.Customization { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraLayout.ViewInfo { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraLayout.Helpers { internal class NamespacePlaceholder { } }

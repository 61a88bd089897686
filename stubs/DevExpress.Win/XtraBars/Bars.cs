// Stand-in for the DevExpress UI (XtraBars: bar manager, bars, bar items, popup menus), written for this
// project. Each bar item shows as a ToolStripItem in the toolbar, ribbon group or menu that links it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarStaticItemSize { None, Content, Spring }
    [Flags] public enum BarLinkUserDefines { None = 0, PaintStyle = 1, Caption = 2, Glyph = 4, Width = 8, KeyTip = 16, Alignment = 32 }

    public class BarShortcut
    {
        public static readonly BarShortcut Empty = new BarShortcut(Keys.None);
        public BarShortcut(Keys key) { Key = key; }
        public BarShortcut(Keys key, Keys secondKey) { Key = key; SecondKey = secondKey; }
        public BarShortcut(Shortcut shortcut) { Key = (Keys)shortcut; }
        public Keys Key { get; }
        public Keys SecondKey { get; }
        public bool IsExist => Key != Keys.None;
        /// <summary>
        /// The display text shows only the first key, even when a second key is set; in DevExpress
        /// a two-key shortcut also shows its second key.
        /// </summary>
        public string DisplayString => IsExist ? TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString(Key) : "";
        public override string ToString() => DisplayString;
        public override bool Equals(object obj) => obj is BarShortcut s && s.Key == Key && s.SecondKey == SecondKey;
        public override int GetHashCode() => Key.GetHashCode();
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public delegate void ShortcutItemClickEventHandler(object sender, ShortcutItemClickEventArgs e);
    public class ShortcutItemClickEventArgs : CancelEventArgs
    {
        public ShortcutItemClickEventArgs(BarItem item, BarShortcut shortcut) { Item = item; Shortcut = shortcut; }
        public BarItem Item { get; }
        public BarShortcut Shortcut { get; }
    }

    public class BarItemAppearance : StateAppearances { }

    /// <summary>A command. Its links place it in bars, ribbon groups and menus; each shown copy is a ToolStripItem
    /// that follows the item's caption, glyph, enabled state and visibility.</summary>
    public class BarItem : Component
    {
        string caption = ""; Image glyph, largeGlyph; bool enabled = true; BarItemVisibility visibility;
        SuperToolTip superTip; string hint;
        protected readonly List<ToolStripItem> views = new List<ToolStripItem>();
        public BarItem() { }
        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public virtual string Caption { get => caption; set { caption = value ?? ""; UpdateViews(); } }
        public Image Glyph { get => glyph; set { glyph = value; UpdateViews(); } }
        public Image LargeGlyph { get => largeGlyph; set { largeGlyph = value; UpdateViews(); } }
        public Image Image { get => glyph; set => Glyph = value; }
        public virtual bool Enabled { get => enabled; set { enabled = value; UpdateViews(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; UpdateViews(); } }
        public string Hint { get => hint; set { hint = value; UpdateViews(); } }
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; UpdateViews(); } }
        public BarShortcut ItemShortcut { get; set; } = BarShortcut.Empty;
        public BarItemPaintStyle PaintStyle { get; set; }
        public Ribbon.RibbonItemStyles RibbonStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public bool CausesValidation { get; set; }
        public int Width { get; set; }
        public string Description { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public bool AllowHtmlText2 { get; set; }
        public BarItemAppearance ItemAppearance { get; } = new BarItemAppearance();
        public BarItemAppearance ItemInMenuAppearance { get; } = new BarItemAppearance();
        public BarManager Manager { get; set; }
        /// <summary>Every link that places this item somewhere.</summary>
        public List<BarItemLink> Links { get; } = new List<BarItemLink>();
        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemPress;
        public event ItemClickEventHandler ItemDoubleClick;

        public virtual void PerformClick() => OnClick(Links.FirstOrDefault());
        protected internal virtual void OnClick(BarItemLink link)
        {
            if (!enabled) return;
            if (CausesValidation) Manager?.Form?.FindForm()?.Validate();
            var e = new ItemClickEventArgs(this, link);
            ItemPress?.Invoke(this, e);
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(e);
        }
        public void Refresh() => UpdateViews();
        /// <summary>Makes every container that links this item build its views again (after a change of kind).</summary>
        protected void RelinkViews() { foreach (var l in Links.ToArray()) l.Links?.RaiseChanged(); }
        public void Reset() { }

        bool IsShown => visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing;
        /// <summary>The ToolStripItems showing this item in a toolbar (large: ribbon style with a big glyph).</summary>
        protected internal virtual IEnumerable<ToolStripItem> CreateViews(bool large, bool inMenu)
        {
            ToolStripItem v = inMenu ? CreateMenuView() : CreateToolView(large);
            if (v == null) yield break;
            v.Tag = new ViewTag { Large = large, Ribbon = CreatingForRibbon };
            Track(v);
            yield return v;
        }
        internal sealed class ViewTag { public bool Large, Ribbon, Shown = true; }
        [ThreadStatic] internal static bool CreatingForRibbon;
        protected virtual ToolStripItem CreateToolView(bool large)
        {
            var b = new ToolStripButton();
            b.Click += (s, e) => OnClick(Links.FirstOrDefault());
            return b;
        }
        protected virtual ToolStripItem CreateMenuView()
        {
            var m = new ToolStripMenuItem();
            m.Click += (s, e) => OnClick(Links.FirstOrDefault());
            return m;
        }
        protected void Track(ToolStripItem v)
        {
            views.Add(v);
            // Mono disposes neither the drop-down of a disposed item nor a hosted control that has no handle yet.
            v.Disposed += (s, e) => { views.Remove(v); if (v is ToolStripControlHost h) h.Control.Dispose(); if (v is ToolStripDropDownItem d && d.HasDropDownItems) d.DropDown.Dispose(); };
            UpdateView(v);
        }
        protected void UpdateViews() { foreach (var v in views.ToArray()) UpdateView(v); }
        protected virtual void UpdateView(ToolStripItem v)
        {
            bool large = v.Tag is ViewTag t && t.Large, ribbon = v.Tag is ViewTag t2 && t2.Ribbon;
            bool textOnly = PaintStyle == BarItemPaintStyle.Caption;
            v.Text = caption.Replace("&&", "&");
            Image img = large && largeGlyph != null ? largeGlyph : glyph ?? largeGlyph;
            v.Image = textOnly ? null : img;
            bool menu = v.Owner is ToolStripDropDown || v is ToolStripMenuItem;
            if (!menu)
            {
                bool showText = large || PaintStyle == BarItemPaintStyle.CaptionGlyph || PaintStyle == BarItemPaintStyle.Caption || img == null
                    || (RibbonStyle & Ribbon.RibbonItemStyles.SmallWithText) != 0 || this is BarStaticItem || RibbonStyle == Ribbon.RibbonItemStyles.Default && ribbon;
                if ((RibbonStyle & Ribbon.RibbonItemStyles.All) == Ribbon.RibbonItemStyles.SmallWithoutText) showText = false;
                v.DisplayStyle = img == null ? ToolStripItemDisplayStyle.Text : showText && caption.Length > 0 ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
                v.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
                v.ImageScaling = ToolStripItemImageScaling.None;
            }
            v.Enabled = enabled;
            v.Visible = IsShown;
            if (v.Tag is ViewTag vt) vt.Shown = IsShown;
            v.ToolTipText = superTip != null && !superTip.IsEmpty ? superTip.ToPlainText() : hint ?? (v.DisplayStyle == ToolStripItemDisplayStyle.Image ? caption : null);
            v.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            if (v is ToolStripMenuItem mi && ItemShortcut != null && ItemShortcut.IsExist) mi.ShortcutKeyDisplayString = ItemShortcut.DisplayString;
        }
    }

    public class BarButtonItem : BarItem
    {
        BarButtonStyle buttonStyle; bool down; PopupMenu dropDown;
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; manager?.Items.Add(this); }
        public BarButtonItem(BarManager manager, string caption, int imageIndex) : this(manager, caption) { ImageIndex = imageIndex; }
        public BarButtonStyle ButtonStyle { get => buttonStyle; set { if (buttonStyle == value) return; buttonStyle = value; RelinkViews(); } }
        public bool Down { get => down; set { if (down == value) return; down = value; UpdateViews(); DownChanged?.Invoke(this, new ItemClickEventArgs(this, null)); } }
        public int GroupIndex { get; set; }
        public bool AllowAllUp { get; set; }
        public bool ActAsDropDown { get => actAsDropDown; set { if (actAsDropDown == value) return; actAsDropDown = value; RelinkViews(); } }
        bool actAsDropDown;
        public bool AllowDrawArrow { get; set; } = true;
        public PopupMenu DropDownControl { get => dropDown; set { if (dropDown == value) return; dropDown = value; RelinkViews(); } }
        public bool DropDownEnabled { get; set; } = true;
        public bool CloseSubMenuOnClick { get; set; } = true;
        public event ItemClickEventHandler DownChanged;
        protected internal override void OnClick(BarItemLink link)
        {
            if (!Enabled) return;
            if (buttonStyle == BarButtonStyle.Check || buttonStyle == BarButtonStyle.CheckDropDown)
            {
                if (GroupIndex != 0 && Manager != null)
                {
                    if (!down || AllowAllUp) Down = !down;
                    if (down) foreach (var other in Manager.Items.OfType<BarButtonItem>()) if (other != this && other.GroupIndex == GroupIndex) other.Down = false;
                }
                else Down = !down;
            }
            base.OnClick(link);
        }
        protected override ToolStripItem CreateToolView(bool large)
        {
            if (buttonStyle == BarButtonStyle.DropDown && dropDown != null)
            {
                ToolStripDropDownItem d = ActAsDropDown ? (ToolStripDropDownItem)new ToolStripDropDownButton() : new ToolStripSplitButton();
                d.DropDown = new ContextMenuStrip();
                d.DropDownOpening += (s, e) => dropDown.FillMenu(d.DropDownItems);
                if (d is ToolStripSplitButton sb) sb.ButtonClick += (s, e) => OnClick(Links.FirstOrDefault());
                d.DropDownItems.Add(new ToolStripSeparator());
                return d;
            }
            return base.CreateToolView(large);
        }
        protected override ToolStripItem CreateMenuView()
        {
            if (buttonStyle == BarButtonStyle.DropDown && dropDown != null)
            {
                var m = new ToolStripMenuItem();
                m.DropDownItems.Add(new ToolStripSeparator());
                m.DropDownOpening += (s, e) => dropDown.FillMenu(m.DropDownItems);
                return m;
            }
            return base.CreateMenuView();
        }
        protected override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            if (v is ToolStripButton b) b.Checked = down;
            else if (v is ToolStripMenuItem m && m.DropDownItems.Count == 0) m.Checked = down;
        }
    }


    public class BarCheckItem : BarItem
    {
        bool isChecked;
        public bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; UpdateViews(); CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, Links.FirstOrDefault())); }
        }
        /// <summary>
        /// GroupIndex is only stored here, so checking an item never unchecks others with the same
        /// index; in DevExpress, check items that share a nonzero GroupIndex act as a radio group.
        /// </summary>
        public int GroupIndex { get; set; }
        public BarCheckStyles CheckStyle { get; set; }
        public event ItemClickEventHandler CheckedChanged;
        protected internal override void OnClick(BarItemLink link)
        {
            if (!Enabled) return;
            Checked = !Checked;
            base.OnClick(link);
        }
        protected override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            if (v is ToolStripButton b) b.Checked = isChecked;
            else if (v is ToolStripMenuItem m) m.Checked = isChecked;
        }
    }
    public enum BarCheckStyles { Standard, Radio }

    public class BarToggleSwitchItem : BarCheckItem
    {
        protected override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            // The switch is drawn as a check-box character in front of the caption on a plain
            // button, unlike DevExpress, which paints a toggle-switch graphic.
            if (v is ToolStripButton b) { b.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText; b.Text = (Checked ? "☑ " : "☐ ") + Caption; }
        }
    }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
        public BorderStyles Border { get; set; }
        public BarStaticItemSize AutoSize { get; set; } = BarStaticItemSize.Content;
        public DefaultBoolean AllowHtmlText { get; set; }
        public int LeftIndent { get; set; }
        public int RightIndent { get; set; }
        public override string Caption { get => base.Caption; set => base.Caption = value; }
        protected override ToolStripItem CreateToolView(bool large) => new StatusLabel { Spring = AutoSize == BarStaticItemSize.Spring };
        /// <summary>A label never wider than the room its strip has left (Mono drops an item that does not fit), and
        /// with Spring as wide as that room.</summary>
        sealed class StatusLabel : ToolStripStatusLabel
        {
            public override Size GetPreferredSize(Size constrainingSize)
            {
                var size = base.GetPreferredSize(constrainingSize);
                if (Owner == null) return size;
                int room = Owner.DisplayRectangle.Width - Margin.Horizontal - Owner.Items.Cast<ToolStripItem>().Where(i => i != this && i.Available).Sum(i => i.Width + i.Margin.Horizontal);
                return new Size(Math.Max(0, Spring ? room : Math.Min(size.Width, room)), size.Height);
            }
        }
        protected override ToolStripItem CreateMenuView() => new ToolStripLabel();
        protected override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            if (AllowHtmlText == DefaultBoolean.True) v.Text = HtmlText.Strip(Caption);
            v.TextAlign = v.ImageAlign = TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            if (Width > 0 && AutoSize == BarStaticItemSize.None) { v.AutoSize = false; v.Width = Width; }
        }
    }

    /// <summary>An editor (made from the Edit repository item) hosted in a bar; EditValue follows it.</summary>
    public class BarEditItem : BarItem
    {
        object editValue; RepositoryItem edit;
        readonly List<BaseEdit> editors = new List<BaseEdit>();
        public RepositoryItem Edit { get => edit; set { if (edit == value) return; edit = value; RelinkViews(); } }
        public int EditWidth { get => Width; set => Width = value; }
        public int EditHeight { get; set; }
        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                foreach (var e in editors.ToArray()) e.EditValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public event EventHandler EditValueChanged;
        public event ItemClickEventHandler ShownEditor;
        public event ItemClickEventHandler HiddenEditor;
        BaseEdit CreateEditor()
        {
            BaseEdit ed = edit != null ? edit.CreateEditor() : new TextEdit();
            ed.SetEditValueSilently(editValue);
            ed.EditValueChanged += (s, e) => EditValue = ed.EditValue;
            // ShownEditor and HiddenEditor follow whether the keyboard focus is in the editor. Mono raises no Leave when the
            // focus goes to another form or MDI child (nor Enter when it comes back), so the focus events of the editor and
            // its parts are watched too.
            bool shown = false;
            void follow(object s, EventArgs e)
            {
                bool now = !ed.IsDisposed && ed.ContainsFocus;
                if (now == shown) return;
                shown = now;
                (now ? ShownEditor : HiddenEditor)?.Invoke(this, new ItemClickEventArgs(this, Links.FirstOrDefault()));
            }
            void watch(Control c)
            {
                c.Enter += follow; c.Leave += follow; c.GotFocus += follow; c.LostFocus += follow;
                c.ControlAdded += (s, e) => watch(e.Control);
                foreach (Control k in c.Controls) watch(k);
            }
            watch(ed);
            editors.Add(ed);
            ed.Disposed += (s, e) => { editors.Remove(ed); follow(s, e); };
            return ed;
        }
        protected override ToolStripItem CreateToolView(bool large)
        {
            var ed = CreateEditor();
            ed.Width = Width > 0 ? Width : 120;
            ed.Height = 22;
            return new ToolStripControlHost(ed) { AutoSize = false, Width = ed.Width, Height = 24, Margin = new Padding(2, 1, 2, 1) };
        }
        protected override ToolStripItem CreateMenuView() => CreateToolView(false);
        protected override void UpdateView(ToolStripItem v)
        {
            bool enabled = Enabled;
            v.Enabled = enabled;
            v.Visible = Visibility != BarItemVisibility.Never && Visibility != BarItemVisibility.OnlyInCustomizing;
            if (v is ToolStripControlHost h && h.Control is BaseEdit ed && Width > 0) { ed.Width = Width; h.Width = Width; }
        }
    }

    /// <summary>A drop-down holding other items.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem() { ItemLinks = new BarItemLinkCollection(null); }
        public BarSubItem(BarManager manager, string caption) : this() { Manager = manager; Caption = caption; manager?.Items.Add(this); }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo => new LinksInfo(ItemLinks);
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
        public void ClearLinks() => ItemLinks.Clear();
        public event EventHandler Popup;
        protected override ToolStripItem CreateToolView(bool large)
        {
            var d = new ToolStripDropDownButton();
            d.DropDownItems.Add(new ToolStripSeparator());
            d.DropDownOpening += (s, e) => { Popup?.Invoke(this, EventArgs.Empty); PopupMenu.Fill(d.DropDownItems, ItemLinks); };
            return d;
        }
        protected override ToolStripItem CreateMenuView()
        {
            var m = new ToolStripMenuItem();
            m.DropDownItems.Add(new ToolStripSeparator());
            m.DropDownOpening += (s, e) => { Popup?.Invoke(this, EventArgs.Empty); PopupMenu.Fill(m.DropDownItems, ItemLinks); };
            return m;
        }
    }

    /// <summary>A group of items shown side by side (its links are laid out in the container in its place).</summary>
    public class BarButtonGroup : BarItem
    {
        public BarButtonGroup() { ItemLinks = new BarItemLinkCollection(null); }
        public BarItemLinkCollection ItemLinks { get; }
        public ButtonGroupsLayout ButtonGroupsLayout { get; set; }
        protected internal override IEnumerable<ToolStripItem> CreateViews(bool large, bool inMenu)
        {
            foreach (BarItemLink l in ItemLinks)
                if (l.Item != null) foreach (var v in l.Item.CreateViews(false, inMenu)) yield return v;
        }
    }
    public enum ButtonGroupsLayout { Default, Auto, TwoRows, ThreeRows }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item, BarItemLinkCollection links, bool beginGroup) { Item = item; Links = links; this.beginGroup = beginGroup; }
        bool beginGroup;
        public BarItem Item { get; }
        public BarItemLinkCollection Links { get; }
        public bool BeginGroup { get => beginGroup; set { beginGroup = value; Links?.RaiseChanged(); } }
        public string Caption { get => Item?.Caption; set { if (Item != null) Item.Caption = value; } }
        public bool Visible { get; set; } = true;
        public Image Glyph => Item?.Glyph;
        /// <summary>
        /// The link-level paint style, user-defined flags and ribbon style are stored but never
        /// applied to the views. DevExpress uses them to override the item's settings for this link
        /// alone.
        /// </summary>
        public BarItemPaintStyle UserPaintStyle { get; set; }
        public BarLinkUserDefines UserDefine { get; set; }
        public Ribbon.RibbonItemStyles UserRibbonStyle { get; set; }
        public object Data { get; set; }
        /// <summary>
        /// This does nothing in this stub, unlike DevExpress, which moves the keyboard focus to the
        /// link.
        /// </summary>
        public void Focus() { }
    }
    public class BarStaticItemLink : BarItemLink { internal BarStaticItemLink(BarItem item, BarItemLinkCollection links) : base(item, links, false) { } }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        readonly List<BarItemLink> links = new List<BarItemLink>();
        internal readonly object Owner;
        public BarItemLinkCollection(object owner) { Owner = owner; }
        internal event EventHandler Changed;
        internal void RaiseChanged() => Changed?.Invoke(this, EventArgs.Empty);
        public int Count => links.Count;
        public BarItemLink this[int index] => links[index];
        public BarItemLink Add(BarItem item) => Add(item, false);
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var l = item is BarStaticItem ? new BarStaticItemLink(item, this) { BeginGroup = beginGroup } : new BarItemLink(item, this, beginGroup);
            links.Add(l);
            item?.Links.Add(l);
            RaiseChanged();
            return l;
        }
        /// <summary>
        /// The key tip is ignored here, unlike DevExpress, which assigns it to the new link.
        /// </summary>
        public BarItemLink Add(BarItem item, string keyTip) => Add(item, false);
        /// <summary>
        /// The key tip and screen tip are ignored here; only beginGroup and visible reach the link.
        /// DevExpress also applies the two tips to the new link.
        /// </summary>
        public BarItemLink Add(BarItem item, bool beginGroup, string keyTip, string screenTip, bool visible)
        {
            var l = Add(item, beginGroup);
            l.Visible = visible;
            return l;
        }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i, false); }
        public BarItemLink Insert(int index, BarItem item)
        {
            var l = new BarItemLink(item, this, false);
            links.Insert(Math.Max(0, Math.Min(index, links.Count)), l);
            item?.Links.Add(l);
            RaiseChanged();
            return l;
        }
        public void Remove(BarItem item) { foreach (var l in links.Where(x => x.Item == item).ToArray()) Remove(l); }
        public void Remove(BarItemLink link)
        {
            if (!links.Remove(link)) return;
            link.Item?.Links.Remove(link);
            RaiseChanged();
        }
        public void RemoveAt(int index) => Remove(links[index]);
        public void Clear() { foreach (var l in links) l.Item?.Links.Remove(l); links.Clear(); RaiseChanged(); }
        public bool Contains(BarItem item) => links.Any(l => l.Item == item);
        public int IndexOf(BarItemLink link) => links.IndexOf(link);
        public void SortByCaption() { links.Sort((a, b) => string.Compare(a.Caption, b.Caption, StringComparison.CurrentCulture)); RaiseChanged(); }
        public IEnumerator<BarItemLink> GetEnumerator() => links.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => links.GetEnumerator();
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        /// <summary>
        /// The userDefine flag is dropped in this stub, so only the item, the group start and the
        /// paint style are kept.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, bool beginGroup, BarItemPaintStyle paintStyle) { Item = item; BeginGroup = beginGroup; PaintStyle = paintStyle; }
        /// <summary>
        /// Only the item and the group start are kept. The userDefine flags, caption, recently-used
        /// flag, visibility and width are all ignored, though DevExpress applies them to the
        /// created link.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed, bool visible, int width)
        { Item = item; BeginGroup = beginGroup; }
        /// <summary>
        /// Glyph, caption, visibility, width and the userDefine flags are ignored here; only the
        /// item, the group start and the paint style are stored.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed, bool visible, int width, Image glyph, BarItemPaintStyle paintStyle)
        { Item = item; BeginGroup = beginGroup; PaintStyle = paintStyle; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
        public BarItemPaintStyle PaintStyle { get; }
    }

    /// <summary>LinksPersistInfo: designer lists of links, added to the owner's ItemLinks.</summary>
    public class LinksInfo
    {
        readonly BarItemLinkCollection links;
        public LinksInfo(BarItemLinkCollection links) { this.links = links; }
        /// <summary>
        /// Each info adds a plain link from its item and group start only; its PaintStyle never
        /// reaches the link, unlike DevExpress, which carries the persisted settings onto the link.
        /// </summary>
        public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) links.Add(i.Item, i.BeginGroup); }
        public void Add(LinkPersistInfo info) => links.Add(info.Item, info.BeginGroup);
    }

    public class BarItems : IEnumerable<BarItem>
    {
        readonly List<BarItem> items = new List<BarItem>();
        readonly BarManager manager;
        internal BarItems(BarManager manager) { this.manager = manager; }
        public int Count => items.Count;
        public BarItem this[int index] => items[index];
        public BarItem this[string name] => items.FirstOrDefault(i => i.Name == name);
        public void Add(BarItem item) { if (item == null || items.Contains(item)) return; items.Add(item); item.Manager = manager; }
        public void AddRange(BarItem[] newItems) { foreach (var i in newItems) Add(i); }
        /// <summary>Removes the item and every link that shows it.</summary>
        public void Remove(BarItem item) { if (items.Remove(item)) foreach (var l in item.Links.ToArray()) l.Links?.Remove(l); }
        public bool Contains(BarItem item) => items.Contains(item);
        public int IndexOf(BarItem item) => items.IndexOf(item);
        public IEnumerator<BarItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool UseWholeRow { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawBorder { get; set; } = true;
        public bool AllowCollapse { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool DisableClose { get; set; }
        public bool MultiLine { get; set; }
        public bool AllowRename { get; set; }
        public bool DrawSizeGrip { get; set; }
    }

    /// <summary>A toolbar or status bar of a BarManager, shown as a ToolStrip in the matching BarDockControl.</summary>
    public class Bar : IDisposable
    {
        bool visible = true;
        internal ToolStrip strip;
        public Bar() { ItemLinks = new BarItemLinkCollection(this); ItemLinks.Changed += (s, e) => Rebuild(); }
        public Bar(BarManager manager) : this() { Manager = manager; }
        public Bar(BarManager manager, string name) : this(manager) { BarName = name; Text = name; }
        public BarManager Manager { get; internal set; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public bool Visible { get => visible; set { visible = value; if (strip != null) strip.Visible = value; } }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo => new LinksInfo(ItemLinks);
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
        public void ClearLinks() => ItemLinks.Clear();
        public bool IsStatusBar => Manager != null && Manager.StatusBar == this;
        public bool IsMainMenu => Manager != null && Manager.MainMenu == this;
        internal ToolStrip GetStrip()
        {
            if (strip == null)
            {
                // A status bar writes in the font of the controls (Mono's strips default to a larger one).
                strip = IsStatusBar ? new StatusStrip { SizingGrip = false, Font = Control.DefaultFont } : IsMainMenu ? (ToolStrip)new MenuStrip() : ItemTips.Attach(new ToolStrip { GripStyle = ToolStripGripStyle.Hidden });
                strip.Dock = System.Windows.Forms.DockStyle.Top;
                strip.Visible = visible;
                if (!IsStatusBar) strip.Stretch = OptionsBar.UseWholeRow;
                Rebuild();
            }
            return strip;
        }
        internal void Rebuild()
        {
            if (strip == null) return;
            strip.SuspendLayout();
            foreach (ToolStripItem i in strip.Items.Cast<ToolStripItem>().ToArray()) i.Dispose();
            strip.Items.Clear();
            PopupMenu.Fill(strip.Items, ItemLinks, false);
            strip.ResumeLayout();
        }
        public void Dispose() { strip?.Dispose(); }
    }

    /// <summary>The tooltips of a strip's items: shown half a second after the mouse comes over an item, closed when
    /// the mouse leaves it or presses it (Mono's own stay up over a dialog that the item opens). A tip window lives only
    /// while shown: Mono raises no Disposed for a disposed strip.</summary>
    internal static class ItemTips
    {
        internal static ToolStrip Attach(ToolStrip strip)
        {
            ToolTip tip = null; var timer = new Timer { Interval = 500 }; ToolStripItem over = null;
            strip.ShowItemToolTips = false;
            void close() { timer.Stop(); tip?.Dispose(); tip = null; }
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                // Mono also sends mouse moves to strips the mouse is not over (when a dialog closes): only the item
                // under the mouse shows its tip.
                if (over == null || strip.IsDisposed || !over.Bounds.Contains(strip.PointToClient(Control.MousePosition))) return;
                string text = over.AutoToolTip && string.IsNullOrEmpty(over.ToolTipText) ? over.Text : over.ToolTipText;
                if (!string.IsNullOrEmpty(text)) (tip = new ToolTip()).Show(text, strip, over.Bounds.X, over.Bounds.Bottom + 2, 5000);
            };
            strip.MouseMove += (s, e) => { var item = strip.GetItemAt(e.Location); if (item == over) return; close(); over = item; if (item != null) timer.Start(); };
            strip.MouseLeave += (s, e) => { close(); over = null; };
            strip.MouseDown += (s, e) => close();
            strip.Disposed += (s, e) => { close(); timer.Dispose(); };
            return strip;
        }
    }

    public class Bars : IEnumerable<Bar>
    {
        readonly List<Bar> bars = new List<Bar>();
        readonly BarManager manager;
        internal Bars(BarManager manager) { this.manager = manager; }
        public int Count => bars.Count;
        public Bar this[int index] => bars[index];
        public Bar this[string name] => bars.FirstOrDefault(b => b.BarName == name);
        public void Add(Bar bar) { bars.Add(bar); bar.Manager = manager; manager.Install(); }
        public void AddRange(Bar[] newBars) { foreach (var b in newBars) { bars.Add(b); b.Manager = manager; } manager.Install(); }
        public void Remove(Bar bar) => bars.Remove(bar);
        public IEnumerator<Bar> GetEnumerator() => bars.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => bars.GetEnumerator();
    }

    /// <summary>The area at a form edge where a BarManager's bars are shown.</summary>
    public class BarDockControl : Panel
    {
        public BarDockControl() { AutoSize = true; AutoSizeMode = AutoSizeMode.GrowAndShrink; }
        public BarManager Manager { get; set; }
        public BarDockStyle DockStyle2 { get; set; }
        public override Size GetPreferredSize(Size proposedSize)
        {
            int h = 0, w = 0;
            foreach (Control c in Controls) if (c.Visible) { h += c.Height; w += c.Width; }
            return Dock == System.Windows.Forms.DockStyle.Left || Dock == System.Windows.Forms.DockStyle.Right ? new Size(w, proposedSize.Height) : new Size(proposedSize.Width, h);
        }
    }
    public class StandaloneBarDockControl : BarDockControl { }

    public class BarDockControls : IEnumerable<BarDockControl>
    {
        readonly List<BarDockControl> list = new List<BarDockControl>();
        readonly BarManager manager;
        internal BarDockControls(BarManager manager) { this.manager = manager; }
        public void Add(BarDockControl c) { list.Add(c); c.Manager = manager; manager.Install(); }
        public int Count => list.Count;
        public BarDockControl this[int index] => list[index];
        public IEnumerator<BarDockControl> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class BarManagerProperties
    {
        public bool AllowLinkLighting { get; set; } = true;
        public Size DefaultGlyphSize { get; set; } = new Size(16, 16);
        public Size DefaultLargeGlyphSize { get; set; } = new Size(32, 32);
    }
    public class BarManagerAppearances
    {
        public AppearanceObject Dock { get; } = new AppearanceObject();
        public StateAppearances StatusBarAppearance { get; } = new StateAppearances();
        public StateAppearances Bar { get; } = new StateAppearances();
        public StateAppearances ItemsFont { get; } = new StateAppearances();
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) { container?.Add(this); }
        public BarManagerAppearances AppearancesBar { get; } = new BarManagerAppearances();
        public BarManagerProperties PropertiesBar { get; } = new BarManagerProperties();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Owns the bar items of a form, shows its bars in the BarDockControls and runs item shortcuts.</summary>
    public class BarManager : Component, ISupportInitialize, DevExpress.Utils.Menu.IDXMenuManager
    {
        public void ShowPopupMenu(DevExpress.Utils.Menu.DXPopupMenu menu, Control control, Point pos) => menu?.Show(control, pos);
        Control form; Bar statusBar, mainMenu; int init;
        public BarManager() { Items = new BarItems(this); Bars = new Bars(this); DockControls = new BarDockControls(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        public BarItems Items { get; }
        public Bars Bars { get; }
        public BarDockControls DockControls { get; }
        public int MaxItemId { get; set; }
        public bool AllowCustomization { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool ShowFullMenus { get; set; }
        public bool ShowScreenTipsInToolbars { get; set; } = true;
        public bool ShowShortcutInScreenTips { get; set; } = true;
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public BarAndDockingController Controller { get; set; }
        public Docking.DockManager DockManager { get; set; }
        public Bar StatusBar { get => statusBar; set { statusBar = value; Install(); } }
        public Bar MainMenu { get => mainMenu; set { mainMenu = value; Install(); } }
        public Control Form
        {
            get => form;
            set
            {
                if (form is Form old) old.KeyDown -= OnFormKeyDown;
                form = value;
                HookKeys(form);
                Install();
            }
        }
        public event ItemClickEventHandler ItemClick;
        public event ShortcutItemClickEventHandler ShortcutItemClick;
        public event EventHandler HighlightedLinkChanged;
        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);

        internal void HookKeys(Control c)
        {
            if (c is Form f) { f.KeyPreview = true; f.KeyDown -= OnFormKeyDown; f.KeyDown += OnFormKeyDown; }
        }
        void OnFormKeyDown(object sender, KeyEventArgs e) { if (ProcessShortcut(e.KeyData)) e.Handled = e.SuppressKeyPress = true; }
        /// <summary>Runs the item whose ItemShortcut is the key, unless ShortcutItemClick cancels it.</summary>
        public bool ProcessShortcut(Keys keys)
        {
            foreach (var item in Items.ToArray())
            {
                // Only the first key is compared, so a two-key shortcut runs as soon as its first
                // key is pressed. DevExpress waits for the second key before it runs the item.
                if (item.ItemShortcut == null || !item.ItemShortcut.IsExist || item.ItemShortcut.Key != keys) continue;
                if (!item.Enabled || item.Visibility == BarItemVisibility.Never) continue;
                var e = new ShortcutItemClickEventArgs(item, item.ItemShortcut);
                ShortcutItemClick?.Invoke(this, e);
                if (!e.Cancel) item.OnClick(item.Links.FirstOrDefault());
                return true;
            }
            return false;
        }

        internal void Install()
        {
            if (init > 0 || form == null || DockControls.Count == 0) return;
            foreach (var bar in Bars.OrderBy(b => b.DockRow).ThenBy(b => b.DockCol))
            {
                var target = DockControls.FirstOrDefault(d => d.Dock == ToDock(bar.DockStyle)) ?? DockControls.FirstOrDefault();
                var strip = bar.GetStrip();
                if (strip.Parent != target) { target.Controls.Add(strip); strip.BringToFront(); }
            }
            foreach (var d in DockControls) d.PerformLayout();
        }
        static DockStyle ToDock(BarDockStyle s) => s == BarDockStyle.Bottom ? DockStyle.Bottom : s == BarDockStyle.Left ? DockStyle.Left : s == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
        public void ForceInitialize() { init = 0; Install(); }
        public void ForceLinkCreate() { foreach (var b in Bars) b.Rebuild(); }
        public void BeginInit() { init++; }
        public void EndInit() { if (--init <= 0) { init = 0; Install(); } }
        public Bar GetBarByName(string name) => Bars[name];
        public void SetPopupContextMenu(Control control, PopupMenu menu) { if (control != null) control.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) menu?.ShowPopup(control.PointToScreen(e.Location)); }; }
    }

    public class PopupMenuBase : Component, ISupportInitialize
    {
        public PopupMenuBase() { ItemLinks = new BarItemLinkCollection(this); }
        public PopupMenuBase(IContainer container) : this() { container?.Add(this); }
        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo => new LinksInfo(ItemLinks);
        public BarManager Manager { get; set; }
        public Ribbon.RibbonControl Ribbon { get; set; }
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
        public void ClearLinks() => ItemLinks.Clear();
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    /// <summary>A context menu of bar items, shown as a ContextMenuStrip.</summary>
    public class PopupMenu : PopupMenuBase
    {
        ContextMenuStrip menu;
        public PopupMenu() { }
        public PopupMenu(IContainer container) : base(container) { }
        public PopupMenu(BarManager manager) { Manager = manager; }
        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;
        public bool Visible => menu != null && menu.Visible;
        public bool ShowCaption { get; set; }
        public string MenuCaption { get; set; }
        public void ShowPopup(Point screenPoint)
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            if (e.Cancel) return;
            if (menu == null)
            {
                menu = new ContextMenuStrip();
                menu.Closed += (s, a) => CloseUp?.Invoke(this, EventArgs.Empty);
            }
            FillMenu(menu.Items);
            Popup?.Invoke(this, EventArgs.Empty);
            if (menu.Items.Count > 0) menu.Show(screenPoint);
        }
        /// <summary>
        /// The manager argument is ignored; the menu is always shown through its own
        /// ContextMenuStrip.
        /// </summary>
        public void ShowPopup(BarManager manager, Point screenPoint) => ShowPopup(screenPoint);
        public void HidePopup() => menu?.Close();
        internal void FillMenu(ToolStripItemCollection target) => Fill(target, ItemLinks, true);

        /// <summary>Puts the views of the links into a ToolStrip item list, separators where a group begins.</summary>
        internal static void Fill(ToolStripItemCollection target, BarItemLinkCollection links, bool inMenu = true)
        {
            foreach (ToolStripItem i in target.Cast<ToolStripItem>().ToArray()) i.Dispose();
            target.Clear();
            foreach (BarItemLink l in links)
            {
                if (l.Item == null || !l.Visible) continue;
                if (l.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                foreach (var v in l.Item.CreateViews(false, inMenu)) target.Add(v);
            }
        }
        protected override void Dispose(bool disposing) { if (disposing) menu?.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.XtraBars.Alerter { internal class NamespacePlaceholder { } }

namespace DevExpress.XtraBars.Commands.Ribbon
{
    public enum ShowCaptionButtonMode { Default, Show, Hide }
}

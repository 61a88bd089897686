// Stand-in for the DevExpress UI (XtraBars.Ribbon), written for this project: a strip of page tabs over a row
// of captioned groups, each group a ToolStrip of its items. In an MDI parent the ribbon merges the pages of the
// active child's ribbon (and hides that ribbon), raising Merge/UnMerge.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>
    /// Imitates the DevExpress ribbon with plain WinForms controls. A RibbonControl shows page tabs
    /// in a ToolStrip and, for the selected page, one captioned panel per visible group, each
    /// holding a ToolStrip of its item views. Changes pass up through Changed events from item
    /// links to group, page and collection, and each ends in Rebuild. BeginInit defers Rebuild
    /// until EndInit. On an MDI parent, the ribbon hooks MdiChildActivate and shows the active
    /// child's ribbon pages after its own.
    /// </summary>
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, MacOffice, TabletOffice, OfficeUniversal, Office2019 }
    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }
    public enum RibbonMdiMergeStyle { Default, Always, OnlyWhenMaximized, Never }
    public enum ReduceOperationBehavior { Single, UntilAvailable }
    public enum ReduceOperationType { LargeButtons, ButtonGroups, Gallery, CollapseGroup }

    /// <summary>A hint how a group shrinks when the ribbon is narrow (kept, not applied: this ribbon does not shrink groups).</summary>
    public class ReduceOperation
    {
        public ReduceOperationBehavior Behavior { get; set; }
        public RibbonPageGroup Group { get; set; }
        public int ItemLinkIndex { get; set; }
        public int ItemLinksCount { get; set; }
        public ReduceOperationType Operation { get; set; }
    }

    public delegate void RibbonMergeEventHandler(object sender, RibbonMergeEventArgs e);
    public class RibbonMergeEventArgs : EventArgs
    {
        public RibbonMergeEventArgs(RibbonControl mergeOwner, RibbonControl mergedChild) { MergeOwner = mergeOwner; MergedChild = mergedChild; }
        public RibbonControl MergeOwner { get; }
        public RibbonControl MergedChild { get; }
    }
    public delegate void RibbonPageChangingEventHandler(object sender, RibbonPageChangingEventArgs e);
    public class RibbonPageChangingEventArgs : CancelEventArgs
    {
        public RibbonPageChangingEventArgs(RibbonPage page, RibbonPage prevPage) { Page = page; PrevPage = prevPage; }
        public RibbonPage Page { get; }
        public RibbonPage PrevPage { get; }
    }

    public class RibbonPageGroupItemLinkCollection : BarItemLinkCollection
    {
        public RibbonPageGroupItemLinkCollection(RibbonPageGroup group) : base(group) { PageGroup = group; }
        public RibbonPageGroup PageGroup { get; }
    }

    public class RibbonPageGroup : Component
    {
        string text = ""; bool visible = true, enabled = true;
        public RibbonPageGroup() { ItemLinks = new RibbonPageGroupItemLinkCollection(this); ItemLinks.Changed += (s, e) => OnChanged(); }
        public RibbonPageGroup(string text) : this() { this.text = text; }
        internal event EventHandler Changed;
        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); Page?.OnChanged(); }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Text { get => text; set { if (text == (value ?? "")) return; text = value ?? ""; OnChanged(); } }
        public bool Visible { get => visible; set { if (visible == value) return; visible = value; OnChanged(); } }
        public bool Enabled { get => enabled; set { if (enabled == value) return; enabled = value; OnChanged(); } }
        public bool ShowCaptionButton { get; set; } = true;
        public Commands.Ribbon.ShowCaptionButtonMode CaptionButtonVisible { get; set; }
        public bool AllowMinimize { get; set; } = true;
        public bool AllowTextClipping { get; set; } = true;
        public Image Glyph { get; set; }
        public Image ImageOptionsImage { get; set; }
        public string KeyTip { get; set; }
        public RibbonPageGroupItemLinkCollection ItemLinks { get; }
        public RibbonPage Page { get; internal set; }
        public RibbonControl Ribbon => Page?.Ribbon;
        /// <summary>
        /// CaptionButtonClick is never raised here, and no caption button is drawn whatever
        /// ShowCaptionButton says. In DevExpress, the button in the group caption's corner raises
        /// it.
        /// </summary>
        public event EventHandler CaptionButtonClick;
    }

    public class RibbonPageGroupCollection : IEnumerable<RibbonPageGroup>
    {
        readonly List<RibbonPageGroup> groups = new List<RibbonPageGroup>();
        readonly RibbonPage page;
        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }
        public int Count => groups.Count;
        public RibbonPageGroup this[int index] => groups[index];
        public RibbonPageGroup this[string name] => groups.FirstOrDefault(g => g.Name == name);
        public RibbonPageGroup GetGroupByName(string name) => this[name];
        public void Add(RibbonPageGroup g) { Insert(groups.Count, g); }
        public void AddRange(RibbonPageGroup[] gs) { foreach (var g in gs) { groups.Add(g); g.Page = page; } page.OnChanged(); }
        public void Insert(int index, RibbonPageGroup g) { groups.Insert(Math.Max(0, Math.Min(index, groups.Count)), g); g.Page = page; page.OnChanged(); }
        public void Remove(RibbonPageGroup g) { if (groups.Remove(g)) { g.Page = null; page.OnChanged(); } }
        public bool Contains(RibbonPageGroup g) => groups.Contains(g);
        public int IndexOf(RibbonPageGroup g) => groups.IndexOf(g);
        public void Clear() { groups.Clear(); page.OnChanged(); }
        public IEnumerator<RibbonPageGroup> GetEnumerator() => groups.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => groups.GetEnumerator();
    }

    public class RibbonPage : Component
    {
        string text = ""; bool visible = true;
        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public RibbonPage(string text) : this() { this.text = text; }
        internal event EventHandler Changed;
        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        internal event EventHandler TextChanged;
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Text { get => text; set { if (text == (value ?? "")) return; text = value ?? ""; TextChanged?.Invoke(this, EventArgs.Empty); } }
        public bool Visible { get => visible; set { if (visible == value) return; visible = value; OnChanged(); } }
        public Image Image { get; set; }
        public string KeyTip { get; set; }
        /// <summary>
        /// MergeOrder is not read: merged pages always follow the owner's pages, in the child's
        /// order, and pages with the same text appear twice. DevExpress orders merged pages by
        /// MergeOrder and combines pages that share a caption.
        /// </summary>
        public int MergeOrder { get; set; }
        public RibbonPageGroupCollection Groups { get; }
        public RibbonControl Ribbon { get; internal set; }
        public RibbonPageGroup GetGroupByName(string name) => Groups[name];
        public List<ReduceOperation> ReduceOperations { get; } = new List<ReduceOperation>();
    }

    public class RibbonPageCollection : IEnumerable<RibbonPage>
    {
        readonly List<RibbonPage> pages = new List<RibbonPage>();
        readonly RibbonControl ribbon; readonly bool own;
        internal RibbonPageCollection(RibbonControl ribbon, bool own) { this.ribbon = ribbon; this.own = own; }
        internal event EventHandler Changed;
        void Raise() => Changed?.Invoke(this, EventArgs.Empty);
        public int Count => pages.Count;
        public RibbonPage this[int index] => pages[index];
        public RibbonPage this[string text] => pages.FirstOrDefault(p => p.Text == text);
        public RibbonPage GetPageByName(string name) => pages.FirstOrDefault(p => p.Name == name);
        public RibbonPage GetPageByText(string text) => this[text];
        public void Add(RibbonPage p) => Insert(pages.Count, p);
        public void AddRange(RibbonPage[] ps) { foreach (var p in ps) Attach(p, pages.Count); Raise(); }
        public void Insert(int index, RibbonPage p) { Attach(p, index); Raise(); }
        void Attach(RibbonPage p, int index) { pages.Insert(Math.Max(0, Math.Min(index, pages.Count)), p); if (own) p.Ribbon = ribbon; }
        public void Remove(RibbonPage p) { if (pages.Remove(p)) Raise(); }
        public void Clear() { pages.Clear(); Raise(); }
        public bool Contains(RibbonPage p) => pages.Contains(p);
        public int IndexOf(RibbonPage p) => pages.IndexOf(p);
        internal void SetAll(IEnumerable<RibbonPage> ps) { pages.Clear(); pages.AddRange(ps); Raise(); }
        public IEnumerator<RibbonPage> GetEnumerator() => pages.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => pages.GetEnumerator();
    }

    public class RibbonBarManager : BarManager
    {
        public RibbonBarManager(RibbonControl ribbon) { Ribbon = ribbon; }
        public RibbonControl Ribbon { get; }
    }

    public class RibbonExpandCollapseItem : BarButtonItem
    {
        /// <summary>
        /// The expand/collapse item yields no view, so no button for it appears on this ribbon. In
        /// DevExpress, it is the button that minimizes and restores the ribbon.
        /// </summary>
        protected internal override IEnumerable<ToolStripItem> CreateViews(bool large, bool inMenu) { yield break; }
    }

    public class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) : base(container) { }
        /// <summary>
        /// ShowRightPane and RightPaneWidth are only stored, so no right pane is drawn in the menu.
        /// DevExpress shows a right pane while ShowRightPane is set.
        /// </summary>
        public bool ShowRightPane { get; set; }
        public int RightPaneWidth { get; set; }
    }

    /// <summary>The ribbon: page tabs over the groups of the selected page.</summary>
    public class RibbonControl : Control, ISupportInitialize, DevExpress.Utils.Menu.IDXMenuManager
    {
        public void ShowPopupMenu(DevExpress.Utils.Menu.DXPopupMenu menu, Control control, Point pos) => menu?.Show(control, pos);
        readonly ToolStrip pageStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System, Padding = new Padding(4, 0, 4, 0) };
        readonly FlowLayoutPanel groupHost = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true, Padding = new Padding(2), BackColor = SystemColors.ControlLightLight };
        RibbonPage selectedPage; int init; bool dirty; Form hookedForm;
        public RibbonControl()
        {
            Manager = new RibbonBarManager(this);
            Pages = new RibbonPageCollection(this, true);
            MergedPages = new RibbonPageCollection(this, false);
            Pages.Changed += (s, e) => Rebuild();
            ExpandCollapseItem = new RibbonExpandCollapseItem { Name = "ExpandCollapseItem" };
            SetStyle(ControlStyles.Selectable, false);
            Controls.Add(groupHost);
            Controls.Add(pageStrip);
            Dock = DockStyle.Top;
            Height = 116;
        }
        protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); PerformLayout(); }
        public RibbonBarManager Manager { get; }
        public BarItems Items => Manager.Items;
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public RibbonPageCollection Pages { get; }
        public RibbonPageCollection MergedPages { get; }
        public RibbonControl MergedRibbon { get; private set; }
        public RibbonControl MergeOwner { get; private set; }
        public BarItem ExpandCollapseItem { get; }
        public int MaxItemId { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public PopupMenu ApplicationButtonDropDownControl { get; set; }
        /// <summary>
        /// ToolbarLocation, RibbonStyle, ShowPageHeadersMode, Minimized and AllowMinimizeRibbon are
        /// only stored. This ribbon has no quick access toolbar, always shows page headers and
        /// never collapses. In DevExpress, setting Minimized to true collapses the ribbon to its
        /// page headers.
        /// </summary>
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        /// <summary>
        /// MdiMergeStyle is not read: HookForm merges the active child's ribbon in every case.
        /// DevExpress merges only as this setting allows, so Never stops merging there.
        /// </summary>
        public RibbonMdiMergeStyle MdiMergeStyle { get; set; }
        public bool AllowMinimizeRibbon { get; set; } = true;
        public bool AutoHideEmptyItems { get; set; }
        public bool TransparentEditors { get; set; }
        public bool ShowApplicationButton2 { get; set; }
        public DevExpress.Utils.DefaultBoolean ShowApplicationButton { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public bool ShowExpandCollapseButton2 { get; set; }
        public DevExpress.Utils.DefaultBoolean ShowExpandCollapseButton { get; set; }
        public bool Minimized { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public string ApplicationButtonText { get; set; }
        public Image ApplicationIcon { get; set; }
        public event RibbonMergeEventHandler Merge;
        public event RibbonMergeEventHandler UnMerge;
        public event EventHandler SelectedPageChanged;
        public event RibbonPageChangingEventHandler SelectedPageChanging;
        public event ItemClickEventHandler ItemClick { add => Manager.ItemClick += value; remove => Manager.ItemClick -= value; }

        IEnumerable<RibbonPage> ShownPages => Pages.Concat(MergedPages).Where(p => p.Visible);

        public RibbonPage SelectedPage
        {
            get => selectedPage;
            set
            {
                if (value == selectedPage) return;
                var e = new RibbonPageChangingEventArgs(value, selectedPage);
                SelectedPageChanging?.Invoke(this, e);
                if (e.Cancel) return;
                selectedPage = value;
                ShowGroups();
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Shows the pages of another ribbon among these (the active MDI child's ribbon).</summary>
        public void MergeRibbon(RibbonControl child)
        {
            if (child == null || child == this || child == MergedRibbon) return;
            UnMergeRibbon();
            MergedRibbon = child;
            child.MergeOwner = this;
            MergedPages.SetAll(child.Pages);
            child.Pages.Changed += OnMergedPagesChanged;
            child.Visible = false;
            var before = selectedPage;
            Rebuild();
            RibbonPage first = child.Pages.FirstOrDefault(p => p.Visible);
            // Rebuild may have taken the first page silently; selecting it again raises SelectedPageChanged.
            if (first != null) { selectedPage = before; SelectedPage = first; }
            Merge?.Invoke(this, new RibbonMergeEventArgs(this, child));
        }
        public void UnMergeRibbon()
        {
            var child = MergedRibbon;
            if (child == null) return;
            child.Pages.Changed -= OnMergedPagesChanged;
            MergedRibbon = null;
            child.MergeOwner = null;
            MergedPages.SetAll(new RibbonPage[0]);
            if (!child.IsDisposed && child.FindForm()?.MdiParent == null) child.Visible = true;
            Rebuild();
            UnMerge?.Invoke(this, new RibbonMergeEventArgs(this, child));
        }
        void OnMergedPagesChanged(object sender, EventArgs e) { if (MergedRibbon != null) MergedPages.SetAll(MergedRibbon.Pages); Rebuild(); }

        readonly HashSet<RibbonPage> watched = new HashSet<RibbonPage>();
        void Rebuild()
        {
            if (init > 0 || IsDisposed) { dirty = true; return; }
            dirty = false;
            foreach (var p in Pages.Concat(MergedPages)) if (watched.Add(p))
            {
                p.Changed += (s, e) => { if (Pages.Contains(p) || MergedPages.Contains(p)) Rebuild(); };
                // A new text only retitles the page's tab: the groups stay as they are, with the keyboard where it is.
                p.TextChanged += (s, e) => { foreach (var b in pageStrip.Items.OfType<ToolStripButton>().Where(b => b.Tag == p)) b.Text = p.Text; };
            }
            pageStrip.SuspendLayout();
            foreach (ToolStripItem i in pageStrip.Items.Cast<ToolStripItem>().ToArray()) { if (i is ToolStripDropDownItem d && d.HasDropDownItems) d.DropDown.Dispose(); i.Dispose(); }
            pageStrip.Items.Clear();
            if (ApplicationButtonDropDownControl != null)
            {
                var menu = ApplicationButtonDropDownControl;
                var app = new ToolStripDropDownButton(string.IsNullOrEmpty(ApplicationButtonText) ? "☰" : ApplicationButtonText) { ShowDropDownArrow = false };
                app.DropDownItems.Add(new ToolStripSeparator());
                app.DropDownOpening += (s, e) => menu.FillMenu(app.DropDownItems);
                pageStrip.Items.Add(app);
            }
            var shown = ShownPages.ToList();
            // A selected page that is hidden or removed gives the selection to the first page shown, which is a change of page.
            bool lost = selectedPage != null && !shown.Contains(selectedPage);
            if (selectedPage == null || lost) selectedPage = shown.FirstOrDefault();
            foreach (var page in shown)
            {
                var p = page;
                var b = new ToolStripButton(p.Text) { Tag = p, Checked = p == selectedPage, DisplayStyle = ToolStripItemDisplayStyle.Text, Padding = new Padding(6, 0, 6, 0) };
                b.Click += (s, e) => SelectedPage = p;
                pageStrip.Items.Add(b);
            }
            pageStrip.ResumeLayout();
            ShowGroups();
            if (lost) SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }
        void ShowGroups()
        {
            if (init > 0) { dirty = true; return; }
            foreach (ToolStripButton b in pageStrip.Items.OfType<ToolStripButton>()) b.Checked = b.Text == selectedPage?.Text && ShownPages.FirstOrDefault(p => p.Text == b.Text) == selectedPage;
            // An editor in the groups that has the keyboard is kept, as it is, in place of its new copy on the same page: a new
            // copy would start with its caret before the text, and the keys typed meanwhile would go to the disposed one.
            var hosts = GroupHosts().ToList(); int focused = hosts.FindIndex(h => h.Control.ContainsFocus); var page = selectedPage;
            var kept = focused >= 0 ? hosts[focused] : null;
            kept?.Owner.Items.Remove(kept);
            groupHost.SuspendLayout();
            groupHost.AutoScrollPosition = Point.Empty;
            // A disposed editor's Leave may show the groups again meanwhile; the groups it added are disposed too.
            while (groupHost.Controls.Count > 0) groupHost.Controls[0].Dispose();
            if (selectedPage != null)
            {
                // Each group is put at its place before it is shown: shown over the mouse pointer, an item would take the hover look and keep it.
                int left = groupHost.Padding.Left;
                foreach (var g in selectedPage.Groups.Where(x => x.Visible))
                {
                    var view = CreateGroupView(g);
                    view.Location = new Point(left + view.Margin.Left, groupHost.Padding.Top + view.Margin.Top);
                    left += view.Width + view.Margin.Horizontal;
                    groupHost.Controls.Add(view);
                }
            }
            var copy = kept != null && page == selectedPage ? GroupHosts().ElementAtOrDefault(focused) : null;
            if (copy != null && copy.Control.GetType() == kept.Control.GetType())
            {
                var strip = copy.Owner;
                strip.Items.Insert(strip.Items.IndexOf(copy), kept);
                strip.Items.Remove(copy);
                copy.Dispose();
            }
            else kept?.Dispose();
            groupHost.ResumeLayout();
            // Mono keeps the items a strip laid out before it reached its width in the strip's overflow places
            // (drawn over the first items); laying each strip out again at its size puts them side by side.
            foreach (Control c in groupHost.Controls) foreach (var strip in c.Controls.OfType<ToolStrip>()) strip.PerformLayout();
            FitGroupHeights();
            groupHost.Invalidate();
            if (focused >= 0 && page == selectedPage) GroupHosts().ElementAtOrDefault(focused)?.Control.Focus();
        }
        IEnumerable<ToolStripControlHost> GroupHosts() => groupHost.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<ToolStrip>()).SelectMany(s => s.Items.OfType<ToolStripControlHost>());
        /// <summary>Groups wider than the ribbon scroll sideways; they are then lowered by the scroll bar's height so no vertical bar comes up.</summary>
        void FitGroupHeights()
        {
            var groups = groupHost.Controls.Cast<Control>().ToArray();
            bool wide = groups.Sum(c => c.Width + c.Margin.Horizontal) + groupHost.Padding.Horizontal > groupHost.Width;
            foreach (Control c in groups) c.Height = Math.Max(40, groupHost.Height - 6 - (wide ? SystemInformation.HorizontalScrollBarHeight : 0));
        }
        Control CreateGroupView(RibbonPageGroup g)
        {
            var strip = ItemTips.Attach(new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System, ImageScalingSize = new Size(32, 32), BackColor = SystemColors.ControlLightLight, Enabled = g.Enabled, AutoSize = false, CanOverflow = false });
            foreach (BarItemLink l in g.ItemLinks)
            {
                if (l.Item == null || !l.Visible) continue;
                if (l.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                bool large = l.Item.LargeGlyph != null && (l.Item.RibbonStyle == RibbonItemStyles.Default || (l.Item.RibbonStyle & RibbonItemStyles.Large) != 0);
                BarItem.CreatingForRibbon = true;
                try { foreach (var v in l.Item.CreateViews(large, false)) strip.Items.Add(v); }
                finally { BarItem.CreatingForRibbon = false; }
            }
            var caption = new Label { Text = g.Text, Dock = DockStyle.Bottom, Height = 16, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText, UseMnemonic = false };
            var panel = new Panel { Margin = new Padding(0, 0, 2, 0), BorderStyle = BorderStyle.None, Height = Math.Max(40, groupHost.ClientSize.Height - 6) };
            panel.Controls.Add(strip);
            panel.Controls.Add(caption);
            panel.Paint += (s, e) => e.Graphics.DrawLine(SystemPens.ControlDark, panel.Width - 1, 4, panel.Width - 1, panel.Height - 4);
            int captionW = TextRenderer.MeasureText(g.Text, Font).Width + 12;
            void fit() => panel.Width = Math.Max(strip.Items.Cast<ToolStripItem>().Where(i => !(i.Tag is BarItem.ViewTag t && !t.Shown)).Sum(i => i.GetPreferredSize(Size.Empty).Width + i.Margin.Horizontal) + 10, captionW);
            fit();
            foreach (ToolStripItem i in strip.Items)
                i.TextChanged += (s, e) => { int old = panel.Width; fit(); if (panel.Width != old) { strip.PerformLayout(); FitGroupHeights(); groupHost.PerformLayout(); } };
            return panel;
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FitGroupHeights();
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); HookForm(); }
        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); HookForm(); }
        /// <summary>Runs the item shortcuts from the form's keys and, in an MDI parent, merges the active child's ribbon.</summary>
        void HookForm()
        {
            var form = FindForm();
            if (form == hookedForm) return;
            hookedForm = form;
            if (form == null) return;
            Manager.HookKeys(form);
            form.MdiChildActivate += (s, a) => OnMdiChildActivate(form);
        }
        void OnMdiChildActivate(Form parent)
        {
            Form child = parent.ActiveMdiChild;
            RibbonControl childRibbon = child == null || child.IsDisposed || child.Disposing ? null : FindRibbon(child);
            if (childRibbon == MergedRibbon) return;
            UnMergeRibbon();
            if (childRibbon != null)
            {
                MergeRibbon(childRibbon);
                child.FormClosed -= OnMergedChildClosed;
                child.FormClosed += OnMergedChildClosed;
            }
        }
        void OnMergedChildClosed(object sender, FormClosedEventArgs e)
        {
            if (MergedRibbon != null && MergedRibbon.FindForm() == sender) UnMergeRibbon();
            // Mono raises no MdiChildActivate for the child left active once the closed one is gone.
            var parent = hookedForm;
            if (parent != null && parent.IsHandleCreated && !parent.IsDisposed)
                parent.BeginInvoke((Action)(() => { if (!IsDisposed && !parent.IsDisposed) OnMdiChildActivate(parent); }));
        }
        static RibbonControl FindRibbon(Control c)
        {
            foreach (Control child in c.Controls)
            {
                if (child is RibbonControl r) return r;
                var found = FindRibbon(child);
                if (found != null) return found;
            }
            return null;
        }

        public void BeginInit() { init++; }
        public void EndInit() { if (--init <= 0) { init = 0; if (dirty || true) Rebuild(); } }
        public void ForceInitialize() => Rebuild();
        public void Refresh2() => Rebuild();
        public void Minimize() { }
    }

    /// <summary>The status bar of a ribbon form, a StatusStrip of its item links.</summary>
    public class RibbonStatusBar : Control
    {
        readonly StatusStrip strip = new StatusStrip { Dock = DockStyle.Fill, SizingGrip = false };
        public RibbonStatusBar()
        {
            ItemLinks = new BarItemLinkCollection(this);
            ItemLinks.Changed += (s, e) => PopupMenu.Fill(strip.Items, ItemLinks, false);
            Controls.Add(strip);
            Dock = DockStyle.Bottom;
            Height = 24;
        }
        public BarItemLinkCollection ItemLinks { get; }
        public RibbonControl Ribbon { get; set; }
        protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); PerformLayout(); }
    }

}

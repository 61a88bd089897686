// Stand-in for the DevExpress UI (XtraBars.Docking), written for this project: a dock panel is a panel docked
// at a form edge with a caption bar; auto-hide collapses it to a strip that expands on click.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    /// <summary>
    /// Imitates the DevExpress docking types with plain WinForms panels. DockManager keeps a flat
    /// list of panels and adds new ones straight to its Form. Each DockPanel handles showing,
    /// hiding and auto-hide collapsing itself, through its Visibility setter, caption painting and
    /// click handling. Visible Fill panels nested in another panel split its height.
    /// </summary>
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);
    public class DockPanelEventArgs : EventArgs { public DockPanelEventArgs(DockPanel panel) { Panel = panel; } public DockPanel Panel { get; } }
    public delegate void DockPanelCancelEventHandler(object sender, DockPanelCancelEventArgs e);
    public class DockPanelCancelEventArgs : DockPanelEventArgs { public DockPanelCancelEventArgs(DockPanel panel) : base(panel) { } public bool Cancel { get; set; } }
    public delegate void StartSizingEventHandler(object sender, StartSizingEventArgs e);
    public class StartSizingEventArgs : DockPanelCancelEventArgs { public StartSizingEventArgs(DockPanel panel) : base(panel) { } }
    public delegate void VisibilityChangedEventHandler(object sender, VisibilityChangedEventArgs e);
    public class VisibilityChangedEventArgs : DockPanelEventArgs
    {
        public VisibilityChangedEventArgs(DockPanel panel, DockVisibility visibility, DockVisibility oldVisibility) : base(panel) { Visibility = visibility; OldVisibility = oldVisibility; }
        public DockVisibility Visibility { get; }
        public DockVisibility OldVisibility { get; }
    }

    public class DockingOptions
    {
        public bool FloatOnDblClick { get; set; } = true;
        public bool HideImmediatelyOnAutoHide { get; set; }
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
        public bool ShowAutoHideButton { get; set; } = true;
        public bool ShowCaptionImage { get; set; }
        public bool AllowFloating { get; set; } = true;
    }
    public class DockPanelOptions
    {
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowAutoHideButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
        public bool AllowFloating { get; set; } = true;
        public bool FloatOnDblClick { get; set; } = true;
    }

    public class ControlContainer : Panel
    {
        public ControlContainer() { Dock = DockStyle.Fill; }
    }

    /// <summary>A side panel with a caption bar; Visibility shows, hides or auto-hides it.</summary>
    public class DockPanel : Panel
    {
        const int CaptionHeight = 20, StripWidth = 22;
        DockVisibility visibility = DockVisibility.Visible; DockingStyle dock = DockingStyle.Left;
        bool expanded = true; Size originalSize = new Size(200, 200);
        /// <summary>
        /// The caption gets only this auto-hide button: no close button is drawn, and neither
        /// DockingOptions nor Options is read. DevExpress shows a close button while
        /// ShowCloseButton is set, as it is by default.
        /// </summary>
        readonly Button hideButton = new Button { Text = "⇥", FlatStyle = FlatStyle.Flat, Size = new Size(18, 16), TabStop = false };
        public DockPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Padding = new Padding(1, CaptionHeight, 1, 1);
            hideButton.FlatAppearance.BorderSize = 0;
            hideButton.Click += (s, e) => Visibility = visibility == DockVisibility.AutoHide ? DockVisibility.Visible : DockVisibility.AutoHide;
            Controls.Add(hideButton);
            base.Dock = DockStyle.Left;
        }
        public Guid ID { get; set; }
        public Image Image { get; set; }
        public Size OriginalSize { get => originalSize; set => originalSize = value; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public DockManager DockManager { get; internal set; }
        public ControlContainer ControlContainer => Controls.OfType<ControlContainer>().FirstOrDefault();
        public string TabText { get; set; }
        public string Hint { get; set; }
        public event DockPanelEventHandler Expanded, Collapsed, ClosedPanel;
        public event VisibilityChangedEventHandler VisibilityChanged;
        public event DockPanelCancelEventHandler ClosingPanel;
        /// <summary>
        /// DockingStyle.Float maps to DockStyle.None here, so the panel stays where it is on the
        /// form. DevExpress moves a floating panel into its own floating window instead.
        /// </summary>
        public new DockingStyle Dock
        {
            get => dock;
            set
            {
                dock = value;
                base.Dock = value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom : value == DockingStyle.Right ? DockStyle.Right
                    : value == DockingStyle.Fill ? DockStyle.Fill : value == DockingStyle.Left ? DockStyle.Left : DockStyle.None;
            }
        }
        public DockVisibility Visibility
        {
            get => visibility;
            set
            {
                if (visibility == value) return;
                var old = visibility;
                visibility = value;
                expanded = value == DockVisibility.Visible;
                ApplyLayout();
                VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(this, value, old));
            }
        }
        bool Vertical => dock == DockingStyle.Left || dock == DockingStyle.Right;
        void ApplyLayout()
        {
            base.Visible = visibility != DockVisibility.Hidden;
            bool collapsed = visibility == DockVisibility.AutoHide && !expanded;
            foreach (Control c in Controls) if (c != hideButton) c.Visible = !collapsed;
            if (Vertical) Width = collapsed ? StripWidth : Math.Max(StripWidth + 10, originalSize.Width);
            else Height = collapsed ? StripWidth : Math.Max(StripWidth + 10, originalSize.Height);
            Padding = collapsed || IsContainer ? new Padding(0) : new Padding(1, CaptionHeight, 1, 1);
            hideButton.Text = visibility == DockVisibility.AutoHide ? "⇤" : "⇥";
            hideButton.Location = collapsed ? new Point(2, 2) : new Point(Width - hideButton.Width - 2, 2);
            Invalidate();
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (visibility != DockVisibility.AutoHide || expanded) { if (Vertical) { if (Width > StripWidth) originalSize.Width = Width; } else if (Height > StripWidth) originalSize.Height = Height; }
            hideButton.Location = Padding.Top == 0 ? new Point(2, 2) : new Point(Width - hideButton.Width - 2, 2);
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (visibility != DockVisibility.AutoHide) return;
            expanded = !expanded;
            ApplyLayout();
            if (expanded) Expanded?.Invoke(this, new DockPanelEventArgs(this)); else Collapsed?.Invoke(this, new DockPanelEventArgs(this));
        }
        public void ShowSliding() { if (visibility == DockVisibility.AutoHide && !expanded) OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)); }
        public void HideSliding() { if (visibility == DockVisibility.AutoHide && expanded) OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)); }
        public void Show() => Visibility = DockVisibility.Visible;
        public new void Hide() => Visibility = DockVisibility.Hidden;
        public void Close()
        {
            var e = new DockPanelCancelEventArgs(this);
            ClosingPanel?.Invoke(this, e);
            if (e.Cancel) return;
            Visibility = DockVisibility.Hidden;
            ClosedPanel?.Invoke(this, new DockPanelEventArgs(this));
        }
        /// <summary>A panel holding other dock panels shows no caption of its own; its Fill panels share its height one under another.</summary>
        bool IsContainer => Controls.OfType<DockPanel>().Any();
        bool arranging;
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is DockPanel) { hideButton.Visible = false; Padding = new Padding(0); }
        }
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            var fills = Controls.OfType<DockPanel>().Where(p => p.visibility != DockVisibility.Hidden && p.dock == DockingStyle.Fill).ToList();
            if (fills.Count < 2 || arranging) return;
            arranging = true;
            try
            {
                var r = DisplayRectangle;
                int y = r.Top;
                for (int i = 0; i < fills.Count; i++)
                {
                    int h = i == fills.Count - 1 ? r.Bottom - y : r.Height / fills.Count;
                    fills[i].Bounds = new Rectangle(r.Left, y, r.Width, h);
                    y += h;
                }
            }
            finally { arranging = false; }
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (IsContainer) return;
            bool collapsed = Padding.Top == 0;
            using (var b = new SolidBrush(SystemColors.ControlLight)) e.Graphics.FillRectangle(b, collapsed ? ClientRectangle : new Rectangle(0, 0, Width, CaptionHeight));
            int x = 4;
            if (Image != null && !collapsed) { e.Graphics.DrawImage(Image, x, 2, 16, 16); x += 20; }
            string text = TabText ?? Text;
            if (collapsed)
            {
                var state = e.Graphics.Save();
                e.Graphics.TranslateTransform(4, 24);
                if (Vertical) e.Graphics.RotateTransform(90);
                TextRenderer.DrawText(e.Graphics, text, Font, new Point(0, -14), SystemColors.ControlText);
                e.Graphics.Restore(state);
            }
            else TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(x, 0, Width - x - 24, CaptionHeight), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
        }
    }

    public class DockPanelCollection : IEnumerable<DockPanel>
    {
        readonly List<DockPanel> panels = new List<DockPanel>();
        readonly DockManager manager;
        internal DockPanelCollection(DockManager manager) { this.manager = manager; }
        public int Count => panels.Count;
        public DockPanel this[int index] => panels[index];
        public void Add(DockPanel p) { panels.Add(p); p.DockManager = manager; }
        public void AddRange(DockPanel[] ps) { foreach (var p in ps) Add(p); }
        public void Remove(DockPanel p) => panels.Remove(p);
        public IEnumerator<DockPanel> GetEnumerator() => panels.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => panels.GetEnumerator();
    }

    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { RootPanels = new DockPanelCollection(this); }
        public DockManager(IContainer container) : this() { container?.Add(this); }
        public ContainerControl Form { get; set; }
        public DockPanelCollection RootPanels { get; }
        /// <summary>
        /// Panels is the same collection as RootPanels in this stub. In DevExpress, Panels holds
        /// every panel, nested ones too, and RootPanels only the top-level ones.
        /// </summary>
        public DockPanelCollection Panels => RootPanels;
        public System.Collections.Specialized.StringCollection TopZIndexControls { get; } = new System.Collections.Specialized.StringCollection();
        public DockingOptions DockingOptions { get; } = new DockingOptions();
        public Helpers.DockMode DockMode { get; set; }
        public object MenuManager { get; set; }
        public BarAndDockingController Controller { get; set; }
        public event StartSizingEventHandler StartSizing;
        public event DockPanelEventHandler ActivePanelChanged;
        public DockPanel ActivePanel { get; set; }
        public DockPanel AddPanel(DockingStyle dock)
        {
            var p = new DockPanel { Dock = dock };
            RootPanels.Add(p);
            Form?.Controls.Add(p);
            return p;
        }
        /// <summary>
        /// BeginInit, EndInit, BeginUpdate and EndUpdate do nothing in this stub, so each change
        /// takes effect at once. DevExpress defers layout between the Begin and End calls.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }
}

namespace DevExpress.XtraBars.Docking.Helpers
{
    public enum DockMode { Standard, VS2005 }
}

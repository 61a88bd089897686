// Stand-in for the DevExpress grid written for this project: GridControl shows its main view on a DataGridView.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var v in views) if (!Contains(v)) Add(v); }
    }

    [ToolboxItem(true)]
    public partial class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;

        object dataSource;
        BaseView mainView;
        int updating;

        public GridControl()
        {
            Surface = new GridSurface(this);
            Controls.Add(Surface);
            RegisterAvailableViewsCore(AvailableViews);
        }

        public event EventHandler DataSourceChanged;

        internal GridSurface Surface { get; }

        /// <summary>The main view as it is now, without creating the default one.</summary>
        internal BaseView ShownView => mainView;

        internal InfoCollection AvailableViews { get; } = new InfoCollection();

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();

        public IDXMenuManager MenuManager { get; set; }

        /// <summary>Shows its tooltips over the grid; GetActiveObjectInfo receives mouse positions in grid coordinates.</summary>
        public ToolTipController ToolTipController
        {
            get => toolTipController;
            set
            {
                toolTipController = value;
                value?.Hook(this);
            }
        }

        ToolTipController toolTipController;

        public bool IsInitialized { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BaseView DefaultView { get; private set; }

        /// <summary>The view shown. The first view assigned becomes the default view; with none assigned, the default view is created on initialization.</summary>
        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (value == null || value == mainView) return;
                if (DefaultView == null) SetDefaultView(value);
                else ShowView(value);
            }
        }

        [DefaultValue(null)]
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (ReferenceEquals(dataSource, value)) return;
                dataSource = value;
                EnsureView();
                mainView.SetDataSource(value);
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public BaseView CreateView(string name)
        {
            var view = AvailableViews[name]?.CreateView(this);
            if (view != null) view.GridControl = this;
            return view;
        }

        public virtual void ForceInitialize()
        {
            EnsureView();
            IsInitialized = true;
            OnLoad(EventArgs.Empty);
        }

        /// <summary>Reads the data source again (an enumerable is enumerated anew) and rebuilds the rows.</summary>
        public void RefreshDataSource() => mainView?.SetDataSource(dataSource);

        /// <summary>Holds the layout of the screen until the matching EndUpdate; the rows stay current meanwhile.</summary>
        public void BeginUpdate()
        {
            updating++;
            Surface.SuspendLayout();
        }

        public void EndUpdate()
        {
            if (updating == 0) return;
            updating--;
            Surface.ResumeLayout();
            Surface.Invalidate();
        }

        protected virtual BaseView CreateDefaultView() => CreateView("GridView");

        protected virtual void RegisterAvailableViewsCore(InfoCollection collection) => collection.Add(new GridInfoRegistrator());

        protected virtual void SetDefaultView(BaseView view)
        {
            DefaultView = view;
            ShowView(view);
        }

        void ShowView(BaseView view)
        {
            mainView?.Detach();
            mainView = view;
            view.GridControl = this;
            if (!ViewCollection.Contains(view)) ViewCollection.Add(view);
            view.SetDataSource(dataSource);
            view.Attach();
        }

        void EnsureView()
        {
            if (mainView == null) SetDefaultView(CreateDefaultView());
        }

        bool loaded;

        /// <summary>Raises Load once: on ForceInitialize or when the control is first shown, whichever comes first.</summary>
        protected override void OnLoad(EventArgs e)
        {
            EnsureView();
            if (loaded) return;
            loaded = true;
            IsInitialized = true;
            base.OnLoad(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (!Surface.Focused) Surface.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var view in ViewCollection) view.Detach();
            base.Dispose(disposing);
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        internal void ForwardMouse(MouseEventArgs e, int kind)
        {
            var m = new MouseEventArgs(e.Button, e.Clicks, e.X + Surface.Left, e.Y + Surface.Top, e.Delta);
            switch (kind)
            {
                case 0: OnMouseDown(m); (mainView as ColumnView)?.RaiseMouseDown(m); (mainView as GridView)?.OnSurfaceMouseDown(m); break;
                case 1: OnMouseUp(m); break;
                case 2: OnMouseMove(m); break;
                case 3: OnMouseClick(m); break;
                case 4: OnMouseDoubleClick(m); break;
            }
        }

        internal void ForwardClick(EventArgs e, bool twice)
        {
            if (twice) OnDoubleClick(e); else OnClick(e);
        }

        internal void ForwardKey(KeyEventArgs e, bool down)
        {
            if (down) OnKeyDown(e); else OnKeyUp(e);
        }

        internal void ForwardKeyPress(KeyPressEventArgs e) => OnKeyPress(e);
    }

    /// <summary>The DataGridView that shows the grid's main view: a virtual-mode list whose rows are the view's row handles.</summary>
    internal sealed class GridSurface : DataGridView
    {
        readonly GridControl grid;

        internal bool Syncing;
        bool closing;

        public GridSurface(GridControl grid)
        {
            this.grid = grid;
            Dock = DockStyle.Fill;
            VirtualMode = true;
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AllowUserToOrderColumns = false;
            AutoGenerateColumns = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            BorderStyle = BorderStyle.None;
            BackgroundColor = SystemColors.Window;
            RowHeadersWidth = 22;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            StandardTab = true;
            ShowCellToolTips = false;
            DoubleBuffered = true;
            // Mono places the vertical scroll bar only when it lays the grid out; a bar shown after the last layout stayed at the top left.
            VerticalScrollBar.VisibleChanged += (s, e) => { if (IsHandleCreated && !IsDisposed) BeginInvoke((Action)PerformLayout); };
        }

        GridView View => grid.ShownView as GridView;

        /// <summary>Width the vertical scroll bar takes when the rows are taller than the client area.</summary>
        internal int VScrollWidth => VerticalScrollBar.Visible || RowCount * RowTemplate.Height + (ColumnHeadersVisible ? ColumnHeadersHeight : 0) > ClientSize.Height ? VerticalScrollBar.Width : 0;

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValueNeeded(e);
            View?.OnCellValueNeeded(e);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.RowIndex >= 0) View?.OnCellFormatting(e);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0) View?.OnCellPainting(e);
        }

        /// <summary>A new binding context moves the current cell to the first row, which also selects that row; the view's focused row and a multiple selection are put back.</summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            var wasSyncing = Syncing;
            Syncing = true;
            var selected = new System.Collections.Generic.List<int>();
            if (MultiSelect) foreach (DataGridViewRow row in SelectedRows) selected.Add(row.Index);
            base.OnBindingContextChanged(e);
            Syncing = wasSyncing;
            View?.FocusChanged();
            PutBackSelection(selected);
        }

        /// <summary>Leaves a multiple selection as it was before the base step that moved the current cell, which selected the first row on its own.</summary>
        void PutBackSelection(System.Collections.Generic.List<int> selected)
        {
            if (!MultiSelect) return;
            var wasSyncing = Syncing;
            Syncing = true;
            ClearSelection();
            foreach (var i in selected) if (i < RowCount) Rows[i].Selected = true;
            Syncing = wasSyncing;
        }

        /// <summary>Creating the handle also moves the current cell to the first row, which clears a multiple selection and selects that row; the view's focused row and selection are put back.</summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            var wasSyncing = Syncing;
            Syncing = true;
            var selected = new System.Collections.Generic.List<int>();
            if (MultiSelect) foreach (DataGridViewRow row in SelectedRows) selected.Add(row.Index);
            base.OnHandleCreated(e);
            Syncing = wasSyncing;
            View?.FocusChanged();
            PutBackSelection(selected);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (!Syncing) View?.OnSurfaceCurrentCellChanged();
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (!Syncing && !closing) View?.OnSurfaceSelectionChanged();
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            View?.OnColumnHeaderClick(e);
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            View?.OnSurfaceScroll(e);
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            if (!Syncing) View?.OnUserColumnWidthChanged(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            View?.ApplyWidths();
            View?.RaiseLayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            View?.OnSurfacePaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A click gives the grid the keyboard. Mono's click only selects it, and focuses it only while its window has the
            // focus; after a message box closes no window has it (Mono gives it back to the owner through the window manager).
            if (!Focused) Focus();
            var hit = HitTest(e.X, e.Y);
            var view = View;
            // With check-box selection, a click in the check column toggles that row alone.
            if (view != null && e.Button == MouseButtons.Left && hit.Type == DataGridViewHitTestType.Cell && hit.ColumnIndex == 0 && Columns[0] is DataGridViewCheckBoxColumn && Columns[0].Tag == null)
            {
                Rows[hit.RowIndex].Selected = !Rows[hit.RowIndex].Selected;
                InvalidateRow(hit.RowIndex);
                grid.ForwardMouse(e, 0);
                return;
            }
            base.OnMouseDown(e);
            grid.ForwardMouse(e, 0);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            grid.ForwardMouse(e, 1);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            grid.ForwardMouse(e, 2);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            grid.ForwardMouse(e, 3);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            grid.ForwardMouse(e, 4);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            grid.ForwardClick(e, false);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            grid.ForwardClick(e, true);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            grid.ForwardKey(e, true);
            if (!e.Handled) base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            grid.ForwardKey(e, false);
            if (!e.Handled) base.OnKeyUp(e);
        }

        protected override void Dispose(bool disposing)
        {
            closing = true;
            base.Dispose(disposing);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            grid.ForwardKeyPress(e);
            if (!e.Handled) View?.OnSurfaceKeyPress(e);
            if (!e.Handled) base.OnKeyPress(e);
        }
    }
}

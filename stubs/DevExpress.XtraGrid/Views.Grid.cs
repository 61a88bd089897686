// Stand-in for the DevExpress grid written for this project: GridView, shown on the grid's DataGridView surface, with
// its options, appearances, hit info, view info, registrator and event args.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// A GridView that mirrors its visible columns, row count, focus, selection and sort glyphs
    /// onto a WinForms DataGridView surface, but only while it is the grid's shown view. The
    /// surface's cell events call back into the view for values, styles and painting, and the view
    /// raises its own events from them. LayoutChanged rebuilds the surface columns only when the
    /// visible columns, their picture-edit kinds or the check-box column change. It then resets the
    /// row count and widths and ends with FocusChanged. Syncing is set while the view pushes its
    /// state to the surface.
    /// </summary>
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public enum RowVisibleState { Hidden, Visible, Partially }

    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public enum GridMenuType { Column, Group, Summary, User, Row, AutoFilter }

    public class GridView : ColumnView
    {
        object[] shown = new object[0];
        bool checkColumn;
        int topRow;

        public GridView() : this(null) { }

        public GridView(GridControl grid)
        {
            GridControl = grid;
            Appearance.FocusedRow.Changed += (s, e) => LayoutChanged();
        }

        public event CellValueChangedEventHandler CellValueChanging;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event EventHandler TopRowChanged;

        protected internal override string ViewName => "GridView";

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        /// <summary>The colours the rows are painted with: <see cref="Appearance"/> where set, else the system colours.</summary>
        public GridViewAppearances PaintAppearance
        {
            get
            {
                // Colours that are not set fall back to fixed system colours here, while the
                // DevExpress grid takes them from its current skin.
                var a = new GridViewAppearances();
                a.FocusedRow.BackColor = Pick(Appearance.FocusedRow.BackColor, SystemColors.Highlight);
                a.FocusedRow.ForeColor = Pick(Appearance.FocusedRow.ForeColor, SystemColors.HighlightText);
                a.SelectedRow.BackColor = Pick(Appearance.SelectedRow.BackColor, a.FocusedRow.BackColor);
                a.SelectedRow.ForeColor = Pick(Appearance.SelectedRow.ForeColor, a.FocusedRow.ForeColor);
                a.HideSelectionRow.BackColor = Pick(Appearance.HideSelectionRow.BackColor, SystemColors.InactiveCaption);
                a.HideSelectionRow.ForeColor = Pick(Appearance.HideSelectionRow.ForeColor, SystemColors.InactiveCaptionText);
                a.Row.BackColor = Pick(Appearance.Row.BackColor, SystemColors.Window);
                a.Row.ForeColor = Pick(Appearance.Row.ForeColor, SystemColors.WindowText);
                return a;
            }
        }

        static Color Pick(Color c, Color fallback) => c.IsEmpty ? fallback : c;

        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();

        public DrawFocusRectStyle FocusRectStyle { get; set; }

        public int BestFitMaxRowCount { get => OptionsView.BestFitMaxRowCount; set => OptionsView.BestFitMaxRowCount = value; }

        public int TopRowIndex
        {
            get => Surface != null && Surface.RowCount > 0 ? Math.Max(0, Surface.HitTest(Surface.RowHeadersWidth + 2, (Surface.ColumnHeadersVisible ? Surface.ColumnHeadersHeight : 0) + 2).RowIndex) : 0;
            set
            {
                if (Surface == null || !IsValidRowHandle(value) || value == TopRowIndex) return;
                try { Surface.FirstDisplayedScrollingRowIndex = value; } catch (InvalidOperationException) { }
            }
        }

        GridSurface Surface => GridControl?.ShownView == this ? GridControl.Surface : null;

        internal override BaseViewInfo CreateDefaultViewInfo() => new GridViewInfo(this);

        public void BestFitColumns() => BestFitColumns(false);

        /// <summary>Sets every visible column that is not of fixed width to the width its view info calculates.</summary>
        public void BestFitColumns(bool fast)
        {
            var info = (GridViewInfo)GetViewInfo();
            foreach (var c in VisibleColumns.Where(o => !o.OptionsColumn.FixedWidth).ToList()) c.Width = info.CalcColumnBestWidth(c);
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new GridHitInfo { HitPoint = pt, RowHandle = GridControl.InvalidRowHandle };
            var s = Surface;
            if (s == null) return info;
            var hit = s.HitTest(pt.X - s.Left, pt.Y - s.Top);
            if ((hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader) && IsValidRowHandle(hit.RowIndex))
            {
                info.InRow = true;
                info.RowHandle = hit.RowIndex;
            }
            if (hit.ColumnIndex >= 0 && hit.ColumnIndex < s.Columns.Count) info.Column = s.Columns[hit.ColumnIndex].Tag as GridColumn;
            info.InColumnPanel = hit.Type == DataGridViewHitTestType.ColumnHeader;
            return info;
        }

        public void MakeRowVisible(int rowHandle)
        {
            var s = Surface;
            if (s == null || !IsValidRowHandle(rowHandle) || rowHandle >= s.RowCount || IsRowVisible(rowHandle) == RowVisibleState.Visible) return;
            try { s.FirstDisplayedScrollingRowIndex = rowHandle; } catch (InvalidOperationException) { }
        }

        public RowVisibleState IsRowVisible(int rowHandle)
        {
            var s = Surface;
            if (s == null || !IsValidRowHandle(rowHandle) || rowHandle >= s.RowCount || !s.IsHandleCreated) return RowVisibleState.Hidden;
            if (s.GetRowDisplayRectangle(rowHandle, false).Height == 0) return RowVisibleState.Hidden;
            return s.GetRowDisplayRectangle(rowHandle, true).Height == s.Rows[rowHandle].Height ? RowVisibleState.Visible : RowVisibleState.Partially;
        }

        public void SelectAll()
        {
            if (IsMultiSelect) Surface?.SelectAll();
        }

        public override void SelectRow(int rowHandle)
        {
            var s = Surface;
            if (IsMultiSelect && s != null && IsValidRowHandle(rowHandle) && rowHandle < s.RowCount) s.Rows[rowHandle].Selected = true;
        }

        public override int[] GetSelectedRows()
        {
            var s = Surface;
            if (!IsMultiSelect || s == null) return base.GetSelectedRows();
            return s.SelectedRows.Cast<DataGridViewRow>().Select(o => o.Index).Where(IsValidRowHandle).OrderBy(o => o).ToArray();
        }

        public override void RefreshRow(int rowHandle)
        {
            var s = Surface;
            if (s != null && IsValidRowHandle(rowHandle) && rowHandle < s.RowCount) s.InvalidateRow(rowHandle);
        }

        internal override void Attach()
        {
            LayoutChanged();
            RowsChanged();
        }

        internal override void RowsChanged() => LayoutChanged();

        internal override void FocusChanged()
        {
            var s = Surface;
            if (s == null) return;
            s.Syncing = true;
            try
            {
                var h = FocusedRowHandle;
                var visible = IsValidRowHandle(h) && h < s.RowCount && s.Columns.Count > 0;
                if (visible ? s.CurrentCell == null || s.CurrentCell.RowIndex != h : !IsValidRowHandle(h) && s.CurrentCell != null)
                {
                    // Moving the focus, or taking it off the rows, keeps a multiple selection as it was.
                    var selected = IsMultiSelect ? s.SelectedRows.Cast<DataGridViewRow>().Select(o => o.Index).ToList() : null;
                    s.CurrentCell = visible ? s[s.CurrentCell?.ColumnIndex ?? s.Columns.Cast<DataGridViewColumn>().First(o => o.Visible).Index, h] : null;
                    if (selected != null)
                    {
                        s.ClearSelection();
                        foreach (var i in selected) s.Rows[i].Selected = true;
                    }
                }
                if (visible && !IsMultiSelect && !s.Rows[h].Selected) s.Rows[h].Selected = true;
            }
            catch (InvalidOperationException) { }
            finally
            {
                s.Syncing = false;
            }
        }

        internal override void LayoutChanged()
        {
            base.LayoutChanged();
            var s = Surface;
            if (s == null) return;
            s.Syncing = true;
            try
            {
                var columns = VisibleColumns.ToArray();
                var check = IsMultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect;
                var kinds = columns.Select(c => (object)(c, c.ColumnEdit is RepositoryItemPictureEdit)).ToArray();
                if (!kinds.SequenceEqual(shown) || check != checkColumn)
                {
                    s.Columns.Clear();
                    if (check) s.Columns.Add(new DataGridViewCheckBoxColumn { Width = 30, Resizable = DataGridViewTriState.False, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.NotSortable });
                    foreach (var c in columns)
                    {
                        DataGridViewColumn dc = c.ColumnEdit is RepositoryItemPictureEdit ? new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom, DefaultCellStyle = { NullValue = null } } : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                        dc.Tag = c;
                        dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                        s.Columns.Add(dc);
                    }
                    shown = kinds;
                    checkColumn = check;
                }
                s.MultiSelect = IsMultiSelect;
                s.BorderStyle = BorderStyle == XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
                s.RowHeadersVisible = !check;
                s.DefaultCellStyle.SelectionBackColor = PaintAppearance.FocusedRow.BackColor;
                s.DefaultCellStyle.SelectionForeColor = PaintAppearance.FocusedRow.ForeColor;
                foreach (DataGridViewColumn dc in s.Columns)
                {
                    if (!(dc.Tag is GridColumn c)) continue;
                    dc.HeaderText = c.GetTextCaption();
                    dc.MinimumWidth = Math.Max(2, c.MinWidth);
                    dc.HeaderCell.SortGlyphDirection = c.SortOrder == Data.ColumnSortOrder.Ascending ? SortOrder.Ascending : c.SortOrder == Data.ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                }
                var count = s.Columns.Count == 0 ? 0 : RowCount;
                if (s.RowCount != count)
                {
                    s.RowCount = 0;
                    s.RowCount = count;
                }
                ApplyWidths();
                s.Invalidate();
            }
            finally
            {
                s.Syncing = false;
            }
            FocusChanged();
        }

        /// <summary>Column widths: with ColumnAutoWidth the columns that are not of fixed width share the free width in proportion to their Width.</summary>
        internal void ApplyWidths()
        {
            var s = Surface;
            if (s == null) return;
            var wasSyncing = s.Syncing;
            s.Syncing = true;
            var columns = s.Columns.Cast<DataGridViewColumn>().Where(o => o.Tag is GridColumn).ToList();
            var flexible = OptionsView.ColumnAutoWidth ? columns.Where(o => !((GridColumn)o.Tag).OptionsColumn.FixedWidth).ToList() : new List<DataGridViewColumn>();
            var free = ((GridViewInfo)GetViewInfo()).ViewRects.ColumnPanelWidth - s.Columns.Cast<DataGridViewColumn>().Where(o => !flexible.Contains(o)).Sum(o => o.Tag is GridColumn c ? Math.Max(2, c.Width) : o.Width);
            var total = flexible.Sum(o => ((GridColumn)o.Tag).Width);
            foreach (var dc in columns)
            {
                var c = (GridColumn)dc.Tag;
                dc.Width = Math.Max(dc.MinimumWidth, flexible.Contains(dc) && total > 0 ? (int)((long)free * c.Width / total) : c.Width);
            }
            s.Syncing = wasSyncing;
        }

        internal override int ShownWidth(GridColumn column) => Surface?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(o => o.Tag == column)?.Width ?? base.ShownWidth(column);

        internal GridColumn ColumnAt(int columnIndex) => Surface != null && columnIndex >= 0 && columnIndex < Surface.Columns.Count ? Surface.Columns[columnIndex].Tag as GridColumn : null;

        internal void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (!IsValidRowHandle(e.RowIndex)) return;
            var c = ColumnAt(e.ColumnIndex);
            if (c == null)
            {
                e.Value = Surface.Rows[e.RowIndex].Selected;
                return;
            }
            var listIndex = GetDataSourceRowIndex(e.RowIndex);
            var value = ListValue(listIndex, c);
            e.Value = c.ColumnEdit is RepositoryItemPictureEdit ? value as Image : (object)DisplayText(listIndex, c, value);
        }

        internal void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (!IsValidRowHandle(e.RowIndex)) return;
            var row = NewAppearance(out var font);
            RowStyle?.Invoke(this, new RowStyleEventArgs(e.RowIndex, row));
            var c = ColumnAt(e.ColumnIndex);
            var cell = NewAppearance(out _);
            cell.BackColor = row.BackColor;
            cell.ForeColor = row.ForeColor;
            cell.Font = ReferenceEquals(row.Font, font) ? c?.AppearanceCell.Font ?? font : row.Font;
            if (c != null) RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(e.RowIndex, c, cell));
            if (!cell.BackColor.IsEmpty) e.CellStyle.BackColor = cell.BackColor;
            if (!cell.ForeColor.IsEmpty) e.CellStyle.ForeColor = cell.ForeColor;
            if (cell.Font != null && !ReferenceEquals(cell.Font, font)) e.CellStyle.Font = cell.Font;
        }

        static AppearanceObject NewAppearance(out Font initialFont)
        {
            var a = new AppearanceObject();
            initialFont = a.Font;
            return a;
        }

        internal void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            var c = ColumnAt(e.ColumnIndex);
            if (c == null || !IsValidRowHandle(e.RowIndex) || c.ColumnEdit is RepositoryItemPictureEdit) return;
            var cell = new GridCellInfo(e.RowIndex, c, e.CellBounds) { ViewInfo = new TextEditViewInfo(c.ColumnEdit) };
            var args = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, cell, e.RowIndex, c, GetRowCellValue(e.RowIndex, c), e.FormattedValue as string);
            CustomDrawCell?.Invoke(this, args);
            var image = ((TextEditViewInfo)cell.ViewInfo).ContextImage;
            if (args.Handled)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.SelectionBackground);
                e.Handled = true;
            }
            else if (image != null || args.DisplayText != e.FormattedValue as string)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                var r = e.CellBounds;
                r.Inflate(-2, 0);
                if (image != null)
                {
                    var size = Math.Min(image.Height, r.Height - 2);
                    e.Graphics.DrawImage(image, r.X, r.Y + (r.Height - size) / 2, size * image.Width / Math.Max(1, image.Height), size);
                    r.X += size + 3;
                    r.Width -= size + 3;
                }
                var selected = (e.State & DataGridViewElementStates.Selected) != 0;
                TextRenderer.DrawText(e.Graphics, args.DisplayText, e.CellStyle.Font, r, selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                e.Handled = true;
            }
        }

        internal void OnSurfaceCurrentCellChanged()
        {
            var s = Surface;
            SetFocused(s.CurrentCell != null && IsValidRowHandle(s.CurrentCell.RowIndex) ? s.CurrentCell.RowIndex : FocusedRowHandle, false);
        }

        internal void OnSurfaceSelectionChanged()
        {
            if (checkColumn) Surface.InvalidateColumn(0);
            if (IsMultiSelect) RaiseSelectionChanged();
        }

        internal void OnColumnHeaderClick(DataGridViewCellMouseEventArgs e)
        {
            var c = ColumnAt(e.ColumnIndex);
            if (c == null || e.Button != MouseButtons.Left || !OptionsCustomization.AllowSort) return;
            var order = c.SortOrder == Data.ColumnSortOrder.Ascending ? Data.ColumnSortOrder.Descending : Data.ColumnSortOrder.Ascending;
            BeginDataUpdate();
            // Every left click makes this column the only sort column, because modifier keys are
            // never read here; the DevExpress grid adds the column to the existing sort when Shift
            // is held.
            foreach (var o in Columns.Where(o => o != c)) o.SortOrder = Data.ColumnSortOrder.None;
            c.SortOrder = Data.ColumnSortOrder.None;
            c.SortOrder = order;
            EndDataUpdate();
            LayoutChanged();
        }

        internal void OnSurfaceMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var hit = CalcHitInfo(e.Location);
                var type = hit.InColumnPanel ? GridMenuType.Column : hit.InRow ? GridMenuType.Row : GridMenuType.User;
                // Only the event is raised: Allow is never read and no menu is shown, whereas the
                // DevExpress grid shows its built-in menu, such as the column header menu, unless
                // a handler sets Allow to false.
                PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(type));
            }
        }

        string searchText = string.Empty;
        DateTime lastKey;

        /// <summary>With AllowIncrementalSearch, typed characters focus the next row whose text in the current column starts with them.</summary>
        internal void OnSurfaceKeyPress(KeyPressEventArgs e)
        {
            var s = Surface;
            if (!OptionsBehavior.AllowIncrementalSearch || char.IsControl(e.KeyChar) || s?.CurrentCell == null || !(ColumnAt(s.CurrentCell.ColumnIndex) is GridColumn c)) return;
            searchText = (DateTime.Now - lastKey).TotalSeconds > 1 ? e.KeyChar.ToString() : searchText + e.KeyChar;
            lastKey = DateTime.Now;
            var start = Math.Max(0, FocusedRowHandle);
            for (var i = 0; i < RowCount; i++)
            {
                var h = (start + i) % RowCount;
                if (GetRowCellDisplayText(h, c).StartsWith(searchText, StringComparison.CurrentCultureIgnoreCase))
                {
                    FocusedRowHandle = h;
                    MakeRowVisible(h);
                    break;
                }
            }
            e.Handled = true;
        }

        internal void OnSurfaceScroll(ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll && TopRowIndex != topRow)
            {
                topRow = TopRowIndex;
                TopRowChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void OnUserColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            var c = ColumnAt(e.Column.Index);
            if (c != null && !OptionsView.ColumnAutoWidth) c.Width = e.Column.Width;
            RaiseLayout();
        }

        internal void OnSurfacePaint(PaintEventArgs e)
        {
            var s = Surface;
            if (RowCount > 0) return;
            var top = s.ColumnHeadersVisible ? s.ColumnHeadersHeight : 0;
            RaiseCustomDrawEmptyForeground(new CustomDrawEventArgs(e.Graphics, new Rectangle(0, top, s.ClientSize.Width, s.ClientSize.Height - top)));
        }

        internal void RaiseCellValueChanging(int rowHandle, GridColumn column, object value) => CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
    }

    public class GridViewAppearances
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsPrint
    {
        public bool PrintHorzLines { get; set; } = true;
        public bool PrintVertLines { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        public bool UseTabKey { get; set; } = true;
    }

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType) { MenuType = menuType; }

        public GridMenuType MenuType { get; }
        public bool Allow { get; set; } = true;
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>An entry of a column's filter drop-down.</summary>
    public class FilterItem
    {
        public FilterItem(string text, object value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; }
        public object Value { get; }

        public override string ToString() => Text;
    }

    public class FilterPopupListBoxEventArgs : EventArgs
    {
        public FilterPopupListBoxEventArgs(GridColumn column, RepositoryItemComboBox comboBox)
        {
            Column = column;
            ComboBox = comboBox;
        }

        public GridColumn Column { get; }
        public RepositoryItemComboBox ComboBox { get; }
    }

    public delegate void FilterPopupListBoxEventHandler(object sender, FilterPopupListBoxEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public Point HitPoint { get; internal set; }
        public int RowHandle { get; internal set; }
        public bool InRow { get; internal set; }
        internal bool InColumnPanel { get; set; }
        public GridColumn Column { get; internal set; }
    }

    public class GridCellInfo
    {
        public GridCellInfo(int rowHandle, GridColumn column, Rectangle bounds)
        {
            RowHandle = rowHandle;
            Column = column;
            Bounds = bounds;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public Rectangle Bounds { get; }
        public object ViewInfo { get; set; }
    }

    public class GridViewRects
    {
        readonly GridView view;

        internal GridViewRects(GridView view) { this.view = view; }

        /// <summary>Width left to the column headers: the client width less the indicator and the vertical scroll bar.</summary>
        public int ColumnPanelWidth
        {
            get
            {
                var s = view.GridControl?.ShownView == view ? view.GridControl.Surface : null;
                if (s == null) return view.GridControl?.ClientSize.Width ?? 0;
                var w = s.ClientSize.Width - (s.RowHeadersVisible ? s.RowHeadersWidth : 0);
                w -= s.VScrollWidth + 1;
                return Math.Max(0, w);
            }
        }
    }

    public class GridViewInfo : BaseViewInfo
    {
        public GridViewInfo(GridView view) : base(view)
        {
            ViewRects = new GridViewRects(view);
        }

        public new GridView View => (GridView)base.View;

        public GridViewRects ViewRects { get; }

        public GridCellInfo GetGridCellInfo(int rowHandle, GridColumn column)
        {
            var s = View.GridControl?.ShownView == View ? View.GridControl.Surface : null;
            if (s == null || column == null || !View.IsValidRowHandle(rowHandle) || rowHandle >= s.RowCount) return null;
            var dc = s.Columns.Cast<DataGridViewColumn>().FirstOrDefault(o => o.Tag == column);
            if (dc == null) return null;
            var r = s.GetCellDisplayRectangle(dc.Index, rowHandle, false);
            return r.IsEmpty ? null : new GridCellInfo(rowHandle, column, new Rectangle(r.X + s.Left, r.Y + s.Top, r.Width, r.Height));
        }

        /// <summary>Widest of the caption and the display texts of the first BestFitMaxRowCount rows, plus padding.</summary>
        public virtual int CalcColumnBestWidth(GridColumn column)
        {
            var grid = View.GridControl;
            var font = grid?.Font ?? Control.DefaultFont;
            var width = TextRenderer.MeasureText(column.GetTextCaption(), font).Width + 20;
            if (column.ColumnEdit is RepositoryItemPictureEdit) return Math.Max(column.MinWidth, 24);
            var max = View.BestFitMaxRowCount < 0 ? View.RowCount : Math.Min(View.RowCount, View.BestFitMaxRowCount);
            for (var i = 0; i < max; i++) width = Math.Max(width, TextRenderer.MeasureText(View.GetRowCellDisplayText(i, column), column.AppearanceCell.Font ?? font).Width + 10);
            return Math.Max(column.MinWidth, column.MaxWidth > 0 ? Math.Min(width, column.MaxWidth) : width);
        }
    }
}

namespace DevExpress.XtraGrid.Registrator
{
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>Creates the views and view infos of one view name.</summary>
    public class GridInfoRegistrator
    {
        public virtual string ViewName => "GridView";

        public virtual BaseView CreateView(GridControl grid) => new GridView(grid);

        public virtual BaseViewInfo CreateViewInfo(BaseView view) => new GridViewInfo((GridView)view);
    }

    public class InfoCollection : System.Collections.ObjectModel.Collection<GridInfoRegistrator>
    {
        public GridInfoRegistrator this[string viewName] => this.LastOrDefault(o => o.ViewName == viewName);
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId { PopupFilterAll, PopupFilterCustom, PopupFilterBlanks, PopupFilterNonBlanks }

    /// <summary>The grid's English interface texts.</summary>
    public class GridLocalizer
    {
        public static GridLocalizer Active { get; set; } = new GridLocalizer();

        public virtual string GetLocalizedString(GridStringId id)
        {
            switch (id)
            {
                case GridStringId.PopupFilterAll: return "(All)";
                case GridStringId.PopupFilterCustom: return "(Custom)";
                case GridStringId.PopupFilterBlanks: return "(Blanks)";
                // Any id other than the first three ends up here and gets the non-blanks text,
                // whereas the DevExpress localizer has its own string for each of its many ids.
                default: return "(Non blanks)";
            }
        }
    }
}

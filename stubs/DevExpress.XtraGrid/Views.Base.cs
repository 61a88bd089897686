// Stand-in for the DevExpress grid written for this project: views (BaseView, ColumnView), their options and event args.
// A ColumnView maps the rows of its grid's DataSource to row handles (0..DataRowCount-1, in the shown order after
// CustomRowFilter, the find filter and sorting), and gives their cell values and display texts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    [ToolboxItem(false)]
    public abstract class BaseView : Component, ISupportInitialize
    {
        BaseViewInfo viewInfo;

        public GridControl GridControl { get; set; }

        public string Name { get; set; }

        public BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; LayoutChanged(); } }

        BorderStyles borderStyle;

        protected internal virtual string ViewName => "BaseView";

        public abstract int DataRowCount { get; }

        public abstract object GetRow(int rowHandle);

        /// <summary>The view info made by the grid's registrator for this view's name (kept once the view belongs to a grid).</summary>
        public BaseViewInfo GetViewInfo()
        {
            if (viewInfo != null) return viewInfo;
            var info = GridControl?.AvailableViews[ViewName]?.CreateViewInfo(this) ?? CreateDefaultViewInfo();
            if (GridControl != null) viewInfo = info;
            return info;
        }

        internal virtual BaseViewInfo CreateDefaultViewInfo() => new BaseViewInfo(this);

        internal abstract void SetDataSource(object dataSource);

        internal virtual void LayoutChanged() { }

        internal virtual void Attach() { }

        internal virtual void Detach() { }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class ColumnView : BaseView
    {
        IList list;
        PropertyDescriptorCollection properties;
        List<int> rows = new List<int>();
        int focused = GridControl.InvalidRowHandle, updating;
        object focusedRow;
        string findText;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public event FocusedRowObjectChangedEventHandler FocusedRowObjectChanged;
        public event EventHandler ColumnFilterChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event CustomDrawEventHandler CustomDrawEmptyForeground;
        public event RowFilterEventHandler CustomRowFilter;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        /// <summary>
        /// No code in this stub raises these two events. DevExpress raises them when validating a
        /// row or a cell value fails.
        /// </summary>
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event EventHandler Layout;
        public event MouseEventHandler MouseDown;
        public event SelectionChangedEventHandler SelectionChanged;
        /// <summary>
        /// No code in this stub raises this event. DevExpress raises it before it shows a column's
        /// filter drop-down list.
        /// </summary>
        public event FilterPopupListBoxEventHandler ShowFilterPopupListBox;

        public GridColumnCollection Columns { get; }

        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public ColumnViewOptionsSelection OptionsSelection => optionsSelection ?? (optionsSelection = new ColumnViewOptionsSelection(() => LayoutChanged()));
        public ColumnViewOptionsView OptionsView => optionsView ?? (optionsView = new ColumnViewOptionsView(() => LayoutChanged()));
        ColumnViewOptionsSelection optionsSelection;
        ColumnViewOptionsView optionsView;

        public ViewFilter ActiveFilter => activeFilter ?? (activeFilter = new ViewFilter(this));
        ViewFilter activeFilter;

        public override int DataRowCount => rows.Count;

        /// <summary>
        /// This stub has no group rows, so RowCount always equals DataRowCount. In DevExpress,
        /// RowCount also counts group rows.
        /// </summary>
        public int RowCount => rows.Count;

        public bool IsMultiSelect => OptionsSelection.MultiSelect;

        public int FocusedRowHandle
        {
            get => focused;
            set
            {
                if (!IsValidRowHandle(value) && value != GridControl.InvalidRowHandle) return;
                SetFocused(value, true);
            }
        }

        /// <summary>
        /// Only data rows 0..RowCount-1 count as valid here. DevExpress also accepts the negative
        /// handles of group rows and the new item row's handle.
        /// </summary>
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < rows.Count;

        public override object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? ListItem(rows[rowHandle]) : null;

        public object GetFocusedRow() => GetRow(focused);

        public int GetRowHandle(int dataSourceIndex)
        {
            var i = rows.IndexOf(dataSourceIndex);
            return i < 0 ? GridControl.InvalidRowHandle : i;
        }

        internal int GetDataSourceRowIndex(int rowHandle) => IsValidRowHandle(rowHandle) ? rows[rowHandle] : -1;

        public int GetVisibleRowHandle(int rowVisibleIndex) => IsValidRowHandle(rowVisibleIndex) ? rowVisibleIndex : GridControl.InvalidRowHandle;

        public object GetRowCellValue(int rowHandle, GridColumn column) => IsValidRowHandle(rowHandle) && column != null ? ListValue(rows[rowHandle], column) : null;

        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => IsValidRowHandle(rowHandle) && column != null ? DisplayText(rows[rowHandle], column, ListValue(rows[rowHandle], column)) : string.Empty;

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (!IsValidRowHandle(rowHandle) || column == null) return;
            var row = ListItem(rows[rowHandle]);
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, rows[rowHandle], row, value, false));
            }
            else
            {
                var pd = FindProperty(row, column.FieldName, out var owner);
                if (pd != null && !pd.IsReadOnly) pd.SetValue(owner, value);
            }
            RefreshRow(rowHandle);
        }

        public void MoveFirst() => FocusedRowHandle = rows.Count > 0 ? 0 : GridControl.InvalidRowHandle;

        public void MoveLastVisible() => FocusedRowHandle = rows.Count - 1;

        /// <summary>
        /// In this class only the focused row is reported as selected, so the count is 0 or 1. In
        /// multi-select mode, DevExpress returns every selected row.
        /// </summary>
        public virtual int[] GetSelectedRows() => IsValidRowHandle(focused) ? new[] { focused } : new int[0];

        public int SelectedRowsCount => GetSelectedRows().Length;

        /// <summary>
        /// The body is empty here, so nothing gets selected. In DevExpress, this adds the row to
        /// the selection.
        /// </summary>
        public virtual void SelectRow(int rowHandle) { }

        /// <summary>
        /// The body is empty here. In DevExpress, this redraws the row's cells with their current
        /// values.
        /// </summary>
        public virtual void RefreshRow(int rowHandle) { }

        /// <summary>
        /// Both bodies are empty in this stub and hold nothing back. In DevExpress, BeginUpdate
        /// stops the view from repainting until the matching EndUpdate. Here, BeginDataUpdate and
        /// EndDataUpdate are the pair that defers rebuilding the rows.
        /// </summary>
        public void BeginUpdate() { }

        public void EndUpdate() { }

        /// <summary>Defers rebuilding the rows until the matching EndDataUpdate.</summary>
        internal void BeginDataUpdate() => updating++;

        internal void EndDataUpdate()
        {
            if (updating > 0 && --updating == 0) DataChanged();
        }

        /// <summary>Shows only the rows whose visible cells contain the text ("quoted" text is matched as one phrase).</summary>
        public void ApplyFindFilter(string text)
        {
            // The text, quoted or not, is matched as one case-insensitive substring of a cell's
            // display text. DevExpress's find panel by default splits an unquoted text into
            // separate words.
            text = text?.Trim();
            if (text != null && text.Length > 1 && text[0] == '"' && text[text.Length - 1] == '"') text = text.Substring(1, text.Length - 2);
            findText = string.IsNullOrEmpty(text) ? null : text;
            DataChanged();
        }

        internal void RaiseColumnFilterChanged() => ColumnFilterChanged?.Invoke(this, EventArgs.Empty);

        internal void RaiseLayout() => Layout?.Invoke(this, EventArgs.Empty);

        internal void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);

        /// <summary>
        /// Every change is reported as Refresh with InvalidRowHandle. DevExpress also reports Add
        /// and Remove together with the row's handle.
        /// </summary>
        internal void RaiseSelectionChanged() => SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));

        internal void RaiseCustomDrawEmptyForeground(CustomDrawEventArgs e) => CustomDrawEmptyForeground?.Invoke(this, e);

        internal IEnumerable<GridColumn> VisibleColumns => Columns.Where(o => o.Visible).OrderBy(o => o.VisibleIndex);

        internal override void SetDataSource(object dataSource)
        {
            if (list is IBindingList old) old.ListChanged -= List_ListChanged;
            if (dataSource is IListSource source) dataSource = source.GetList();
            list = dataSource as IList ?? (dataSource is IEnumerable e ? new ArrayList(e.Cast<object>().ToArray()) : null);
            if (list is IBindingList bl) bl.ListChanged += List_ListChanged;
            properties = ListProperties(list);
            if (Columns.Count == 0 && properties != null)
            {
                updating++;
                foreach (PropertyDescriptor pd in properties)
                {
                    if (pd.IsBrowsable && (list is ITypedList || !pd.ComponentType.FullName.StartsWith("DevExpress.", StringComparison.Ordinal))) Columns.AddVisible(pd.Name);
                }
                updating--;
            }
            DataChanged();
        }

        /// <summary>Stops following the changes of the data source.</summary>
        internal override void Detach()
        {
            if (list is IBindingList bl) bl.ListChanged -= List_ListChanged;
        }

        void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemChanged) DataChanged(); else LayoutChanged();
        }

        /// <summary>Rebuilds the row handles: CustomRowFilter and the find filter, then the sorted columns.</summary>
        internal void DataChanged()
        {
            if (updating > 0) return;
            var count = list?.Count ?? 0;
            var newRows = new List<int>(count);
            for (var i = 0; i < count; i++)
            {
                if (RowVisible(i)) newRows.Add(i);
            }
            var sorted = Columns.Where(o => o.SortOrder != ColumnSortOrder.None).OrderBy(o => o.SortIndex).ToList();
            if (sorted.Count > 0 && newRows.Count > 1)
            {
                var values = sorted.Select(c => newRows.ToDictionary(r => r, r => ListValue(r, c))).ToList();
                var texts = sorted.Select((c, k) => c.SortMode == ColumnSortMode.DisplayText ? newRows.ToDictionary(r => r, r => DisplayText(r, c, values[k][r])) : null).ToList();
                newRows.Sort((a, b) =>
                {
                    for (var k = 0; k < sorted.Count; k++)
                    {
                        var c = sorted[k];
                        int r;
                        if (c.SortMode == ColumnSortMode.Custom)
                        {
                            var e = new CustomColumnSortEventArgs(c, ListItem(a), ListItem(b));
                            CustomColumnSort?.Invoke(this, e);
                            r = e.Handled ? e.Result : CompareValues(values[k][a], values[k][b]);
                        }
                        else if (texts[k] != null) r = string.Compare(texts[k][a], texts[k][b], StringComparison.CurrentCulture);
                        else r = CompareValues(values[k][a], values[k][b]);
                        if (r != 0) return c.SortOrder == ColumnSortOrder.Descending ? -r : r;
                    }
                    return a.CompareTo(b);
                });
            }
            rows = newRows;
            var h = rows.Count == 0 ? GridControl.InvalidRowHandle : focused < 0 ? 0 : Math.Min(focused, rows.Count - 1);
            RowsChanged();
            SetFocused(h, true);
        }

        bool RowVisible(int listIndex)
        {
            var visible = findText == null || VisibleColumns.Any(c => DisplayText(listIndex, c, ListValue(listIndex, c)).IndexOf(findText, StringComparison.CurrentCultureIgnoreCase) >= 0);
            var e = new RowFilterEventArgs(listIndex) { Visible = visible };
            CustomRowFilter?.Invoke(this, e);
            return e.Handled ? e.Visible : visible;
        }

        static int CompareValues(object a, object b)
        {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (a.GetType() == b.GetType() && a is IComparable c) return c.CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        internal void SetFocused(int rowHandle, bool sync)
        {
            var changed = !ReferenceEquals(focusedRow, GetRow(rowHandle)) || focused != rowHandle;
            focused = rowHandle;
            focusedRow = GetRow(rowHandle);
            if (sync) FocusChanged();
            if (changed) FocusedRowObjectChanged?.Invoke(this, new FocusedRowObjectChangedEventArgs(focused, focusedRow));
        }

        internal virtual int ShownWidth(GridColumn column) => column.Visible ? column.Width : 0;

        /// <summary>Tells the view on the screen that the rows were rebuilt.</summary>
        internal virtual void RowsChanged() { }

        /// <summary>Tells the view on the screen that the focused row changed.</summary>
        internal virtual void FocusChanged() { }

        /// <summary>Tells the view on the screen that captions, widths, visibility or options changed.</summary>
        internal override void LayoutChanged()
        {
            var i = 0;
            foreach (var c in Columns.Where(o => o.Visible).OrderBy(o => o.VisibleIndex).ThenBy(o => o.AbsoluteIndex).ToList()) c.SetVisibleIndex(i++);
        }

        internal int CalcColumnBestWidth(GridColumn column) => (GetViewInfo() as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo)?.CalcColumnBestWidth(column) ?? column.Width;

        internal object ListItem(int listIndex) => list != null && listIndex >= 0 && listIndex < list.Count ? list[listIndex] : null;

        internal object ListValue(int listIndex, GridColumn column)
        {
            var row = ListItem(listIndex);
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                var e = new CustomColumnDataEventArgs(column, listIndex, row, null, true);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            try
            {
                var pd = FindProperty(row, column.FieldName, out var owner);
                if (pd != null) return pd.GetValue(owner);
                return row is DevExpress.Xpo.ViewRecord record && owner == row ? record[column.FieldName] : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal string DisplayText(int listIndex, GridColumn column, object value)
        {
            var e = new CustomColumnDisplayTextEventArgs(column, value, listIndex, column.FormatValue(value));
            CustomColumnDisplayText?.Invoke(this, e);
            return e.DisplayText ?? string.Empty;
        }

        internal Type GetFieldType(string fieldName) => properties?.Find(fieldName, false)?.PropertyType;

        /// <summary>Finds the property of a field name, following "A.B" paths; owner is the object that holds it.</summary>
        PropertyDescriptor FindProperty(object row, string fieldName, out object owner)
        {
            owner = row;
            if (row == null || string.IsNullOrEmpty(fieldName)) return null;
            var parts = fieldName.Split('.');
            for (var i = 0; i < parts.Length; i++)
            {
                var pd = i == 0 ? properties?.Find(parts[0], false) : null;
                if (pd == null || !(list is ITypedList || pd.ComponentType.IsInstanceOfType(owner))) pd = TypeDescriptor.GetProperties(owner).Find(parts[i], false);
                if (pd == null || i == parts.Length - 1) return pd;
                owner = pd.GetValue(owner);
                if (owner == null) return null;
            }
            return null;
        }

        static PropertyDescriptorCollection ListProperties(IList list)
        {
            if (list == null) return null;
            if (list is ITypedList typed) return typed.GetItemProperties(null);
            var type = list.GetType().GetInterfaces().Where(o => o.IsGenericType && o.GetGenericTypeDefinition() == typeof(IList<>)).Select(o => o.GetGenericArguments()[0]).FirstOrDefault();
            if ((type == null || type == typeof(object)) && list.Count > 0 && list[0] != null) return TypeDescriptor.GetProperties(list[0]);
            return type == null || type == typeof(object) ? null : TypeDescriptor.GetProperties(type);
        }
    }

    public class ViewFilter
    {
        readonly ColumnView view;

        internal ViewFilter(ColumnView view) { this.view = view; }

        /// <summary>Removes the column filters and the find filter.</summary>
        public void Clear()
        {
            view.ApplyFindFilter(null);
            view.RaiseColumnFilterChanged();
        }
    }

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
    }

    public class ColumnViewOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
    }

    public class ColumnViewOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;
    }

    public class ColumnViewOptionsSelection
    {
        readonly Action changed;
        bool multiSelect;
        GridMultiSelectMode multiSelectMode;

        internal ColumnViewOptionsSelection(Action changed) { this.changed = changed; }

        public bool MultiSelect { get => multiSelect; set { if (multiSelect != value) { multiSelect = value; changed(); } } }
        public GridMultiSelectMode MultiSelectMode { get => multiSelectMode; set { if (multiSelectMode != value) { multiSelectMode = value; changed(); } } }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
    }

    public class ColumnViewOptionsView
    {
        readonly Action changed;
        bool columnAutoWidth = true;

        internal ColumnViewOptionsView(Action changed) { this.changed = changed; }

        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ColumnAutoWidth { get => columnAutoWidth; set { if (columnAutoWidth != value) { columnAutoWidth = value; changed(); } } }
        /// <summary>How many rows best fit measures; -1 measures all.</summary>
        public int BestFitMaxRowCount { get; set; } = -1;
    }

    public class FocusedRowObjectChangedEventArgs : EventArgs
    {
        public FocusedRowObjectChangedEventArgs(int focusedRowHandle, object row)
        {
            FocusedRowHandle = focusedRowHandle;
            Row = row;
        }

        public int FocusedRowHandle { get; }
        public object Row { get; }
    }

    public delegate void FocusedRowObjectChangedEventHandler(object sender, FocusedRowObjectChangedEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, int listSourceRowIndex, string displayText)
        {
            Column = column;
            Value = value;
            ListSourceRowIndex = listSourceRowIndex;
            DisplayText = displayText;
        }

        public GridColumn Column { get; }
        public object Value { get; }
        public int ListSourceRowIndex { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Row = row;
            Value = value;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public object Value { get; set; }
        internal bool IsGetData { get; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object rowObject1, object rowObject2)
        {
            Column = column;
            RowObject1 = rowObject1;
            RowObject2 = rowObject2;
        }

        public GridColumn Column { get; }
        public object RowObject1 { get; }
        public object RowObject2 { get; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public class RowFilterEventArgs : EventArgs
    {
        public RowFilterEventArgs(int listSourceRow) { ListSourceRow = listSourceRow; }

        public int ListSourceRow { get; }
        public bool Visible { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);

    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(Graphics graphics, Rectangle bounds)
        {
            Graphics = graphics;
            Bounds = bounds;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public bool Handled { get; set; }
    }

    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);

    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowCellCustomDrawEventArgs(Graphics graphics, Rectangle bounds, object cell, int rowHandle, GridColumn column, object cellValue, string displayText) : base(graphics, bounds)
        {
            Cell = cell;
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            DisplayText = displayText;
        }

        public object Cell { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class InvalidRowExceptionEventArgs : EventArgs
    {
        /// <summary>
        /// Only ExceptionMode is kept here. DevExpress's event args also carry the exception, the
        /// error text and the row.
        /// </summary>
        public ExceptionMode ExceptionMode { get; set; }
    }

    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    public class BaseViewInfo
    {
        public BaseViewInfo(BaseView view) { View = view; }

        public BaseView View { get; }

        public GridControl GridControl => View?.GridControl;
    }
}

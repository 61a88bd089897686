// Stand-in for the DevExpress grid written for this project: grid columns, their options and the column collection.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public enum ColumnFilterType { None, Value, Custom, AutoFilter }

    /// <summary>
    /// This stub holds only Type and Value, unlike the DevExpress class, which also exposes the
    /// filter as FilterString and FilterCriteria.
    /// </summary>
    public class ColumnFilterInfo
    {
        public ColumnFilterType Type { get; internal set; }

        public object Value { get; internal set; }
    }

    /// <summary>
    /// This stub holds only FixedWidth, unlike the DevExpress class, which also carries options
    /// such as AllowEdit, ReadOnly and AllowSort.
    /// </summary>
    public class OptionsColumn
    {
        internal GridColumn Owner;

        bool fixedWidth;

        public bool FixedWidth { get => fixedWidth; set { fixedWidth = value; Owner?.Changed(false); } }

    }

    [ToolboxItem(false)]
    public class GridColumn : Component
    {
        string caption, fieldName = string.Empty;
        bool visible;
        int visibleIndex = -1, width = 75, minWidth = 20, maxWidth;
        ColumnSortOrder sortOrder;
        UnboundColumnType unboundType;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn { Owner = this };
        }

        public ColumnView View { get; internal set; }

        public string FieldName { get => fieldName; set { fieldName = value ?? string.Empty; Changed(true); } }

        public string Caption { get => caption; set { caption = value; Changed(false); } }

        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                visible = value;
                visibleIndex = value ? int.MaxValue : -1;
                Changed(false);
            }
        }

        /// <summary>Order among the visible columns; a negative value hides the column.</summary>
        public int VisibleIndex
        {
            get => visibleIndex;
            set
            {
                visibleIndex = value < 0 ? -1 : value;
                visible = value >= 0;
                Changed(false);
            }
        }

        public int Width { get => width; set { width = Math.Max(value, minWidth); if (maxWidth > 0) width = Math.Min(width, maxWidth); Changed(false); } }

        public int MinWidth { get => minWidth; set { minWidth = value; Changed(false); } }

        public int MaxWidth { get => maxWidth; set { maxWidth = value; Changed(false); } }

        /// <summary>The width the column takes on the screen.</summary>
        public int VisibleWidth => View?.ShownWidth(this) ?? (visible ? width : 0);

        internal int AbsoluteIndex => View?.Columns.IndexOf(this) ?? -1;

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        public OptionsColumn OptionsColumn { get; }

        public ColumnFilterInfo FilterInfo { get; } = new ColumnFilterInfo();

        public ColumnSortMode SortMode { get; set; }

        internal int SortIndex { get; set; } = -1;

        public ColumnSortOrder SortOrder
        {
            get => sortOrder;
            set
            {
                sortOrder = value;
                if (value == ColumnSortOrder.None) SortIndex = -1;
                else if (SortIndex < 0 && View != null) SortIndex = View.Columns.Count(o => o.SortIndex >= 0);
                View?.DataChanged();
            }
        }

        public UnboundColumnType UnboundType { get => unboundType; set { unboundType = value; Changed(true); } }

        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; Changed(false); } }

        RepositoryItem columnEdit;

        /// <summary>Type of the values shown: the data-source property's type, or the one given by <see cref="UnboundType"/>.</summary>
        public Type ColumnType
        {
            get
            {
                switch (unboundType)
                {
                    case UnboundColumnType.Integer: return typeof(int);
                    case UnboundColumnType.Decimal: return typeof(decimal);
                    case UnboundColumnType.DateTime: return typeof(DateTime);
                    case UnboundColumnType.String: return typeof(string);
                    case UnboundColumnType.Boolean: return typeof(bool);
                    case UnboundColumnType.Object: return typeof(object);
                }
                return View?.GetFieldType(fieldName) ?? typeof(object);
            }
        }

        public string GetTextCaption() => caption ?? SplitName(fieldName);

        public int GetBestWidth() => View?.CalcColumnBestWidth(this) ?? width;

        public override string ToString() => GetTextCaption();

        internal void SetVisibleIndex(int index) => visibleIndex = index;

        internal void Changed(bool data) { if (data) View?.DataChanged(); else View?.LayoutChanged(); }

        /// <summary>Formats a cell value with <see cref="DisplayFormat"/>, as the grid shows it before CustomColumnDisplayText.</summary>
        internal string FormatValue(object value)
        {
            // DateTime.MinValue is the date editors' null date, shown empty (e.g. a message not delivered yet).
            if (value == null || value is DBNull || value is DateTime n && n == DateTime.MinValue) return string.Empty;
            var format = DisplayFormat.FormatString;
            if (DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(format))
            {
                try
                {
                    return format.Contains("{0") ? string.Format(CultureInfo.CurrentCulture, format, value)
                        : value is IFormattable f ? f.ToString(format, CultureInfo.CurrentCulture) : value.ToString();
                }
                catch (FormatException) { }
            }
            if (value is DateTime d) return d.TimeOfDay == TimeSpan.Zero ? d.ToString("d", CultureInfo.CurrentCulture) : d.ToString("g", CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>"FirstName" becomes "First Name", as automatic captions read.</summary>
        internal static string SplitName(string name)
        {
            if (string.IsNullOrEmpty(name)) return string.Empty;
            name = name.Substring(name.LastIndexOf('.') + 1);
            var sb = new System.Text.StringBuilder();
            for (var i = 0; i < name.Length; i++)
            {
                if (i > 0 && char.IsUpper(name[i]) && !char.IsUpper(name[i - 1])) sb.Append(' ');
                sb.Append(name[i] == '_' ? ' ' : name[i]);
            }
            return sb.ToString();
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;

        public GridColumnCollection(ColumnView view) { this.view = view; }

        public GridColumn this[string fieldName] => this.FirstOrDefault(o => o.FieldName == fieldName);

        public GridColumn AddField(string fieldName)
        {
            var column = new GridColumn { FieldName = fieldName };
            Add(column);
            return column;
        }

        public GridColumn AddVisible(string fieldName)
        {
            var column = AddField(fieldName);
            column.Visible = true;
            return column;
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = view;
            view?.DataChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view?.DataChanged();
        }

        protected override void ClearItems()
        {
            foreach (var c in this) c.View = null;
            base.ClearItems();
            view?.DataChanged();
        }
    }
}

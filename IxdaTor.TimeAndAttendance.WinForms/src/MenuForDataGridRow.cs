using System;
using System.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Grid;
using IxdaTor.TimeAndAttendance.Core;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Context menu of a DataGrid row that allows review: it opens the row's object read-only in
    /// the grid's editing form.
    /// </summary>
    public class MenuForDataGridRow : DXPopupMenu, IDisposable
    {
        private readonly GridView View;

        public MenuForDataGridRow(GridView view)
        {
            View = view ?? throw new ArgumentNullException(nameof(view));
        }

        private DataGrid Grid => (DataGrid)View.GridControl;

        public void Dispose()
        {
            Items.Clear();
        }

        /// <summary>
        /// The grid has already focused dataItem, so the review acts on it. Without an editing form
        /// for the grid the item is disabled.
        /// </summary>
        public void Init(IDataItem dataItem)
        {
            Items.Clear();
            Tag = dataItem;
            Items.Add(new DXMenuItem(Local.GetString("Consultar"), (sender, e) => Grid.ReviewSelectedObject())
            {
                Enabled = dataItem != null && Grid.GetTypeOfFormUsedForEditing() != null,
                Image = Bitmap16x16.Information,
            });
        }

        public void Show(Point location)
        {
            Show(Grid, location);
        }
    }
}

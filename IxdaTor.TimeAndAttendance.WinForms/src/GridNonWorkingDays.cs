/*
 * Shows every stored non-working day record with its date and comment. Each time a data source is
 * requested, OnSetDataSource builds a new XPCollection on the shared Ws.Session, and OnLocalize
 * captions the two columns that the first request creates.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.Xpo;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;
using System;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// All non-working days, newest first.
    /// </summary>
    public class GridNonWorkingDays : 
        DataGrid
    {
        public GridNonWorkingDays() 
            : base()
        {
            InitialSortOrder = DevExpress.Data.ColumnSortOrder.Descending;
        }

        protected override void OnLocalize(EventArgs e)
        {
            Columns["Date"].Caption = Local.GetString("Fecha");
            Columns["Comment"].Caption = Local.GetString("Comentario");
            base.OnLocalize(e);
        }

        protected override void OnSetDataSource(object sender, DataSourceEventArgs e)
        {
            // AddColumn runs only on the first data-source set. As in GridMessages, a
            // Columns.Count guard applies.
            if (Columns.Count == 0)
            {
                // The "D" format shows each date in the current culture's long date pattern.
                AddColumn("Date", DevExpress.Utils.FormatType.DateTime, "D");
                AddColumn("Comment");
            }
            // A fresh collection is built on every request, so each reload reads the records from
            // the session again.
            e.DataSource = new XPCollection(Ws.Session, typeof(DbNonWorkingDay));
            base.OnSetDataSource(sender, e);
        }
    }
}

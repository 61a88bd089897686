/*
 * Lists the messages belonging to Employee, newest first, from the session's DbMessage collection.
 * The four columns are created on the first data-source request, and long message text is
 * condensed for display.
 */
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Xpo;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;
using System;
using System.Globalization;
using System.Linq;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class GridMessages : 
        DataGrid
    {
        public GridMessages() 
            : base()
        {
            // New rows start sorted in descending order on the initial sort column.
            InitialSortOrder = ColumnSortOrder.Descending;
        }

        public DbEmployee Employee { get; set; }

        protected override void OnCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "Text")
            {
                // Trims the text, collapses double spaces and replaces line breaks with ⏎ so each
                // message fits one line.
                e.DisplayText = e.DisplayText.Trim().ShortenDoubleSpaces().Replace(Environment.NewLine, '⏎'.ToString(CultureInfo.InvariantCulture));
                if (e.DisplayText.Length > 100)
                {
                    // A 150-character message shows its first 100 characters followed by an arrow.
                    e.DisplayText = e.DisplayText.Substring(0, 100) + "→";
                }
            }
            base.OnCustomColumnDisplayText(sender, e);
        }

        protected override void OnLocalize(EventArgs e)
        {
            Columns["Created"].Caption = Local.GetString("Creado");
            Columns["FirstShown"].Caption = Local.GetString("Entregado");
            Columns["From"].Caption = Local.GetString("Remitente");
            Columns["Text"].Caption = Local.GetString("Mensaje");
            base.OnLocalize(e);
        }

        protected override void OnSetDataSource(object sender, DataSourceEventArgs e)
        {
            // Columns are added only once, on the first call.
            if (Columns.Count == 0)
            {
                AddColumn("Created", DevExpress.Utils.FormatType.DateTime, "D");
                AddColumn("FirstShown", DevExpress.Utils.FormatType.DateTime, "D");
                AddColumn("From");
                AddColumn("Text");
            }
            // With no employee an empty list is bound; otherwise the employee's messages are
            // matched by ID.
            e.DataSource = Employee == null ? Enumerable.Empty<DbMessage>() : Ws.Session.GetCollection<DbMessage>(o => o.Employee.ID == Employee.ID);
            base.OnSetDataSource(sender, e);
        }
    }
}

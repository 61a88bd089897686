/*
 * Lists every DbStandaloneTimeClock in Ws.Session in four columns. OnSetDataSource creates the
 * columns on first use and binds a new XPCollection of clocks on every load. OnLocalize captions
 * the columns, looking each one up by field name. OnCustomColumnDisplayText shows a Model cell as
 * the Name of the ModelInfo the value converts to, instead of the raw value.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.XtraGrid.Views.Base;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.SATC;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// All registered time clocks with their model, connection and the status of the last
    /// collection, import or erase.
    /// </summary>
    [ToolboxItem(true)]
    public class GridStandaloneTimeClocks : DataGrid
    {
        protected override void OnCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            base.OnCustomColumnDisplayText(sender, e);

            if (e == null) throw new ArgumentNullException(nameof(e));

            // The model shows under the name its device class declares.
            if (e.Column.FieldName == "Model" && e.Value is Model model)
            {
                e.DisplayText = ((ModelInfo)model).Name;
            }
        }

        protected override void OnLocalize(EventArgs e)
        {
            Columns["Name"].Caption = Local.GetString("Nombre");
            Columns["Model"].Caption = Local.GetString("Modelo");
            Columns["ConnectionString"].Caption = Local.GetString("Conexión");
            Columns["LastEventsStatus"].Caption = Local.GetString("Estado");
            base.OnLocalize(e);
        }

        protected override void OnSetDataSource(object sender, DataSourceEventArgs e)
        {
            if (e == null) throw new ArgumentNullException(nameof(e));

            // Columns are added only on the first load, which keeps their order and the captions
            // from OnLocalize.
            if (Columns.Count == 0)
            {
                AddColumn("Name");
                AddColumn("Model");
                AddColumn("ConnectionString");
                AddColumn("LastEventsStatus");
            }

            // A new collection on every load means a reload reflects clocks added or deleted since
            // the last one.
            e.DataSource = new XPCollection(Ws.Session, typeof(DbStandaloneTimeClock));

            base.OnSetDataSource(sender, e);
        }
    }
}

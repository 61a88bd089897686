/*
 * Lists collected time-clock events before import, in columns for employee number, name, date and
 * time, source and import status. Assigning EventsToImport stores the collection and calls
 * AcquireContents. OnSetDataSource creates the five columns the first time and binds the grid to
 * the stored collection every time. OnLocalize captions those columns. OnCustomColumnDisplayText
 * replaces the raw EventImportStatus in the status column with a localized phrase from
 * GetImportStatusText, which is public and static so it can be called without a grid.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Base;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.SATC;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Events collected from time clocks or files, each with its employee and whether it can be
    /// imported.
    /// </summary>
    [ToolboxItem(true)]
    public class GridDeviceEvents : DataGrid
    {
        private EventsToImport _EventsToImport;

        /// <summary>
        /// Setting the events rebuilds the contents at once, which raises DataSourceSet.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EventsToImport EventsToImport
        {
            get { return _EventsToImport; }
            set
            {
                _EventsToImport = value;
                AcquireContents();
            }
        }

        /// <summary>
        /// Two statuses about an event at an immediate time share one phrase, so the grid cannot
        /// tell them apart. A status with no case here shows its enum member name.
        /// </summary>
        public static string GetImportStatusText(EventImportStatus importStatus)
        {
            switch (importStatus)
            {
                case EventImportStatus.EmployeeDisabled:
                    return Local.GetString("Empleado deshabilitado");
                case EventImportStatus.EmployeeDoesNotExists:
                    return Local.GetString("Empleado no registrado");
                case EventImportStatus.EventAlreadyExists:
                    return Local.GetString("Registro ya importado");
                case EventImportStatus.Importable:
                    return Local.GetString("Importable");
                case EventImportStatus.OtherEventAlreadyExistsAtImmediateTime:
                case EventImportStatus.OtherEventCollectedAtImmediateTime:
                    return Local.GetString("Registro inmediato a otro");
                case EventImportStatus.UnallowedEmployeeBranch:
                    return Local.GetString("Empleado de otra sucursal");
                default:
                    return importStatus.ToString();
            }
        }

        protected override void OnCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            base.OnCustomColumnDisplayText(sender, e);

            if (e == null) throw new ArgumentNullException(nameof(e));

            // Only status cells that really hold an EventImportStatus are reworded. All other
            // cells keep the text the base call produced.
            if (e.Column.FieldName == "ImportStatus" && e.Value is EventImportStatus importStatus)
            {
                e.DisplayText = GetImportStatusText(importStatus);
            }
        }

        protected override void OnLocalize(EventArgs e)
        {
            // Columns are indexed by field name, so these names must match the AddColumn calls in
            // OnSetDataSource.
            Columns["EmployeeNumber"].Caption = Local.GetString("Número");
            Columns["EmployeeName"].Caption = Local.GetString("Nombre");
            Columns["DateTime"].Caption = Local.GetString("Fecha y hora");
            Columns["SourceName"].Caption = Local.GetString("Origen");
            Columns["ImportStatus"].Caption = Local.GetString("Estado");
            base.OnLocalize(e);
        }

        protected override void OnSetDataSource(object sender, DataSourceEventArgs e)
        {
            if (e == null) throw new ArgumentNullException(nameof(e));

            // Columns are created only on the first load, so reloads keep their order and
            // captions.
            if (Columns.Count == 0)
            {
                AddColumn("EmployeeNumber");
                AddColumn("EmployeeName");
                // Date and time cells use the culture's short "g" pattern, date plus hours and
                // minutes.
                AddColumn("DateTime", DevExpress.Utils.FormatType.DateTime, "g");
                AddColumn("SourceName");
                AddColumn("ImportStatus");
            }

            e.DataSource = EventsToImport;

            base.OnSetDataSource(sender, e);
        }
    }
}

/*
 * Lists the permission records of one DbEmployee, read from Ws.Session and filtered by that
 * employee's ID, under Start, End, Type, AuthorizingPerson and Comments columns. The columns are
 * added once, on the first data-source set. ColumnStart and ColumnType keep references to two of
 * them for OnLocalize and OnCustomDrawCell, so localization needs that first set to have happened.
 * A cell in the Type column shows a localized phrase from OnCustomColumnDisplayText and an icon
 * from OnCustomDrawCell, both chosen by the same PermissionTypes value.
 */
namespace IxdaTor.TimeAndAttendance.WinForms
{
    using System;
    using System.Linq;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using TimeAndAttendance.Core;
    using IxdaTor.WinForms;

    /// <summary>
    /// Represents a <see cref="DataGrid"/> for displaying permissions for an individual <see cref="DbEmployee"/>.
    /// </summary>
    /// <seealso cref="DataGrid" />
    public class GridPermissions : DataGrid
    {
        /// <summary>
        /// Assigned in OnSetDataSource when the grid has no columns yet, and null until then.
        /// </summary>
        private GridColumn ColumnStart;
        private GridColumn ColumnType;

        /// <summary>
        /// Gets or sets the employee.
        /// </summary>
        public DbEmployee Employee { get; set; }

        /// <summary>
        /// Occurs after the column display text is assigned.
        /// </summary>
        /// <param name="e">The <see cref="CustomColumnDisplayTextEventArgs"/> instance containing the event data.</param>
        protected override void OnCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            base.OnCustomColumnDisplayText(sender, e);
            if (e == null)
                throw new ArgumentNullException("e");
            // Only the Type column is rewritten; other columns keep the text the base class
            // produced.
            if (e.Column == Columns["Type"])
            {
                // The cell value is unboxed straight to PermissionTypes, so the Type column must
                // hold that enum.
                var type = (PermissionTypes)e.Value;
                // Each of the seven listed permission types maps to its own localized phrase; any
                // other value shows "?".
                if (type == PermissionTypes.Absence)
                {
                    e.DisplayText = Local.GetString("Faltar");
                }
                else if (type == PermissionTypes.Delay)
                {
                    e.DisplayText = Local.GetString("Llegar tarde");
                }
                else if (type == PermissionTypes.DelayAndEarlyLeave)
                {
                    e.DisplayText = Local.GetString("Llegar tarde y salir temprano");
                }
                else if (type == PermissionTypes.DisabilityLeave)
                {
                    e.DisplayText = Local.GetString("Incapacidad");
                }
                else if (type == PermissionTypes.EarlyLeave)
                {
                    e.DisplayText = Local.GetString("Salir temprano");
                }
                else if (type == PermissionTypes.Penalty)
                {
                    e.DisplayText = Local.GetString("Falta por sanción");
                }
                else if (type == PermissionTypes.Vacation)
                {
                    e.DisplayText = Local.GetString("Vacaciones");
                }
                else
                    e.DisplayText = "?";
            }
        }

        /// <summary>
        /// Occurs after the <see cref="DataGrid"/> is localized.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> object containing event data.</param>
        protected override void OnLocalize(EventArgs e)
        {
            base.OnLocalize(e);
            // ColumnStart is assigned only by OnSetDataSource, so localization must follow the
            // first data-source set.
            ColumnStart.Caption = Local.GetString("Inicio");
            Columns["End"].Caption = Local.GetString("Fin");
            Columns["Type"].Caption = Local.GetString("Tipo");
            Columns["AuthorizingPerson"].Caption = Local.GetString("Autoriza");
            Columns["Comments"].Caption = Local.GetString("Comentarios");
        }

        /// <summary>
        /// Occurs after the column cell is drawn.
        /// </summary>
        /// <param name="e">The <see cref="RowCellCustomDrawEventArgs"/> instance containing the event data.</param>
        protected override void OnCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            base.OnCustomDrawCell(sender, e);
            if (e == null)
                throw new ArgumentNullException("e");
            // Compared by reference with the stored ColumnType, so only Type cells get an icon.
            if (e.Column == this.ColumnType)
            {
                // Reads the whole DbPermission behind the row, because the icon depends on its
                // Type and not on the drawn text.
                var rec = (DbPermission)this.MainColumnView.GetRow(e.RowHandle);
                TextEditViewInfo viewInfo = (TextEditViewInfo)((GridCellInfo)e.Cell).ViewInfo;
                // A type outside the seven listed leaves ContextImage as it already was on the
                // view info.
                if (rec.Type == PermissionTypes.Absence)
                {
                    viewInfo.ContextImage = Bitmap16x16.AsteriskYellow;
                }
                else if (rec.Type == PermissionTypes.Delay)
                {
                    viewInfo.ContextImage = Bitmap16x16.Delay;
                }
                else if (rec.Type == PermissionTypes.DelayAndEarlyLeave)
                {
                    viewInfo.ContextImage = Bitmap16x16.DelayEarlyLeave;
                }
                else if (rec.Type == PermissionTypes.DisabilityLeave)
                {
                    viewInfo.ContextImage = Bitmap16x16.FlagRedCross;
                }
                else if (rec.Type == PermissionTypes.EarlyLeave)
                {
                    viewInfo.ContextImage = Bitmap16x16.EarlyLeave;
                }
                else if (rec.Type == PermissionTypes.Penalty)
                {
                    viewInfo.ContextImage = Bitmap16x16.Prohibition;
                }
                else if (rec.Type == PermissionTypes.Vacation)
                {
                    viewInfo.ContextImage = Bitmap16x16.Picture;
                }
                // Recomputes the cell layout so that the newly set ContextImage is taken into
                // account before the cell is painted.
                viewInfo.CalcViewInfo(e.Graphics);
            }
        }

        /// <summary>
        /// Occurs after the <see cref="DataGrid.DataSource"/> is set.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> containing the event data.</param>
        protected override void OnSetDataSource(object sender, DataSourceEventArgs e)
        {
            base.OnSetDataSource(sender, e);
            if (e == null)
                throw new ArgumentNullException("e");
            // True only on the first call; later calls keep the existing columns and only rebind.
            if (Columns.Count == 0)
            {
                // Start and End use the "D" format, the long date pattern of the current culture.
                ColumnStart = AddColumn("Start", DevExpress.Utils.FormatType.DateTime, "D");
                AddColumn("End", DevExpress.Utils.FormatType.DateTime, "D");
                ColumnType = AddColumn("Type");
                AddColumn("AuthorizingPerson");
                AddColumn("Comments");
            }
            // Without an employee the grid binds to an empty sequence. Otherwise it asks the
            // session for every DbPermission whose Employee.ID equals Employee.ID, so an employee
            // with ID 12 lists only the permissions that point at employee 12.
            e.DataSource = Employee == null ? Enumerable.Empty<DbPermission>() : Ws.Session.GetCollection<DbPermission>(o => o.Employee.ID == Employee.ID);
        }
    }
}

/*
 * Shows the employees read from an external device in a multi-select grid whose columns are
 * rebuilt from the data on every data-source set. Assigning EmployeesData calls AcquireContents.
 * OnSetDataSource then clears the columns and always adds Number. It adds Name, the ten
 * fingerprint slots, Password, Card, Picture and Face only when at least one employee fills them,
 * then captions them through OnLocalize and binds the set. OnCustomColumnDisplayText turns every
 * column except Number and Name into a presence marker, so the grid shows which credentials are
 * stored rather than their contents.
 */
namespace IxdaTor.TimeAndAttendance.WinForms
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Columns;
    using TimeAndAttendance.Core;
    using TimeAndAttendance.Core.SATC;
    using Util;
    using IxdaTor.WinForms;

    /// <summary>
    /// Represents a <see cref="DataGrid" /> for displaying employees from an external device.
    /// </summary>
    /// <seealso cref="DataGrid" />
    [ToolboxItem(true)]
    public class GridDeviceEmployees : DataGrid
    {
        /// <summary>
        /// Glyph shown in presence cells: '✓' when Fonts.IsWindowsVistaOrAbove returns true,
        /// otherwise the square-root sign "√".
        /// </summary>
        private static readonly string CheckMarkChar = Fonts.IsWindowsVistaOrAbove() ? '✓'.ToString(System.Globalization.CultureInfo.InvariantCulture) : "√";

        private DeviceEmployees _EmployeesData;

        /// <summary>
        /// Gets or sets the discovered employees.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DeviceEmployees EmployeesData
        {
            get { return _EmployeesData; }
            set
            {
                // The set is stored before AcquireContents runs, so a data-source set made during
                // that call reads the new employees rather than the old ones.
                _EmployeesData = value;
                AcquireContents();
            }
        }

        private GridColumn NameColumn
        {
            get { return Columns["Name"]; }
        }

        private GridColumn NumberColumn
        {
            // Looked up by field name, so this is null while no columns exist, for example after a
            // null EmployeesData cleared them.
            get { return GetColumnByFieldNameOrDefault("Number"); }
        }

        /// <summary>
        /// Occurs after the column display text is assigned.
        /// </summary>
        /// <param name="e">The <see cref="DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs"/> instance containing the event data.</param>
        protected override void OnCustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            base.OnCustomColumnDisplayText(sender, e);
            if (e == null)
                throw new ArgumentNullException("e");
            // In these columns a null value renders blank and any other value, whatever its type,
            // renders the check mark; Number and Name keep their normal text.
            if (e.Column != NumberColumn && e.Column != NameColumn)
                e.DisplayText = e.Value == null ? null : CheckMarkChar;
        }

        /// <summary>
        /// Occurs after the <see cref="DataGrid.DataSource" />  property changes.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnDataSourceSet(object sender, EventArgs e)
        {
            AutoShowHorizontalScrollBarIfNeeded();
            base.OnDataSourceSet(sender, e);
        }

        /// <summary>
        /// Occurs after the <see cref="DataGrid" /> is localized.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> object containing event data.</param>
        protected override void OnLocalize(EventArgs e)
        {
            SetColumnCaptionIfExists("Number", Local.GetString("Número"));
            SetColumnCaptionIfExists("Name", Local.GetString("Nombre"));
            var i = 0;
            // Builds ten field names from the "Fingerprint0" literal and the indexes 0 to 9, the
            // same way OnSetDataSource does, so each caption lands on a column that was actually
            // added.
            foreach (var prop in Enumerable.Range(0, 10).Select(o => "Fingerprint0".TrimEndDigits() + o.ToString()))
            {
                var caption = Local.GetString("Huella");
                // Only the first character of the localized text is kept, followed by the
                // one-based slot number: a text starting with "H" yields "H 1" for index 0 up to
                // "H 10" for index 9.
                caption = string.Format("{0} {1}", caption[0], ++i);
                SetColumnCaptionIfExists(prop, caption);
            }
            SetColumnCaptionIfExists("Password", Local.GetString("Contraseña"));
            SetColumnCaptionIfExists("Card", Local.GetString("Tarjeta"));
            SetColumnCaptionIfExists("Face", Local.GetString("Rostro"));
            SetColumnCaptionIfExists("Picture", Local.GetString("Foto"));
            base.OnLocalize(e);
        }

        /// <summary>
        /// Occurs after the <see cref="DataGrid.DataSource"/> is set.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> containing the event data.</param>
        protected override void OnSetDataSource(object sender, DataSourceEventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException("e");
            MainColumnView.OptionsSelection.MultiSelect = true;
            // Columns are dropped on every set because which ones exist depends on the current
            // data.
            Columns.Clear();
            if (EmployeesData != null)
            {
                AddColumn("Number");
                // Number sorts by its raw value rather than by its display text.
                NumberColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
                // Empty and null names do not count, so a device that stores no names gets no Name
                // column.
                if (EmployeesData.Any(o => !o.Name.IsEmptyOrNull()))
                    AddColumn("Name");
                foreach (var name in Enumerable.Range(0, 10).Select(o => "Fingerprint0".TrimEndDigits() + o.ToString()))
                {
                    if (EmployeesData.Any(o => o.GetMemberValue(name) != null))
                        AddColumn(name);
                }
                if (EmployeesData.Any(o => o.Password != null))
                    AddColumn("Password");
                if (EmployeesData.Any(o => o.Card != null))
                    AddColumn("Card");
                if (EmployeesData.Any(o => o.Picture != null))
                    AddColumn("Picture");
                if (EmployeesData.Any(o => o.Face != null))
                    AddColumn("Face");
                // Called here because the columns were just recreated and have no localized
                // captions yet; BestFitColumns runs afterwards so the widths fit the final
                // captions.
                OnLocalize(EventArgs.Empty);
                BestFitColumns(false);
                e.DataSource = EmployeesData;
            }
            else
            {
                // A null set leaves the grid with no columns and no data.
                e.DataSource = null;
            }
            base.OnSetDataSource(sender, e);
        }

        private void SetColumnCaptionIfExists(string fieldName, string caption)
        {
            var column = GetColumnByFieldNameOrDefault(fieldName);
            if (column != null)
                column.Caption = caption;
        }
    }
}

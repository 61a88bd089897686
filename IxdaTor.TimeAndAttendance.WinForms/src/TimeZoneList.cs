/*
 * Shows a grid of time zones and, below it, the current time in the focused zone. Grid events
 * build the single display-name column, load the zones and then preselect the one matching the
 * computer's standard name. Changing focus sets LocalTime, whose setter rewrites the label. A
 * one-second timer then keeps that label ticking.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using IxdaTor.TimeAndAttendance.WinForms;
using IxdaTor.WinForms;
using Core = IxdaTor.TimeAndAttendance.Core;
using TimeZone = IxdaTor.TimeAndAttendance.Core.TimeZone;
using Local = IxdaTor.TimeAndAttendance.Core.Local;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public partial class TimeZoneList : UserControl
    {
        DateTime? _LocalTime = default(DateTime?);
        /// <summary>
        /// Setting a time writes a localized prefix plus the long date and long time to the label;
        /// null blanks the label.
        /// </summary>
        DateTime? LocalTime
        {
            get { return _LocalTime; }
            set
            {
                if (value != null)
                {
                    labelControlLocalTime.Text = Local.GetString("Tiempo local aproximado");
                    labelControlLocalTime.Text += ": " + value.Value.ToLongDateString() + ", " + value.Value.ToLongTimeString();
                }                
                else
                    labelControlLocalTime.Text = string.Empty;
                _LocalTime = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TimeZone Value
        {
            get
            {
                // The null-conditional covers a grid with no main view yet; the focused row is
                // cast to TimeZone.
                return (TimeZone)gridControlExTimeZone.MainColumnView?.GetRow(gridControlExTimeZone.MainColumnView.FocusedRowHandle);
            }
            set
            {
                // Forces the grid to load its data before it is searched for the value.
                gridControlExTimeZone.ForceInitialize();
                if (value != null)
                {
                    var rowHandle = gridControlExTimeZone.GetRowHandleOfObject(value);
                    if (!gridControlExTimeZone.MainColumnView.IsValidRowHandle(rowHandle))
                    {
                        // Add temporary
                        var tempCatalog = new List<TimeZone>((IEnumerable<TimeZone>)gridControlExTimeZone.DataSource) { value };
                        gridControlExTimeZone.DataSource = tempCatalog.AsEnumerable();// los cambio para que no modifiquen la coleccion original
                        rowHandle = gridControlExTimeZone.GetRowHandleOfObject(value);
                    }
                    gridControlExTimeZone.MoveLastVisible();
                    // The focus change is queued rather than done at once, using the row handle
                    // found above.
                    this.BeginInvokeEx(new Action(() => { gridControlExTimeZone.FocusedRowHandle = rowHandle; }));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            // Disposed on either path, then nulled so that a second Dispose call skips it.
            if (ColumnDisplayName != null)
            {
                ColumnDisplayName.Dispose();
                ColumnDisplayName = null;
            }
            base.Dispose(disposing);
        }

        public TimeZoneList()
        {
            InitializeComponent();
        }

        private void GridControlExTimeZone_Localize(object sender, EventArgs e)
        {
            // Assumes SetColumns has already created this column.
            ColumnDisplayName.Caption = Local.GetString("Zona horaria");
        }

        private void GridControlExTimeZone_SetColumns(object sender, EventArgs e)
        {
            ColumnDisplayName = gridControlExTimeZone.AddColumn("DisplayName");
        }

        private void GridControlExTimeZone_SetDataSource(object sender, DataSourceEventArgs e)
        {
            // The pattern keeps names that begin with America/ or Europe/.
            e.DataSource = TimeZone.GetSupportedTimeZones(@"(^America\/|^Europe\/)");
        }

        private void GridControlExTimeZone_DataSourceSet(object sender, EventArgs e)
        {
            // Preselects the zone whose standard name matches the computer's. No match gives null,
            // which the setter ignores; with more than one match the first is taken.
            Value = (from o in (IEnumerable<TimeZone>)gridControlExTimeZone.DataSource where o.Info?.StandardName == System.TimeZone.CurrentTimeZone.StandardName select o).FirstOrDefault();
        }

        private void GridControlExTimeZone_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            // With no focused zone, or one without Info, the label is cleared.
            LocalTime = (Value?.Info != null) ? Value.LocalTime : default(DateTime?);
        }

        private void LocalTimeClock_Tick(object sender, EventArgs e)
        {
            if (LocalTime != null)
                LocalTime = LocalTime.Value.AddSeconds(1);
        }

        [System.Diagnostics.DebuggerHidden]
        private void TimerSecondHand_Tick(object sender, EventArgs e)
        {
            // Ticks that arrive before the handle exists change nothing.
            if (IsHandleCreated)
            {
                // Adds one second to the stored time instead of asking the zone again, so 10:15:59
                // becomes 10:16:00.
                if (LocalTime != null)
                    LocalTime = LocalTime.Value.AddSeconds(1);
            }
        }
    }
}

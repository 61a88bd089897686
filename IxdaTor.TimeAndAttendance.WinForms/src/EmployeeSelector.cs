/*
 * Wraps a GridEmployees in a panel that shows a status bar and no top bar, and re-exposes part of
 * its API. The constructor gives the grid its own GridViewEx. It relays SelectionChanged,
 * CustomRowFilter and RowDoubleClick with this control as the sender. It refreshes the status
 * caption when the selection or the focused row changes. SelectedEmployees turns grid rows that
 * are XPO view records back into their DbEmployee objects. ForceInitialize and Reload pass through
 * to the grid and then refresh the caption, so the counts match the new contents.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Picks one or several employees from a GridEmployees; the status bar counts the selection.
    /// </summary>
    [ToolboxItem(true)]
    public class EmployeeSelector : PanelWithBars
    {
        private readonly GridEmployees Grid;

        public EmployeeSelector()
        {
            ShowTopBar = false;
            var view = new GridViewEx();
            Grid = new GridEmployees { Dock = DockStyle.Fill, MainView = view };
            Grid.ViewCollection.Add(view);
            // The caption is refreshed before the outer event fires, so its handlers see the new
            // counts.
            Grid.SelectionChanged += (sender, e) => { RefreshStatus(); SelectionChanged?.Invoke(this, e); };
            Grid.FocusedRowObjectChanged += (sender, e) => RefreshStatus();
            Grid.CustomRowFilter += (sender, e) => CustomRowFilter?.Invoke(this, e);
            Grid.RowDoubleClick += (sender, e) => RowDoubleClick?.Invoke(this, e);
            AddControl(Grid);
        }

        public event SelectionChangedEventHandler SelectionChanged;

        public event EventHandler<RowFilterEventArgs> CustomRowFilter;

        public event EventHandler<RowDoubleClickEventArgs> RowDoubleClick;

        [DefaultValue(false)]
        public bool Border
        {
            get => BorderStyle != BorderStyle.None;
            set => BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource => Grid.DataSource;

        public bool MultiSelect
        {
            get => Grid.MainGridView.OptionsSelection.MultiSelect;
            set => Grid.MainGridView.OptionsSelection.MultiSelect = value;
        }

        public int RowCount => Grid.RowCount;

        /// <summary>
        /// Builds the whole SelectedEmployees array to count it, so selected rows that do not
        /// resolve to a DbEmployee are not counted.
        /// </summary>
        public int SelectedRowsCount => SelectedEmployees.Length;

        public int VisibleColumnCount => Grid.VisibleColumnCount;

        /// <summary>
        /// With MultiSelect the selected rows, otherwise the focused one.
        /// </summary>
        public DbEmployee[] SelectedEmployees
        {
            // Rows from a view data source arrive as ViewRecord and are turned back into their
            // object. OfType then drops anything that is not a DbEmployee, nulls included.
            get => Grid.SelectedObjects.Select(o => o is DevExpress.Xpo.ViewRecord r ? r.GetObject() : o).OfType<DbEmployee>().ToArray();
            set
            {
                // A null array selects nothing. Rows are selected one by one, and nothing is
                // cleared first.
                foreach (var employee in value ?? new DbEmployee[0])
                    Grid.MainColumnView.SelectRow(Grid.GetRowHandleOfObject(employee));
            }
        }

        public new void ForceInitialize()
        {
            Grid.ForceInitialize();
            RefreshStatus();
        }

        public void Reload()
        {
            Grid.Reload();
            RefreshStatus();
        }

        private void RefreshStatus()
        {
            // With MultiSelect, 3 chosen out of 1250 rows fills the two placeholders with 3 and
            // 1250 in N0 format. Without it, only the row count is shown.
            StatusCaption = MultiSelect
                ? Local.GetString("{0:N0} de {1:N0} empleados seleccionados", SelectedRowsCount, RowCount)
                : Local.GetString("{0:N0} empleados", RowCount);
        }
    }
}

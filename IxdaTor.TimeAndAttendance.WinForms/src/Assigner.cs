using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// The start date and the schedule or policy of one assignment. Its children are named after
    /// the properties of ScheduleAssignment/PolicyAssignment (Start, Schedule, Policy), so the
    /// DataForm that holds it maps them.
    /// </summary>
    [ToolboxItem(true)]
    public class Assigner : XtraUserControl
    {
        private readonly SingleDateNavigator singleDateNavigatorStart;
        private AssignerType _AssignmentType;

        public Assigner()
        {
            singleDateNavigatorStart = new SingleDateNavigator { Name = "singleDateNavigatorStart", Dock = DockStyle.Left, Width = 230 };
            singleDateNavigatorStart.Value = DateTime.Today;
            Controls.Add(singleDateNavigatorStart);
        }

        public event EventHandler<TypeEventArgs> TypeOfFormUsedForEditingRequired;

        [DefaultValue(AssignerType.Null)]
        public AssignerType AssignmentType
        {
            get => _AssignmentType;
            set
            {
                if (Grid != null) throw new InvalidOperationException("Can't change AssignmentType");
                _AssignmentType = value;
                if (value == AssignerType.Schedule)
                    Grid = new GridSchedules { Name = "gridSchedulesSchedule", ShowEmployeesCountColumn = false };
                else if (value == AssignerType.Policy)
                    Grid = new GridPolicies { Name = "gridPoliciesPolicy" };
                else
                    return;
                Grid.Dock = DockStyle.Fill;
                Grid.TypeOfFormUsedForEditingRequired += (sender, e) => TypeOfFormUsedForEditingRequired?.Invoke(this, e);
                Controls.Add(Grid);
                Grid.BringToFront();
            }
        }

        [Browsable(false)]
        public DataGrid Grid { get; private set; }

        [Browsable(false)]
        public DateTime Start => singleDateNavigatorStart.Value;

        /// <summary>
        /// A new assignment of the chosen date and the focused schedule or policy.
        /// </summary>
        [Browsable(false)]
        public Assignment Value
        {
            get
            {
                if (AssignmentType == AssignerType.Schedule)
                    return new ScheduleAssignment { Start = Start, Schedule = (DbSchedule)Grid.FocusedDataItem };
                return new PolicyAssignment { Start = Start, Policy = (DbPolicy)Grid.FocusedDataItem };
            }
        }

        /// <summary>
        /// A schedule or policy must be focused, and it must still exist.
        /// </summary>
        public bool ValidateFocusedObject()
        {
            if (Grid.FocusedDataItem is PersistentObject o)
            {
                try
                {
                    o.Reload();
                    return true;
                }
                catch (Exception)
                {
                }
            }
            MsgBox.Alert(FindForm(), Local.CannotLoadObjectsExceptionMessage);
            Grid.Reload();
            return false;
        }
    }
}

/*
 * Edits a set of yearly vacation assignments (work year and days) held in one VacationAssignments
 * object, which the host reads and replaces through GetValue and SetValue. The grid gets that
 * object as its data source when it raises InitializeDataRequired, so it binds whichever instance
 * Vacations holds at that moment. The copy, delete-all and set-default buttons all change that
 * same object in place rather than swapping it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public partial class VacationsConfiguration : UserControl, IValuable
    {
        /// <summary>
        /// Raised by the set-default button before the reset, so the host can overwrite DateTime in
        /// the args; without a handler, the fallback date built in the click handler is used.
        /// </summary>
        public event EventHandler<DateTimeEventArgs> EmploymentBeginDateRequired;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CopyFromEmployeeEnabled
        {
            get { return this.buttonExCopyFromEmployee.Enabled; }
            set { this.buttonExCopyFromEmployee.Enabled = value; }
        }

        public DbEmployee EmployeeToExcludeDuringCopy { get; set; }

        private VacationAssignments Vacations { get; set; }

        public VacationsConfiguration()
        {
            InitializeComponent();
            // Gives GetValue an instance to return before any SetValue call.
            this.Vacations = new VacationAssignments(true);
            gridEditVacations.GotFocus += GridEditVacations_GotFocus;
        }

        public object GetValue() => this.Vacations;

        public void SetValue(object value) => this.Vacations = (VacationAssignments)value;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Localize();
            this.SetDefaultTabOrder();
        }

        private void ButtonExCopyFromEmployee_Click(object sender, EventArgs e)
        {
            DbEmployee employee = null;

            try
            {
                employee = GetEmployeeForCopy();
            }
            catch (DevExpress.Xpo.Exceptions.CannotLoadObjectsException)
            {
                MsgBox.Alert(this.FindForm(), Local.CannotLoadObjectsExceptionMessage);
            }

            if (employee != null)
            {
                // Errors while copying are shown in an alert rather than thrown out of the click
                // handler.
                Tryer.Try(() => Vacations.Set(employee.Vacations),
                    (ex) => MsgBox.Alert(this.FindForm(), ex));
            }
        }

        private void ButtonExDeleteAll_Click(object sender, EventArgs e)
        {
            var msg = Local.GetString("¿Confirma que desea borrar todos los elementos de la lista?");

            if (MsgBox.AskNoOrYes(this.FindForm(), msg))
            {
                this.Vacations.Clear();
            }
        }

        private void ButtonExSetDefault_Click(object sender, EventArgs e)
        {
            var msg = Local.GetString("¿Confirma que desea restaurar los valores predeterminados?");

            // Confirmation is asked only when the grid has rows; an empty grid is reset at once.
            if (!gridEditVacations.MainGrid.HasRows || MsgBox.AskNoOrYes(this.FindForm(), msg))
            {
                var employmentBeginDateArgs = new DateTimeEventArgs(new DateTime(2023, 1, 1));
                this.EmploymentBeginDateRequired?.Invoke(this, employmentBeginDateArgs);
                // Uses the date as left in the args after any handlers ran.
                this.Vacations.Init(employmentBeginDateArgs.DateTime);
            }
        }

        private DbEmployee GetEmployeeForCopy() => CriteriaSelector.GetEmployeeForCopy(this.FindForm(), this.EmployeeToExcludeDuringCopy);

        private void GridEditVacations_DataSourceSet(object sender, EventArgs e)
        {
            // Sets the second column to half the total visible width, e.g. visible widths 120 and
            // 80 give 200 / 2 = 100.
            gridEditVacations.Columns[1].Width = gridEditVacations.Columns.Sum(o => o.VisibleWidth) / 2;
        }

        private void GridEditVacations_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            // Keeps Delete All enabled only while the focused row handle is valid.
            buttonExDeleteAll.Enabled = gridEditVacations.MainGrid.MainColumnView.IsValidRowHandle(e.FocusedRowHandle);
        }

        /// <summary>
        /// Re-raises focus on the grid as this control's own GotFocus, so handlers attached to the
        /// control see it.
        /// </summary>
        private void GridEditVacations_GotFocus(object sender, EventArgs e) => this.OnGotFocus(EventArgs.Empty);

        private void GridEditVacations_InitializeDataRequired(object sender, DataSourceEventArgs e)
        {
            // These field names must match the column keys looked up in
            // GridEditVacations_Localize.
            gridEditVacations.MainGrid.AddColumn("Year", DevExpress.Utils.FormatType.Numeric, "d");
            gridEditVacations.MainGrid.AddColumn("Days");

            e.DataSource = this.Vacations;
        }

        private void GridEditVacations_Localize(object sender, EventArgs e)
        {
            gridEditVacations.MainGrid.Columns["Year"].Caption = Local.GetString("Año de trabajo");
            gridEditVacations.MainGrid.Columns["Days"].Caption = Local.GetString("Días de vacaciones");
        }

        private void GridEditVacations_TypeOfFormUsedForEditingRequired(object sender, TypeEventArgs e) => e.Type = typeof(Vacation);

        private void Localize()
        {
            this.layoutControlGroupVacations.Text = Local.GetString("Asignación de vacaciones");
            this.buttonExSetDefault.Text = Local.GetString("Restaurar valores predeterminados");
            this.buttonExCopyFromEmployee.Text = Local.GetString("Copiar vacaciones de otro empleado");
            this.buttonExDeleteAll.Text = Local.GetString("Borrar todo");
        }
    }
}

/*
 * A dialog built in code: the constructor adds seven editor rows to the layout group and fills the
 * system list with payroll types, each shown by its software name. TryShowModal stores the report
 * range and seeds the dates, then shows the form. ValidateData checks the inputs. OnOKClick
 * creates the chosen payroll writer, regenerates reports for the chosen period on a background
 * processor and exports them. RefreshVisibilities runs on load and on each system change, showing
 * the period type, number and exercise rows only for CONTPAQi Nóminas.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.PayrollExport;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Exports the attendance of the report's employees to a payroll system: the system, the
    /// period (by default the report's) and, for CONTPAQi Nóminas, its period type, number and
    /// year are chosen, then the system's writer puts its file in the chosen folder. The choices
    /// are kept between uses.
    /// </summary>
    public class PayrollExportWizard : ModalFormWithLayoutControl
    {
        private readonly ComboBoxEx comboBoxExPayrollType = new ComboBoxEx { Name = "comboBoxExPayrollType" };
        private readonly DateEdit dateEditStart = new DateEdit { Name = "dateEditStart" };
        private readonly DateEdit dateEditEnd = new DateEdit { Name = "dateEditEnd" };
        private readonly TextEdit textEditPeriodTypeName = new TextEdit { Name = "textEditPeriodTypeName" };
        private readonly SpinEdit spinEditPeriodNumber = new SpinEdit { Name = "spinEditPeriodNumber" };
        private readonly SpinEdit spinEditExercise = new SpinEdit { Name = "spinEditExercise" };
        private readonly PathSelector pathSelectorOutputDirectory = new PathSelector { Name = "pathSelectorOutputDirectory", Mode = PathSelectorMode.BrowseForFolder };
        private readonly LayoutControlItem layoutControlItemPayrollType;
        private readonly LayoutControlItem layoutControlItemStart;
        private readonly LayoutControlItem layoutControlItemEnd;
        private readonly LayoutControlItem layoutControlItemPeriodTypeName;
        private readonly LayoutControlItem layoutControlItemPeriodNumber;
        private readonly LayoutControlItem layoutControlItemExercise;
        private readonly LayoutControlItem layoutControlItemOutputDirectory;
        /// <summary>
        /// Set by TryShowModal and read by OnOKClick for its employees, so the form must be opened
        /// through TryShowModal.
        /// </summary>
        private EmployeesIntervalCriteria ReportRange;

        public PayrollExportWizard()
        {
            // Layout is held until ResumeLayout(true), so adding the seven rows and filling the
            // list lay the form out once.
            SuspendLayout();
            Buttons = FormButtons.OK | FormButtons.Cancel;
            HelpViewerVisible = false;
            layoutControlItemPayrollType = AddItem(comboBoxExPayrollType);
            layoutControlItemStart = AddItem(dateEditStart);
            layoutControlItemEnd = AddItem(dateEditEnd);
            layoutControlItemPeriodTypeName = AddItem(textEditPeriodTypeName);
            layoutControlItemPeriodNumber = AddItem(spinEditPeriodNumber);
            layoutControlItemExercise = AddItem(spinEditExercise);
            layoutControlItemOutputDirectory = AddItem(pathSelectorOutputDirectory);

            foreach (var payrollType in EmployeePayrollSettings.AllPayrollTypes)
            {
                comboBoxExPayrollType.AddItem(payrollType, comboBoxExPayrollType.Properties.Items.Count, Payroll.GetSoftwareName(payrollType));
            }
            // Showing or hiding the CONTPAQi rows follows every change of the chosen system.
            comboBoxExPayrollType.EditValueChanged += (sender, e) => RefreshVisibilities();
            // Whole numbers only, because OnOKClick casts both spin values to int.
            spinEditPeriodNumber.Properties.IsFloatValue = false;
            spinEditExercise.Properties.IsFloatValue = false;
            spinEditPeriodNumber.Value = 1;
            spinEditExercise.Value = DateTime.Today.Year;
            // Documents is the starting folder; ValidateData rejects a folder that does not exist.
            pathSelectorOutputDirectory.Value = (FilePath)Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            SetIcon(Bitmap16x16.Coins);
            ResumeLayout(true);
        }

        /// <summary>
        /// Null while no system is chosen or the value is not a Type.
        /// </summary>
        private Type PayrollType => comboBoxExPayrollType.Value as Type;

        /// <summary>
        /// Asks for the export of the employees of <paramref name="reportRange"/> and runs it.
        /// </summary>
        public void TryShowModal(Form owner, EmployeesIntervalCriteria reportRange)
        {
            if (reportRange == null) throw new ArgumentNullException(nameof(reportRange));

            ReportRange = reportRange;
            // A system chosen on an earlier use is kept; the most used type comes first, then the
            // first known type when there is none.
            if (PayrollType == null)
            {
                comboBoxExPayrollType.Value = EmployeePayrollSettings.GetMostUsedType(Ws.Session) ?? EmployeePayrollSettings.AllPayrollTypes.First();
            }
            // The period is reset to the report's interval on every call, with the time of day
            // dropped.
            dateEditStart.DateTime = reportRange.Interval.Start.Date;
            dateEditEnd.DateTime = reportRange.Interval.End.Date;
            ShowDialog(owner);
        }

        public override void ValidateData()
        {
            base.ValidateData();
            if (PayrollType == null)
                ValidationErrors.Add(StandardValidationErrorReason.ControlMustHaveValue, comboBoxExPayrollType);
            // An end equal to the start passes, so a one-day period is allowed.
            if (dateEditEnd.DateTime < dateEditStart.DateTime)
                ValidationErrors.Add(StandardValidationErrorReason.OutOfAllowedRange, dateEditEnd);
            // The period type name is required only for CONTPAQi Nóminas; the other systems ignore
            // it.
            if (PayrollType == typeof(PayrollCONTPAQiNominas) && textEditPeriodTypeName.Text.IsEmptyOrNull())
                ValidationErrors.Add(StandardValidationErrorReason.ControlMustHaveValue, textEditPeriodTypeName);
            if (!pathSelectorOutputDirectory.PathExists)
                ValidationErrors.Add(StandardValidationErrorReason.FieldWithInvalidValue, pathSelectorOutputDirectory);
        }

        protected override void Localize()
        {
            base.Localize();
            Text = Local.GetString("Exportar a nómina");
            layoutControlItemPayrollType.Text = Local.GetString("Sistema de nómina");
            layoutControlItemStart.Text = Local.GetString("Inicio del periodo");
            layoutControlItemEnd.Text = Local.GetString("Fin del periodo");
            layoutControlItemPeriodTypeName.Text = Local.GetString("Tipo de periodo");
            layoutControlItemPeriodNumber.Text = Local.GetString("Número de periodo");
            layoutControlItemExercise.Text = Local.GetString("Ejercicio");
            layoutControlItemOutputDirectory.Text = Local.GetString("Carpeta de destino");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RefreshVisibilities();
        }

        protected override void OnOKClick(EventArgs e)
        {
            base.OnOKClick(e);
            // The chosen type is instantiated by reflection, so each payroll type needs a public
            // parameterless constructor.
            var payroll = (Payroll)Activator.CreateInstance(PayrollType);
            // CONTPAQi settings also carry the period type name, period number and exercise; the
            // other systems get only the two dates.
            var settings = PayrollType == typeof(PayrollCONTPAQiNominas)
                ? ExportSettings.CreateCONTPAQiNominas(dateEditStart.DateTime, dateEditEnd.DateTime, textEditPeriodTypeName.Text, (int)spinEditPeriodNumber.Value, (int)spinEditExercise.Value)
                : ExportSettings.Create(dateEditStart.DateTime, dateEditEnd.DateTime);
            // The employees are copied to an array before the background work starts.
            var employees = ReportRange.Employees.ToArray();
            string error = null;
            // The delegate writes its result into error, which is checked after Start returns.
            BackgroundProcessor.Start(this, delegate (BackgroundProcessor backgroundProcessor)
            {
                // Reports are rebuilt for the period chosen in the form, not for the report's own
                // interval.
                var reports = new ReportCollection(new EmployeesIntervalCriteria(employees, settings.Interval));
                reports.Generate(backgroundProcessor);
                payroll.Load(settings, reports, reports);
                // A non-null result is an error message for the user.
                error = payroll.Export(pathSelectorOutputDirectory.Value, true);
            });
            // On an error the dialog stays open, so the user can change the choices and try again.
            if (error != null)
            {
                MsgBox.Alert(this, error);
                return;
            }
            MsgBox.Inform(this, Local.GetString("La exportación a {0} terminó.", Payroll.GetSoftwareName(PayrollType)));
            Close();
        }

        /// <summary>
        /// Puts the control in a new row below the others, the way the designer lays out its items.
        /// </summary>
        private LayoutControlItem AddItem(Control control)
        {
            // The group's item count after adding sets the row: with three items, the new one goes
            // at y = 2 × 28 = 56.
            var item = layoutControlGroupMain.AddItem(string.Empty, control);
            item.Location = new System.Drawing.Point(0, (layoutControlGroupMain.Items.Count - 1) * 28);
            item.Size = new System.Drawing.Size(layoutControlGroupMain.Size.Width - 28, 28);
            return item;
        }

        private void RefreshVisibilities()
        {
            // All three CONTPAQi rows share one visibility; every other system hides them.
            var contpaqi = (PayrollType == typeof(PayrollCONTPAQiNominas)).ToLayoutVisibility();
            layoutControlItemPeriodTypeName.Visibility = contpaqi;
            layoutControlItemPeriodNumber.Visibility = contpaqi;
            layoutControlItemExercise.Visibility = contpaqi;
        }
    }
}

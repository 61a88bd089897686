/*
 * Edits an employee's payroll settings, with one tab per payroll type, each tab holding a
 * PropertyGrid. The constructor builds the tabs from EmployeePayrollSettings.AllPayrollTypes, tags
 * each page with its type, and then loads a freshly constructed settings object. SetValue stores
 * the settings and points each tab's grid at the part returned by GetOfType for that tab's type.
 * Each part is wrapped in RelevantProperties, so only that format's employee keys are listed.
 * GetValue returns the stored settings object. The copy button asks for another employee and loads
 * that employee's settings through SetValue.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.PayrollExport;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// The employee's keys for each payroll format, one tab per format, and a button that copies
    /// them from another employee.
    /// </summary>
    public class EmployeePayrollSettingsEditor : UserControl, IValuable
    {
        private readonly XtraTabControl xtraTabControlPayrolls;
        private readonly ButtonEx buttonExCopyFromEmployee;
        private EmployeePayrollSettings PayrollSettings;

        public EmployeePayrollSettingsEditor()
        {
            xtraTabControlPayrolls = new XtraTabControl { Dock = DockStyle.Fill };
            foreach (var type in EmployeePayrollSettings.AllPayrollTypes)
            {
                // Each payroll type needs a DisplayNameAttribute, because its DisplayName becomes
                // the tab caption. The Tag keeps the type so that SetValue can ask GetOfType for
                // the matching part.
                var page = new XtraTabPage { Text = ((DisplayNameAttribute)type.GetAttribute(typeof(DisplayNameAttribute))).DisplayName, Tag = type };
                // The grid is the page's only control, which is why SetValue reaches it as
                // Controls[0].
                page.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, HelpVisible = false });
                xtraTabControlPayrolls.TabPages.Add(page);
            }
            buttonExCopyFromEmployee = new ButtonEx { Dock = DockStyle.Bottom, Image = Bitmap16x16.Paste };
            buttonExCopyFromEmployee.Click += ButtonExCopyFromEmployee_Click;
            Controls.Add(xtraTabControlPayrolls);
            Controls.Add(buttonExCopyFromEmployee);
            // Gives the grids something to show before any caller assigns a value.
            SetValue(new EmployeePayrollSettings(true));
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CopyFromEmployeeEnabled
        {
            get { return buttonExCopyFromEmployee.Enabled; }
            set { buttonExCopyFromEmployee.Enabled = value; }
        }

        public DbEmployee EmployeeToExcludeDuringCopy { get; set; }

        public object GetValue() => PayrollSettings;

        public void SetValue(object value)
        {
            // The cast throws InvalidCastException for any other type. A null value is accepted
            // and clears every grid's selected object.
            PayrollSettings = (EmployeePayrollSettings)value;
            foreach (XtraTabPage page in xtraTabControlPayrolls.TabPages)
                ((PropertyGrid)page.Controls[0]).SelectedObject = PayrollSettings == null ? null : new RelevantProperties(PayrollSettings.GetOfType((Type)page.Tag));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            buttonExCopyFromEmployee.Text = Local.GetString("Copiar configuración de nómina de otro empleado");
        }

        private void ButtonExCopyFromEmployee_Click(object sender, EventArgs e)
        {
            DbEmployee employee = null;
            try
            {
                // The employee in EmployeeToExcludeDuringCopy is passed to the selector so it can
                // be left out. When nothing is chosen, employee stays null and the settings are
                // untouched.
                employee = CriteriaSelector.GetEmployeeForCopy(FindForm(), EmployeeToExcludeDuringCopy);
            }
            catch (DevExpress.Xpo.Exceptions.CannotLoadObjectsException)
            {
                // A load failure is reported, and employee stays null, so nothing is copied.
                MsgBox.Alert(FindForm(), Local.CannotLoadObjectsExceptionMessage);
            }
            if (employee != null)
            {
                // Any exception while loading the other employee's settings is shown as an alert
                // instead of escaping the click handler.
                Tryer.Try(() => SetValue(employee.PayrollSettings), (ex) => MsgBox.Alert(FindForm(), ex));
            }
        }

        /// <summary>
        /// Shows only the keys of one payroll format (<see cref="Payroll.GetRelevantEmployeeConfigProperties"/>).
        /// </summary>
        private class RelevantProperties : CustomTypeDescriptor
        {
            private readonly Payroll Payroll;

            public RelevantProperties(Payroll payroll)
                : base(TypeDescriptor.GetProvider(payroll).GetTypeDescriptor(payroll))
            {
                Payroll = payroll;
            }

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                // The relevant names are read again on every call.
                var names = Payroll.GetRelevantEmployeeConfigProperties().Select(o => o.Name).ToList();
                // Only descriptors whose names are in the format's relevant list are kept. The
                // other properties still exist on the object but are hidden from the grid.
                return new PropertyDescriptorCollection(base.GetProperties(attributes).Cast<PropertyDescriptor>().Where(o => names.Contains(o.Name)).ToArray());
            }

            public override PropertyDescriptorCollection GetProperties() => GetProperties(null);

            /// <summary>
            /// The property grid reads and writes values on the wrapped payroll object rather than
            /// on this descriptor.
            /// </summary>
            public override object GetPropertyOwner(PropertyDescriptor pd) => Payroll;
        }
    }
}

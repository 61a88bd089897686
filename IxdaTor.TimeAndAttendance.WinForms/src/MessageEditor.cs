/*
 * Edits a DbMessage for the employee held in the form's edit data; OnLoad attaches that employee
 * to the message and adds their name to the title. The constructor gives the three radio choices
 * their values and fills in default dates. For a new message, a timer moves the shown creation
 * time forward by one minute at each whole minute. The shown dates use MinValue to mean "none" and
 * display it as an empty field, and a message that has already been shown cannot have its text
 * edited.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public partial class MessageEditor : DataForm
    {
        public MessageEditor()
        {
            InitializeComponent();

            SetIcon(Bitmap16x16.Mail);

            // The designer leaves all three values at 0, so these distinct values 1, 2 and 3 are
            // what tell the choices of the "WhenToShow" group apart.
            radioCheckEditShowNever.Value = 1;
            radioCheckEditShowNextClockInOrOut.Value = 2;
            radioCheckEditShowSpecificRange.Value = 3;

            RadioCheckEdit.SetIdentifier(
                new[] {radioCheckEditShowNever, radioCheckEditShowNextClockInOrOut, radioCheckEditShowSpecificRange},
                "WhenToShow");

            // MinValue stands for "not shown yet"; setting it raises
            // DateEditShown_EditValueChanged, which empties the field.
            dateEditFirstShown.EditValue = DateTime.MinValue;
            dateEditLastShown.EditValue = DateTime.MinValue;

            dateEditShowRangeStart.EditValue = DateTime.Today;
            // Today plus two days minus one second is 23:59:59 tomorrow, so the default range
            // covers today and tomorrow.
            dateEditShowRangeEnd.EditValue = DateTime.Today.AddDays(2).AddSeconds(-1);

            dateEditCreated.EditValue = DateTime.Now;
        }

        protected override Control FirstFocusableControl => memoEditText;

        private DbEmployee Employee => (DbEmployee) EditData;

        protected override Type GetEditObjectType()
        {
            return typeof (DbMessage);
        }

        protected override void Localize()
        {
            base.Localize();

            Text = Local.GetString("Mensaje personal");

            layoutControlItemFrom.Text = Local.GetString("Remitente");
            layoutControlItemCreated.Text = Local.GetString("Creado");
            layoutControlItemFirstShown.Text = Local.GetString("Primera entrega");
            layoutControlItemLastShown.Text = Local.GetString("Última entrega");

            layoutControlItemWhenToShow.Text = Local.GetString("Cuándo mostrar");
            radioCheckEditShowNever.Text = Local.GetString("No mostrar");
            radioCheckEditShowNextClockInOrOut.Text = Local.GetString("Mostrar en la próxima entrada o salida");
            radioCheckEditShowSpecificRange.Text = Local.GetString("Mostrar durante fechas específicas");
            labelControlShowRangeEnd.Text = Local.GetString("Hasta");
            labelControlShowRangeStart.Text = Local.GetString("Desde");

            layoutControlItemText.Text = Local.GetString("Mensaje");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            ((DbMessage) EditObject).Employee = Employee;

            Text += " - " + Employee.FullName;

            if (((DbMessage)EditObject).IsNew)
            {
                // Makes the first tick land on the next whole minute: at second 42 the interval is
                // (60 - 42) * 1000 = 18000 ms.
                timerCreated.Interval = (60 - DateTime.Now.Second)*1000;
                timerCreated.Start();

                textEditFrom.Text = Ws.CurrentUser.DisplayName;
            }

            memoEditText.Properties.MaxLength = 2000;

            // Once a message has been shown, its text is locked against edits.
            if (((DbMessage) EditObject).Shown)
            {
                memoEditText.Properties.ReadOnly = true;
            }
        }

        private void DateEditShown_EditValueChanged(object sender, EventArgs e)
        {
            var dateEdit = (DateEdit) sender;

            if (dateEdit.EditValue != null)
            {
                // Only the MinValue marker is cleared; the null assignment raises this handler
                // again, and the null check then skips it.
                if ((DateTime) dateEdit.EditValue == DateTime.MinValue)
                {
                    dateEdit.EditValue = null;
                }
            }
        }

        private void PanelControlWhenToShow_Paint(object sender, PaintEventArgs e)
        {
            panelControlWhenToShow.DrawFlatInnerBorder(e.Graphics, SkinHelper.ControlDarkerColor);
        }

        private void RadioCheckEditShowSpecificRange_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts these controls disabled, and they stay usable only while the
            // specific-range choice is checked.
            labelControlShowRangeStart.Enabled = radioCheckEditShowSpecificRange.Checked;
            labelControlShowRangeEnd.Enabled = radioCheckEditShowSpecificRange.Checked;
            dateEditShowRangeStart.Enabled = radioCheckEditShowSpecificRange.Checked;
            dateEditShowRangeEnd.Enabled = radioCheckEditShowSpecificRange.Checked;
        }

        private void TimerCreated_Tick(object sender, EventArgs e)
        {
            // After the first, aligned tick, a full-minute interval keeps each later tick on a
            // minute boundary.
            timerCreated.Interval = 1000*60;

            dateEditCreated.EditValue = ((DateTime) dateEditCreated.EditValue).AddMinutes(1);
        }
    }
}

/*
 * Grid editor window for DbNonWorkingDay records. Unlike the other grid editors, the editing form
 * type is not set by an override. It comes from the grid's TypeOfFormUsedForEditingRequired event,
 * which is wired in InitializeComponent. Deleting asks for confirmation and shows the day's date.
 */
using System;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public partial class NonWorkingDays : MDIChildGridEdit
    {
        public NonWorkingDays()
        {
            InitializeComponent();
        }

        protected override Type GetEditObjectType()
        {
            return typeof(DbNonWorkingDay);
        }

        protected override void Localize()
        {
            base.Localize();

            Text = Local.GetString("Días inhábiles");
            ribbonPageGroupEdit.Text = Local.GetString("Día inhábil"); 
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            MainGrid = gridNonWorkingDaysNonWorkingDays;
        }

        protected override void OnObjectAboutToBeDeleted(CancelDataItemEventArgs e)
        {
            base.OnObjectAboutToBeDeleted(e);

            // {0:D} applies the standard D format specifier to the row's Date in the confirmation
            // text.
            var messageFormat = Local.GetString("¿Confirma que desea borrar el día inhábil \"{0:D}\"?");
            // Answering "no" cancels the delete. DataItem must be a DbNonWorkingDay, or the cast
            // throws.
            e.Cancel = !MsgBox.AskNoOrYes(this, messageFormat, ((DbNonWorkingDay)e.DataItem).Date);
        }

        private void GridNonWorkingDaysNonWorkingDays_TypeOfFormUsedForEditingRequired(object sender, TypeEventArgs e)
        {
            // The grid raises this event, and it always answers with NonWorkingDay as the editing
            // form.
            e.Type = typeof(NonWorkingDay);
        }
    }
}

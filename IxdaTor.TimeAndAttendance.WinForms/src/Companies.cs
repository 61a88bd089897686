/*
 * Grid editor window for DbCompany records, built the same way as the other grid editors. After
 * loading it points MainGrid at gridCompaniesCompanies and supplies Company as the editing form.
 * Before deleting a row, it asks the user to confirm by company name.
 */
using System;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public partial class Companies : MDIChildGridEdit
    {
        public Companies()
        {
            InitializeComponent();
        }

        protected override Type GetEditObjectType()
        {
            return typeof(DbCompany);
        }

        protected override void Localize()
        {
            base.Localize();

            Text = Local.GetString("Empresas");
            ribbonPageGroupEdit.Text = Local.GetString("Empresa");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The grid is assigned only after the base load has run.
            MainGrid = gridCompaniesCompanies;
        }

        protected override void OnObjectAboutToBeDeleted(CancelDataItemEventArgs e)
        {
            base.OnObjectAboutToBeDeleted(e);

            if (e is null)
            {
                throw new ArgumentNullException(nameof(e));
            }

            var messageFormat = Local.GetString("¿Confirma que desea borrar la empresa \"{0}\"?");
            // Answering "no" cancels the delete. The cast means DataItem must be a DbCompany, or
            // InvalidCastException is thrown.
            e.Cancel = !MsgBox.AskNoOrYes(this, messageFormat, ((DbCompany)e.DataItem).Name);
        }

        protected override void OnTypeOfFormUsedForEditingRequired(TypeEventArgs e)
        {
            base.OnTypeOfFormUsedForEditingRequired(e);

            if (e is null)
            {
                throw new ArgumentNullException(nameof(e));
            }

            e.Type = typeof(Company);
        }
    }
}

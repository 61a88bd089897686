/*
 * Grid editor window for DbBranch records. After the base load it points MainGrid at
 * gridBranchesBranches, and it names Branch as the form used to edit a row. Before a delete, the
 * user must confirm by branch name. The delete button is also tied to the branch in the connection
 * parameters.
 */
using System;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public partial class Branches : MDIChildGridEdit
    {
        public Branches()
        {
            InitializeComponent();
        }

        public override void RefreshEnableds()
        {
            base.RefreshEnableds();

            // The &= can only narrow the base result. Delete stays enabled only when the base
            // enabled it and IDBranch is 0, so an IDBranch of 3 turns it off whatever the base
            // decided.
            barButtonItemDelete.Enabled &= Ws.ConnectionParameters.IDBranch == 0;
        }

        protected override Type GetEditObjectType()
        {
            return typeof(DbBranch);
        }

        protected override void Localize()
        {
            base.Localize();

            Text = Local.GetString("Sucursales");
            ribbonPageGroupEdit.Text  = Local.GetString("Sucursal");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // MainGrid is set after base.OnLoad returns, so the base load logic runs before the
            // grid is assigned.
            MainGrid = gridBranchesBranches;
        }

        protected override void OnObjectAboutToBeDeleted(CancelDataItemEventArgs e)
        {
            base.OnObjectAboutToBeDeleted(e);

            if (e is null)
            {
                throw new ArgumentNullException(nameof(e));
            }

            var messageFormat = Local.GetString("¿Confirma que desea borrar la sucursal \"{0}\"?");
            // A "no" answer returns false, which sets Cancel to true. DataItem is cast to
            // DbBranch, so an item of any other type throws InvalidCastException.
            e.Cancel = !MsgBox.AskNoOrYes(this, messageFormat, ((DbBranch)e.DataItem).Name);
        }

        protected override void OnTypeOfFormUsedForEditingRequired(TypeEventArgs e)
        {
            base.OnTypeOfFormUsedForEditingRequired(e);

            if (e is null)
            {
                throw new ArgumentNullException(nameof(e));
            }

            e.Type = typeof(Branch);
        }
    }
}

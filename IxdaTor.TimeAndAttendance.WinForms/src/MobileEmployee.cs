/*
 * A modal dialog for one mobile time-and-attendance employee: it pairs the local database employee
 * with the matching employee returned by the mobile app server, shows whether a device is active,
 * lets the user pick a time zone and starts device reactivation. ShowModal sets IDEmployee and
 * requires LoadEmployee to succeed before ShowDialog. OnLoad then reads RemoteEmployee, so it
 * depends on that earlier load. OK sends the employee's name and chosen time zone to the server
 * and maps an error result to Cancel. Reactivation reuses a pending activation code or, after
 * confirmation, deactivates the current device to get a new one, shows the code and reloads.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.Xpo;
using IxdaTor.Util;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.Mobile;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public partial class MobileEmployee : ModalFormWithLayoutControl
    {
        /// <summary>
        /// Key used by LoadEmployee both to fetch the local DbEmployee and to match a remote
        /// employee's ClientID; it must be set before the first LoadEmployee call.
        /// </summary>
        private int IDEmployee;

        /// <summary>
        /// Both records stay null until LoadEmployee finds them; each LoadEmployee call resets
        /// RemoteEmployee to null first, so a failed reload leaves it null.
        /// </summary>
        private DbEmployee LocalEmployee;
        private Employee RemoteEmployee;

        public MobileEmployee()
        {
            InitializeComponent();
            SetIcon(Bitmap16x16.PhoneAndroid);
        }

        public static void ShowModal(Form owner, Employee remoteEmployee)
        {
            if (remoteEmployee == null)
                throw new ArgumentNullException("remoteEmployee");

            using (var window = new MobileEmployee())
            {
                window.IDEmployee = remoteEmployee.ClientID;
                // A false result means the local record is missing, the server returned an error,
                // the user does not exist on the server, or no remote employee matched; the dialog
                // is then never shown.
                if (!window.LoadEmployee(owner))
                    return;
                window.ShowDialog(owner);
            }
        }

        protected override void Localize()
        {
            base.Localize();

            this.Text = Local.GetString("Empleado móvil");
            layoutControlGroupDevice.Text = Local.GetString("Dispositivo");
            buttonExReactivateDevice.Text = Local.GetString("Activar dispositivo");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Safe to dereference only because ShowModal shows the dialog after LoadEmployee has
            // set RemoteEmployee.
            timeZoneListTimeZone.Value = new IxdaTor.TimeAndAttendance.Core.TimeZone(this.RemoteEmployee.IANATimeZoneIdentifier);
        }

        protected override void OnOKClick(EventArgs e)
        {
            base.OnOKClick(e);

            InsertOrUpdateEmployee insertOrUpdateResult = MobileGetter.InsertOrUpdateEmployee(
                this, true, this.LocalEmployee.ID, this.LocalEmployee.ShortFullName, this.timeZoneListTimeZone.Value);
            // An error result becomes Cancel, so the caller sees the save as not done.
            this.DialogResult = (insertOrUpdateResult.IsError ? DialogResult.Cancel : DialogResult.OK);
        }

        private void ButtonExReactivateDevice_Click(object sender, EventArgs e)
        {
            string activationCode = null;

            // Reloading first makes the activation-code check below use current server data; if
            // the employee no longer loads, the dialog closes.
            if (!this.LoadEmployee(this))
            {
                this.Close();
                return;
            }

            // Firstly, check if we already have old device's activation code.
            // If so, no device deregistration is required. Ask for a new device's activation directly.
            if (!this.RemoteEmployee.ActivationCode.IsEmptyOrNull())
            {
                activationCode = this.RemoteEmployee.ActivationCode;
            }

            // If we don't have activation code, user has never tried to reactivate.
            // We must deregister the old device (if any) and obtain a new code.
            else
            {
                string text = Local.GetString("Esta acción desactivará el dispositivo actual del empleado. El trabajador no podrá registrar asistencias en la aplicación móvil hasta completar la activación del nuevo dispositivo.\n\n¿Confirma que desea continuar?");
                if (MsgBox.AskNoOrYes(this, text))
                {
                    DeactivateEmployee deactivateEmployee = MobileGetter.DeactivateEmployee(this, true, this.RemoteEmployee.ClientID);
                    if (!deactivateEmployee.IsError)
                        activationCode = deactivateEmployee.ActivationCode;
                }
            }

            // Show activation code (if we have it) and reload remote employee contents (also update UI)
            if (!activationCode.IsEmptyOrNull())
            {
                MobileDeviceActivation.ShowModal(this, this.LocalEmployee.FullName, activationCode);
                // Reloading refreshes the label for the new state; its result is ignored here.
                this.LoadEmployee(this);
            }
        }

        private bool LoadEmployee(Form owner)
        {
            this.RemoteEmployee = null;

            // Load local employee
            this.LocalEmployee = Ws.Session.GetByKey<DbEmployee>(this.IDEmployee);
            if (this.LocalEmployee == null)
            {
                MsgBox.Alert(this, Local.CannotLoadObjectsExceptionMessage);
            }
            
            // Obtain employees registered by user in the TA mobile app server
            else
            {
                UserEmployees result = MobileGetter.GetUserEmployees(owner, false);
                if (result.IsError)
                {
                    MsgBox.Alert(owner, result.ExtendedErrorString);
                }
                else if (result.UserExists)
                {
                    // SingleOrDefault yields null when no employee matches and throws if more than
                    // one shares the ClientID.
                    this.RemoteEmployee = result.Employees.SingleOrDefault(e => e.ClientID == this.IDEmployee);
                }
            }

            // When the server user does not exist, RemoteEmployee stays null and false is returned
            // with no alert.
            if (this.LocalEmployee == null || this.RemoteEmployee == null)
                return false;

            // An empty Code means no active device, so the label gets the error icon; otherwise
            // {1} shows the code upper-cased, e.g. "ab12" appears as "AB12".
            if (this.RemoteEmployee.Code.IsEmptyOrNull())
            {
                labelControlDeviceIdentifier.Text = Local.GetString("<b>{0}</b> no puede marcar asistencias desde un dispositivo móvil porque no tiene un dispositivo activo.");
                // The format is applied to the localized text, so every translation must keep the
                // {0} placeholder; the bold tags render because the label allows HTML.
                labelControlDeviceIdentifier.Text = string.Format(CultureInfo.InvariantCulture, labelControlDeviceIdentifier.Text, this.LocalEmployee.FullName);
                labelControlDeviceIdentifier.Appearance.Image = Bitmap16x16.Error;
            }
            else
            {
                labelControlDeviceIdentifier.Text = Local.GetString("<b>{0}</b> tiene activado el dispositivo <b>{1}</b>. Haga clic en el botón <b>Activar dispositivo</b> si desea activar un dispositivo diferente.");
                labelControlDeviceIdentifier.Text = string.Format(CultureInfo.InvariantCulture, labelControlDeviceIdentifier.Text, this.LocalEmployee.FullName, this.RemoteEmployee.Code.ToUpperInvariant());
                labelControlDeviceIdentifier.Appearance.Image = Bitmap16x16.Info;
            }

            return true;
        }
    }
}

/*
 * Dialog for creating or editing a payment account for the mobile service. It collects a display
 * name, e-mail, password, country and, for Mexico only, billing data (legal name, tax id, zip
 * code, tax regime), plus a captcha. ShowModal picks the mode from whether an e-mail is given,
 * loads the existing user from the server in edit mode, and sets CreateMode before the form is
 * shown; OnLoad and Localize read CreateMode to decide which fields and labels appear.
 * ValidateData checks the fields and normalizes the legal name, OnOKClicking asks the user to
 * confirm the billing data and can cancel, and OnOKClick sends the create or edit request. After a
 * successful creation, the e-mail notice's closing handler polls the server until the account is
 * active, and only then are the local settings stored.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.Mobile;
using IxdaTor.TimeAndAttendance.WinForms.CFDI40;
using IxdaTor.Util;
using IxdaTor.WinForms;
using Servers = IxdaTor.TimeAndAttendance.Core.Servers;
using DevExpress.XtraLayout.Utils;
using System.ComponentModel;
using System.Diagnostics;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class MobileUser : ModalFormWithCaptcha
    {
        /// <summary>
        /// True when the dialog creates a new account and false when it edits an existing one.
        /// ShowModal sets it after construction and before ShowDialog, so OnLoad, Localize,
        /// ValidateData and OnOKClick all see the final value.
        /// </summary>
        private bool CreateMode;

        public MobileUser()
        {
            this.InitializeComponent();

            this.SetIcon(Bitmap16x16.TextSignature);
            this.buttonExChangePassword.Image = Bitmap16x16.Lock;

            // Preselects whichever of Mexico or Spain matches ClientLocation.Country; the third
            // entry, All, is selected only if neither of the first two was, because SelectedIndex
            // is still below zero at that point.
            this.radioGroupExCountry.AddValue(Util.Country.Mexico, Core.Mobile.ClientLocation.Country == Util.Country.Mexico);
            this.radioGroupExCountry.AddValue(Util.Country.Spain, Core.Mobile.ClientLocation.Country == Util.Country.Spain);
            this.radioGroupExCountry.AddValue(Util.Country.All, this.radioGroupExCountry.SelectedIndex < 0);

            // Inserts an entry with empty code and text ahead of the real regimes, so the combo
            // can stand for "no regime chosen".
            this.comboBoxExRegime.AddItem(new CFDI40.Regime(String.Empty, String.Empty));
            this.comboBoxExRegime.AddItems(CFDI40.Regime.All);
        }

        /// <summary>
        /// These two overrides hand the base captcha form the picture and text controls it should
        /// fill and read.
        /// </summary>
        protected override PictureEdit CaptchaImageControl => this.pictureEditExCaptchaImage;
        protected override TextEdit CaptchaTextControl => this.textEditCaptcha;

        /// <summary>
        /// Returns DialogResult.None without showing anything when the captcha failed to load, or
        /// in edit mode when the server returns no user or a user whose e-mail differs (compared
        /// case-insensitively) from eMail. The using block disposes the form on every path.
        /// </summary>
        public static DialogResult ShowModal(Form owner, string eMail)
        {
            using (MobileUser formEdit = new MobileUser())
            {
                if (formEdit.CaptchaLoadError == null)
                {
                    // A null or empty eMail means create mode; any other value is the account to
                    // edit.
                    formEdit.CreateMode = eMail.IsEmptyOrNull();
                    if (!formEdit.CreateMode)
                    {
                        // In edit mode the billing data shown comes from the server rather than
                        // from local state, and Fill copies it into the controls before the dialog
                        // appears.
                        var user = MobileGetter.GetUserBilling(owner, true);
                        if (user == null || !user.EMail.EqualsIgnoreCase(eMail))
                        {
                            return DialogResult.None;
                        }
                        formEdit.Fill(user);
                    }

                    return formEdit.ShowDialog(owner);
                }

                MsgBox.Alert(owner, formEdit.CaptchaLoadError);
                return DialogResult.None;
            }
        }

        /// <summary>
        /// Create-mode shortcut: passing a null e-mail makes CreateMode true.
        /// </summary>
        public static DialogResult ShowModal(Form owner)
        {
            return MobileUser.ShowModal(owner, null);
        }

        /// <summary>
        /// Collects every failure into ValidationErrors instead of stopping at the first one. As a
        /// side effect it rewrites the legal-name box with its cleaned form, so the user sees, and
        /// the server receives, the normalized name.
        /// </summary>
        public override void ValidateData()
        {
            if (this.textEditFriendlyCompanyName.Text.IsEmpty())
            {
                this.ValidationErrors.Add(
                    StandardValidationErrorReason.RequiredValueIsMissing,
                    this.textEditFriendlyCompanyName);
            }
            if (this.textEditEMail.Text.IsEmpty())
            {
                this.ValidationErrors.Add(
                    StandardValidationErrorReason.RequiredValueIsMissing,
                    this.textEditEMail);
            }
            if (!Validation.IsValidEMail(this.textEditEMail.Text))
            {
                this.ValidationErrors.Add(
                    StandardValidationErrorReason.ValueFormatIsInvalid,
                    this.textEditEMail);
            }

            // Edit mode counts as a password change only when the change-password button has been
            // hidden by its click handler and at least one of the three password boxes holds text.
            // Opening the panel and leaving all three boxes empty therefore skips every password
            // check.
            bool isBeingChanged = (!this.CreateMode
                && (this.layoutControlItemChangePassword.Visibility == LayoutVisibility.Never)
                && (this.textEditCurrentPassword.Text.Length
                    + this.textEditPassword.Text.Length
                    + this.textEditConfirmPassword.Text.Length) > 0);
            // In create mode the current-password box is never required, since it stays hidden; it
            // is required only when changing an existing password.
            if (this.CreateMode || isBeingChanged)
            {
                if (isBeingChanged && this.textEditCurrentPassword.Text.IsEmpty())
                {
                    this.ValidationErrors.Add(
                        StandardValidationErrorReason.RequiredValueIsMissing,
                        this.textEditCurrentPassword);
                }
                if (this.textEditPassword.Text.IsEmpty())
                {
                    this.ValidationErrors.Add(
                        StandardValidationErrorReason.RequiredValueIsMissing,
                        this.textEditPassword);
                }
                // Eight characters is the minimum; the designer caps both password boxes at 30.
                if (this.textEditPassword.Text.Length < 8)
                {
                    this.ValidationErrors.Add(
                        StandardValidationErrorReason.ValueIsTooShort,
                        this.textEditPassword);
                }
                // A mismatch is reported on the password box, not on the confirmation box.
                if (this.textEditPassword.Text != this.textEditConfirmPassword.Text)
                {
                    this.ValidationErrors.Add(
                        StandardValidationErrorReason.ValueDefinitionDoesNotMatch,
                        this.textEditPassword);
                }
            }

            this.textEditCompanyName.Text = this.GetCleanCompanyName(this.textEditCompanyName.Text);
            // For Mexico, a non-empty tax id must be three or four letters, then two digits, a
            // month 01–12, a day 01–31, and three more characters. An empty tax id passes here;
            // OnOKClicking handles incomplete billing data separately.
            if ((this.radioGroupExCountry.Value == (int)Country.Mexico)
                && (this.textEditTaxId.Text.Length > 0)
                && !Regex.IsMatch(this.textEditTaxId.Text, "^([A-Z,Ñ,&]{3,4}([0-9]{2})(0[1-9]|1[0-2])(0[1-9]|1[0-9]|2[0-9]|3[0-1])[A-Z|\\d]{3})$"))
            {
                this.ValidationErrors.Add(
                    StandardValidationErrorReason.ValueFormatIsInvalid,
                    this.textEditTaxId);
            }
            // A Mexican zip code must be exactly five digits, so "0630" and "063001" both fail. As
            // with the tax id, an empty value is allowed here.
            if ((this.radioGroupExCountry.Value == (int)Country.Mexico)
                && (this.textEditZipCode.Text.Length > 0)
                && !Regex.IsMatch(this.textEditZipCode.Text, "^\\d{5}$"))
            {
                this.ValidationErrors.Add(
                    StandardValidationErrorReason.ValueFormatIsInvalid,
                    this.textEditZipCode);
            }
            if (this.textEditCaptcha.Text.IsEmpty())
            {
                this.ValidationErrors.Add(
                    StandardValidationErrorReason.RequiredValueIsMissing,
                    this.textEditCaptcha);
            }
        }

        #region Captcha

        /// <summary>
        /// The window title and the password labels depend on CreateMode: "Contraseña nueva" in
        /// edit mode, plain "Contraseña" when creating. Every label text passes through
        /// Core.Local.GetString.
        /// </summary>
        protected override void Localize()
        {
            base.Localize();

            this.Text = (this.CreateMode
                ? Core.Local.GetString("Crear cuenta de pago")
                : Core.Local.GetString("Editar cuenta de pago"));
            this.layoutControlItemFriendlyCompanyName.Text =
                Core.Local.GetString("Nombre de la empresa o grupo");
            this.layoutControlGroupIdentification.Text = Core.Local.GetString("Identificación");
            this.layoutControlItemEMail.Text = Core.Local.GetString("Correo electrónico");
            this.buttonExChangePassword.Text = Core.Local.GetString("Cambiar contraseña");
            this.layoutControlItemCurrentPassword.Text = Core.Local.GetString("Contraseña actual");
            // Create / edit password
            if (this.CreateMode)
            {
                this.layoutControlItemPassword.Text = Core.Local.GetString("Contraseña");
                this.layoutControlItemConfirmPassword.Text = Core.Local.GetString("Confirmar contraseña");
            }
            else
            {
                this.layoutControlItemPassword.Text = Core.Local.GetString("Contraseña nueva");
                this.layoutControlItemConfirmPassword.Text = Core.Local.GetString("Confirmar contraseña nueva");
            }
            this.layoutControlGroupInvoice.Text = Core.Local.GetString("Pago y facturación");
            this.radioGroupExCountry[Country.Mexico].Description = Core.Local.GetString("México");
            this.radioGroupExCountry[Country.Spain].Description = Core.Local.GetString("España");
            this.radioGroupExCountry[Country.All].Description = Core.Local.GetString("Otro país");
            this.layoutControlItemCountry.Text = Core.Local.GetString("País");
            this.layoutControlItemCompanyName.Text = Core.Local.GetString("Nombre o razón social");
            this.layoutControlItemTaxId.Text = Core.Local.GetString("RFC");
            this.layoutControlItemZipCode.Text = Core.Local.GetString("Código postal");
            this.layoutControlItemRegime.Text = Core.Local.GetString("Régimen fiscal");
            this.layoutControlGroupSecurity.Text = Core.Local.GetString("Seguridad");
            this.layoutControlItemCaptcha.Text = Core.Local.GetString("Texto de seguridad");
            // The <href> tags become a clickable link because the designer enables AllowHtmlString
            // on this label; clicking the link raises HyperlinkClick.
            this.labelControlAcceptAgreement.Text = Core.Local.GetString(
                "He leído y acepto los términos del <href>Acuerdo de uso del servicio</href>");
        }

        #endregion

        #region Form

        /// <summary>
        /// Edit mode shows the change-password button and hides the new-password, confirmation and
        /// agreement rows. It also pre-checks the agreement so that OK starts enabled, and locks
        /// the e-mail box because the e-mail identifies the account being edited. The
        /// current-password row starts hidden from the designer.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.layoutControlItemChangePassword.Visibility = (!this.CreateMode).ToLayoutVisibility();
            foreach (LayoutControlItem control in new LayoutControlItem[] {
                this.layoutControlItemPassword,
                this.layoutControlItemConfirmPassword,
                this.layoutControlItemAcceptAgreement,
                this.layoutControlItemAcceptAgreementLabel})
            {
                control.Visibility = this.CreateMode.ToLayoutVisibility();
            }
            this.checkEditAcceptAgreement.Checked = !this.CreateMode;
            this.textEditEMail.Enabled = this.CreateMode;
            this.buttonExOK.Enabled = this.checkEditAcceptAgreement.Checked;
        }

        /// <summary>
        /// Only the Mexico option triggers confirmation. If any billing field is empty or no regime
        /// resolves, the user is warned that no personalized invoice can be issued; otherwise the
        /// entered data is listed for an exact check. Answering No sets e.Cancel, which stops the
        /// OK action.
        /// </summary>
        protected override void OnOKClicking(CancelEventArgs e)
        {
            base.OnOKClicking(e);
            if (e == null) { throw new ArgumentNullException(nameof(e)); }

            if (this.radioGroupExCountry.Value != (int)Country.Mexico)
            {
                return;
            }

            // Looks the regime up again by the code of the selected combo item; the item chosen is
            // always cast to Regime.
            var regime = CFDI40.Regime.GetByCode(((Regime)this.comboBoxExRegime.Value).Code);
            if ((this.textEditTaxId.Text.Length == 0)
                || (this.textEditZipCode.Text.Length == 0)
                || (this.textEditCompanyName.Text.Length == 0)
                || (regime == null))
            {
                string message = Core.Local.GetString(
                    "Aún no a ingresado datos de facturación completos. "
                    + "Si continúa no podrá obtener una factura "
                    + "personalizada por las compras de créditos que realice."
                    + "\n\n"
                    + "¿Desea continuar de todas formas?");
                e.Cancel = !MsgBox.AskNoOrYes(this, message);
                return;
            }

            string completeMessage = Core.Local.GetString(
                "Solo podrán emitirse facturas por las compras de "
                + "créditos que realice si sus datos fiscales son correctos "
                + "y coinciden de forma exacta con la información "
                + "registrada ante el SAT (incluyendo signos de puntuación "
                + "y tildes).\n\n"
                + "¿Confirma que los datos ingresados son correctos?\n");
            // The summary lists the legal name, tax id, zip code and regime, using the on-screen
            // regime label as the caption for the last line.
            completeMessage += "\n" + this.textEditCompanyName.Text;
            completeMessage += "\nRFC: " + this.textEditTaxId.Text;
            completeMessage += "\nCódigo postal del domicilio fiscal: " + this.textEditZipCode.Text;
            completeMessage += "\n" + this.layoutControlItemRegime.Text + ": " + regime.ToString();
            e.Cancel = !MsgBox.AskNoOrYes(this, completeMessage);
        }

        /// <summary>
        /// Sends either a create or an edit request, with the captcha text and the cookie kept by
        /// the base captcha form. On failure it moves focus to the field matching the server's
        /// result code, shows the server's message and reloads the captcha; if reloading fails, the
        /// form closes. DialogResult becomes OK only on success, and None keeps the dialog open for
        /// another attempt.
        /// </summary>
        protected override void OnOKClick(EventArgs e)
        {
            base.OnOKClick(e);

            ServerResponse response;
            if (this.CreateMode)
            {
                response = CreateUser.Get(
                    this.Cookie,
                    ProductKey.MainProductKeySeed,
                    this.textEditFriendlyCompanyName.Text,
                    this.textEditEMail.Text,
                    this.textEditPassword.Text,
                    (Util.Country)this.radioGroupExCountry.Value,
                    this.textEditCompanyName.Text,
                    this.textEditTaxId.Text,
                    this.textEditZipCode.Text,
                    ((Regime)this.comboBoxExRegime.Value).Code,
                    this.textEditCaptcha.Text);
                if (response.IsSuccess)
                {
                    // The synchronizer is reset as soon as the server accepts the new account,
                    // before the user confirms activation.
                    MobileClientServerSynchronizer.Reset();

                    // Finish up - Inform user
                    if (MessageBoxEx.ShowModal(
                        this,
                        BitmapMisc.VistaMail,
                        Core.Local.GetString(
                            "Se ha enviado un mensaje de correo electrónico a {0} con instrucciones para activar su cuenta."
                            + "\n\n"
                            + "Para continuar, por favor abra el mensaje y siga las instrucciones que aparecen en él."
                            + "\n\n"
                            + "Al terminar, cierre esta ventana.",
                            "<b>" + this.textEditEMail.Text + "</b>"),
                        FormButtons.OK,
                        this.EmailSentClosing) == DialogResult.OK)
                    {
                        // Switches the local database to web-service-and-merge mode for this
                        // e-mail and stores the password typed in this dialog as the last known
                        // mobile password.
                        Core.DbSettings dbSettings = Ws.Settings;
                        dbSettings.MobileMode = SettingsMobileModes.WebServiceAndMerge;
                        dbSettings.MobileEMail = this.textEditEMail.Text;
                        dbSettings.Store();

                        Ws.SystemTable.LastKnownMobilePassword = this.textEditPassword.Text;
                        Ws.SystemTable.Store();
                    }
                }
            }
            else
            {
                // Empty password boxes are sent as null rather than as empty strings, so an edit
                // without a password change passes null for both the current and the new password.
                string currentPassword = (this.textEditCurrentPassword.Text.Length > 0
                    ? this.textEditCurrentPassword.Text
                    : null);
                string newPassword = (this.textEditPassword.Text.Length > 0
                    ? this.textEditPassword.Text
                    : null);

                response = MobileGetter.GetEditUser(
                    this,
                    false,
                    this.Cookie,
                    this.textEditEMail.Text,
                    this.textEditFriendlyCompanyName.Text,
                    currentPassword,
                    newPassword,
                    (Util.Country)this.radioGroupExCountry.Value,
                    this.textEditCompanyName.Text,
                    this.textEditTaxId.Text,
                    this.textEditZipCode.Text,
                    ((Regime)this.comboBoxExRegime.Value).Code,
                    this.textEditCaptcha.Text);
            }

            if (response.IsSuccess)
            {
                MobileClientServerSynchronizer.Reset();
            }
            else
            {
                // Puts the cursor on the field the server rejected. Result codes not handled here
                // focus the captcha image.
                switch (response.ResultCode)
                {
                    case ResultCode.EMailAlreadyExists:
                        this.textEditEMail.Focus();
                        break;
                    case ResultCode.CaptchaDoesNotMatch:
                        this.textEditCaptcha.Focus();
                        break;
                    case ResultCode.CurrentPasswordDoesNotMatch:
                        this.textEditCurrentPassword.Focus();
                        break;
                    default:
                        this.pictureEditExCaptchaImage.Focus();
                        break;
                }
                MsgBox.Alert(this, response.ExtendedErrorString);
                if (!ReloadCaptcha())
                {
                    this.Close();
                    return;
                }
            }

            this.DialogResult = (response.IsSuccess ? DialogResult.OK : DialogResult.None);
        }

        /// <summary>
        /// Hides the button and reveals the current, new and confirmation password rows. The hidden
        /// button is exactly what ValidateData checks to decide whether a password change is under
        /// way.
        /// </summary>
        private void ButtonExChangePassword_Click(Object sender, EventArgs e)
        {
            this.layoutControlItemChangePassword.Visibility = false.ToLayoutVisibility();
            LayoutControlItem[] controls = {
                this.layoutControlItemCurrentPassword,
                this.layoutControlItemPassword,
                this.layoutControlItemConfirmPassword
            };
            foreach (LayoutControlItem control in controls)
            {
                control.Visibility = true.ToLayoutVisibility();
            }
        }

        /// <summary>
        /// OK stays disabled while the agreement is unchecked; OnLoad applies the same rule to the
        /// initial state.
        /// </summary>
        private void CheckEditAcceptAgreement_CheckedChanged(Object sender, EventArgs e)
        {
            this.buttonExOK.Enabled = this.checkEditAcceptAgreement.Checked;
        }

        /// <summary>
        /// Loops while the user keeps choosing Retry. Each pass asks the server for the account's
        /// employees using the system GUID plus the new e-mail and password. A pending activation
        /// offers Retry or Cancel, any other error is shown and cancels, and success sets the
        /// notice's result to OK.
        /// </summary>
        private void EmailSentClosing(Object sender, FormClosingEventArgs e)
        {
            var thisForm = (MessageBoxEx)sender;
            bool retry;
            do
            {
                retry = false;
                ServerIdentification serverIdentification = new ServerIdentification(
                    Ws.SystemTable.GUID,
                    this.textEditEMail.Text,
                    this.textEditPassword.Text);
                var userEmployees = UserEmployees.Get(serverIdentification);
                if (userEmployees.ResultCode == ResultCode.ActivationPending)
                {
                    string message = Core.Local.GetString(
                        "No se ha comprobado que la cuenta haya sido activada. "
                        + "Asegúrese de haber seguido las instrucciones "
                        + "que fueron enviadas a {0}."
                        + "\n\n"
                        + "Si no le es posible acceder a su buzón de correo "
                        + "electrónico en este momento entonces haga clic en Cancelar "
                        + "y active su cuenta más tarde.");
                    // The {0} placeholder is filled after localization, using invariant culture,
                    // with the plain e-mail address.
                    message = String.Format(CultureInfo.InvariantCulture, message, this.textEditEMail.Text);
                    if (MsgBox.AskRetryCancel(this, message) == DialogResult.Retry)
                    {
                        retry = true;
                    }
                    else
                    {
                        thisForm.DialogResult = DialogResult.Cancel;
                    }
                }
                else if (userEmployees.IsError)
                {
                    MsgBox.Alert(this, userEmployees.ExtendedErrorString);
                    thisForm.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    thisForm.DialogResult = DialogResult.OK;
                }
            } while (retry);
        }

        /// <summary>
        /// The server's two-letter country "MX" maps to Mexico and "ES" to Spain; any other value,
        /// including null, maps to the All option. If no regime in Regime.All has the user's code,
        /// the combo keeps whatever it already held.
        /// </summary>
        private void Fill(UserBase user)
        {
            this.textEditFriendlyCompanyName.Text = user.FriendlyCompanyName;
            this.textEditEMail.Text = user.EMail;
            if (user.Country == "MX")
            {
                this.radioGroupExCountry.SetValue(Util.Country.Mexico);
            }
            else if (user.Country == "ES")
            {
                this.radioGroupExCountry.SetValue(Util.Country.Spain);
            }
            else
            {
                this.radioGroupExCountry.SetValue(Util.Country.All);
            }
            this.textEditCompanyName.Text = user.CompanyName;
            this.textEditTaxId.Text = user.TaxId;
            this.textEditZipCode.Text = user.ZipCode;

            var entry = CFDI40.Regime.All.SingleOrDefault(
                o => o.Code == user.Regime);
            if (entry != null)
            {
                this.comboBoxExRegime.Value = entry;
            }
        }

        /// <summary>
        /// Trims, uppercases with the Mexican culture, collapses runs of spaces, then strips at
        /// most one legal-entity suffix. For example, "  Acme   s.a. de c.v. " becomes "ACME   S.A.
        /// DE C.V.", then "ACME S.A. DE C.V.", and removing " S.A. DE C.V." leaves "ACME".
        /// </summary>
        private string GetCleanCompanyName(string dirtyCompanyName)
        {
            string cleanCompanyName = dirtyCompanyName.Trim().ToUpper(LocalBase.MXCultureInfo);

            // Remove duplicate spaces
            string twoSpaces = new String(' ', 2);
            // A single Replace call is not enough: three spaces become two, so the loop repeats
            // until no double space remains.
            while (cleanCompanyName.Contains(twoSpaces))
            {
                cleanCompanyName = cleanCompanyName.Replace(
                    twoSpaces,
                    ' '.ToString(LocalBase.MXCultureInfo));
            }

            string[] sufixes = { " SA de CV",
                            " S.A. de C.V.",
                            " S. A. de C. V.",
                            " S.A.",
                            " S. A.",
                            " S de RL de CV",
                            " S. de R.L. de C.V.",
                            " S. de R. L. de C. V.",
                            " S en NC",
                            " S. en N.C.",
                            " S. en N. C.",
                            " S en CS",
                            " S. en C.S.",
                            " S. en C. S.",
                            " S de RL",
                            " S. de R.L.",
                            " S. de R. L.",
                            " S en C por A",
                            " S. en C. por A.",
                            " S.C.",
                            " S. C.",
                            " S.A.S.",
                            " S. A. S.",
                            " A.C.",
                            " A. C.",
                            " SOFOM",
                            " S.O.F.O.M.",
                            " S. O. F. O. M."
            };
            // Se colocan en orden para que al buscar coincidan primero las más largas
            foreach (string sufix in sufixes
                .OrderByDescending(o => o.Length)
                .Select(o => o.ToUpper(LocalBase.MXCultureInfo)))
            {
                if (cleanCompanyName.EndsWith(
                    sufix,
                    true,
                    LocalBase.MXCultureInfo))
                {
                    // Simple replace doesn't work, regex must be used to assure the sufix is located at the end of the string
                    cleanCompanyName = cleanCompanyName.ReplaceEx(sufix + "$", String.Empty);
                    // Stopping after the first match means a name carrying two stacked suffixes
                    // keeps the inner one.
                    break;
                }
            }

            return cleanCompanyName;
        }

        /// <summary>
        /// Shared by the label click and the hyperlink click so that either toggles the agreement
        /// box, which in turn enables or disables OK through its CheckedChanged handler.
        /// </summary>
        private void InvertCheckEditAcceptAgreement()
        {
            this.checkEditAcceptAgreement.Checked = !this.checkEditAcceptAgreement.Checked;
        }

        private void LabelControlAcceptAgreement_HyperlinkClick(Object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            this.InvertCheckEditAcceptAgreement();

            // Opens the service agreement address from the server table with the system's default
            // handler for that URL.
            Process.Start(Servers.GetUrl(Servers.URLKey.OnlineAcceptance).AbsoluteUri);
        }

        private void LabelControlAcceptAgreementLabel_Click(Object sender, EventArgs e)
        {
            this.InvertCheckEditAcceptAgreement();
        }

        /// <summary>
        /// Shows the tax id, zip code and regime rows only for Mexico. For other countries, bottom
        /// spacing is added under the legal-name row to take up the height of the hidden rows: with
        /// the designer heights of 40 each, that is 40 + 40 - 2 = 78. Drawing is suspended so the
        /// change repaints once.
        /// </summary>
        private void RadioGroupExCountry_SelectedIndexChanged(Object sender, EventArgs e)
        {
            this.SuspendDrawing();

            bool isMexico = (this.radioGroupExCountry.Value == (int)Country.Mexico);

            LayoutVisibility visibility = isMexico.ToLayoutVisibility();
            this.layoutControlItemTaxId.Visibility = visibility;
            this.layoutControlItemZipCode.Visibility = visibility;
            this.layoutControlItemRegime.Visibility = visibility;

            this.layoutControlItemCompanyName.Spacing = this.layoutControlItemCompanyName.Spacing.SetBottom(
                (isMexico ? 0 : this.layoutControlItemTaxId.Height + this.layoutControlItemRegime.Height - 2));

            this.ResumeDrawing();
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit textEditCaptcha;
        private IxdaTor.WinForms.PictureEditEx pictureEditExCaptchaImage;
        private DevExpress.XtraEditors.TextEdit textEditCompanyName;
        /// <summary>
        /// Its Value is compared as an int with Country members and cast back to Util.Country when
        /// sent to the server.
        /// </summary>
        private IxdaTor.WinForms.RadioGroupEx radioGroupExCountry;
        private DevExpress.XtraEditors.TextEdit textEditTaxId;
        private DevExpress.XtraEditors.TextEdit textEditFriendlyCompanyName;
        private DevExpress.XtraEditors.TextEdit textEditPassword;
        private DevExpress.XtraEditors.TextEdit textEditConfirmPassword;
        private DevExpress.XtraEditors.TextEdit textEditEMail;
        private IxdaTor.WinForms.ButtonEx buttonExChangePassword;
        private DevExpress.XtraEditors.TextEdit textEditCurrentPassword;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupSecurity;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCaptcha;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCaptchaImage;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupInvoice;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCompanyName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCountry;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTaxId;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFriendlyCompanyName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupIdentification;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemConfirmPassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEMail;
        /// <summary>
        /// Its visibility doubles as the flag for "the user asked to change the password" in edit
        /// mode.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemChangePassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCurrentPassword;
        private DevExpress.XtraEditors.CheckEdit checkEditAcceptAgreement;
        private DevExpress.XtraEditors.LabelControl labelControlAcceptAgreement;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAcceptAgreement;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAcceptAgreementLabel;
        private DevExpress.XtraEditors.TextEdit textEditZipCode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemZipCode;
        /// <summary>
        /// Holds Regime objects, with the empty-code entry first; every reader casts Value to
        /// Regime.
        /// </summary>
        private IxdaTor.WinForms.ComboBoxEx comboBoxExRegime;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRegime;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        /// <summary>
        /// Disposes the designer's component container, when one exists, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The tax id and legal name are forced to upper case and the e-mail to
        /// lower case, the tax id is capped at 13 characters, and the current-password row starts
        /// hidden; the event handlers above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureEditExCaptchaImage = new IxdaTor.WinForms.PictureEditEx();
            this.radioGroupExCountry = new IxdaTor.WinForms.RadioGroupEx();
            this.textEditPassword = new DevExpress.XtraEditors.TextEdit();
            this.textEditCurrentPassword = new DevExpress.XtraEditors.TextEdit();
            this.textEditFriendlyCompanyName = new DevExpress.XtraEditors.TextEdit();
            this.textEditTaxId = new DevExpress.XtraEditors.TextEdit();
            this.textEditConfirmPassword = new DevExpress.XtraEditors.TextEdit();
            this.textEditCompanyName = new DevExpress.XtraEditors.TextEdit();
            this.buttonExChangePassword = new IxdaTor.WinForms.ButtonEx();
            this.textEditEMail = new DevExpress.XtraEditors.TextEdit();
            this.textEditCaptcha = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroupSecurity = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemCaptcha = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCaptchaImage = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupInvoice = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemCompanyName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCountry = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTaxId = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemRegime = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBoxExRegime = new IxdaTor.WinForms.ComboBoxEx();
            this.layoutControlItemZipCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEditZipCode = new DevExpress.XtraEditors.TextEdit();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemFriendlyCompanyName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupIdentification = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemConfirmPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEMail = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemChangePassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCurrentPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditAcceptAgreement = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlAcceptAgreement = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItemAcceptAgreement = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAcceptAgreementLabel = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
            this.layoutControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditExCaptchaImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCurrentPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFriendlyCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTaxId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditConfirmPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEMail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCaptcha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSecurity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCaptcha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCaptchaImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCompanyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTaxId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRegime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxExRegime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemZipCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditZipCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFriendlyCompanyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupIdentification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemConfirmPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChangePassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCurrentPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAcceptAgreement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAcceptAgreement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAcceptAgreementLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.Controls.Add(this.comboBoxExRegime);
            this.layoutControlMain.Controls.Add(this.textEditZipCode);
            this.layoutControlMain.Controls.Add(this.textEditCaptcha);
            this.layoutControlMain.Controls.Add(this.pictureEditExCaptchaImage);
            this.layoutControlMain.Controls.Add(this.textEditCompanyName);
            this.layoutControlMain.Controls.Add(this.radioGroupExCountry);
            this.layoutControlMain.Controls.Add(this.textEditTaxId);
            this.layoutControlMain.Controls.Add(this.textEditFriendlyCompanyName);
            this.layoutControlMain.Controls.Add(this.textEditPassword);
            this.layoutControlMain.Controls.Add(this.textEditConfirmPassword);
            this.layoutControlMain.Controls.Add(this.textEditEMail);
            this.layoutControlMain.Controls.Add(this.buttonExChangePassword);
            this.layoutControlMain.Controls.Add(this.textEditCurrentPassword);
            this.layoutControlMain.Controls.Add(this.checkEditAcceptAgreement);
            this.layoutControlMain.Controls.Add(this.labelControlAcceptAgreement);
            this.layoutControlMain.Size = new System.Drawing.Size(534, 504);
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupSecurity,
            this.layoutControlGroupInvoice,
            this.layoutControlItemFriendlyCompanyName,
            this.layoutControlGroupIdentification,
            this.layoutControlItemAcceptAgreement,
            this.layoutControlItemAcceptAgreementLabel});
            this.layoutControlGroupMain.Name = "Root";
            this.layoutControlGroupMain.Size = new System.Drawing.Size(517, 552);
            // 
            // layoutControlButtons
            // 
            this.layoutControlButtons.AllowCustomization = false;
            this.layoutControlButtons.Location = new System.Drawing.Point(200, 504);
            this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
            this.layoutControlButtons.Size = new System.Drawing.Size(534, 57);
            this.layoutControlButtons.Controls.SetChildIndex(this.panelExtra, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
            // 
            // buttonExCancel
            // 
            this.buttonExCancel.Location = new System.Drawing.Point(428, 16);
            // 
            // buttonExOK
            // 
            this.buttonExOK.Location = new System.Drawing.Point(334, 16);
            // 
            // buttonExClose
            // 
            this.buttonExClose.Location = new System.Drawing.Point(240, 16);
            // 
            // panelExtra
            // 
            this.panelExtra.Size = new System.Drawing.Size(220, 25);
            // 
            // pictureEditExCaptchaImage
            // 
            this.pictureEditExCaptchaImage.DeleteButton = null;
            this.pictureEditExCaptchaImage.Location = new System.Drawing.Point(28, 439);
            this.pictureEditExCaptchaImage.MaxImageHeight = 0;
            this.pictureEditExCaptchaImage.MaxImageWidth = 0;
            this.pictureEditExCaptchaImage.MaximumSize = new System.Drawing.Size(200, 70);
            this.pictureEditExCaptchaImage.MinimumSize = new System.Drawing.Size(200, 70);
            this.pictureEditExCaptchaImage.Name = "pictureEditExCaptchaImage";
            this.pictureEditExCaptchaImage.Properties.AllowFocused = false;
            this.pictureEditExCaptchaImage.Properties.ReadOnly = true;
            this.pictureEditExCaptchaImage.Properties.ShowMenu = false;
            this.pictureEditExCaptchaImage.SelectButton = null;
            this.pictureEditExCaptchaImage.Size = new System.Drawing.Size(200, 70);
            this.pictureEditExCaptchaImage.StyleController = this.layoutControlMain;
            this.pictureEditExCaptchaImage.TabIndex = 17;
            this.pictureEditExCaptchaImage.Value = null;
            // 
            // radioGroupExCountry
            // 
            this.radioGroupExCountry.Location = new System.Drawing.Point(28, 284);
            this.radioGroupExCountry.Name = "radioGroupExCountry";
            this.radioGroupExCountry.Properties.Columns = 1;
            this.radioGroupExCountry.Size = new System.Drawing.Size(149, 100);
            this.radioGroupExCountry.StyleController = this.layoutControlMain;
            this.radioGroupExCountry.TabIndex = 13;
            this.radioGroupExCountry.SelectedIndexChanged += new System.EventHandler(this.RadioGroupExCountry_SelectedIndexChanged);
            // 
            // textEditPassword
            // 
            this.textEditPassword.Location = new System.Drawing.Point(28, 193);
            this.textEditPassword.Name = "textEditPassword";
            this.textEditPassword.Properties.MaxLength = 30;
            this.textEditPassword.Properties.UseSystemPasswordChar = true;
            this.textEditPassword.Size = new System.Drawing.Size(228, 20);
            this.textEditPassword.StyleController = this.layoutControlMain;
            this.textEditPassword.TabIndex = 5;
            // 
            // textEditCurrentPassword
            // 
            this.textEditCurrentPassword.Location = new System.Drawing.Point(229, 148);
            this.textEditCurrentPassword.Name = "textEditCurrentPassword";
            this.textEditCurrentPassword.Properties.MaxLength = 30;
            this.textEditCurrentPassword.Properties.UseSystemPasswordChar = true;
            this.textEditCurrentPassword.Size = new System.Drawing.Size(260, 20);
            this.textEditCurrentPassword.StyleController = this.layoutControlMain;
            this.textEditCurrentPassword.TabIndex = 16;
            // 
            // textEditFriendlyCompanyName
            // 
            this.textEditFriendlyCompanyName.Location = new System.Drawing.Point(217, 16);
            this.textEditFriendlyCompanyName.Name = "textEditFriendlyCompanyName";
            this.textEditFriendlyCompanyName.Properties.MaxLength = 100;
            this.textEditFriendlyCompanyName.Size = new System.Drawing.Size(284, 20);
            this.textEditFriendlyCompanyName.StyleController = this.layoutControlMain;
            this.textEditFriendlyCompanyName.TabIndex = 11;
            // 
            // textEditTaxId
            // 
            this.textEditTaxId.Location = new System.Drawing.Point(191, 324);
            this.textEditTaxId.Name = "textEditTaxId";
            this.textEditTaxId.Properties.CharacterCasing = CharacterCasing.Upper;
            this.textEditTaxId.Properties.MaxLength = 13;
            this.textEditTaxId.Size = new System.Drawing.Size(216, 20);
            this.textEditTaxId.StyleController = this.layoutControlMain;
            this.textEditTaxId.TabIndex = 14;
            // 
            // textEditConfirmPassword
            // 
            this.textEditConfirmPassword.Location = new System.Drawing.Point(260, 193);
            this.textEditConfirmPassword.Name = "textEditConfirmPassword";
            this.textEditConfirmPassword.Properties.MaxLength = 30;
            this.textEditConfirmPassword.Properties.UseSystemPasswordChar = true;
            this.textEditConfirmPassword.Size = new System.Drawing.Size(229, 20);
            this.textEditConfirmPassword.StyleController = this.layoutControlMain;
            this.textEditConfirmPassword.TabIndex = 6;
            // 
            // textEditCompanyName
            // 
            this.textEditCompanyName.Location = new System.Drawing.Point(191, 284);
            this.textEditCompanyName.Name = "textEditCompanyName";
            this.textEditCompanyName.Properties.CharacterCasing = CharacterCasing.Upper;
            this.textEditCompanyName.Properties.MaxLength = 100;
            this.textEditCompanyName.Size = new System.Drawing.Size(298, 20);
            this.textEditCompanyName.StyleController = this.layoutControlMain;
            this.textEditCompanyName.TabIndex = 12;
            // 
            // buttonExChangePassword
            // 
            this.buttonExChangePassword.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.buttonExChangePassword.ImageToTextIndent = 10;
            this.buttonExChangePassword.Location = new System.Drawing.Point(158, 119);
            this.buttonExChangePassword.MaximumSize = new System.Drawing.Size(200, 0);
            this.buttonExChangePassword.Name = "buttonExChangePassword";
            this.buttonExChangePassword.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExChangePassword.Size = new System.Drawing.Size(200, 20);
            this.buttonExChangePassword.StyleController = this.layoutControlMain;
            this.buttonExChangePassword.TabIndex = 15;
            this.buttonExChangePassword.Click += new System.EventHandler(this.ButtonExChangePassword_Click);
            // 
            // textEditEMail
            // 
            this.textEditEMail.Location = new System.Drawing.Point(28, 95);
            this.textEditEMail.Name = "textEditEMail";
            this.textEditEMail.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.textEditEMail.Properties.MaxLength = 254;
            this.textEditEMail.Size = new System.Drawing.Size(461, 20);
            this.textEditEMail.StyleController = this.layoutControlMain;
            this.textEditEMail.TabIndex = 4;
            // 
            // textEditCaptcha
            // 
            this.textEditCaptcha.Location = new System.Drawing.Point(232, 455);
            this.textEditCaptcha.Name = "textEditCaptcha";
            this.textEditCaptcha.Properties.MaxLength = 20;
            this.textEditCaptcha.Size = new System.Drawing.Size(257, 20);
            this.textEditCaptcha.StyleController = this.layoutControlMain;
            this.textEditCaptcha.TabIndex = 10;
            // 
            // layoutControlGroupSecurity
            // 
            this.layoutControlGroupSecurity.CustomizationFormText = "layoutControlGroupSecurity";
            this.layoutControlGroupSecurity.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemCaptcha,
            this.layoutControlItemCaptchaImage});
            this.layoutControlGroupSecurity.Location = new System.Drawing.Point(0, 384);
            this.layoutControlGroupSecurity.Name = "layoutControlGroupSecurity";
            this.layoutControlGroupSecurity.Size = new System.Drawing.Size(489, 123);
            this.layoutControlGroupSecurity.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 0);
            // 
            // layoutControlItemCaptcha
            // 
            this.layoutControlItemCaptcha.Control = this.textEditCaptcha;
            this.layoutControlItemCaptcha.CustomizationFormText = "layoutControlItemCaptcha";
            this.layoutControlItemCaptcha.Location = new System.Drawing.Point(204, 0);
            this.layoutControlItemCaptcha.Name = "layoutControlItemCaptcha";
            this.layoutControlItemCaptcha.Size = new System.Drawing.Size(261, 74);
            this.layoutControlItemCaptcha.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemCaptcha.TextSize = new System.Drawing.Size(197, 13);
            // 
            // layoutControlItemCaptchaImage
            // 
            this.layoutControlItemCaptchaImage.Control = this.pictureEditExCaptchaImage;
            this.layoutControlItemCaptchaImage.CustomizationFormText = "layoutControlItemCaptchaImage";
            this.layoutControlItemCaptchaImage.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemCaptchaImage.Name = "layoutControlItemCaptchaImage";
            this.layoutControlItemCaptchaImage.Size = new System.Drawing.Size(204, 74);
            this.layoutControlItemCaptchaImage.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCaptchaImage.TextVisible = false;
            // 
            // layoutControlGroupInvoice
            // 
            this.layoutControlGroupInvoice.CustomizationFormText = "layoutControlGroupInvoice";
            this.layoutControlGroupInvoice.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemCompanyName,
            this.layoutControlItemCountry,
            this.layoutControlItemTaxId,
            this.layoutControlItemRegime,
            this.layoutControlItemZipCode,
            this.emptySpaceItem1});
            this.layoutControlGroupInvoice.Location = new System.Drawing.Point(0, 213);
            this.layoutControlGroupInvoice.Name = "layoutControlGroupInvoice";
            this.layoutControlGroupInvoice.Size = new System.Drawing.Size(489, 171);
            this.layoutControlGroupInvoice.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
            // 
            // layoutControlItemCompanyName
            // 
            this.layoutControlItemCompanyName.Control = this.textEditCompanyName;
            this.layoutControlItemCompanyName.CustomizationFormText = "layoutControlItemCompanyName";
            this.layoutControlItemCompanyName.Location = new System.Drawing.Point(163, 0);
            this.layoutControlItemCompanyName.Name = "layoutControlItemCompanyName";
            this.layoutControlItemCompanyName.Size = new System.Drawing.Size(302, 40);
            this.layoutControlItemCompanyName.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemCompanyName.TextSize = new System.Drawing.Size(197, 13);
            // 
            // layoutControlItemCountry
            // 
            this.layoutControlItemCountry.Control = this.radioGroupExCountry;
            this.layoutControlItemCountry.CustomizationFormText = "layoutControlItemCountry";
            this.layoutControlItemCountry.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemCountry.MaxSize = new System.Drawing.Size(154, 0);
            this.layoutControlItemCountry.MinSize = new System.Drawing.Size(1, 1);
            this.layoutControlItemCountry.Name = "layoutControlItemCountry";
            this.layoutControlItemCountry.Size = new System.Drawing.Size(153, 120);
            this.layoutControlItemCountry.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemCountry.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemCountry.TextSize = new System.Drawing.Size(197, 13);
            // 
            // layoutControlItemTaxId
            // 
            this.layoutControlItemTaxId.Control = this.textEditTaxId;
            this.layoutControlItemTaxId.CustomizationFormText = "layoutControlItemTaxId";
            this.layoutControlItemTaxId.Location = new System.Drawing.Point(163, 40);
            this.layoutControlItemTaxId.Name = "layoutControlItemTaxId";
            this.layoutControlItemTaxId.Size = new System.Drawing.Size(220, 40);
            this.layoutControlItemTaxId.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemTaxId.TextSize = new System.Drawing.Size(197, 13);
            // 
            // layoutControlItemRegime
            // 
            this.layoutControlItemRegime.Control = this.comboBoxExRegime;
            this.layoutControlItemRegime.Location = new System.Drawing.Point(163, 80);
            this.layoutControlItemRegime.Name = "layoutControlItemRegime";
            this.layoutControlItemRegime.Size = new System.Drawing.Size(302, 40);
            this.layoutControlItemRegime.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemRegime.TextSize = new System.Drawing.Size(197, 13);
            // 
            // comboBoxExRegime
            // 
            this.comboBoxExRegime.Location = new System.Drawing.Point(191, 364);
            this.comboBoxExRegime.Name = "comboBoxExRegime";
            this.comboBoxExRegime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxExRegime.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxExRegime.Size = new System.Drawing.Size(298, 20);
            this.comboBoxExRegime.StyleController = this.layoutControlMain;
            this.comboBoxExRegime.TabIndex = 19;
            // 
            // layoutControlItemZipCode
            // 
            this.layoutControlItemZipCode.Control = this.textEditZipCode;
            this.layoutControlItemZipCode.Location = new System.Drawing.Point(383, 40);
            this.layoutControlItemZipCode.MaxSize = new System.Drawing.Size(84, 0);
            this.layoutControlItemZipCode.MinSize = new System.Drawing.Size(1, 1);
            this.layoutControlItemZipCode.Name = "layoutControlItemZipCode";
            this.layoutControlItemZipCode.Size = new System.Drawing.Size(82, 40);
            this.layoutControlItemZipCode.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemZipCode.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemZipCode.TextSize = new System.Drawing.Size(197, 13);
            // 
            // textEditZipCode
            // 
            this.textEditZipCode.Location = new System.Drawing.Point(411, 324);
            this.textEditZipCode.Name = "textEditZipCode";
            this.textEditZipCode.Properties.EditFormat.FormatString = "\\d{5}";
            this.textEditZipCode.Properties.MaxLength = 13;
            this.textEditZipCode.Size = new System.Drawing.Size(78, 20);
            this.textEditZipCode.StyleController = this.layoutControlMain;
            this.textEditZipCode.TabIndex = 18;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(153, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(10, 120);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemFriendlyCompanyName
            // 
            this.layoutControlItemFriendlyCompanyName.Control = this.textEditFriendlyCompanyName;
            this.layoutControlItemFriendlyCompanyName.CustomizationFormText = "layoutControlItemFriendlyCompanyName";
            this.layoutControlItemFriendlyCompanyName.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemFriendlyCompanyName.Name = "layoutControlItemFriendlyCompanyName";
            this.layoutControlItemFriendlyCompanyName.Size = new System.Drawing.Size(489, 24);
            this.layoutControlItemFriendlyCompanyName.TextSize = new System.Drawing.Size(197, 13);
            // 
            // layoutControlGroupIdentification
            // 
            this.layoutControlGroupIdentification.CustomizationFormText = "layoutControlGroupIdentification";
            this.layoutControlGroupIdentification.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemPassword,
            this.layoutControlItemConfirmPassword,
            this.layoutControlItemEMail,
            this.layoutControlItemChangePassword,
            this.layoutControlItemCurrentPassword});
            this.layoutControlGroupIdentification.Location = new System.Drawing.Point(0, 24);
            this.layoutControlGroupIdentification.Name = "layoutControlGroupIdentification";
            this.layoutControlGroupIdentification.Size = new System.Drawing.Size(489, 189);
            this.layoutControlGroupIdentification.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
            // 
            // layoutControlItemPassword
            // 
            this.layoutControlItemPassword.Control = this.textEditPassword;
            this.layoutControlItemPassword.CustomizationFormText = "layoutControlItemPassword";
            this.layoutControlItemPassword.Location = new System.Drawing.Point(0, 98);
            this.layoutControlItemPassword.Name = "layoutControlItemPassword";
            this.layoutControlItemPassword.Size = new System.Drawing.Size(232, 40);
            this.layoutControlItemPassword.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemPassword.TextSize = new System.Drawing.Size(197, 13);
            // 
            // layoutControlItemConfirmPassword
            // 
            this.layoutControlItemConfirmPassword.Control = this.textEditConfirmPassword;
            this.layoutControlItemConfirmPassword.CustomizationFormText = "layoutControlItemConfirmPassword";
            this.layoutControlItemConfirmPassword.Location = new System.Drawing.Point(232, 98);
            this.layoutControlItemConfirmPassword.Name = "layoutControlItemConfirmPassword";
            this.layoutControlItemConfirmPassword.Size = new System.Drawing.Size(233, 40);
            this.layoutControlItemConfirmPassword.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemConfirmPassword.TextSize = new System.Drawing.Size(197, 13);
            // 
            // layoutControlItemEMail
            // 
            this.layoutControlItemEMail.Control = this.textEditEMail;
            this.layoutControlItemEMail.CustomizationFormText = "layoutControlItemEMail";
            this.layoutControlItemEMail.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemEMail.Name = "layoutControlItemEMail";
            this.layoutControlItemEMail.Size = new System.Drawing.Size(465, 40);
            this.layoutControlItemEMail.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemEMail.TextSize = new System.Drawing.Size(197, 13);
            // 
            // layoutControlItemChangePassword
            // 
            this.layoutControlItemChangePassword.Control = this.buttonExChangePassword;
            this.layoutControlItemChangePassword.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItemChangePassword.CustomizationFormText = "layoutControlItemChangePassword";
            this.layoutControlItemChangePassword.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItemChangePassword.Name = "layoutControlItemChangePassword";
            this.layoutControlItemChangePassword.Size = new System.Drawing.Size(465, 24);
            this.layoutControlItemChangePassword.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemChangePassword.TextVisible = false;
            // 
            // layoutControlItemCurrentPassword
            // 
            this.layoutControlItemCurrentPassword.Control = this.textEditCurrentPassword;
            this.layoutControlItemCurrentPassword.CustomizationFormText = "layoutControlItemCurrentPassword";
            this.layoutControlItemCurrentPassword.Location = new System.Drawing.Point(0, 64);
            this.layoutControlItemCurrentPassword.Name = "layoutControlItemCurrentPassword";
            this.layoutControlItemCurrentPassword.Size = new System.Drawing.Size(465, 34);
            this.layoutControlItemCurrentPassword.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 5);
            this.layoutControlItemCurrentPassword.TextSize = new System.Drawing.Size(197, 13);
            this.layoutControlItemCurrentPassword.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // checkEditAcceptAgreement
            // 
            this.checkEditAcceptAgreement.AutoSizeInLayoutControl = true;
            this.checkEditAcceptAgreement.Location = new System.Drawing.Point(16, 531);
            this.checkEditAcceptAgreement.Name = "checkEditAcceptAgreement";
            this.checkEditAcceptAgreement.Properties.Caption = "";
            this.checkEditAcceptAgreement.Size = new System.Drawing.Size(19, 19);
            this.checkEditAcceptAgreement.StyleController = this.layoutControlMain;
            this.checkEditAcceptAgreement.TabIndex = 7;
            this.checkEditAcceptAgreement.CheckedChanged += new System.EventHandler(this.CheckEditAcceptAgreement_CheckedChanged);
            // 
            // labelControlAcceptAgreement
            // 
            this.labelControlAcceptAgreement.AllowHtmlString = true;
            this.labelControlAcceptAgreement.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControlAcceptAgreement.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlAcceptAgreement.Location = new System.Drawing.Point(39, 533);
            this.labelControlAcceptAgreement.Name = "labelControlAcceptAgreement";
            this.labelControlAcceptAgreement.Size = new System.Drawing.Size(462, 17);
            this.labelControlAcceptAgreement.StyleController = this.layoutControlMain;
            this.labelControlAcceptAgreement.TabIndex = 8;
            this.labelControlAcceptAgreement.Text = "\r\n";
            this.labelControlAcceptAgreement.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.LabelControlAcceptAgreement_HyperlinkClick);
            this.labelControlAcceptAgreement.Click += new System.EventHandler(this.LabelControlAcceptAgreementLabel_Click);
            // 
            // layoutControlItemAcceptAgreement
            // 
            this.layoutControlItemAcceptAgreement.Control = this.checkEditAcceptAgreement;
            this.layoutControlItemAcceptAgreement.CustomizationFormText = "layoutControlItemAcceptAgreement";
            this.layoutControlItemAcceptAgreement.Location = new System.Drawing.Point(0, 507);
            this.layoutControlItemAcceptAgreement.Name = "layoutControlItemAcceptAgreement";
            this.layoutControlItemAcceptAgreement.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 2);
            this.layoutControlItemAcceptAgreement.Size = new System.Drawing.Size(23, 31);
            this.layoutControlItemAcceptAgreement.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItemAcceptAgreement.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAcceptAgreement.TextVisible = false;
            // 
            // layoutControlItemAcceptAgreementLabel
            // 
            this.layoutControlItemAcceptAgreementLabel.Control = this.labelControlAcceptAgreement;
            this.layoutControlItemAcceptAgreementLabel.CustomizationFormText = "layoutControlItemAcceptAgreementLabel";
            this.layoutControlItemAcceptAgreementLabel.Location = new System.Drawing.Point(23, 507);
            this.layoutControlItemAcceptAgreementLabel.MinSize = new System.Drawing.Size(14, 15);
            this.layoutControlItemAcceptAgreementLabel.Name = "layoutControlItemAcceptAgreementLabel";
            this.layoutControlItemAcceptAgreementLabel.Size = new System.Drawing.Size(466, 31);
            this.layoutControlItemAcceptAgreementLabel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemAcceptAgreementLabel.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItemAcceptAgreementLabel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAcceptAgreementLabel.TextVisible = false;
            // 
            // MobileUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(734, 561);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "MobileUser";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
            this.layoutControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditExCaptchaImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCurrentPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFriendlyCompanyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTaxId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditConfirmPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCompanyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEMail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCaptcha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSecurity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCaptcha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCaptchaImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCompanyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTaxId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRegime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxExRegime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemZipCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditZipCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFriendlyCompanyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupIdentification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemConfirmPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChangePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCurrentPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAcceptAgreement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAcceptAgreement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAcceptAgreementLabel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

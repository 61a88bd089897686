/*
 * Settings dialog: a DataForm that edits the shared settings object on seven tab pages, and may
 * also change the current user's password. The constructor fills the time card combo and gives the
 * three mobile-mode radios their enum values and a common group identifier. OnLoad takes a
 * snapshot of the settings and copies each editable sorter and custom-field name into its label,
 * so current and new names sit side by side. Each change handler calls RefreshEnableds, which
 * recomputes every dependent Enabled state from the current control values. When the form closes,
 * the snapshot is compared with the saved settings, and any open grid forms whose data changed are
 * reloaded.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.Mobile;
using IxdaTor.TimeAndAttendance.WinForms.Controls;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{

    public partial class SettingsEditor: DataForm, IValidationErrorAware<SettingsValidationErrorReason>, IDigitalRightsAware
    {
        /// <summary>
        /// Cache for DbIsDemo. It stays null until that property is first read, then holds
        /// Ws.SystemTable.Demo, so the system table is read at most once per form.
        /// </summary>
        bool? _DbIsDemo;
        /// <summary>
        /// Last mode accepted from the radio group. It is null until the first checked event, and
        /// that first selection is accepted without the demo-database test in
        /// MobileMode_CheckedChanged.
        /// </summary>
        SettingsMobileModes? LastMobileMode;
        /// <summary>
        /// Snapshot taken in OnLoad and compared in OnFormClosed. OnFormClosed reads its members
        /// directly, so it relies on OnLoad having run first.
        /// </summary>
        DbSettings OldSettings;

        public SettingsEditor()
        {
            InitializeComponent();
            SetIcon(Bitmap16x16.PageSetup);
            // Fills the combo with DbTimeCard items from the current session, before the form
            // binds its settings values.
            dataItemComboBoxTimeClockTimeCard.Fill<DbTimeCard>(Ws.Session, true);
            // The designer sets Value = 0 on all three radios, so the real enum values must be
            // assigned after InitializeComponent. SetIdentifier then groups the radios under
            // "MobileMode", which GetSelectedValue and SelectValue use in
            // MobileMode_CheckedChanged.
            radioCheckEditMobileModeNone.Value = (int)SettingsMobileModes.None;
            radioCheckEditMobileModeDemo.Value = (int)SettingsMobileModes.Demo;
            radioCheckEditMobileModeCommercial.Value = (int)SettingsMobileModes.Commercial;
            RadioCheckEdit.SetIdentifier(new RadioCheckEdit[] {
                radioCheckEditMobileModeNone,
                radioCheckEditMobileModeDemo,
                radioCheckEditMobileModeCommercial },
                "MobileMode");
        }

        /// <summary>
        /// True only when ProductFeature.User is off and the current user is an administrator. The
        /// same User flag hides the password tab in EnforceDigitalRights.
        /// </summary>
        static bool ProcessAdminPassword { get => !ProductFeature.User && Ws.CurrentUser.IsAdministrator; }
        /// <summary>
        /// Fills the cache with ??= semantics on first read, then returns the cached value.
        /// </summary>
        bool DbIsDemo { get => (_DbIsDemo = _DbIsDemo ?? Ws.SystemTable.Demo).Value; }

        public static void ShowModal(Form owner)
        {
            // Opens the editor modally on the global Ws.Settings object.
            ShowModal(owner, typeof(SettingsEditor), Ws.Settings, null);
        }

        public static void ShowModal(Form owner, string initialPageName)
        {
            if (owner == null)
                throw new ArgumentNullException(nameof(owner));
            // BeginInvoke queues the delegate on the owner's thread. It runs once messages are
            // pumped, which happens inside the modal loop started by ShowModal(owner) below, so
            // the editor is then in OpenForms. Single throws if no page has initialPageName, and
            // SingleOrDefault throws if two editors are open.
            owner.BeginInvoke((Action)delegate
            {
                SettingsEditor form = Application.OpenForms.OfType<SettingsEditor>().SingleOrDefault();
                if (form != null)
                {
                    form.tabExMain.SelectedTabPage = form.tabExMain.TabPages.Single(o => o.Name == initialPageName);
                    form.xtraTabPageMobile.Focus();
                }
            });
            ShowModal(owner);
        }

        public void EnforceDigitalRights()
        {
            // Hides the sorter, password and PC time clock pages according to the product feature
            // flags.
            xtraTabPageSorters.PageVisible = ProductFeature.Sorter;
            xtraTabPageAdminPassword.PageVisible = !ProductFeature.User;
            xtraTabPageTimeClock.PageVisible = ProductFeature.TimeClock;
        }

        public void ValidationErrorOccurred(ValidationError validationError)
        {
            if (validationError == null)
                throw new ArgumentNullException(nameof(validationError));
            string text = null;
            // Only the duplicated cases switch to the matching tab; the empty cases leave the
            // current tab selected.
            switch (validationError.Reason)
            {
                case SettingsValidationErrorReason.SorterEmpty:
                    text = LocalBase.GetString("El nombre del clasificador está vacío.");
                    break;
                case SettingsValidationErrorReason.SorterDuplicated:
                    tabExMain.SelectedTabPage = xtraTabPageSorters;
                    text = LocalBase.GetString("El nombre del clasificador está duplicado.");
                    break;
                case SettingsValidationErrorReason.CustomFieldEmpty:
                    text = LocalBase.GetString("El nombre del campo personalizado está vacío.");
                    break;
                case SettingsValidationErrorReason.CustomFieldDuplicated:
                    tabExMain.SelectedTabPage = xtraTabPageCustomFields;
                    text = LocalBase.GetString("El nombre del campo personalizado está duplicado.");
                    break;
            };
            MsgBox.Alert(this, text);
        }

        protected override void LoadImages()
        {
            // Base images load first, then the three mobile buttons get theirs.
            base.LoadImages();
            buttonExTestMobileConnection.Image = Bitmap16x16.ServerConnect;
            buttonExCreateAccount.Image = Bitmap16x16.TextSignature;
            buttonExEditAccount.Image = Bitmap16x16.Edit;
        }

        protected override void Localize()
        {
            base.Localize();

            Text = LocalBase.GetString("Configuración");

            // Sorters

            xtraTabPageSorters.Text = LocalBase.GetString("Clasificadores");
            labelControlSorterNameCurrent.Text = LocalBase.GetString("Nombre actual");
            labelControlSorterNameNew.Text = LocalBase.GetString("Nombre nuevo");

            // Fields

            xtraTabPageCustomFields.Text = LocalBase.GetString("Campos");
            // The custom-field headers reuse the sorter headers' localized text, so these lines
            // must stay after the sorter header assignments.
            labelControlCustomFieldNameCurrent.Text = labelControlSorterNameCurrent.Text;
            labelControlCustomFieldNameNew.Text = labelControlSorterNameNew.Text;

            // Standalone time clocks

            xtraTabPageStandaloneTimeClocks.Text = LocalBase.GetString("Relojes checadores");
            checkEditExPreventImmediatePunch.Text = LocalBase.GetString("Ignorar registros contiguos (recomendado)");
            layoutControlItemPreventImmediatePunchTime.Text = LocalBase.GetString("Tiempo para ignorar registros contiguos");

            // Admin password

            xtraTabPageAdminPassword.Text = LocalBase.GetString("Contraseña");
            layoutControlItemAdminPassword.Text = LocalBase.GetString("Contraseña");
            layoutControlItemConfirmAdminPassword.Text = LocalBase.GetString("Confirmar contraseña");

            // Mobile

            xtraTabPageMobile.Text = Local.MobileServiceName;
            layoutControlItemMobileEMail.Text = LocalBase.GetString("Correo electrónico asociado");
            buttonExTestMobileConnection.Text = LocalBase.GetString("Probar conexión");
            buttonExEditAccount.Text = LocalBase.GetString("Editar cuenta de pago");
            radioCheckEditMobileModeDemo.Text = LocalBase.GetString("Probar el servicio {0} sin costo por tiempo limitado");
            radioCheckEditMobileModeCommercial.Text = LocalBase.GetString("Usar el servicio {0} con una cuenta de pago");
            radioCheckEditMobileModeNone.Text = LocalBase.GetString("No usar el servicio {0}");
            {
                // Each of the three captions holds a {0} placeholder, filled here with the service
                // name after the localized text is set.
                foreach (RadioCheckEdit radioCheckEdit in new RadioCheckEdit[] {
                radioCheckEditMobileModeDemo,
                radioCheckEditMobileModeCommercial,
                radioCheckEditMobileModeNone })
                    radioCheckEdit.Text = string.Format(CultureInfo.CurrentCulture, radioCheckEdit.Text, Local.MobileServiceName);
            }
            // The designer sets AllowHtmlString on these labels, so the <b> tags render as bold
            // text.
            labelControlInstructionsAccount.Text = LocalBase.GetString("<b>¿Ya creó una cuenta de pago?</b>, entonces escriba la dirección de correo electrónico que registró:");
            labelControlInstructionsNoAccount.Text = LocalBase.GetString("<b>¿Aún no crea una cuenta de pago?</b>, entonces haga clic en el botón inferior para registrar una dirección de correo electrónico con la cual podrá gestionar los pagos del servicio:");
            buttonExCreateAccount.Text = LocalBase.GetString("Crear cuenta de pago");

            // Time clock

            xtraTabPageTimeClock.Text = LocalBase.GetString("Checador PC");
            checkEditExTimeClockStatistics.Text = LocalBase.GetString("Mostrar estadísticas");
            layoutControlItemTimeClockTimeCard.Text = LocalBase.GetString("Hoja de asistencia a mostrar");
            layoutControlItemTimeClockStatisticsDays.Text = LocalBase.GetString("Días a incluir en las estadísticas");
            checkEditExAllowUnrestrictedAccessToTimeClockTimeCard.Text = LocalBase.GetString("Permitir consulta de la hoja de asistencia a cualquier usuario sin requerir credenciales");
            checkEditExEnableBiometricIdentificationInTimeClock.Text = LocalBase.GetString("Habilitar lactores de huella digital");

            // Misc

            xtraTabPageMisc.Text = LocalBase.GetString("Misceláneos");
            checkEditExAcivateVacationAccumulationByDefault.Text = LocalBase.GetString("Acumular días de vacaciones de forma predeterminada");
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Finds the single open form of exactly the given type, casts it to MDIChildGrid and
            // reloads it. Nothing happens when no such form is open.
            void reload(Type formType)
            {
                MDIChildGrid grid = (MDIChildGrid)Application.OpenForms.Cast<Form>().SingleOrDefault(o => o.GetType() == formType);
                grid?.Reload();
            }

            // Inform to grids whether a reload is needed
            base.OnFormClosed(e);
            DbSettings settings = Ws.Settings;
            // A change to the mobile email reloads InsOuts. If any of sorter names 1 to 5 differs,
            // Sorters and Employees are reloaded once, and the break stops further comparison.
            if (OldSettings.MobileEMail != settings.MobileEMail)
                reload(typeof(InsOuts));
            for (int index = 1; index <= 5; index++)
                if (OldSettings.SorterName(index) != settings.SorterName(index))
                {
                    reload(typeof(Sorters));
                    reload(typeof(Employees));
                    break;
                }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Selecting each page from the last down to index 0 makes every page lay out once, and
            // leaves the first page selected.
            base.OnLoad(e);
            // Modify SelectedPageIndex so layout is shown well
            for (int index = tabExMain.TabPages.Count - 1; index >= 0; index--)
                tabExMain.SelectedTabPage = tabExMain.TabPages[index];
            // Get old settings to non-clonned copy
            OldSettings = (DbSettings)Ws.Settings.Clone(false);
            // Do labels first (this allowd label autosize)
            for (int index = 1; index <= 5; index++)
                LabelControlSorterName(index).Text = TextEditSorterName(index).Text;
            // Each label i receives the bound text of edit i, so the label shows the stored name
            // while the edit holds the new one. Labels are set before the user edits anything.
            for (int index = 1; index <= 5; index++)
                LabelControlCustomFieldName(index).Text = TextEditCustomFieldName(index).Text;
            // Admin password
            if (ProcessAdminPassword)
            {
                // Prefills both password boxes with the same value, so the mismatch check passes
                // unless the user edits one of them.
                textEditAdminPassword.Text = Ws.CurrentUser.Password;
                textEditConfirmAdminPassword.Text = textEditAdminPassword.Text;
            }
            // Lower enableds
            radioCheckEditMobileModeDemo.Enabled = !Ws.Session.Any<DbEventSource>(o => o.Type == EventSourceTypes.Mobile);
        }

        protected override void OnOKClick(EventArgs e)
        {
            base.OnOKClick(e);
            // After the base OK handling, the new password is stored only when the edited object
            // validates and both entries match, the same condition the ValidateFields override
            // enforces.
            if (ProcessAdminPassword && EditObject.ValidateFields() && textEditAdminPassword.Text == textEditConfirmAdminPassword.Text)
            {
                var user = Ws.CurrentUser;
                user.Password = textEditAdminPassword.Text;
                user.Store();
            }
        }

        protected override bool ValidateFields(IDataItem editObject)
        {
            bool result = base.ValidateFields(editObject);
            // The password check runs only if base validation passed. On a mismatch it switches to
            // the password tab, focuses the first box, alerts and returns false.
            if (result && ProcessAdminPassword && textEditAdminPassword.Text != textEditConfirmAdminPassword.Text)
            {
                tabExMain.SelectedTabPage = xtraTabPageAdminPassword;
                textEditAdminPassword.Focus();
                string message = LocalBase.GetString("Error de coincidencia de contraseña.");
                MsgBox.Alert(this, message);
                result = false;
            }
            return result;
        }

        void ButtonExCreateAccount_Click(object sender, EventArgs e)
        {
            // The test uses the email already saved in Ws.Settings, not the text box. Declining
            // the question aborts before the account dialog opens.
            if (!Ws.Settings.MobileEMail.IsEmptyOrNull())
            {
                string message = LocalBase.GetString("Ya existe una cuenta de pago asociada a esta base de datos.\n\n¿Está seguro de que desea crear una cuenta de pago nueva?");
                if (!MsgBox.AskNoOrYes(this, message))
                    return;
            }
            if (MobileUser.ShowModal(this) == DialogResult.OK)
            {
                // After a successful dialog, the saved email is copied back into the text box with
                // no selection.
                textEditMobileEMail.Text = Ws.Settings.MobileEMail;
                textEditMobileEMail.SelectionLength = 0;
            };
        }

        void ButtonExEditAccount_Click(object sender, EventArgs e)
        {
            MobileUser.ShowModal(this, textEditMobileEMail.Text.Trim());
        }

        void ButtonExTestMobileConnection_Click(object sender, EventArgs e)
        {
            // A null or failed response shows nothing here; only success is reported.
            Test response = MobileGetter.GetTest(this, textEditMobileEMail.Text.Trim(), true);
            if (response != null && response.IsSuccess)
            {
                string message = LocalBase.GetString("La conexión con el servicio {0} se estableció con éxito.", Local.MobileServiceName);
                MsgBox.Inform(this, message);
            }
        }

        void CheckEditExTimeClockStatistics_CheckedChanged(object sender, EventArgs e)
        {
            RefreshEnableds();
        }

        void CheckEditPreventImmediatePunch_CheckedChanged(object sender, EventArgs e)
        {
            RefreshEnableds();
        }

        LabelControl LabelControlCustomFieldName(int index)
        {
            // Builds the name from control 1 with its trailing digits removed, plus index. For
            // example, index 3 gives "labelControlCustomFieldName3". Single throws for any index
            // with no matching control, so only 1 to 5 work.
            return this.GetAllControls<LabelControl>()
                .Single(o => o.Name == labelControlCustomFieldName1.Name.TrimEndDigits() + index.ToString());
        }

        LabelControl LabelControlSorterName(int index)
        {
            return this.GetAllControls<LabelControl>()
                .Single(o => o.Name == labelControlSorterName1.Name.TrimEndDigits() + index.ToString());
        }

        void MobileMode_CheckedChanged(object sender, EventArgs e)
        {
            // Demo to Commercial
            RadioCheckEdit radioCheckEdit = (RadioCheckEdit)sender;
            if (radioCheckEdit.Checked)
            {
                // The variable holds whichever mode is now selected in the group, not only
                // Commercial.
                SettingsMobileModes commercial = (SettingsMobileModes)radioCheckEdit.Parent.GetSelectedValue<int>(radioCheckEdit.GroupIdentifier);
                // We do not check for DbIsDemo to changing Product.Generated quickly in protection code (is more important to prevent and
                // then tell the user) but here we will check it
                if (DbIsDemo && LastMobileMode != null && commercial == SettingsMobileModes.Commercial)
                {
                    string message = LocalBase.GetString("No es posible usar una cuenta de pago con una base de datos de demostración.");
                    message += "\n\n";
                    if (ProductKey.AllowedEmployees == 0)
                        message += LocalBase.GetString("Visite {0} para adquirir una licencia de este software.", Product.WebsiteHost);
                    else
                        message += LocalBase.GetString("Abra una base de datos que no sea de demostración e intente de nuevo.");
                    MsgBox.Alert(this, message);
                    radioCheckEdit.Parent.SelectValue(radioCheckEdit.GroupIdentifier, (int)LastMobileMode.Value, true);
                }
                else
                    LastMobileMode = commercial;
            }
            // In both cases refresh enableds
            RefreshEnableds();
        }

        void RefreshEnableds()
        {
            labelControlInstructionsAccount.Enabled = radioCheckEditMobileModeCommercial.Checked;
            textEditMobileEMail.Enabled = radioCheckEditMobileModeCommercial.Checked;
            buttonExTestMobileConnection.Enabled = radioCheckEditMobileModeCommercial.Checked && Validation.IsValidEMail(textEditMobileEMail.Text.Trim());
            labelControlInstructionsNoAccount.Enabled = radioCheckEditMobileModeCommercial.Checked;
            buttonExCreateAccount.Enabled = radioCheckEditMobileModeCommercial.Checked;
            buttonExEditAccount.Enabled = radioCheckEditMobileModeCommercial.Checked && Validation.IsValidEMail(textEditMobileEMail.Text.Trim());
            spinEditTimeClockStatisticsDays.Enabled = checkEditExTimeClockStatistics.Checked;
            timeEditPreventImmediatePunchTime.Enabled = checkEditExPreventImmediatePunch.Checked;
            // Narrows the earlier value, so the edit button also requires the saved settings mode
            // to be Commercial.
            buttonExEditAccount.Enabled = buttonExEditAccount.Enabled && Ws.Settings.MobileMode == SettingsMobileModes.Commercial;
            // Unrestricted time card access can be toggled only while a time card is selected.
            checkEditExAllowUnrestrictedAccessToTimeClockTimeCard.Enabled = dataItemComboBoxTimeClockTimeCard.Value != null;
        }

        TextEdit TextEditCustomFieldName(int index)
        {
            return this.GetAllControls<TextEdit>()
                .Single(o => o.Name == textEditCustomFieldName1.Name.TrimEndDigits() + index.ToString());
        }

        private void TextEditMobileEMail_EditValueChanged(object sender, EventArgs e)
        {
            RefreshEnableds();
        }

        TextEdit TextEditSorterName(int index)
        {
            return this.GetAllControls<TextEdit>()
                .Single(o => o.Name == textEditSorterName1.Name.TrimEndDigits() + index.ToString());
        }

        private void TimeEditPreventImmediatePunchTime_Validating(object sender, CancelEventArgs e)
        {
            // Clamps the time part to between 0:00:01 and 0:59:59. For example, 1:05:00 becomes
            // 0:59:59, and 0:00:00 becomes 0:00:01.
            if (timeEditPreventImmediatePunchTime.Time.TimePart() >= new DateTime(1, 1, 1, 1, 0, 0))
                timeEditPreventImmediatePunchTime.Time = new DateTime(1, 1, 1, 0, 59, 59);
            else if (timeEditPreventImmediatePunchTime.Time.TimePart() < new DateTime(1, 1, 1, 0, 0, 1))
                timeEditPreventImmediatePunchTime.Time = new DateTime(1, 1, 1, 0, 0, 1);
        }

        private void DataItemComboBoxTimeClockTimeCard_SelectedValueChanged(object sender, EventArgs e)
        {
            RefreshEnableds();
        }
    }
}

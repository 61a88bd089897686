/*
 * Shows a sign-in dialog and signs a user in through Ws. AskCredentials first tries the stored
 * default credentials and opens the form only if Shift is held or that sign-in fails. On Load the
 * form limits field lengths to the DbUser sizes, fills the name autocomplete list from the stored
 * users, preselects a name and shows a warning panel built from HTML. OK either closes the form or
 * counts a failure and slows down retries. ProductFeature.User switches the whole form between
 * per-user sign-in and a single program password.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ConceptCave.WaitCursor;
using IxdaTor.Util;
using IxdaTor.WinForms;
using IxdaTor.TimeAndAttendance.Core;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Modal sign-in form. EnforceDigitalRights adapts its fields to the licensed feature set.
    /// </summary>
    public class LogIn : ModalFormWithLayoutControl, IDigitalRightsAware
    {
        /// <summary>
        /// Selects the icon and message shown in the warning panel. Null shows nothing new.
        /// </summary>
        private enum WarningEnum
        {
            Null = 0,
            AdminPasswordMissing = 1,
            BackupPassword = 2,
            PreserveProductKey = 3
        }

        /// <summary>
        /// Raised only by a rejected sign-in in Me_OKClick and never reset while the form is open.
        /// </summary>
        private int FailureCount;

        private IContainer components;
        private Panel panelWarning;
        private RichEditEx richEditExWarning;
        private PictureBox pictureBoxWarningIcon;
        private TextEdit textEditName;
        private TextEdit textEditPassword;
        private DevExpress.XtraLayout.LayoutControlItem lciWarning;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupUser;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPassword;

        /// <summary>
        /// The constructor only builds the controls. Names, the preselection and the warning are
        /// filled in by the Load handler.
        /// </summary>
        public LogIn()
            :base()
        {
            InitializeComponent();
        }

        protected override Control FirstFocusableControl
        {
            get
            {
                // A prefilled name moves the first focus to the password box.
                return textEditName.Text.IsEmptyOrNull() ?
                    textEditName :
                    textEditPassword as Control;
            }
        }

        /// <summary>
        /// This property can only be set. Each listed value sets the icon and the HTML of the
        /// warning panel. For example, with a form font of 8.25 pt the warning class gets
        /// font-size:10.25pt.
        /// </summary>
        private WarningEnum Warning
        {
            set
            {
                // The Null value has no case, so this stays null and the final assignment is
                // skipped.
                string strMessage = null;
                // The HTML is formatted twice, here and again when the message is inserted, so
                // braces are escaped twice. "{{{{" becomes "{{" now and a literal "{" later, while
                // the "{0}" in the body survives for the second pass.
                string strHtml =
                    "<html><head><style>" +
                    String.Format(CultureInfo.InvariantCulture, "body{{{{font-family:{0}; font-size:{1}pt;\"}}}}",
                        SkinHelper.StandardLabelControl.Font.Name,
                        SkinHelper.StandardLabelControl.Font.SizeInPoints) +
                    String.Format(CultureInfo.InvariantCulture, ".warning{{{{color:red;font-weight:bold; font-size:{0}pt;}}}}" +
                        "</style></head>",
                        Font.SizeInPoints + 2f) +
                    "<body>{0}</body></html>";

                // The icon is set only inside a case, so Null also leaves the current icon in
                // place.
                switch (value)
                {
                    case WarningEnum.AdminPasswordMissing:
                        pictureBoxWarningIcon.Image = BitmapMisc.RealVistaDataPrimaryKey;
                        // With the user feature, the text names the administrator user and points
                        // to the Users window. Without it, the text speaks of a single program
                        // password set in Configuration.
                        if (ProductFeature.User)
                        {
                            // The "&" mnemonic marker is stripped so the button caption reads as
                            // plain text in the message. The text goes through Local.GetString
                            // before formatting, so translations must keep the {0} and {1}
                            // placeholders.
                            strMessage = string.Format(CultureInfo.CurrentCulture,
                                Local.GetString("<br /><br />Aún no ha asignado una contraseña para el usuario <b>{0}</b>." +
                                    "<br /><br />Por ahora deje la <b>Contraseña</b> en blanco y haga clic en <b>{1}</b>. Más tarde deberá asignar una contraseña en la ventana <b>Usuarios</b>."),
                                LocalBase.AdministratorName,
                                buttonExOK.Text.Replace("&", String.Empty));
                        }
                        else
                        {
                            strMessage = string.Format(CultureInfo.CurrentCulture,
                                Local.GetString("<br /><br />Aún no ha asignado una contraseña para este programa.<br /><br />" +
                                "Por ahora deje la <b>Contraseña</b> en blanco y haga clic en <b>{0}</b>. " +
                                "Más tarde deberá asignar una contraseña en la ventana <b>Configuración</b>."),
                                buttonExOK.Text.Replace("&", String.Empty));
                        }
                        break;
                    case WarningEnum.BackupPassword:
                        pictureBoxWarningIcon.Image = BitmapMisc.RealVistaNetworkingKeys;
                        // {0} is the administrator's name, the account whose password the user is
                        // told to keep safe.
                        strMessage = String.Format(CultureInfo.CurrentCulture,
                            Local.GetString("<br /><div class=\"warning\">¡No pierda la contraseña de acceso!" +
                            "</div><br />Por favor anote la contraseña del usuario <b>{0}</b>" +
                            " y guárdela en un lugar seguro," +
                            " o hágasela saber a 2 personas." +
                            "<br /><br/>" +
                            "Evite contratiempos si la persona que conoce la contraseña la olvida" +
                            " o abandona la empresa."),
                            LocalBase.AdministratorName);
                        break;
                    case WarningEnum.PreserveProductKey:
                        pictureBoxWarningIcon.Image = BitmapMisc.SupervistaAccountingSafetyBox;
                        // {0} is the product name, inserted into the localized text about the
                        // certificate.
                        strMessage = String.Format(CultureInfo.CurrentCulture,
                            Local.GetString("<br /><div class=\"warning\">¡No pierda el Certificado de " +
                            "autenticidad!</div><br /> El " +
                            "<b>Certificado de autenticidad</b>" +
                            " contiene información para activar este software y acreditar su uso " +
                            "legal, y <b>no será repuesto en caso de robo, extravío, o daño</b>." +
                            "<br /><br />" +
                            "Por favor consérvelo en un lugar seguro y bien identificado."),
                            Product.Name);
                        break;
                }

                #region Mostrar mensaje de estado de contraseña
                // The Null value produces no message and leaves the current warning text
                // unchanged.
                if (!strMessage.IsEmptyOrNull())
                {
                    // The message is passed as an argument rather than as a format string, so
                    // braces inside it are not parsed again.
                    richEditExWarning.HtmlText = String.Format(
                        CultureInfo.CurrentCulture,
                        strHtml,
                        strMessage);
                }
                #endregion Mostrar mensaje de estado de contraseña
            }
        }

        /// <summary>
        /// Returns true only if a user is signed in when this returns. The dialog is shown only if
        /// Shift is held or the default credentials fail.
        /// </summary>
        public static bool AskCredentials(IWin32Window owner)
        {
            // Holding Shift skips the stored default credentials and always shows the dialog.
            // Because || short-circuits, no sign-in with the defaults is attempted then.
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift ||
                Ws.LogIn(
                    Config.DefaultUserName,
                    Config.DefaultUserPassword) == false)
            {
                // The using block disposes the form once ShowDialog returns. The dialog result is
                // ignored, because sign-in success is read from Ws afterwards.
                using (LogIn winLogIn = new LogIn())
                {
                    winLogIn.ShowDialog(owner);
                }
            }
            // This runs whether or not the dialog was shown. Closing the dialog without signing in
            // makes the method return false.
            if (Ws.IsCurrentUserLoggedIn)
            {
                // The name stored here is the one the next dialog tries to preselect.
                Config.LastUserName = Ws.CurrentUser.Name;
            }
            return Ws.IsCurrentUserLoggedIn;
        }

        public void EnforceDigitalRights()
        {
            // Without the user feature, the password box is held at its current width. A height of
            // 0 means no height limit. The name field is hidden as well.
            textEditPassword.MaximumSize = ProductFeature.User ?
                Size.Empty :
                new Size(textEditPassword.Width, 0);
            layoutControlItemName.Visibility =
                ProductFeature.User.ToLayoutVisibility();
        }

        /// <summary>
        /// The base images load first, then the key bitmap becomes the form icon.
        /// </summary>
        protected override void LoadImages()
        {
            base.LoadImages();
            SetIcon(Bitmap16x16.Key);
        }

        /// <summary>
        /// These strings replace the placeholder captions that InitializeComponent gives the group
        /// and both layout items.
        /// </summary>
        protected override void Localize()
        {
            base.Localize();
            Text = Local.GetString("Autenticación");
            layoutControlGroupUser.Text = Local.GetString("Usuario");
            layoutControlItemName.Text = Local.GetString("Nombre");
            layoutControlItemPassword.Text = Local.GetString("Contraseña");
        }

        /// <summary>
        /// This is called from Me_Load only when the user feature is on, after LoadNames. If the
        /// user list holds exactly one name and the admin password is set, that name is filled in
        /// and the last-user lookup is skipped. The warning set here is set again by SetBestWarning
        /// right afterwards.
        /// </summary>
        private void AutoSelectMostSuitableUser()
        {
            var autoCompleteSource = textEditName.MaskBox.AutoCompleteCustomSource;
            // A missing admin password takes precedence over the single-user and last-user
            // choices.
            if (Ws.Administrator.Password.Length == 0)
            {
                textEditName.Text = LocalBase.AdministratorName;
                Warning = WarningEnum.AdminPasswordMissing;
            }
            else if (autoCompleteSource.Count == 1)
            {
                textEditName.Text = autoCompleteSource[0];
            }
            else if (!Config.LastUserName.IsEmptyOrNull())
            {
                // The last user name is matched case-insensitively against the loaded names. If it
                // is no longer among them, the box is left empty.
                textEditName.Text = autoCompleteSource.Cast<string>().FirstOrDefault(
                    n => n.EqualsIgnoreCase(Config.LastUserName)) ?? String.Empty;
            }
        }

        /// <summary>
        /// The border around the warning panel is redrawn on every paint of the main layout
        /// control, in the skin's darker colour.
        /// </summary>
        private void LayoutControlMain_Paint(object sender, PaintEventArgs e)
        {
            panelWarning.DrawFlatOuterBorder(e.Graphics, SkinHelper.ControlDarkerColor);
        }

        /// <summary>
        /// Append mode completes a typed prefix inline. Suggestions come only from the custom
        /// collection assigned at the end, which holds the names of every DbUser in the session.
        /// </summary>
        private void LoadNames()
        {
            textEditName.MaskBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
            textEditName.MaskBox.AutoCompleteMode = AutoCompleteMode.Append;
            var autoCompleteSource = new AutoCompleteStringCollection();
            // Distinct keeps each name once, so the single-entry check in
            // AutoSelectMostSuitableUser counts users rather than duplicates.
            var userNames = Ws.Session.GetQuery<DbUser>().Select(o => o.Name).Distinct();
            autoCompleteSource.AddRange(userNames.ToArray());
            textEditName.MaskBox.AutoCompleteCustomSource = autoCompleteSource;
        }

        /// <summary>
        /// The steps run in a fixed order: field limits, the name list, the name preselection, and
        /// last the warning, which may also disable cancelling.
        /// </summary>
        private void Me_Load(object sender, EventArgs e)
        {
            BackColor = SkinHelper.ControlColor;
            // Both lengths come from DbUser's attributes, so typed values cannot exceed the stored
            // sizes.
            textEditName.Properties.MaxLength = typeof(DbUser)
                .GetAttributeOfMember<DevExpress.Xpo.SizeAttribute>("Name").Size;
            textEditPassword.Properties.MaxLength = typeof(DbUser)
                .GetAttributeOfMember<MaxLengthAttribute>("Password").MaxLength;
            // This must run before AutoSelectMostSuitableUser, which reads the autocomplete list
            // filled here.
            LoadNames();
            // Without the user feature, the name is fixed to the administrator, so only the
            // password is checked against that account.
            if (ProductFeature.User)
            {
                AutoSelectMostSuitableUser();
            }
            else
            {
                textEditName.Text = LocalBase.AdministratorName;
            }
            SetBestWarning();
        }

        /// <summary>
        /// This handles the OKClick event wired in InitializeComponent. Only a rejected sign-in
        /// keeps the form open.
        /// </summary>
        private void Me_OKClick(object sender, EventArgs e)
        {
            // Without a valid connection the dialog closes without signing in, and AskCredentials
            // then returns false.
            if (Ws.EnsureValidConnection() == false)
            {
                Close();
            }
            else if (Ws.LogIn(textEditName.Text, textEditPassword.Text))
            {
                Close();
            }
            else
            {
                FailureCount++;
                // Failures 1 to 5 get an immediate retry. From the sixth on, every failure blocks
                // the UI thread for 5 seconds. The count belongs to this dialog instance, so a new
                // dialog starts again at zero.
                if (FailureCount > 5)
                {
                    // The 5-second pause happens before the alert, so the form stays unresponsive
                    // during the wait.
                    Thread.Sleep(TimeSpan.FromSeconds(5D));
                }
                // The password is focused and selected before the alert, so once the alert is
                // dismissed the user can retype it directly.
                textEditPassword.FocusEx();
                textEditPassword.SelectAll();
                MsgBox.Alert(this, Local.GetString("Nombre de usuario o contraseña incorrecto."));
            }
        }

        /// <summary>
        /// This picks the warning shown on load. A missing admin password wins. Otherwise the
        /// backup-password reminder appears when Dice.Next returns 0, and the product-key reminder
        /// appears for any other value.
        /// </summary>
        private void SetBestWarning()
        {
            if (Ws.Administrator.Password.Length == 0)
            {
                Warning = WarningEnum.AdminPasswordMissing;
                // With no employees yet, or in demo mode, Cancel, Escape and the title-bar box are
                // all disabled, so the user has to sign in through OK.
                if (false == Ws.Session.Any<DbEmployee>() ||
                    Ws.SystemTable.Demo)
                {
                    // Together these remove every way of closing the form except a successful OK,
                    // or an OK without a valid connection.
                    buttonExCancel.Enabled = false;
                    CloseModalOnEscapeKeyDown = false;
                    ControlBox = false;
                }
            }
            else if (Dice.Next(0, 1, true) == 0)
            {
                Warning = WarningEnum.BackupPassword;
            }
            else
            {
                Warning = WarningEnum.PreserveProductKey;
            }
        }

        /// <summary>
        /// Only components is disposed here. The controls are released through the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This lays out the form: the user group with the name and password boxes sits on top, and
        /// the warning panel sits below it, holding the icon docked left and the read-only rich
        /// text filling the rest. The password box masks its input with the system password
        /// character. Each BeginInit and SuspendLayout has a matching EndInit or ResumeLayout at
        /// the end, and the Load and OKClick handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.textEditPassword = new DevExpress.XtraEditors.TextEdit();
            this.panelWarning = new System.Windows.Forms.Panel();
            this.richEditExWarning = new IxdaTor.WinForms.RichEditEx();
            this.pictureBoxWarningIcon = new System.Windows.Forms.PictureBox();
            this.lciWarning = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupUser = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPassword = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
            this.layoutControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPassword.Properties)).BeginInit();
            this.panelWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarningIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPassword)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.panelWarning);
            this.layoutControlMain.Controls.Add(this.textEditName);
            this.layoutControlMain.Controls.Add(this.textEditPassword);
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Size = new System.Drawing.Size(544, 264);
            this.layoutControlMain.Paint += new System.Windows.Forms.PaintEventHandler(this.LayoutControlMain_Paint);
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciWarning,
            this.layoutControlGroupUser});
            this.layoutControlGroupMain.Size = new System.Drawing.Size(544, 264);
            // 
            // layoutControlButtons
            // 
            this.layoutControlButtons.AllowCustomization = false;
            this.layoutControlButtons.Location = new System.Drawing.Point(0, 264);
            this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
            this.layoutControlButtons.Size = new System.Drawing.Size(544, 57);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
            // 
            // buttonExOK
            // 
            this.buttonExOK.Location = new System.Drawing.Point(344, 16);
            // 
            // buttonExClose
            // 
            this.buttonExClose.Location = new System.Drawing.Point(250, 16);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(43, 47);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(212, 20);
            this.textEditName.StyleController = this.layoutControlMain;
            this.textEditName.TabIndex = 4;
            // 
            // textEditPassword
            // 
            this.textEditPassword.Location = new System.Drawing.Point(304, 47);
            this.textEditPassword.Name = "textEditPassword";
            this.textEditPassword.Properties.UseSystemPasswordChar = true;
            this.textEditPassword.Size = new System.Drawing.Size(212, 20);
            this.textEditPassword.StyleController = this.layoutControlMain;
            this.textEditPassword.TabIndex = 5;
            // 
            // panelWarning
            // 
            this.panelWarning.BackColor = System.Drawing.Color.White;
            this.panelWarning.Controls.Add(this.richEditExWarning);
            this.panelWarning.Controls.Add(this.pictureBoxWarningIcon);
            this.panelWarning.Location = new System.Drawing.Point(16, 91);
            this.panelWarning.Name = "panelWarning";
            this.panelWarning.Size = new System.Drawing.Size(512, 171);
            this.panelWarning.TabIndex = 9;
            // 
            // richEditExWarning
            // 
            this.richEditExWarning.ActiveViewPadding = new System.Windows.Forms.Padding(15);
            this.richEditExWarning.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEditExWarning.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.richEditExWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richEditExWarning.EnableToolTips = true;
            this.richEditExWarning.Location = new System.Drawing.Point(171, 0);
            this.richEditExWarning.Name = "richEditExWarning";
            this.richEditExWarning.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.richEditExWarning.ReadOnly = true;
            this.richEditExWarning.ShowCaretInReadOnly = false;
            this.richEditExWarning.Size = new System.Drawing.Size(341, 171);
            this.richEditExWarning.TabIndex = 1;
            this.richEditExWarning.TabStop = false;
            this.richEditExWarning.VerticalScrollbarVisibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.richEditExWarning.Views.SimpleView.Padding = new System.Windows.Forms.Padding(15);
            // 
            // pictureBoxWarningIcon
            // 
            this.pictureBoxWarningIcon.BackColor = System.Drawing.Color.White;
            this.pictureBoxWarningIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxWarningIcon.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxWarningIcon.Name = "pictureBoxWarningIcon";
            this.pictureBoxWarningIcon.Size = new System.Drawing.Size(171, 171);
            this.pictureBoxWarningIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxWarningIcon.TabIndex = 0;
            this.pictureBoxWarningIcon.TabStop = false;
            // 
            // lciWarning
            // 
            this.lciWarning.Control = this.panelWarning;
            this.lciWarning.CustomizationFormText = "lciWarning";
            this.lciWarning.Location = new System.Drawing.Point(0, 75);
            this.lciWarning.Name = "lciWarning";
            this.lciWarning.Size = new System.Drawing.Size(516, 175);
            this.lciWarning.TextSize = new System.Drawing.Size(0, 0);
            this.lciWarning.TextVisible = false;
            // 
            // layoutControlGroupUser
            // 
            this.layoutControlGroupUser.CustomizationFormText = "#User";
            this.layoutControlGroupUser.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemName,
            this.layoutControlItemPassword});
            this.layoutControlGroupUser.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupUser.Name = "layoutControlGroupUser";
            this.layoutControlGroupUser.Size = new System.Drawing.Size(516, 75);
            this.layoutControlGroupUser.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            this.layoutControlGroupUser.Text = "\uFFFC";
            // 
            // layoutControlItemName
            // 
            this.layoutControlItemName.Control = this.textEditName;
            this.layoutControlItemName.CustomizationFormText = "#Name";
            this.layoutControlItemName.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemName.Name = "layoutControlItemName";
            this.layoutControlItemName.Size = new System.Drawing.Size(246, 24);
            this.layoutControlItemName.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 15, 0, 0);
            this.layoutControlItemName.Text = "\uFFFC";
            this.layoutControlItemName.TextSize = new System.Drawing.Size(11, 13);
            // 
            // layoutControlItemPassword
            // 
            this.layoutControlItemPassword.Control = this.textEditPassword;
            this.layoutControlItemPassword.CustomizationFormText = "#Password";
            this.layoutControlItemPassword.Location = new System.Drawing.Point(246, 0);
            this.layoutControlItemPassword.Name = "layoutControlItemPassword";
            this.layoutControlItemPassword.Size = new System.Drawing.Size(246, 24);
            this.layoutControlItemPassword.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 0, 0, 0);
            this.layoutControlItemPassword.Text = "\uFFFC";
            this.layoutControlItemPassword.TextSize = new System.Drawing.Size(11, 13);
            // 
            // LogIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(544, 321);
            this.HelpViewerVisible = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "LogIn";
            this.OKClick += new System.EventHandler(this.Me_OKClick);
            this.Load += new System.EventHandler(this.Me_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
            this.layoutControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPassword.Properties)).EndInit();
            this.panelWarning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarningIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPassword)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

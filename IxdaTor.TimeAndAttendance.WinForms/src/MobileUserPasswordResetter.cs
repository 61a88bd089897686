/*
 * Shows a modal dialog that requests a password reset for a mobile user's e-mail address through
 * ResetUserPassword.Get, guarded by a captcha. The static ResetMobileUserPassword builds the form,
 * puts the caller's address into a read-only box and shows it, unless the captcha failed to load.
 * The inherited ModalFormWithCaptcha drives the captcha through the image and text controls
 * returned by the overridden properties, and supplies the Cookie and ReloadCaptcha used by the OK
 * handler. On OK, an error response shows its message and fetches a new captcha, while success
 * tells the user to check their mail and closes the form.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.Mobile;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Supplies this form's own controls, strings and icon to the captcha-aware base form, and
    /// handles the OK click.
    /// </summary>
    public class MobileUserPasswordResetter : ModalFormWithCaptcha
    {
        #region Construction and Finalization

        public MobileUserPasswordResetter()
        {
            // Creates the e-mail box, captcha picture and captcha text box and places them in the
            // inherited layout controls.
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Callers use this entry point. The owner is the parent of both the possible alert and the
        /// dialog, and eMail is shown to the user but cannot be edited.
        /// </summary>
        public static void ResetMobileUserPassword (Form owner, string eMail)
        {
            // The using block disposes the form on both the early return and after the dialog
            // closes.
            using (var form = new MobileUserPasswordResetter())
            {
                // A non-null CaptchaLoadError is shown to the owner and the dialog never opens, so
                // the user never reaches the reset form without a captcha.
                if (form.CaptchaLoadError != null)
                {
                    MsgBox.Alert(owner, form.CaptchaLoadError);
                    return;
                }
                // The box is read-only, so the address sent on OK is exactly the one passed in.
                form.textEditEMail.Text = eMail;
                form.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Each failed check adds one entry to ValidationErrors naming the offending control. The
        /// checks are independent, so one pass can add several entries.
        /// </summary>
        public override void ValidateData()
        {
            if (textEditEMail.Text.IsEmpty())
                ValidationErrors.Add(StandardValidationErrorReason.FieldEmpty, textEditEMail);

            // This check also runs when the box is empty, so an empty address is passed to
            // IsValidEMail as well.
            if (!Validation.IsValidEMail(textEditEMail.Text))
                ValidationErrors.Add(StandardValidationErrorReason.FieldWithInvalidValue, textEditEMail);

            // Only emptiness is checked here. Whether the text matches the image comes back later
            // as ResultCode.InvalidCaptcha.
            if (textEditCaptcha.Text.IsEmpty())
                ValidationErrors.Add(StandardValidationErrorReason.FieldEmpty, textEditCaptcha);
        }

        #endregion

        #region Control Overrides

        /// <summary>
        /// Gives the base class the picture editor to use as its captcha image. InitializeComponent
        /// fixes its size at 200x70.
        /// </summary>
        protected override PictureEdit CaptchaImageControl
        {
            get => pictureEditExCaptcha;
        }

        /// <summary>
        /// Gives the base class the box where the user types the captcha text.
        /// </summary>
        protected override TextEdit CaptchaTextControl
        {
            get => textEditCaptcha;
        }

        /// <summary>
        /// Focus starts on the captcha box because the e-mail address arrives read-only from the
        /// caller.
        /// </summary>
        protected override Control FirstFocusableControl
        {
            get => textEditCaptcha;
        }

        /// <summary>
        /// The base images are loaded first, then the window icon is set.
        /// </summary>
        protected override void LoadImages()
        {
            base.LoadImages();
            SetIcon(Bitmap16x16.TextSignature);
        }

        /// <summary>
        /// The base strings are applied first, then this form's title and two captions are
        /// replaced. The keys passed to Local.GetString are Spanish source text.
        /// </summary>
        protected override void Localize()
        {
            base.Localize();
            Text = Local.GetString("Restablecer contraseña");
            layoutControlItemCaptcha.Text = Local.GetString("Texto de seguridad");
            layoutControlItemEMail.Text = Local.GetString("Correo electrónico");
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Wired to the inherited OKClick event in InitializeComponent.
        /// </summary>
        private void Me_OKClick (object sender, EventArgs e)
        {
            // Sends the inherited Cookie with the address and typed captcha. The response's
            // ResultCode and IsError decide what happens next.
            var response = ResetUserPassword.Get(Cookie, textEditEMail.Text, textEditCaptcha.Text);
            // Focus moves to the captcha box before any alert, so the user is back in it once the
            // alert is dismissed.
            if (response.ResultCode == ResultCode.InvalidCaptcha)
                textEditCaptcha.Focus();
            if (response.IsError)
            {
                MsgBox.Alert(this, response.ExtendedErrorString);
                // After an error a new captcha is requested. If ReloadCaptcha returns false the
                // dialog closes instead of staying open.
                if (!ReloadCaptcha())
                    Close();
            }
            else
            {
                // The address fills {0} inside bold markup, and the text tells the user to open
                // the mail and follow its instructions.
                MessageBoxEx.ShowModal(this, BitmapMisc.VistaMail, Local.GetString(
                    "Se ha enviado un mensaje de correo electrónico a <b>{0}</b> con instrucciones para restablecer su contraseña.\n\n" +
                    "Para continuar, por favor abra el mensaje y siga las instrucciones que aparecen en él.\n\n" +
                    "Al terminar, cierre esta ventana.", textEditEMail.Text), FormButtons.OK);
                // The form closes only after the user dismisses the confirmation.
                Close();
            }
        }

        #endregion

        #region Automatic Layout

        /// <summary>
        /// Disposes the designer container when called from code, then lets the base release the
        /// rest. The null check covers a components field that InitializeComponent here leaves
        /// unassigned.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private IContainer components;

        /// <summary>
        /// Holds the read-only address, lowercased by the editor and limited to 254 characters.
        /// </summary>
        private TextEdit textEditEMail;
        /// <summary>
        /// Holds the captcha text typed by the user, up to 20 characters.
        /// </summary>
        private TextEdit textEditCaptcha;
        private PictureEditEx pictureEditExCaptcha;
        /// <summary>
        /// Each layout item pairs one editor with its caption and position in
        /// layoutControlGroupMain.
        /// </summary>
        private LayoutControlItem layoutControlItemEMail;
        private LayoutControlItem layoutControlItemCaptcha;
        private LayoutControlItem layoutControlItemCaptchaImage;

        /// <summary>
        /// Designer code that adds this form's controls to the inherited layoutControlMain,
        /// layoutControlGroupMain and layoutControlButtons. Every BeginInit and SuspendLayout is
        /// paired with an EndInit or ResumeLayout at the end, so layout is computed once, after all
        /// properties are set.
        /// </summary>
        private void InitializeComponent ()
        {
            this.pictureEditExCaptcha = new IxdaTor.WinForms.PictureEditEx();
            this.textEditEMail = new DevExpress.XtraEditors.TextEdit();
            this.textEditCaptcha = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItemEMail = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCaptcha = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCaptchaImage = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
            this.layoutControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditExCaptcha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEMail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCaptcha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCaptcha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCaptchaImage)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.Controls.Add(this.textEditEMail);
            this.layoutControlMain.Controls.Add(this.textEditCaptcha);
            this.layoutControlMain.Controls.Add(this.pictureEditExCaptcha);
            // The main area is 284x254 and matches the root group's size.
            this.layoutControlMain.Size = new System.Drawing.Size(284, 254);
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemEMail,
            this.layoutControlItemCaptcha,
            this.layoutControlItemCaptchaImage});
            this.layoutControlGroupMain.Name = "Root";
            this.layoutControlGroupMain.Size = new System.Drawing.Size(284, 254);
            // 
            // layoutControlButtons
            // 
            this.layoutControlButtons.AllowCustomization = false;
            // The button strip starts where the main area ends. Its top of 254 plus its height of
            // 57 gives the client height of 311.
            this.layoutControlButtons.Location = new System.Drawing.Point(200, 254);
            this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
            this.layoutControlButtons.Size = new System.Drawing.Size(284, 57);
            // Each SetChildIndex(x, 0) moves a control to the front. After these four calls the
            // order is Close, OK, panelExtra, Cancel.
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.panelExtra, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
            // 
            // buttonExCancel
            // 
            this.buttonExCancel.Location = new System.Drawing.Point(205, 16);
            // 
            // buttonExOK
            // 
            this.buttonExOK.Location = new System.Drawing.Point(111, 16);
            // 
            // buttonExClose
            // 
            this.buttonExClose.Location = new System.Drawing.Point(17, 16);
            // 
            // panelExtra
            // 
            this.panelExtra.Size = new System.Drawing.Size(0, 25);
            // 
            // pictureEditExCaptcha
            // 
            this.pictureEditExCaptcha.DeleteButton = null;
            this.pictureEditExCaptcha.Location = new System.Drawing.Point(16, 66);
            this.pictureEditExCaptcha.MaxImageHeight = 0;
            this.pictureEditExCaptcha.MaxImageWidth = 0;
            // Equal minimum, maximum and Size pin the captcha picture at 200x70 whatever the
            // layout does.
            this.pictureEditExCaptcha.MaximumSize = new System.Drawing.Size(200, 70);
            this.pictureEditExCaptcha.MinimumSize = new System.Drawing.Size(200, 70);
            this.pictureEditExCaptcha.Name = "pictureEditExCaptcha";
            // The picture cannot take focus, be edited or open a context menu, so the user cannot
            // change the image.
            this.pictureEditExCaptcha.Properties.AllowFocused = false;
            this.pictureEditExCaptcha.Properties.ReadOnly = true;
            this.pictureEditExCaptcha.Properties.ShowMenu = false;
            // SelectButton and DeleteButton are both null, so the picture shows neither button.
            this.pictureEditExCaptcha.SelectButton = null;
            this.pictureEditExCaptcha.Size = new System.Drawing.Size(200, 70);
            this.pictureEditExCaptcha.StyleController = this.layoutControlMain;
            this.pictureEditExCaptcha.TabIndex = 11;
            this.pictureEditExCaptcha.Value = null;
            // 
            // textEditEMail
            // 
            this.textEditEMail.Location = new System.Drawing.Point(16, 32);
            this.textEditEMail.Name = "textEditEMail";
            // The address box lowercases typed text, allows up to 254 characters and is read-only.
            this.textEditEMail.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.textEditEMail.Properties.MaxLength = 254;
            this.textEditEMail.Properties.ReadOnly = true;
            this.textEditEMail.Size = new System.Drawing.Size(252, 20);
            this.textEditEMail.StyleController = this.layoutControlMain;
            this.textEditEMail.TabIndex = 4;
            // 
            // textEditCaptcha
            // 
            this.textEditCaptcha.Location = new System.Drawing.Point(16, 166);
            this.textEditCaptcha.Name = "textEditCaptcha";
            // Captcha input is limited to 20 characters.
            this.textEditCaptcha.Properties.MaxLength = 20;
            this.textEditCaptcha.Size = new System.Drawing.Size(252, 20);
            this.textEditCaptcha.StyleController = this.layoutControlMain;
            this.textEditCaptcha.TabIndex = 10;
            // 
            // layoutControlItemEMail
            // 
            this.layoutControlItemEMail.Control = this.textEditEMail;
            this.layoutControlItemEMail.CustomizationFormText = "layoutControlItemEMail";
            // The items stack vertically: the e-mail item covers 0–40, the image item 40–124
            // (40+84) and the captcha text item 124–240 (124+116).
            this.layoutControlItemEMail.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemEMail.Name = "layoutControlItemEMail";
            this.layoutControlItemEMail.Size = new System.Drawing.Size(256, 40);
            this.layoutControlItemEMail.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemEMail.TextSize = new System.Drawing.Size(127, 13);
            // 
            // layoutControlItemCaptcha
            // 
            this.layoutControlItemCaptcha.Control = this.textEditCaptcha;
            this.layoutControlItemCaptcha.CustomizationFormText = "layoutControlItemCaptcha";
            this.layoutControlItemCaptcha.Location = new System.Drawing.Point(0, 124);
            this.layoutControlItemCaptcha.Name = "layoutControlItemCaptcha";
            this.layoutControlItemCaptcha.Size = new System.Drawing.Size(256, 116);
            // The 10-pixel top spacing separates the captcha text item from the image above it.
            this.layoutControlItemCaptcha.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItemCaptcha.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemCaptcha.TextSize = new System.Drawing.Size(127, 13);
            // 
            // layoutControlItemCaptchaImage
            // 
            this.layoutControlItemCaptchaImage.Control = this.pictureEditExCaptcha;
            this.layoutControlItemCaptchaImage.CustomizationFormText = "layoutControlItemCaptchaImage";
            this.layoutControlItemCaptchaImage.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItemCaptchaImage.Name = "layoutControlItemCaptchaImage";
            this.layoutControlItemCaptchaImage.Size = new System.Drawing.Size(256, 84);
            // The image item gets the same 10-pixel top gap below the e-mail box.
            this.layoutControlItemCaptchaImage.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            // The image item has no caption, so its TextSize is zero and its text is hidden.
            this.layoutControlItemCaptchaImage.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCaptchaImage.TextVisible = false;
            // 
            // MobileUserPasswordResetter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            // A 484x311 client area holds the 254-high main area plus the 57-high button strip.
            this.ClientSize = new System.Drawing.Size(484, 311);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "MobileUserPasswordResetter";
            // This is the only place Me_OKClick is connected.
            this.OKClick += new System.EventHandler(this.Me_OKClick);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
            this.layoutControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditExCaptcha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEMail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCaptcha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCaptcha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCaptchaImage)).EndInit();
            // Layout resumes without an immediate pass. The layout is computed later, when the
            // form is shown.
            this.ResumeLayout(false);

        }

        #endregion
    }
}

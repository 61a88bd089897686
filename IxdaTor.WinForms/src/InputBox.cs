/*
 * Shows a modal dialog that asks for a password and reports whether the typed text matched the
 * expected one. AskForPassword forwards to the generic Ask. Ask builds the dialog, stores the
 * expected password, masks the text field and shows the dialog. Pressing OK runs ValidateFields,
 * which sets DialogResult.OK only when the text equals the stored password. A wrong entry is
 * counted, and from the sixth miss onward each one is delayed. After a successful close, Ask
 * converts the typed text to the requested type.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using IxdaTor.TimeAndAttendance.Core;

namespace IxdaTor.WinForms
{
    public class InputBox : ModalFormWithLayoutControl
    {
        // Validation co-variables
        private string CorrectPassword;
        /// <summary>
        /// Wrong entries made in this dialog instance; a new dialog starts again at zero.
        /// </summary>
        private int PasswordFailureCount;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControlCaption;
        private DevExpress.XtraEditors.TextEdit textEditTextInput;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCaption;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTextInput;

        private enum InputType
        {
            Password,
        }

        /// <summary>
        /// Pass in the text you want to appear above the input field.  This is
        /// usually the same as the message box "caption".
        /// </summary>
        /// <param name="correctPassword">The password that must be entered for the dialog to accept OK.</param>
        public static bool AskForPassword(IWin32Window owner, string title, string caption, string correctPassword, out string userInput)
        {
            // T is inferred as string from the out parameter, so the conversion in Ask returns the
            // typed text unchanged.
            return Ask(owner, InputType.Password, title, caption, correctPassword, out userInput);
        }
        /// <summary>
        /// Returns true only when the dialog closed with OK after validation; otherwise userInput
        /// keeps its default value.
        /// </summary>
        private static bool Ask<T>(IWin32Window owner, InputType inputType, string title, string caption, string correctPassword, out T userInput) where T : IConvertible
        {
            userInput = default(T);
            using (InputBox dlg = new InputBox())
            {
                dlg.Text = title;
                dlg.labelControlCaption.Text = caption;

                // Set up the dialog box for the input type
                if (inputType == InputType.Password)
                {
                    // A null password is rejected because ValidateFields skips the check when
                    // CorrectPassword is null, which would let any text through.
                    if (correctPassword == null)
                        throw new ArgumentException("correctPassword not provided");

                    dlg.CorrectPassword = correctPassword;
                }

                dlg.layoutControlItemTextInput.Visibility = (inputType == InputType.Password).ToLayoutVisibility();
                dlg.textEditTextInput.Properties.UseSystemPasswordChar = inputType == InputType.Password;

                // Show the input dialog box
                if (dlg.ShowDialog(owner) == DialogResult.OK)
                {
                    // Request a value of the correct type
                    if (inputType == InputType.Password)
                    {
                        // Only reached after ValidateFields accepted the text, so the converted
                        // value equals the expected password.
                        userInput = (T)Convert.ChangeType(dlg.textEditTextInput.Text, typeof(T), CultureInfo.CurrentCulture);
                        return true;
                    }
                }
            }
            return false;
        }

        public InputBox()
            : base()
        {
            this.InitializeComponent();
        }

        private void Me_OKClick(object sender, EventArgs e)
        {
            // When validation fails, DialogResult is left unset, so the dialog stays open for
            // another attempt.
            if (this.ValidateFields())
                this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Example: on the sixth wrong entry the count becomes 6, which is greater than 5, so the
        /// click thread sleeps five seconds before the alert appears. An empty entry counts as
        /// wrong unless the expected password is also empty.
        /// </summary>
        private bool ValidateFields()
        {
            // Validate password
            if ((CorrectPassword != null) && (this.textEditTextInput.Text != CorrectPassword))
            {
                // Increment the bad password counter
                PasswordFailureCount++;

                // Slow the dialog down if the password is guessed repeatedly
                if (PasswordFailureCount > 5)
                    System.Threading.Thread.Sleep(TimeSpan.FromSeconds(5));

                // Selecting all of the rejected text lets the next attempt overwrite it directly.
                this.textEditTextInput.Focus();
                this.textEditTextInput.SelectAll();

                MsgBox.Alert(this, Local.GetString("Contraseña incorrecta"));

                return false;
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The caption and text field sit inside the base class's layoutControlMain. MaxLength caps
        /// input at 100 characters, and OKClick is routed to Me_OKClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.textEditTextInput = new DevExpress.XtraEditors.TextEdit();
            this.labelControlCaption = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItemCaption = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTextInput = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTextInput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTextInput)).BeginInit();
            this.SuspendLayout();
            //
            // layoutControlMain
            //
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.labelControlCaption);
            this.layoutControlMain.Controls.Add(this.textEditTextInput);
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Size = new System.Drawing.Size(394, 124);
            //
            // layoutControlGroupMain
            //
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItemCaption,
                this.layoutControlItemTextInput});
            this.layoutControlGroupMain.Size = new System.Drawing.Size(394, 124);
            //
            // buttonExOK
            //
            this.buttonExOK.Location = new System.Drawing.Point(194, 16);
            //
            // buttonExClose
            //
            this.buttonExClose.Location = new System.Drawing.Point(100, 16);
            //
            // textEditTextInput
            //
            this.textEditTextInput.Location = new System.Drawing.Point(16, 51);
            this.textEditTextInput.Name = "textEditTextInput";
            this.textEditTextInput.Properties.MaxLength = 100;
            this.textEditTextInput.Size = new System.Drawing.Size(362, 20);
            this.textEditTextInput.StyleController = this.layoutControlMain;
            this.textEditTextInput.TabIndex = 8;
            //
            // labelControlCaption
            //
            this.labelControlCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlCaption.Location = new System.Drawing.Point(16, 16);
            this.labelControlCaption.Name = "labelControlCaption";
            this.labelControlCaption.Size = new System.Drawing.Size(362, 13);
            this.labelControlCaption.StyleController = this.layoutControlMain;
            this.labelControlCaption.TabIndex = 7;
            this.labelControlCaption.Text = "#Caption";
            //
            // layoutControlItemCaption
            //
            this.layoutControlItemCaption.Control = this.labelControlCaption;
            this.layoutControlItemCaption.CustomizationFormText = "lciMessage";
            this.layoutControlItemCaption.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemCaption.Name = "layoutControlItemCaption";
            this.layoutControlItemCaption.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 20);
            this.layoutControlItemCaption.Size = new System.Drawing.Size(366, 35);
            this.layoutControlItemCaption.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCaption.TextVisible = false;
            //
            // layoutControlItemTextInput
            //
            this.layoutControlItemTextInput.Control = this.textEditTextInput;
            this.layoutControlItemTextInput.CustomizationFormText = "lciPassword";
            this.layoutControlItemTextInput.Location = new System.Drawing.Point(0, 35);
            this.layoutControlItemTextInput.Name = "layoutControlItemTextInput";
            this.layoutControlItemTextInput.Size = new System.Drawing.Size(366, 75);
            this.layoutControlItemTextInput.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemTextInput.TextVisible = false;
            //
            // InputBox
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(394, 181);
            this.HelpViewerVisible = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "InputBox";
            this.ShowIcon = false;
            this.OKClick += new System.EventHandler(this.Me_OKClick);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTextInput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTextInput)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

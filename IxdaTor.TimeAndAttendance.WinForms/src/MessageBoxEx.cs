/*
 * Shows a modal message with an icon, HTML-capable text and a chosen button set, and returns the
 * DialogResult. ShowModal puts the icon, text, buttons and an optional closing handler on a new
 * instance. OnLoad later applies them and sizes the window to the text. Each FormClosing is
 * forwarded to the caller's handler, so the caller can veto the close.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Modal message dialog with an icon, HTML-capable text and a chosen button set. Its height is
    /// fitted to the text.
    /// </summary>
    public class MessageBoxEx : ModalFormWithLayoutControl
    {
        #region Events

        /// <summary>
        /// When null, closing is never intercepted.
        /// </summary>
        private FormClosingEventHandler FormClosingEventHandler;
        #endregion

        #region Fields
        /// <summary>
        /// Held until OnLoad, where it is capped at 256×256 before being drawn beside the text.
        /// </summary>
        private Bitmap InnerIcon;
        private string InnerText;
        private System.ComponentModel.IContainer components;
        private LabelControl labelControlContents;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemContents;
        #endregion

        #region Constructors

        public MessageBoxEx()
        {
            this.InitializeComponent();
            // The gap between the icon and the text matches the group's top padding.
            this.labelControlContents.IndentBetweenImageAndText = this.layoutControlGroupMain.Padding.Top;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Passes a null handler, so the dialog closes without interception.
        /// </summary>
        public static DialogResult ShowModal(IWin32Window owner, Bitmap icon, string text, FormButtons buttons)
        {
            return MessageBoxEx.ShowModal(owner, icon, text, buttons, null);
        }

        /// <summary>
        /// The dialog is disposed on return. The optional handler receives every FormClosing and
        /// may set e.Cancel to keep it open.
        /// </summary>
        public static DialogResult ShowModal(IWin32Window owner, Bitmap icon, string text, FormButtons buttons, FormClosingEventHandler formClosingEventHandler)
        {
            using (var me = new MessageBoxEx())
            {
                me.Buttons = buttons;
                me.FormClosingEventHandler = formClosingEventHandler;
                me.InnerIcon = icon;
                me.InnerText = text;
                // The result is captured before the using block disposes the dialog.
                return me.ShowDialog(owner);
            }
        }

        #endregion

        #region Protected Methods

        private void MessageBoxEx_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.FormClosingEventHandler?.Invoke(this, e);
        }

        /// <summary>
        /// The height is built from measured parts. For example, a title bar of 30, buttons 57,
        /// paddings 20 and 10, borders 16 and a label of 40 give 173.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            this.Text = MsgBox.Caption;
            this.labelControlContents.Appearance.Image = IxdaTor.Util.ImageProcessing.LimitBitmapToMaxSize(this.InnerIcon, 256, 256);
            this.labelControlContents.Text = this.InnerText;
            // Height = title bar + button strip (zero when Buttons is None) + group and item
            // padding + border width (Width − ClientSize.Width) + label height. The label
            // auto-sizes vertically, so its height already follows the text set above.
            this.Height = this.TitleHeight + (this.Buttons != FormButtons.None ? this.layoutControlButtons.Height : 0) + this.layoutControlGroupMain.Padding.Height + this.layoutControlItemContents.Padding.Height + (this.Width - this.ClientSize.Width) + this.labelControlContents.Height;
            // Centering runs after the height is set, so the final size is the one centered.
            this.CenterToScreen();
        }

        /// <summary>
        /// Only the designer components are disposed here. Everything else is left to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// OK returns DialogResult.OK. The label auto-sizes vertically with the image centered on
        /// its left, and the layout item hides its own caption so only the label shows.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlContents = new LabelControl();
            this.layoutControlItemContents = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)this.layoutControlMain).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((ISupportInitialize)this.layoutControlGroupMain).BeginInit();
            ((ISupportInitialize)this.layoutControlButtons).BeginInit();
            this.layoutControlButtons.SuspendLayout();
            ((ISupportInitialize)this.layoutControlItemContents).BeginInit();
            this.SuspendLayout();
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.labelControlContents);
            this.layoutControlMain.Location = new Point(0, 0);
            this.layoutControlMain.Size = new Size(496, 160);
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItemContents });
            this.layoutControlGroupMain.Size = new Size(496, 160);
            this.layoutControlButtons.AllowCustomization = false;
            this.layoutControlButtons.Location = new Point(0, 160);
            this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(480, 338, 250, 350);
            this.layoutControlButtons.Size = new Size(496, 57);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
            this.buttonExOK.DialogResult = DialogResult.OK;
            this.buttonExOK.Location = new Point(296, 16);
            this.buttonExClose.Location = new Point(202, 16);
            this.labelControlContents.AllowHtmlString = true;
            this.labelControlContents.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControlContents.ImageAlignToText = ImageAlignToText.LeftCenter;
            this.labelControlContents.Location = new Point(16, 16);
            this.labelControlContents.Name = "labelControlContents";
            this.labelControlContents.Size = new Size(464, 13);
            this.labelControlContents.StyleController = this.layoutControlMain;
            this.labelControlContents.TabIndex = 4;
            this.labelControlContents.Text = "\uFFFC";
            this.layoutControlItemContents.Control = this.labelControlContents;
            this.layoutControlItemContents.Location = new Point(0, 0);
            this.layoutControlItemContents.Name = "layoutControlItemContents";
            this.layoutControlItemContents.Size = new Size(468, 146);
            this.layoutControlItemContents.TextSize = new Size(0, 0);
            this.layoutControlItemContents.TextVisible = false;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.ClientSize = new Size(496, 217);
            this.HelpViewerVisible = false;
            this.Location = new Point(0, 0);
            this.Name = "MessageBoxEx";
            this.ShowIcon = false;
            this.FormClosing += new FormClosingEventHandler(this.MessageBoxEx_FormClosing);
            ((ISupportInitialize)this.layoutControlMain).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((ISupportInitialize)this.layoutControlGroupMain).EndInit();
            ((ISupportInitialize)this.layoutControlButtons).EndInit();
            this.layoutControlButtons.ResumeLayout(false);
            ((ISupportInitialize)this.layoutControlItemContents).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

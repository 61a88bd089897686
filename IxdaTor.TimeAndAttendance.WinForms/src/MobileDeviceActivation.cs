/*
 * Shows a modal dialog that walks the user through activating an employee's mobile device in three
 * steps: install the app from a store badge, enter the activation code shown, then close the
 * window. ShowModal creates the form, sets the activation code, credit count and employee name,
 * then shows it, and disposes it once it closes. Me_Load reads the code when the form loads.
 * LoadImages sets the icons and badge pictures. Localize fills the HTML-enabled captions, adding a
 * sentence to step three only when credits are positive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class MobileDeviceActivation : ModalFormWithLayoutControl
    {
        /// <summary>
        /// Raw code: displayed with spaces between its characters and copied to the clipboard
        /// unchanged.
        /// </summary>
        private string ActivationCode;
        /// <summary>
        /// Only a value above zero adds the readiness sentence to step three.
        /// </summary>
        private int AvailableCredits;
        /// <summary>
        /// Inserted in bold into the instructions caption, with angle brackets removed first.
        /// </summary>
        private string EmployeeName;

        private IContainer components;
        private EmptySpaceItem emptySpaceItemInstructions;
        private LabelControl labelControlStep1;
        private LayoutControlItem layoutControlItemStep1;
        private PictureBox pictureBoxGooglePlayBadge;
        private PictureBox pictureBoxCrAppStoreBadge;
        private LayoutControlItem layoutControlItemGooglePlayBadge;
        private LayoutControlItem layoutControlItemCrAppStoreBadge;
        private LabelControl labelControlActivationCode;
        private PictureBox pictureBoxDeviceActivation;
        private LabelControl labelControlStep3;
        private LayoutControlItem layoutControlItemActivationCode;
        private LayoutControlItem layoutControlItemDeviceActivation;
        private LayoutControlItem LayoutControlItemStep3;
        private EmptySpaceItem emptySpaceItemBottom;
        private LabelControl labelControlStep2;
        private LayoutControlItem layoutControlItemStep2;

        public MobileDeviceActivation()
        {
            InitializeComponent();
        }

        public static void ShowModal(Form owner, string employeeName, string activationCode)
        {
            // Passes zero credits, so step three leaves out the readiness sentence.
            ShowModal(owner, employeeName, activationCode, 0);
        }

        public static void ShowModal(Form owner, string employeeName, string activationCode, int availableCredits)
        {
            // The using block disposes the form after ShowDialog returns, when the user closes it.
            using (var modalForm = new MobileDeviceActivation())
            {
                modalForm.ActivationCode = activationCode;
                modalForm.AvailableCredits = availableCredits;
                modalForm.EmployeeName = employeeName;
                modalForm.ShowDialog(owner);
            }
        }

        protected override void LoadImages()
        {
            base.LoadImages();

            SetIcon(Bitmap16x16.PhoneAndroid);

            emptySpaceItemInstructions.AppearanceItemCaption.BackColor = SkinHelper.SelectionBackColor;

            labelControlStep1.Appearance.Image = Bitmap16x16.NumberedBulletPoint1;
            labelControlStep2.Appearance.Image = Bitmap16x16.NumberedBulletPoint2;
            labelControlStep3.Appearance.Image = Bitmap16x16.NumberedBulletPoint3;

            var images = new ImageCollection();

            // The key "MobileAppIcon" must match the name Localize puts in step one's image tag,
            // or the inline icon is not found.
            images.AddImage(Bitmap16x16.MobileAppIcon, "MobileAppIcon");
            labelControlStep1.HtmlImages = images;

            pictureBoxCrAppStoreBadge.Image = BitmapMisc.CrAppStoreBadge;
            pictureBoxGooglePlayBadge.Image = BitmapMisc.GooglePlayBadge;
            pictureBoxDeviceActivation.Image = BitmapMisc.DeviceActivation;
        }

        protected override void Localize()
        {
            base.Localize();

            Text = Local.GetString("Activación de dispositivo");

            emptySpaceItemInstructions.Text = Local.GetString("Active el dispositivo en el que <b>{0}</b> marcará registros de asistencia:");

            // Reads back the localized template set just above and fills its {0} with the name,
            // prefixed by 15 spaces; for the name Ana the caption reads the sentence with
            // <b>Ana</b> in place of {0}. Stripping angle brackets keeps the name from adding tags
            // to the HTML caption.
            emptySpaceItemInstructions.Text = new string(' ', 15) + string.Format(CultureInfo.InvariantCulture, emptySpaceItemInstructions.Text, EmployeeName.RemoveAngleBrackets());

            labelControlStep1.Text = Local.GetString("Descargue e instale la aplicación <image={0}>&nbsp;<b>{1}</b> en el dispositivo móvil del empleado.", "MobileAppIcon", Local.MobileAppName);

            labelControlStep2.Text = Local.GetString("Ingrese el código mostrado a continuación en la ficha <b>Configuración</b> de la aplicación <b>{0}</b>, en el dispositivo móvil del empleado:", Local.MobileAppName);

            labelControlStep3.Text = Local.GetString("Al completar la activación cierre esta ventana.");

            // A zero or negative credit count leaves step three as the closing instruction only.
            if (AvailableCredits > 0)
                labelControlStep3.Text += " " + Local.GetString("El empleado estará listo para marcar asistencias desde su dispositivo móvil.");

            labelControlActivationCode.ToolTip = Local.GetString("(Clic para copiar)");
        }

        private void LabelControlActivationCode_Click(object sender, EventArgs e)
        {
            // Copies the code without the spaces that Me_Load adds for display.
            SafeClipboard.SetText(ActivationCode);
        }

        private void Me_FormClosing(object sender, CancelEventArgs e)
        {
            // Processes pending window messages before the form closes.
            Application.DoEvents();
        }

        private void Me_Load(object sender, EventArgs e)
        {
            // Puts a space between every character for readability; for example "AB12" displays as
            // "A B 1 2". A null code would throw here.
            labelControlActivationCode.Text = string.Join(" ", ActivationCode.ToCharArray());
        }

        private void PictureBoxCrAppStoreBadge_Click(object sender, EventArgs e)
        {
            Process.Start("https://itunes.apple.com/mx/app/appsistencia/id1451760585?mt=8");
        }

        private void PictureBoxGooglePlayBadge_Click(object sender, EventArgs e)
        {
            Process.Start("https://play.google.com/store/apps/details?id=com.ixdator.appsistencia");
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit Dispose, not on
            // finalization.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            emptySpaceItemInstructions = new EmptySpaceItem();
            labelControlStep1 = new LabelControl();
            layoutControlItemStep1 = new LayoutControlItem();
            pictureBoxCrAppStoreBadge = new PictureBox();
            pictureBoxGooglePlayBadge = new PictureBox();
            layoutControlItemGooglePlayBadge = new LayoutControlItem();
            layoutControlItemCrAppStoreBadge = new LayoutControlItem();
            labelControlActivationCode = new LabelControl();
            labelControlStep3 = new LabelControl();
            pictureBoxDeviceActivation = new PictureBox();
            layoutControlItemActivationCode = new LayoutControlItem();
            layoutControlItemDeviceActivation = new LayoutControlItem();
            LayoutControlItemStep3 = new LayoutControlItem();
            emptySpaceItemBottom = new EmptySpaceItem();
            labelControlStep2 = new LabelControl();
            layoutControlItemStep2 = new LayoutControlItem();
            ((ISupportInitialize)layoutControlMain).BeginInit();
            layoutControlMain.SuspendLayout();
            ((ISupportInitialize)layoutControlGroupMain).BeginInit();
            ((ISupportInitialize)layoutControlButtons).BeginInit();
            layoutControlButtons.SuspendLayout();
            ((ISupportInitialize)emptySpaceItemInstructions).BeginInit();
            ((ISupportInitialize)layoutControlItemStep1).BeginInit();
            ((ISupportInitialize)pictureBoxCrAppStoreBadge).BeginInit();
            ((ISupportInitialize)pictureBoxGooglePlayBadge).BeginInit();
            ((ISupportInitialize)layoutControlItemGooglePlayBadge).BeginInit();
            ((ISupportInitialize)layoutControlItemCrAppStoreBadge).BeginInit();
            ((ISupportInitialize)pictureBoxDeviceActivation).BeginInit();
            ((ISupportInitialize)layoutControlItemActivationCode).BeginInit();
            ((ISupportInitialize)layoutControlItemDeviceActivation).BeginInit();
            ((ISupportInitialize)LayoutControlItemStep3).BeginInit();
            ((ISupportInitialize)emptySpaceItemBottom).BeginInit();
            ((ISupportInitialize)layoutControlItemStep2).BeginInit();
            SuspendLayout();
            //
            // layoutControlMain
            //
            layoutControlMain.AllowCustomization = false;
            layoutControlMain.Controls.Add(labelControlStep1);
            layoutControlMain.Controls.Add(pictureBoxGooglePlayBadge);
            layoutControlMain.Controls.Add(pictureBoxCrAppStoreBadge);
            layoutControlMain.Controls.Add(labelControlActivationCode);
            layoutControlMain.Controls.Add(pictureBoxDeviceActivation);
            layoutControlMain.Controls.Add(labelControlStep3);
            layoutControlMain.Controls.Add(labelControlStep2);
            layoutControlMain.Location = new Point(0, 0);
            layoutControlMain.Size = new Size(684, 531);
            //
            // layoutControlGroupMain
            //
            layoutControlGroupMain.Items.AddRange(new BaseLayoutItem[]
            {
                emptySpaceItemInstructions,
                layoutControlItemStep1,
                layoutControlItemGooglePlayBadge,
                layoutControlItemCrAppStoreBadge,
                layoutControlItemActivationCode,
                layoutControlItemDeviceActivation,
                LayoutControlItemStep3,
                emptySpaceItemBottom,
                layoutControlItemStep2
            });
            layoutControlGroupMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroupMain.Size = new Size(684, 531);
            //
            // layoutControlButtons
            //
            layoutControlButtons.AllowCustomization = false;
            layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(480, 338, 250, 350);
            layoutControlButtons.Controls.SetChildIndex(panelExtra, 0);
            layoutControlButtons.Controls.SetChildIndex(buttonExCancel, 0);
            layoutControlButtons.Controls.SetChildIndex(buttonExOK, 0);
            layoutControlButtons.Controls.SetChildIndex(buttonExClose, 0);
            //
            // panelExtra
            //
            panelExtra.Size = new Size(110, 25);
            //
            // emptySpaceItemInstructions
            //
            emptySpaceItemInstructions.AllowHotTrack = false;
            emptySpaceItemInstructions.AllowHtmlStringInCaption = true;
            emptySpaceItemInstructions.CustomizationFormText = "#Instructions";
            emptySpaceItemInstructions.Location = new Point(0, 0);
            emptySpaceItemInstructions.MaxSize = new Size(0, 60);
            emptySpaceItemInstructions.MinSize = new Size(50, 50);
            emptySpaceItemInstructions.Name = "emptySpaceItemInstructions";
            emptySpaceItemInstructions.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            emptySpaceItemInstructions.Size = new Size(684, 54);
            emptySpaceItemInstructions.SizeConstraintsType = SizeConstraintsType.Custom;
            emptySpaceItemInstructions.Text = "￼";
            emptySpaceItemInstructions.TextSize = new Size(0, 0);
            emptySpaceItemInstructions.TextVisible = true;
            //
            // labelControlStep1
            //
            labelControlStep1.AllowHtmlString = true;
            labelControlStep1.Appearance.ImageAlign = ContentAlignment.TopLeft;
            labelControlStep1.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControlStep1.ImageAlignToText = ImageAlignToText.LeftTop;
            labelControlStep1.Location = new Point(40, 74);
            labelControlStep1.Name = "labelControlStep1";
            labelControlStep1.Size = new Size(604, 13);
            labelControlStep1.StyleController = layoutControlMain;
            labelControlStep1.TabIndex = 5;
            labelControlStep1.Text = "￼";
            //
            // layoutControlItemStep1
            //
            layoutControlItemStep1.Control = labelControlStep1;
            layoutControlItemStep1.CustomizationFormText = "LayoutControlItemStep1";
            layoutControlItemStep1.Location = new Point(0, 54);
            layoutControlItemStep1.Name = "layoutControlItemStep1";
            layoutControlItemStep1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItemStep1.Size = new Size(684, 43);
            layoutControlItemStep1.Spacing = new DevExpress.XtraLayout.Utils.Padding(40, 40, 20, 10);
            layoutControlItemStep1.TextSize = new Size(0, 0);
            layoutControlItemStep1.TextVisible = false;
            //
            // pictureBoxCrAppStoreBadge
            //
            pictureBoxCrAppStoreBadge.Cursor = Cursors.Hand;
            pictureBoxCrAppStoreBadge.Location = new Point(230, 97);
            pictureBoxCrAppStoreBadge.MaximumSize = new Size(170, 55);
            pictureBoxCrAppStoreBadge.Name = "pictureBoxCrAppStoreBadge";
            pictureBoxCrAppStoreBadge.Size = new Size(170, 55);
            pictureBoxCrAppStoreBadge.TabIndex = 7;
            pictureBoxCrAppStoreBadge.TabStop = false;
            pictureBoxCrAppStoreBadge.Click += new EventHandler(PictureBoxCrAppStoreBadge_Click);
            //
            // pictureBoxGooglePlayBadge
            //
            pictureBoxGooglePlayBadge.Cursor = Cursors.Hand;
            pictureBoxGooglePlayBadge.Location = new Point(60, 97);
            pictureBoxGooglePlayBadge.MaximumSize = new Size(170, 55);
            pictureBoxGooglePlayBadge.MinimumSize = new Size(170, 55);
            pictureBoxGooglePlayBadge.Name = "pictureBoxGooglePlayBadge";
            pictureBoxGooglePlayBadge.Size = new Size(170, 55);
            pictureBoxGooglePlayBadge.TabIndex = 6;
            pictureBoxGooglePlayBadge.TabStop = false;
            pictureBoxGooglePlayBadge.Click += new EventHandler(PictureBoxGooglePlayBadge_Click);
            //
            // layoutControlItemGooglePlayBadge
            //
            layoutControlItemGooglePlayBadge.Control = pictureBoxGooglePlayBadge;
            layoutControlItemGooglePlayBadge.CustomizationFormText = "LayoutControlItemGooglePlayBadge";
            layoutControlItemGooglePlayBadge.Location = new Point(0, 97);
            layoutControlItemGooglePlayBadge.Name = "layoutControlItemGooglePlayBadge";
            layoutControlItemGooglePlayBadge.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItemGooglePlayBadge.Size = new Size(230, 55);
            layoutControlItemGooglePlayBadge.Spacing = new DevExpress.XtraLayout.Utils.Padding(60, 0, 0, 0);
            layoutControlItemGooglePlayBadge.Text = "LayoutControlItemGooglePlayBadge";
            layoutControlItemGooglePlayBadge.TextSize = new Size(0, 0);
            layoutControlItemGooglePlayBadge.TextVisible = false;
            //
            // layoutControlItemCrAppStoreBadge
            //
            layoutControlItemCrAppStoreBadge.Control = pictureBoxCrAppStoreBadge;
            layoutControlItemCrAppStoreBadge.CustomizationFormText = "LayoutControlItemCrAppStoreBadge";
            layoutControlItemCrAppStoreBadge.Location = new Point(230, 97);
            layoutControlItemCrAppStoreBadge.MinSize = new Size(24, 24);
            layoutControlItemCrAppStoreBadge.Name = "layoutControlItemCrAppStoreBadge";
            layoutControlItemCrAppStoreBadge.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItemCrAppStoreBadge.Size = new Size(454, 55);
            layoutControlItemCrAppStoreBadge.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItemCrAppStoreBadge.Text = "LayoutControlItemCrAppStoreBadge";
            layoutControlItemCrAppStoreBadge.TextSize = new Size(0, 0);
            layoutControlItemCrAppStoreBadge.TextVisible = false;
            //
            // labelControlActivationCode
            //
            labelControlActivationCode.Appearance.BackColor = Color.FromArgb(35, 95, 143);
            labelControlActivationCode.Appearance.Font = new Font("Tahoma", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelControlActivationCode.Appearance.ForeColor = Color.White;
            labelControlActivationCode.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            labelControlActivationCode.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControlActivationCode.Location = new Point(60, 288);
            labelControlActivationCode.MaximumSize = new Size(0, 40);
            labelControlActivationCode.MinimumSize = new Size(0, 40);
            labelControlActivationCode.Name = "labelControlActivationCode";
            labelControlActivationCode.Size = new Size(340, 40);
            labelControlActivationCode.StyleController = layoutControlMain;
            labelControlActivationCode.TabIndex = 9;
            labelControlActivationCode.Text = "#ActivationCode";
            labelControlActivationCode.Click += new EventHandler(LabelControlActivationCode_Click);
            //
            // labelControlStep3
            //
            labelControlStep3.AllowHtmlString = true;
            labelControlStep3.Appearance.ImageAlign = ContentAlignment.TopLeft;
            labelControlStep3.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControlStep3.ImageAlignToText = ImageAlignToText.LeftTop;
            labelControlStep3.Location = new Point(42, 453);
            labelControlStep3.Name = "labelControlStep3";
            labelControlStep3.Size = new Size(600, 13);
            labelControlStep3.StyleController = layoutControlMain;
            labelControlStep3.TabIndex = 11;
            labelControlStep3.Text = "￼";
            //
            // pictureBoxDeviceActivation
            //
            pictureBoxDeviceActivation.Location = new Point(400, 175);
            pictureBoxDeviceActivation.Name = "pictureBoxDeviceActivation";
            pictureBoxDeviceActivation.Size = new Size(284, 266);
            pictureBoxDeviceActivation.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBoxDeviceActivation.TabIndex = 10;
            pictureBoxDeviceActivation.TabStop = false;
            //
            // layoutControlItemActivationCode
            //
            layoutControlItemActivationCode.Control = labelControlActivationCode;
            layoutControlItemActivationCode.ControlAlignment = ContentAlignment.MiddleLeft;
            layoutControlItemActivationCode.Location = new Point(0, 175);
            layoutControlItemActivationCode.MaxSize = new Size(400, 40);
            layoutControlItemActivationCode.MinSize = new Size(400, 40);
            layoutControlItemActivationCode.Name = "layoutControlItemActivationCode";
            layoutControlItemActivationCode.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItemActivationCode.Size = new Size(400, 266);
            layoutControlItemActivationCode.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItemActivationCode.Spacing = new DevExpress.XtraLayout.Utils.Padding(60, 0, 0, 0);
            layoutControlItemActivationCode.TextSize = new Size(0, 0);
            layoutControlItemActivationCode.TextVisible = false;
            layoutControlItemActivationCode.TrimClientAreaToControl = false;
            //
            // layoutControlItemDeviceActivation
            //
            layoutControlItemDeviceActivation.Control = pictureBoxDeviceActivation;
            layoutControlItemDeviceActivation.CustomizationFormText = "LayoutControlItemDevice";
            layoutControlItemDeviceActivation.Location = new Point(400, 175);
            layoutControlItemDeviceActivation.MinSize = new Size(209, 266);
            layoutControlItemDeviceActivation.Name = "layoutControlItemDeviceActivation";
            layoutControlItemDeviceActivation.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItemDeviceActivation.Size = new Size(284, 266);
            layoutControlItemDeviceActivation.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItemDeviceActivation.Text = "LayoutControlItemDevice";
            layoutControlItemDeviceActivation.TextSize = new Size(0, 0);
            layoutControlItemDeviceActivation.TextVisible = false;
            //
            // LayoutControlItemStep3
            //
            LayoutControlItemStep3.Control = labelControlStep3;
            LayoutControlItemStep3.CustomizationFormText = "LayoutControlItemStep3";
            LayoutControlItemStep3.Location = new Point(0, 441);
            LayoutControlItemStep3.Name = "LayoutControlItemStep3";
            LayoutControlItemStep3.Size = new Size(684, 27);
            LayoutControlItemStep3.Spacing = new DevExpress.XtraLayout.Utils.Padding(40, 40, 10, 0);
            LayoutControlItemStep3.TextSize = new Size(0, 0);
            LayoutControlItemStep3.TextVisible = false;
            //
            // emptySpaceItemBottom
            //
            emptySpaceItemBottom.AllowHotTrack = false;
            emptySpaceItemBottom.CustomizationFormText = "EmptySpaceItemBottom";
            emptySpaceItemBottom.Location = new Point(0, 468);
            emptySpaceItemBottom.MinSize = new Size(104, 24);
            emptySpaceItemBottom.Name = "emptySpaceItemBottom";
            emptySpaceItemBottom.Size = new Size(684, 63);
            emptySpaceItemBottom.SizeConstraintsType = SizeConstraintsType.Custom;
            emptySpaceItemBottom.Text = "EmptySpaceItemBottom";
            emptySpaceItemBottom.TextSize = new Size(0, 0);
            //
            // labelControlStep2
            //
            labelControlStep2.AllowHtmlString = true;
            labelControlStep2.Appearance.ImageAlign = ContentAlignment.TopLeft;
            labelControlStep2.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControlStep2.ImageAlignToText = ImageAlignToText.LeftTop;
            labelControlStep2.Location = new Point(40, 162);
            labelControlStep2.Name = "labelControlStep2";
            labelControlStep2.Size = new Size(604, 13);
            labelControlStep2.StyleController = layoutControlMain;
            labelControlStep2.TabIndex = 8;
            labelControlStep2.Text = "￼";
            //
            // layoutControlItemStep2
            //
            layoutControlItemStep2.Control = labelControlStep2;
            layoutControlItemStep2.CustomizationFormText = "LayoutControlItemStep2";
            layoutControlItemStep2.Location = new Point(0, 152);
            layoutControlItemStep2.Name = "layoutControlItemStep2";
            layoutControlItemStep2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItemStep2.Size = new Size(684, 23);
            layoutControlItemStep2.Spacing = new DevExpress.XtraLayout.Utils.Padding(40, 40, 10, 0);
            layoutControlItemStep2.Text = "LayoutControlItemStep2";
            layoutControlItemStep2.TextSize = new Size(0, 0);
            layoutControlItemStep2.TextVisible = false;
            //
            // MobileDeviceActivation
            //
            AutoScaleDimensions = new SizeF(96F, 96F);
            BackColor = Color.White;
            Buttons = FormButtons.None;
            ClientSize = new Size(684, 531);
            HelpViewerVisible = false;
            Location = new Point(0, 0);
            Name = "MobileDeviceActivation";
            FormClosing += new FormClosingEventHandler(Me_FormClosing);
            Load += new EventHandler(Me_Load);
            ((ISupportInitialize)layoutControlMain).EndInit();
            layoutControlMain.ResumeLayout(false);
            ((ISupportInitialize)layoutControlGroupMain).EndInit();
            ((ISupportInitialize)layoutControlButtons).EndInit();
            layoutControlButtons.ResumeLayout(false);
            ((ISupportInitialize)emptySpaceItemInstructions).EndInit();
            ((ISupportInitialize)layoutControlItemStep1).EndInit();
            ((ISupportInitialize)pictureBoxCrAppStoreBadge).EndInit();
            ((ISupportInitialize)pictureBoxGooglePlayBadge).EndInit();
            ((ISupportInitialize)layoutControlItemGooglePlayBadge).EndInit();
            ((ISupportInitialize)layoutControlItemCrAppStoreBadge).EndInit();
            ((ISupportInitialize)pictureBoxDeviceActivation).EndInit();
            ((ISupportInitialize)layoutControlItemActivationCode).EndInit();
            ((ISupportInitialize)layoutControlItemDeviceActivation).EndInit();
            ((ISupportInitialize)LayoutControlItemStep3).EndInit();
            ((ISupportInitialize)emptySpaceItemBottom).EndInit();
            ((ISupportInitialize)layoutControlItemStep2).EndInit();
            ResumeLayout(false);
        }
    }
}

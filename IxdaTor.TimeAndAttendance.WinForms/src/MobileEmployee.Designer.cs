using System;
using System.Collections.Generic;
using System.ComponentModel;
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
        private IContainer components;

        private TimeZoneList timeZoneListTimeZone;
        private DevExpress.XtraEditors.LabelControl labelControlDeviceIdentifier;
        private IxdaTor.WinForms.ButtonEx buttonExReactivateDevice;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTimeZone;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDevice;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDeviceIdentifier;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemReactivateDevice;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControlDeviceIdentifier = new DevExpress.XtraEditors.LabelControl();
            this.buttonExReactivateDevice = new IxdaTor.WinForms.ButtonEx();
            this.timeZoneListTimeZone = new TimeZoneList();
            this.layoutControlItemTimeZone = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupDevice = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemDeviceIdentifier = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemReactivateDevice = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
            this.layoutControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeviceIdentifier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemReactivateDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.timeZoneListTimeZone);
            this.layoutControlMain.Controls.Add(this.labelControlDeviceIdentifier);
            this.layoutControlMain.Controls.Add(this.buttonExReactivateDevice);
            this.layoutControlMain.Size = new System.Drawing.Size(564, 404);
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemTimeZone,
            this.layoutControlGroupDevice});
            this.layoutControlGroupMain.Size = new System.Drawing.Size(564, 404);
            // 
            // layoutControlButtons
            // 
            this.layoutControlButtons.AllowCustomization = false;
            this.layoutControlButtons.Location = new System.Drawing.Point(200, 404);
            this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
            this.layoutControlButtons.Size = new System.Drawing.Size(564, 57);
            this.layoutControlButtons.Controls.SetChildIndex(this.panelExtra, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
            this.buttonExCancel.Location = new System.Drawing.Point(458, 16);
            this.buttonExOK.Location = new System.Drawing.Point(364, 16);
            this.buttonExClose.Location = new System.Drawing.Point(270, 16);
            this.panelExtra.Size = new System.Drawing.Size(250, 25);
            // labelControlDeviceIdentifier
            // 
            this.labelControlDeviceIdentifier.AllowHtmlString = true;
            this.labelControlDeviceIdentifier.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlDeviceIdentifier.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.labelControlDeviceIdentifier.Location = new System.Drawing.Point(28, 47);
            this.labelControlDeviceIdentifier.Name = "labelControlDeviceIdentifier";
            this.labelControlDeviceIdentifier.Size = new System.Drawing.Size(374, 13);
            this.labelControlDeviceIdentifier.StyleController = this.layoutControlMain;
            this.labelControlDeviceIdentifier.TabIndex = 4;
            this.labelControlDeviceIdentifier.Text = "￼";
            // 
            // buttonExReactivateDevice
            // 
            this.buttonExReactivateDevice.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.buttonExReactivateDevice.ImageToTextIndent = 10;
            this.buttonExReactivateDevice.Location = new System.Drawing.Point(416, 47);
            this.buttonExReactivateDevice.MaximumSize = new System.Drawing.Size(120, 0);
            this.buttonExReactivateDevice.MinimumSize = new System.Drawing.Size(120, 0);
            this.buttonExReactivateDevice.Name = "buttonExReactivateDevice";
            this.buttonExReactivateDevice.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExReactivateDevice.Size = new System.Drawing.Size(120, 22);
            this.buttonExReactivateDevice.StyleController = this.layoutControlMain;
            this.buttonExReactivateDevice.TabIndex = 5;
            this.buttonExReactivateDevice.Text = "#Reactivate";
            this.buttonExReactivateDevice.Click += new System.EventHandler(this.ButtonExReactivateDevice_Click);
            // 
            // timeZoneListTimeZone
            // 
            this.timeZoneListTimeZone.Location = new System.Drawing.Point(16, 95);
            this.timeZoneListTimeZone.Name = "timeZoneListTimeZone";
            this.timeZoneListTimeZone.Size = new System.Drawing.Size(532, 307);
            this.timeZoneListTimeZone.TabIndex = 6;
            // 
            // layoutControlItemTimeZone
            // 
            this.layoutControlItemTimeZone.Control = this.timeZoneListTimeZone;
            this.layoutControlItemTimeZone.CustomizationFormText = "LayoutControlItemTimeZone";
            this.layoutControlItemTimeZone.Location = new System.Drawing.Point(0, 69);
            this.layoutControlItemTimeZone.Name = "layoutControlItemTimeZone";
            this.layoutControlItemTimeZone.Size = new System.Drawing.Size(536, 321);
            this.layoutControlItemTimeZone.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItemTimeZone.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemTimeZone.TextVisible = false;
            // 
            // layoutControlGroupDevice
            // 
            this.layoutControlGroupDevice.CustomizationFormText = "#Device";
            this.layoutControlGroupDevice.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDeviceIdentifier,
            this.layoutControlItemReactivateDevice});
            this.layoutControlGroupDevice.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupDevice.Name = "layoutControlGroupDevice";
            this.layoutControlGroupDevice.Size = new System.Drawing.Size(536, 69);
            this.layoutControlGroupDevice.Text = "￼";
            // 
            // layoutControlItemDeviceIdentifier
            // 
            this.layoutControlItemDeviceIdentifier.Control = this.labelControlDeviceIdentifier;
            this.layoutControlItemDeviceIdentifier.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemDeviceIdentifier.CustomizationFormText = "LayoutControlItemDeviceIdentifier";
            this.layoutControlItemDeviceIdentifier.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemDeviceIdentifier.Name = "layoutControlItemDeviceIdentifier";
            this.layoutControlItemDeviceIdentifier.Size = new System.Drawing.Size(378, 26);
            this.layoutControlItemDeviceIdentifier.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemDeviceIdentifier.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDeviceIdentifier.TextVisible = false;
            // 
            // layoutControlItemReactivateDevice
            // 
            this.layoutControlItemReactivateDevice.Control = this.buttonExReactivateDevice;
            this.layoutControlItemReactivateDevice.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemReactivateDevice.CustomizationFormText = "LayoutControlItemReactivateDevice";
            this.layoutControlItemReactivateDevice.Location = new System.Drawing.Point(378, 0);
            this.layoutControlItemReactivateDevice.Name = "layoutControlItemReactivateDevice";
            this.layoutControlItemReactivateDevice.Size = new System.Drawing.Size(134, 26);
            this.layoutControlItemReactivateDevice.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.layoutControlItemReactivateDevice.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemReactivateDevice.TextVisible = false;
            // 
            // MobileEmployee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(764, 461);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "MobileEmployee";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
            this.layoutControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeviceIdentifier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemReactivateDevice)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

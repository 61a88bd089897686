/*
 * Edits a branch record. The constructor builds the designer controls, creates a DbBranch in
 * Ws.Session, passes it to DataFormMapping.ObjectToForm and reloads it. It then sizes the form by
 * the TimeClock product feature. Localize fills in the captions, and EnforceDigitalRights shows or
 * hides the time zone and fingerprint rows by that same feature. GetEditObjectType tells the
 * DataForm base which type is being edited.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using DevExpress.XtraEditors;

using DevExpress.Xpo;

using IxdaTor.Util;
using IxdaTor.WinForms;

using IxdaTor.TimeAndAttendance.Core;

using IxdaTor.TimeAndAttendance.WinForms.Controls;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// Summary description for Branch.
	/// </summary>
	public class Branch : DataForm, IDigitalRightsAware
	{
		protected override void Localize()
		{
			// The base captions are set first, then this form's own title and labels.
			base.Localize();

			this.Text = Local.GetString("Sucursal");

			layoutControlItemName.Text = Local.GetString("Nombre");
			layoutControlItemAdditionalInfo.Text = Local.GetString("Información adicional");
			// The designer leaves this check box's caption empty and hides its layout item's
			// label, so this line is the only source of its visible text. It is looked up through
			// LocalBase rather than Local.
			checkEditExEnableBiometricIdentificationInTimeClock.Text = LocalBase.GetString ("Habilitar lectores de huella digital USB");
		}

		private TextEdit textEditName;
		private TextEdit textEditAdditionalInfo;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemName;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAdditionalInfo;
		/// <summary>
		/// The time zone combo box and the fingerprint check box sit in the two layout items that
		/// EnforceDigitalRights hides.
		/// </summary>
		private IxdaTor.TimeAndAttendance.WinForms.Controls.TimeZoneComboBox timeZoneComboBoxTimeClockTimeZone;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTimeClockTimeZone;
		private IxdaTor.WinForms.CheckEditEx checkEditExEnableBiometricIdentificationInTimeClock;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEnableBiometricIdentificationInTimeClock;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Branch()
		{
			// The designer controls are created here, before the form is passed to
			// DataFormMapping.
			InitializeComponent();

			// The branch object is created in the shared Ws.Session and mapped onto the form
			// before Reload runs.
			var ps = new DbBranch(Ws.Session);

			DataFormMapping.ObjectToForm(this, ps);
			ps.Reload();

			this.SetIcon(Bitmap16x16.Country);

			if (!ProductFeature.TimeClock)
			{
				// Without the time-clock feature, EnforceDigitalRights hides the two clock rows,
				// so the form shrinks to 90% width and 80% height. The int casts truncate; for
				// example, a width of 654 becomes 588.
				this.Size = new Size((int)(this.Width * 0.9), (int)(this.Height * 0.8));
			}
		}

		public void EnforceDigitalRights()
		{
			// The time zone and fingerprint rows follow the same TimeClock flag that sizes the
			// form in the constructor, so a change to one needs the other.
			this.layoutControlItemTimeClockTimeZone.Visibility = ProductFeature.TimeClock.ToLayoutVisibility();
			this.layoutControlItemEnableBiometricIdentificationInTimeClock.Visibility = ProductFeature.TimeClock.ToLayoutVisibility ();
		}

		protected override Type GetEditObjectType()
		{
			// This must match the DbBranch type the constructor creates and maps onto the form.
			return typeof(DbBranch);
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose; the base class is
			// disposed in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.textEditName = new DevExpress.XtraEditors.TextEdit();
			this.textEditAdditionalInfo = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlItemName = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemAdditionalInfo = new DevExpress.XtraLayout.LayoutControlItem();
			this.timeZoneComboBoxTimeClockTimeZone = new IxdaTor.TimeAndAttendance.WinForms.Controls.TimeZoneComboBox();
			this.layoutControlItemTimeClockTimeZone = new DevExpress.XtraLayout.LayoutControlItem();
			this.checkEditExEnableBiometricIdentificationInTimeClock = new IxdaTor.WinForms.CheckEditEx();
			this.layoutControlItemEnableBiometricIdentificationInTimeClock = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
			this.layoutControlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
			this.layoutControlButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditAdditionalInfo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAdditionalInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeClockTimeZone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditExEnableBiometricIdentificationInTimeClock.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEnableBiometricIdentificationInTimeClock)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControlMain
			// 
			this.layoutControlMain.Controls.Add(this.checkEditExEnableBiometricIdentificationInTimeClock);
			this.layoutControlMain.Controls.Add(this.timeZoneComboBoxTimeClockTimeZone);
			this.layoutControlMain.Controls.Add(this.textEditName);
			this.layoutControlMain.Controls.Add(this.textEditAdditionalInfo);
			this.layoutControlMain.Size = new System.Drawing.Size(454, 244);
			// 
			// layoutControlGroupMain
			// 
			this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItemName,
			this.layoutControlItemAdditionalInfo,
			this.layoutControlItemTimeClockTimeZone,
			this.layoutControlItemEnableBiometricIdentificationInTimeClock});
			this.layoutControlGroupMain.Name = "Root";
			this.layoutControlGroupMain.Size = new System.Drawing.Size(454, 244);
			// 
			// layoutControlButtons
			// 
			this.layoutControlButtons.Location = new System.Drawing.Point(200, 244);
			this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
			this.layoutControlButtons.Size = new System.Drawing.Size(454, 57);
			this.layoutControlButtons.Controls.SetChildIndex(this.panelExtra, 0);
			this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
			this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
			this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
			// 
			// buttonExCancel
			// 
			this.buttonExCancel.Location = new System.Drawing.Point(348, 16);
			// 
			// buttonExOK
			// 
			this.buttonExOK.Location = new System.Drawing.Point(254, 16);
			// 
			// buttonExClose
			// 
			this.buttonExClose.Location = new System.Drawing.Point(160, 16);
			// 
			// panelExtra
			// 
			this.panelExtra.Size = new System.Drawing.Size(140, 25);
			// 
			// textEditName
			// 
			this.textEditName.Location = new System.Drawing.Point(16, 32);
			this.textEditName.MaximumSize = new System.Drawing.Size(250, 0);
			this.textEditName.Name = "textEditName";
			this.textEditName.Size = new System.Drawing.Size(250, 20);
			this.textEditName.StyleController = this.layoutControlMain;
			this.textEditName.TabIndex = 4;
			// 
			// textEditAdditionalInfo
			// 
			this.textEditAdditionalInfo.Location = new System.Drawing.Point(16, 92);
			this.textEditAdditionalInfo.Name = "textEditAdditionalInfo";
			this.textEditAdditionalInfo.Size = new System.Drawing.Size(422, 20);
			this.textEditAdditionalInfo.StyleController = this.layoutControlMain;
			this.textEditAdditionalInfo.TabIndex = 5;
			// 
			// layoutControlItemName
			// 
			this.layoutControlItemName.Control = this.textEditName;
			this.layoutControlItemName.CustomizationFormText = "#Name";
			this.layoutControlItemName.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemName.Name = "layoutControlItemName";
			this.layoutControlItemName.Size = new System.Drawing.Size(426, 60);
			this.layoutControlItemName.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 20);
			this.layoutControlItemName.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItemName.TextSize = new System.Drawing.Size(154, 13);
			// 
			// layoutControlItemAdditionalInfo
			// 
			this.layoutControlItemAdditionalInfo.Control = this.textEditAdditionalInfo;
			this.layoutControlItemAdditionalInfo.CustomizationFormText = "#AdditionalInfo";
			this.layoutControlItemAdditionalInfo.Location = new System.Drawing.Point(0, 60);
			this.layoutControlItemAdditionalInfo.Name = "layoutControlItemAdditionalInfo";
			this.layoutControlItemAdditionalInfo.Size = new System.Drawing.Size(426, 60);
			this.layoutControlItemAdditionalInfo.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 20);
			this.layoutControlItemAdditionalInfo.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItemAdditionalInfo.TextSize = new System.Drawing.Size(154, 13);
			// 
			// timeZoneComboBoxTimeClockTimeZone
			// 
			this.timeZoneComboBoxTimeClockTimeZone.Location = new System.Drawing.Point(16, 136);
			this.timeZoneComboBoxTimeClockTimeZone.MaximumSize = new System.Drawing.Size(0, 50);
			this.timeZoneComboBoxTimeClockTimeZone.Name = "timeZoneComboBoxTimeClockTimeZone";
			this.timeZoneComboBoxTimeClockTimeZone.Size = new System.Drawing.Size(422, 50);
			this.timeZoneComboBoxTimeClockTimeZone.TabIndex = 6;
			// 
			// layoutControlItemTimeClockTimeZone
			// 
			this.layoutControlItemTimeClockTimeZone.Control = this.timeZoneComboBoxTimeClockTimeZone;
			this.layoutControlItemTimeClockTimeZone.Location = new System.Drawing.Point(0, 120);
			this.layoutControlItemTimeClockTimeZone.Name = "layoutControlItemTimeClockTimeZone";
			this.layoutControlItemTimeClockTimeZone.Size = new System.Drawing.Size(426, 74);
			this.layoutControlItemTimeClockTimeZone.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 20);
			this.layoutControlItemTimeClockTimeZone.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemTimeClockTimeZone.TextVisible = false;
			// 
			// checkEditExEnableBiometricIdentificationInTimeClock
			// 
			this.checkEditExEnableBiometricIdentificationInTimeClock.Location = new System.Drawing.Point(16, 210);
			this.checkEditExEnableBiometricIdentificationInTimeClock.Name = "checkEditExEnableBiometricIdentificationInTimeClock";
			this.checkEditExEnableBiometricIdentificationInTimeClock.Properties.Caption = "";
			this.checkEditExEnableBiometricIdentificationInTimeClock.Size = new System.Drawing.Size(422, 19);
			this.checkEditExEnableBiometricIdentificationInTimeClock.StyleController = this.layoutControlMain;
			this.checkEditExEnableBiometricIdentificationInTimeClock.TabIndex = 25;
			this.checkEditExEnableBiometricIdentificationInTimeClock.Value = false;
			// 
			// layoutControlItemEnableBiometricIdentificationInTimeClock
			// 
			this.layoutControlItemEnableBiometricIdentificationInTimeClock.Control = this.checkEditExEnableBiometricIdentificationInTimeClock;
			this.layoutControlItemEnableBiometricIdentificationInTimeClock.Location = new System.Drawing.Point(0, 194);
			this.layoutControlItemEnableBiometricIdentificationInTimeClock.Name = "layoutControlItemEnableBiometricIdentificationInTimeClock";
			this.layoutControlItemEnableBiometricIdentificationInTimeClock.Size = new System.Drawing.Size(426, 36);
			this.layoutControlItemEnableBiometricIdentificationInTimeClock.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemEnableBiometricIdentificationInTimeClock.TextVisible = false;
			// 
			// Branch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.ClientSize = new System.Drawing.Size(654, 301);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "Branch";
			((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
			this.layoutControlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
			this.layoutControlButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditAdditionalInfo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAdditionalInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeClockTimeZone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditExEnableBiometricIdentificationInTimeClock.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEnableBiometricIdentificationInTimeClock)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}

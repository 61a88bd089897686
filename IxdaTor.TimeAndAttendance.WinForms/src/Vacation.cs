/*
 * Edit form for one VacationAssignment, holding a working year and a number of vacation days.
 * EditData carries the full VacationAssignments collection, which is set as the assignment's
 * Container before both validation and storing. For a new record the form suggests the year after
 * the latest existing one and copies that year's days. When validation fails, the form focuses the
 * offending field and shows an alert.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraReports.Parameters;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;
using Exception = System.Exception;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// Summary description for Vacation.
	/// </summary>
	public class Vacation : DataForm
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SpinEdit spinEditYear;
		private DevExpress.XtraEditors.SpinEdit spinEditDays;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemYear;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemSeparator;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDays;

		public Vacation()
		{
			InitializeComponent();
			SetIcon(Bitmap16x16.Picture);
		}

		protected override Control FirstFocusableControl
		{
			get
			{
				// A new record (ID 0) starts on the year field; an existing one starts on the days
				// field.
				return ((EditObject.ID == 0) ? (Control)spinEditYear : spinEditDays);
			}
		}

		private VacationAssignments AllVacations
		{
			get
			{
				return (VacationAssignments)(dynamic)EditData;
			}
		}

		protected override Type GetEditObjectType()
		{
			return typeof(VacationAssignment);
		}

		protected override void Localize()
		{
			base.Localize();
			Text = Local.GetString("Vacaciones");
			layoutControlItemYear.Text = Local.GetString("Año de trabajo");
			layoutControlItemDays.Text = Local.GetString("Días de vacaciones");
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (EditObject.ID == 0)
			{
				// Example: years 1, 2 and 3, with 15 days in year 3, give year 4 and 15 days. With
				// no assignments, or when the next year would exceed the spin edit's MaxValue, the
				// defaults are kept.
				var lastVacation = AllVacations.OrderBy(o => o.Year).LastOrDefault();
				if ((lastVacation != null) && (spinEditYear.Properties.MaxValue >= (lastVacation.Year + 1)))
				{
					spinEditYear.Value = (lastVacation.Year + 1);
					spinEditDays.Value = lastVacation.Days;
				}
			}
		}

		protected override void Store()
		{
			((Assignment)(object)EditObject).Container = AllVacations;
			EditObject.Store();
		}

		protected override bool ValidateFields(IDataItem editObject)
		{
			if (editObject == null)
			{
				throw new ArgumentNullException(nameof(editObject));
			}
			string message = null;
			((Assignment)(object)editObject).Container = AllVacations;
			var result = ((VacationAssignment)(object)editObject).ValidateFields();
			if (result == false)
			{
				// Only the first known error is reported. Its FieldNames must contain exactly one
				// name, and some mappable control must match it case-insensitively after
				// GetNameWithoutPrefix; otherwise Single or First throws.
				var error = editObject.KnownValidationErrors.First();
				var control = GetMappableControls()
					.First(o => GetNameWithoutPrefix(o).EqualsIgnoreCase(error.FieldNames.Single()));
				if (object.Equals(error.Reason, StandardValidationErrorReason.ValueIsNotUnique))
				{
					// The message quotes the year currently shown in spinEditYear, not a value
					// read from the error.
					message = Local.GetString("Ya se definieron vacaciones para el año de trabajo {0}.", spinEditYear.Value);
				}
				control.FocusEx();
				MsgBox.Alert(this, message);
			}
			return result;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.spinEditDays = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditYear = new DevExpress.XtraEditors.SpinEdit();
			this.layoutControlItemYear = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItemSeparator = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItemDays = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
			this.layoutControlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
			this.layoutControlButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditDays.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditYear.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemYear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemSeparator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDays)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControlMain
			// 
			this.layoutControlMain.Controls.Add(this.spinEditYear);
			this.layoutControlMain.Controls.Add(this.spinEditDays);
			this.layoutControlMain.Size = new System.Drawing.Size(309, 139);
			// 
			// layoutControlGroupMain
			// 
			this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemYear,
            this.emptySpaceItemSeparator,
            this.layoutControlItemDays});
			this.layoutControlGroupMain.Size = new System.Drawing.Size(309, 139);
			// 
			// layoutControlButtons
			// 
			this.layoutControlButtons.Location = new System.Drawing.Point(200, 139);
			this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
			this.layoutControlButtons.Size = new System.Drawing.Size(309, 57);
			this.layoutControlButtons.Controls.SetChildIndex(this.panelExtra, 0);
			this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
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
			// spinEditDays
			// 
			this.spinEditDays.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditDays.Location = new System.Drawing.Point(181, 32);
			this.spinEditDays.Name = "spinEditDays";
			this.spinEditDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditDays.Properties.Mask.EditMask = "d";
			this.spinEditDays.Properties.MaxLength = 2;
			this.spinEditDays.Size = new System.Drawing.Size(112, 20);
			this.spinEditDays.StyleController = this.layoutControlMain;
			this.spinEditDays.TabIndex = 5;
			// 
			// spinEditYear
			// 
			this.spinEditYear.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditYear.Location = new System.Drawing.Point(16, 32);
			this.spinEditYear.Name = "spinEditYear";
			this.spinEditYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditYear.Properties.Mask.EditMask = "d";
			this.spinEditYear.Properties.MaxLength = 2;
			this.spinEditYear.Size = new System.Drawing.Size(111, 20);
			this.spinEditYear.StyleController = this.layoutControlMain;
			this.spinEditYear.TabIndex = 4;
			// 
			// layoutControlItemYear
			// 
			this.layoutControlItemYear.Control = this.spinEditYear;
			this.layoutControlItemYear.CustomizationFormText = "#Year";
			this.layoutControlItemYear.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemYear.Name = "layoutControlItemYear";
			this.layoutControlItemYear.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
			this.layoutControlItemYear.Size = new System.Drawing.Size(115, 125);
			this.layoutControlItemYear.Text = "￼";
			this.layoutControlItemYear.TextLocation = DevExpress.Utils.Locations.Right;
			this.layoutControlItemYear.TextSize = new System.Drawing.Size(11, 13);
			// 
			// emptySpaceItemSeparator
			// 
			this.emptySpaceItemSeparator.AllowHotTrack = false;
			this.emptySpaceItemSeparator.CustomizationFormText = "esiSeparator";
			this.emptySpaceItemSeparator.Location = new System.Drawing.Point(115, 0);
			this.emptySpaceItemSeparator.MaxSize = new System.Drawing.Size(50, 0);
			this.emptySpaceItemSeparator.MinSize = new System.Drawing.Size(50, 10);
			this.emptySpaceItemSeparator.Name = "emptySpaceItemSeparator";
			this.emptySpaceItemSeparator.Size = new System.Drawing.Size(50, 125);
			this.emptySpaceItemSeparator.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItemSeparator.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItemDays
			// 
			this.layoutControlItemDays.Control = this.spinEditDays;
			this.layoutControlItemDays.CustomizationFormText = "#Days";
			this.layoutControlItemDays.Location = new System.Drawing.Point(165, 0);
			this.layoutControlItemDays.Name = "layoutControlItemDays";
			this.layoutControlItemDays.Size = new System.Drawing.Size(116, 125);
			this.layoutControlItemDays.Text = "￼";
			this.layoutControlItemDays.TextLocation = DevExpress.Utils.Locations.Right;
			this.layoutControlItemDays.TextSize = new System.Drawing.Size(11, 13);
			// 
			// Vacation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.ClientSize = new System.Drawing.Size(509, 196);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "Vacation";
			((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
			this.layoutControlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
			this.layoutControlButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spinEditDays.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditYear.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemYear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemSeparator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDays)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}

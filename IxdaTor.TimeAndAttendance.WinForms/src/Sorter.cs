/*
 * Edit form for a single DbSorter record whose only field is a name. The caller passes the
 * sorter's integer index as EditData. On load the form writes that index into the edited object's
 * SorterIndex and titles the window with the text Ws.Settings.SorterName returns for it. Localize
 * labels the name field, and Dispose releases the designer container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;
using Graphics = System.Drawing.Graphics;
using Ws = IxdaTor.TimeAndAttendance.Core.Ws;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// Summary description for Sorter.
	/// </summary>
	public class Sorter : DataForm
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.TextEdit textEditName;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemName;

		public Sorter()
		{
			InitializeComponent();
			SetIcon(Bitmap16x16.DocumentMap);
		}

		protected override Type GetEditObjectType()
		{
			return typeof(DbSorter);
		}

		protected override void Localize()
		{
			base.Localize();
			layoutControlItemName.Text = Local.GetString("Nombre");
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// EditData must hold a boxed int. Unboxing throws if it is null or holds another type,
			// so callers must always pass the index.
			int sorter = (int)EditData;
			((DbSorter)(object)EditObject).SorterIndex = sorter;
			Text = Ws.Settings.SorterName(sorter);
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
			this.textEditName = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlItemName = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
			this.layoutControlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
			this.layoutControlButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControlMain
			// 
			this.layoutControlMain.Controls.Add(this.textEditName);
			this.layoutControlMain.Size = new System.Drawing.Size(314, 159);
			// 
			// layoutControlGroupMain
			// 
			this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemName});
			this.layoutControlGroupMain.Size = new System.Drawing.Size(314, 159);
			// 
			// layoutControlButtons
			// 
			this.layoutControlButtons.Location = new System.Drawing.Point(200, 159);
			this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
			this.layoutControlButtons.Size = new System.Drawing.Size(314, 57);
			this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
			this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
			this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
			// 
			// buttonExCancel
			// 
			this.buttonExCancel.Location = new System.Drawing.Point(208, 16);
			// 
			// buttonExOK
			// 
			this.buttonExOK.Location = new System.Drawing.Point(114, 16);
			// 
			// buttonExClose
			// 
			this.buttonExClose.Location = new System.Drawing.Point(20, 16);
			// 
			// textEditName
			// 
			this.textEditName.Location = new System.Drawing.Point(16, 32);
			this.textEditName.Name = "textEditName";
			this.textEditName.Size = new System.Drawing.Size(282, 20);
			this.textEditName.StyleController = this.layoutControlMain;
			this.textEditName.TabIndex = 4;
			// 
			// layoutControlItemName
			// 
			this.layoutControlItemName.Control = this.textEditName;
			this.layoutControlItemName.CustomizationFormText = "#Name";
			this.layoutControlItemName.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemName.Name = "layoutControlItemName";
			this.layoutControlItemName.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 20);
			this.layoutControlItemName.Size = new System.Drawing.Size(286, 145);
			this.layoutControlItemName.TextLocation = DevExpress.Utils.Locations.Right;
			this.layoutControlItemName.TextSize = new System.Drawing.Size(114, 13);
			// 
			// Sorter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.ClientSize = new System.Drawing.Size(514, 216);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "Sorter";
			((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
			this.layoutControlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
			this.layoutControlButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}

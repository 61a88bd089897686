/*
 * Lets the user pick several employees and, after a yes/no confirmation, recomputes the Days of
 * their vacation entries from each entry's Year index, then saves each selected employee through
 * the session. ShowModal creates, shows and disposes the dialog; the OK handler does the whole
 * update.
 */
using DevExpress.XtraLayout;
using System;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;
using System.Linq;

namespace IxdaTor.TimeAndAttendance.WinForms.Forms
{
	public class VacationsMX2023 : ModalFormWithLayoutControl
	{
		private System.ComponentModel.IContainer components;
		private EmployeeSelector employeeSelector;
		private LayoutControlItem layoutControlItemEmployeeSelector;

		public VacationsMX2023()
		{
			InitializeComponent();
		}

		public static void ShowModal(IWin32Window owner)
		{
			using (VacationsMX2023 f = new VacationsMX2023())
			{
				f.ShowDialog(owner);
			}
		}
        
		protected override void Localize()
		{
			base.Localize();

			Text = Core.Local.GetString("Ajuste de vacaciones 2023");
		}

		/// <summary>
		/// Indexes 0 to 5 read the table (1 gives 12, 5 gives 20). From 6 on, two days are added
		/// per full five steps, so 6 through 10 give 22 and 11 gives 24.
		/// </summary>
		private int GetDaysForYear(int yearIndex)
		{

			// Antigüedad            Días :
			// Menos de 1 año			  12
			// 1 año                      14 
			// 2 años                     16 
			// 3 años                     18 
			// 4 años                     20 
			// 5 años                     22 

			// De 5 año y un día en adelante, cada cinco años se agregarán al menos dos días más.

			if (yearIndex >= 6) {
				return 22 + ((yearIndex - 6) / 5 * 2);
			}

			return new int[] { 0, 12, 14, 16, 18, 20 }[yearIndex];
		}

		private void ButtonExOK_Click(object sender, EventArgs e)
		{
			string msg = Core.Local.GetString("¿Confirma que desea cambiar la configuración de vacaciones de los empleados seleccionados?");
			if (!MsgBox.AskNoOrYes(this, msg))
				return;

			foreach (var emp in employeeSelector.SelectedEmployees)
			{
				foreach (var vacation in emp.Vacations.OrderBy(o => o.Year))
				{
					// Only entries whose start year plus Year reaches 2023 change: for a 2020
					// start, Year 3 becomes 16 and Year 2 stays.
					if ((emp.EmploymentBeginDate.Year + vacation.Year) >= 2023)
						vacation.Days = GetDaysForYear(vacation.Year);
				}

				// Runs for every selected employee, even when none of their entries changed.
				Core.Ws.Session.Save(emp);
			}

			MsgBox.Inform(this, Core.Local.GetString("El cambio se realizó con éxito."));
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Forms.VacationsMX2023));
            this.employeeSelector = new IxdaTor.TimeAndAttendance.WinForms.EmployeeSelector();
            this.layoutControlItemEmployeeSelector = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
            this.layoutControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEmployeeSelector)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.employeeSelector);
            this.layoutControlMain.Size = new System.Drawing.Size(808, 504);
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemEmployeeSelector});
            this.layoutControlGroupMain.Size = new System.Drawing.Size(808, 504);
            // 
            // layoutControlButtons
            // 
            this.layoutControlButtons.AllowCustomization = false;
            this.layoutControlButtons.Location = new System.Drawing.Point(200, 504);
            this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
            this.layoutControlButtons.Size = new System.Drawing.Size(808, 57);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.panelExtra, 0);
            // 
            // buttonExCancel
            // 
            this.buttonExCancel.Location = new System.Drawing.Point(702, 16);
            // 
            // buttonExOK
            // 
            this.buttonExOK.Location = new System.Drawing.Point(608, 16);
            this.buttonExOK.Click += new System.EventHandler(this.ButtonExOK_Click);
            // 
            // buttonExClose
            // 
            this.buttonExClose.Location = new System.Drawing.Point(514, 16);
            // 
            // panelExtra
            // 
            this.panelExtra.Size = new System.Drawing.Size(494, 25);
            // 
            // employeeSelector
            // 
            this.employeeSelector.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(212)))), ((int)(((byte)(215)))));
            this.employeeSelector.Border = true;
            this.employeeSelector.Location = new System.Drawing.Point(16, 16);
            this.employeeSelector.MultiSelect = true;
            this.employeeSelector.Name = "employeeSelector";
            this.employeeSelector.Padding = new System.Windows.Forms.Padding(1);
            this.employeeSelector.SelectedEmployees = new IxdaTor.TimeAndAttendance.Core.DbEmployee[0];
            this.employeeSelector.ShowBottomBar = true;
            this.employeeSelector.Size = new System.Drawing.Size(776, 486);
            this.employeeSelector.StatusCaption = "￼";
            this.employeeSelector.StatusGlymp = ((System.Drawing.Image)(resources.GetObject("employeeSelector.StatusGlymp")));
            this.employeeSelector.TabIndex = 4;
            // 
            // layoutControlItemEmployeeSelector
            // 
            this.layoutControlItemEmployeeSelector.Control = this.employeeSelector;
            this.layoutControlItemEmployeeSelector.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemEmployeeSelector.Name = "layoutControlItemEmployeeSelector";
            this.layoutControlItemEmployeeSelector.Size = new System.Drawing.Size(780, 490);
            this.layoutControlItemEmployeeSelector.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEmployeeSelector.TextVisible = false;
            // 
            // VacationsMX2023
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 561);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "VacationsMX2023";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
            this.layoutControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEmployeeSelector)).EndInit();
            this.ResumeLayout(false);

		}
	}
}

using System.Diagnostics.CodeAnalysis;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
 partial class AssignerSchedule
 {
  /// <summary>
  /// Required designer variable.
  /// </summary>
  private System.ComponentModel.IContainer components = null;

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
  protected override void Dispose(bool disposing)
  {
   if (disposing && (components != null)) components.Dispose();

   base.Dispose(disposing);
  }

  #region --- Windows Form Designer generated code ---

  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
   ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
   this.layoutControlMain.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
   this.layoutControlButtons.SuspendLayout();
   this.SuspendLayout();

   // assignerAssignment
   this.assignerAssignment.TypeOfFormUsedForEditingRequired += new System.EventHandler<TypeEventArgs>(this.AssignerAssignment_TypeOfFormUsedForEditingRequired);

   // layoutControlMain
   this.layoutControlMain.Controls.SetChildIndex(this.assignerAssignment, 0);

   // layoutControlButtons
   this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
   this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
   this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
   this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);

   // buttonExClose
   this.buttonExClose.Location = new System.Drawing.Point(390, 16);

   // AssignerSchedule
   this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
   this.ClientSize = new System.Drawing.Size(884, 561);
   this.Location = new System.Drawing.Point(0, 0);
   this.Name = "AssignerSchedule";
   ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
   this.layoutControlMain.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
   this.layoutControlButtons.ResumeLayout(false);
   this.ResumeLayout(false);
  }

  #endregion // --- Windows Form Designer generated code ---
 }
}

using System.Diagnostics.CodeAnalysis;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms 
{
 [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Nothing I can do, it is generated.")]
 [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance", Justification = "It is not in my hands.")]
 partial class DatabaseStructure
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
   this.richEditExDatabaseStructure = new RichEditEx();
   this.SuspendLayout();

   // richEditExDatabaseStructure
   this.richEditExDatabaseStructure.ActiveViewPadding = new System.Windows.Forms.Padding(15, 4, 4, 0);
   this.richEditExDatabaseStructure.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
   this.richEditExDatabaseStructure.Dock = System.Windows.Forms.DockStyle.Fill;
   this.richEditExDatabaseStructure.EnableToolTips = true;
   this.richEditExDatabaseStructure.Location = new System.Drawing.Point(0, 0);
   this.richEditExDatabaseStructure.Name = "richEditExDatabaseStructure";
   this.richEditExDatabaseStructure.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
   this.richEditExDatabaseStructure.ReadOnly = true;
   this.richEditExDatabaseStructure.ShowCaretInReadOnly = false;
   this.richEditExDatabaseStructure.Size = new System.Drawing.Size(494, 526);
   this.richEditExDatabaseStructure.TabIndex = 10;
   this.richEditExDatabaseStructure.TabStop = false;
   this.richEditExDatabaseStructure.PopupMenuShowing += new DevExpress.XtraRichEdit.PopupMenuShowingEventHandler(this.RichEditExDatabaseStructure_PopupMenuShowing);
   
   // DatabaseStructure
   this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
   this.Buttons = IxdaTor.WinForms.FormButtons.None;
   this.ClientSize = new System.Drawing.Size(494, 526);
   this.Controls.Add(this.richEditExDatabaseStructure);
   this.HelpViewerVisible = false;
   this.Location = new System.Drawing.Point(0, 0);
   this.Name = "DatabaseStructure";
   this.Controls.SetChildIndex(this.richEditExDatabaseStructure, 0);
   this.ResumeLayout(false);
  }
  #endregion // --- Windows Form Designer generated code ---

  private RichEditEx richEditExDatabaseStructure;
 }
}

/*
 * Hosts a borderless layout control that fills a modal form. Its root group gets 14-unit padding
 * on three sides, and its bottom padding is recomputed from Buttons after construction and on
 * every Buttons change.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using IxdaTor.Util;

namespace IxdaTor.WinForms
{
 public class ModalFormWithLayoutControl : ModalForm
 {

  #region Private Fields

  private IContainer components;
  protected LayoutControl layoutControlMain;
  protected LayoutControlGroup layoutControlGroupMain;

  #endregion Private Fields

  #region Public Constructors

  public ModalFormWithLayoutControl()
  {
   InitializeComponent();
   // The designer code leaves bottom padding at 0 whatever Buttons is, so it is adjusted here.
   RefreshMainLayoutPadding();
  }

  #endregion Public Constructors

  #region Public Properties

  public override FormButtons Buttons
  {
   get => base.Buttons;
   set
   {
    base.Buttons = value;
    RefreshMainLayoutPadding();
   }
  }

  #endregion Public Properties
  
  #region Public Methods

  public void RefreshMainLayoutPadding()
  {
   // Guards against Buttons being set before InitializeComponent has created the group.
   if (layoutControlGroupMain != null)
   {
    // With no buttons and a top padding of 14, the bottom becomes 14; with any buttons it is 0.
    layoutControlGroupMain.Padding = layoutControlGroupMain.Padding.SetBottom(Buttons == FormButtons.None ? layoutControlGroupMain.Padding.Top : 0);
   }
  }

  #endregion Public Methods

  #region Controls

  protected override void Dispose(Boolean disposing)
  {
   if (disposing)
    if (components != null)
     components.Dispose();
   base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
   this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
   this.layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
   ((ISupportInitialize)(this.layoutControlMain)).BeginInit();
   ((ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
   this.SuspendLayout();
   // 
   // layoutControlMain
   // 
   this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
   this.layoutControlMain.Location = new System.Drawing.Point(200, 0);
   this.layoutControlMain.Name = "layoutControlMain";
   this.layoutControlMain.Root = this.layoutControlGroupMain;
   this.layoutControlMain.Size = new System.Drawing.Size(424, 384);
   this.layoutControlMain.TabIndex = 9;
   // 
   // layoutControlGroupMain
   // 
   this.layoutControlGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
   this.layoutControlGroupMain.GroupBordersVisible = false;
   this.layoutControlGroupMain.Location = new System.Drawing.Point(0, 0);
   this.layoutControlGroupMain.Name = "layoutControlGroupMain";
   this.layoutControlGroupMain.Padding = new DevExpress.XtraLayout.Utils.Padding(14, 14, 14, 0);
   this.layoutControlGroupMain.Size = new System.Drawing.Size(424, 384);
   this.layoutControlGroupMain.TextVisible = false;
   // 
   // HelpableModalFormWithLayoutControl
   // 
   this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
   this.ClientSize = new System.Drawing.Size(624, 441);
   this.Controls.Add(this.layoutControlMain);
   this.Location = new System.Drawing.Point(0, 0);
   this.Name = "HelpableModalFormWithLayoutControl";
   this.Controls.SetChildIndex(this.layoutControlMain, 0);
   ((ISupportInitialize)(this.layoutControlMain)).EndInit();
   ((ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
   this.ResumeLayout(false);

  }

  #endregion Controls
 }
}

/*
 * Implements a base modal dialog. Its OK path trims text, validates, reports errors and then
 * raises OKClicking and OKClick, in that order, while Cancel and Close only close the form.
 * Buttons chooses which items of a bottom layout strip are shown and reads its value back from
 * those items, so the strip itself is the only record of which buttons are on. Enter and Escape
 * reach the same buttons through PerformClick, so the keyboard and the mouse share one path.
 * SetInReviewMode reuses Buttons to leave only Close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraRichEdit;

using IxdaTor.Util;

namespace IxdaTor.WinForms
{
 /// <summary>
 /// Base dialog with an optional OK/Cancel/Close button strip at the bottom and a help pane docked
 /// on the left. Subclasses override ValidateData to add entries to ValidationErrors; OK is
 /// accepted only when that list stays empty.
 /// </summary>
 public class ModalForm : HelpableForm
 {

  #region Private Fields

  /// <summary>
  /// Holds the value that the getter returns, because reading the panel's Visible would report
  /// false while the form itself is not shown.
  /// </summary>
  private Boolean _HelpViewerVisible;
  private IContainer components;
  internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemCancel;
  protected DevExpress.XtraLayout.LayoutControl layoutControlButtons;
  internal DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupButtons;
  internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemOK;
  internal HelpViewer helpViewerHelpViewer;
  internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemClose;
  private DevExpress.XtraLayout.LayoutControlItem layoutControlItemExtra;
  protected ButtonEx buttonExCancel;
  protected ButtonEx buttonExOK;
  protected ButtonEx buttonExClose;
  protected System.Windows.Forms.Panel panelExtra;
  private System.Windows.Forms.Panel panelHelpViewer;

  #endregion Private Fields

  #region Public Constructors

  /// <summary>
  /// InitializeComponent must run first, since it creates panelHelpViewer and the next lines would
  /// otherwise reach a null field.
  /// </summary>
  public ModalForm()
  {
   InitializeComponent();
   ValidationErrors = new ValidationErrors();
   this.panelHelpViewer.BackColor = SkinHelper.ControlDarkerColor;
   this.SetDefaultValueToProperties(System.Reflection.MethodInfo.GetCurrentMethod());
  }

  #endregion Public Constructors

  #region Public Events

  public event EventHandler OKClick;
  public event CancelEventHandler OKClicking;

  #endregion Public Events

  #region Public Properties

  /// <summary>
  /// Example: setting OKCancel shows the OK and Cancel items and hides Close, so the getter then
  /// returns OK | Cancel and the strip stays visible.
  /// </summary>
  [DefaultValue(FormButtons.OKCancel)]
  public virtual FormButtons Buttons
  {
   // The visible button items are the only record of which buttons are on, so this always reflects
   // the last value set.
   get
   {
    FormButtons result = FormButtons.None;
    if (layoutControlItemOK.Visibility == LayoutVisibility.Always) result |= FormButtons.OK;
    if (layoutControlItemCancel.Visibility == LayoutVisibility.Always) result |= FormButtons.Cancel;
    if (layoutControlItemClose.Visibility == LayoutVisibility.Always) result |= FormButtons.Close;
    return result;
   }
   set
   {
    layoutControlItemOK.Visibility = value.HasFlag(FormButtons.OK).ToLayoutVisibility();
    layoutControlItemCancel.Visibility = value.HasFlag(FormButtons.Cancel).ToLayoutVisibility();
    layoutControlItemClose.Visibility = value.HasFlag(FormButtons.Close).ToLayoutVisibility();
    // When no button is visible, the whole strip is hidden so it takes no space at the bottom of
    // the form.
    layoutControlButtons.Visible = layoutControlItemOK.Visibility == LayoutVisibility.Always
        || layoutControlItemCancel.Visibility == LayoutVisibility.Always
        || layoutControlItemClose.Visibility == LayoutVisibility.Always;
   }
  }

  [DefaultValue(true)]
  public Boolean HelpViewerVisible
  {
   get { return _HelpViewerVisible; }
   // The panel, not only the viewer, has to be hidden, because the panel is what is docked left
   // and holds the 200-pixel width.
   set
   {
    helpViewerHelpViewer.Visible = value;
    this.panelHelpViewer.Visible = value;
    _HelpViewerVisible = value;
   }
  }

  [DefaultValue(true)]
  public Boolean TrimTextEditsOnOKClick { get; set; }

  #endregion Public Properties

  #region Protected Properties

  protected ValidationErrors ValidationErrors { get; }

  #endregion Protected Properties
  
  #region Public Methods

  /// <summary>
  /// Reports only the first standard error. Focus moves only when that error names no fields and
  /// its Tag is a Control. Without a layout caption for that control, the generic error text is
  /// shown, even for the password reasons.
  /// </summary>
  public virtual void InformErrors()
  {
   var warningMessage = CommonStrings.Error;
   var firstError = ValidationErrors.OfReason<StandardValidationErrorReason>().FirstOrDefault();

   // This is non-null only when a first standard error exists, lists no field names and carries a
   // Control in Tag. A null firstError makes the left side null, which is not equal to true.
   var lackingControl = firstError?.FieldNames.IsEmpty() == true && firstError.Tag is Control control ? control : null;
   if (lackingControl != null)
   {
    lackingControl.FocusEx();
    // A caption is found only when the control sits directly in a LayoutControl; a control nested
    // inside a panel yields null and falls back to the generic text.
    var lackingControlCaption = ((lackingControl.Parent as LayoutControl))?
        .GetItemByControl(lackingControl)?.Text;
    if (lackingControlCaption.IsEmptyOrNull() == false)
     switch (firstError.Reason)
     {
      case StandardValidationErrorReason.ZeroLength:
       warningMessage = CommonStrings.GetZeroLengthWarning(lackingControlCaption);
       break;

      case StandardValidationErrorReason.NotUnique:
       warningMessage = CommonStrings.GetNotUniqueWarning(lackingControlCaption);
       break;

      case StandardValidationErrorReason.InvalidValue:
       warningMessage = CommonStrings.GetInvalidValueWarning(lackingControlCaption);
       break;

      case StandardValidationErrorReason.PasswordMismatch:
       warningMessage = CommonStrings.PasswordMismatchWarning;
       break;

      case StandardValidationErrorReason.PasswordTooShprt:
       warningMessage = CommonStrings.PasswordTooShortWarning;
       break;
     }
   }

   // The alert is always shown, with the generic Error text when no standard-reason error exists,
   // for example when every error has another reason.
   MsgBox.Alert(this, warningMessage);
  }

  #endregion Public Methods

  #region Public Methods

  /// <summary>
  /// Only TextEdit-based editors become read-only, and Close is left as the only way out.
  /// </summary>
  public virtual void SetInReviewMode()
  {
   foreach (TextEdit textEdit in this.GetAllControls<TextEdit>())
   {
    textEdit.ReadOnly = true;
   }
   Buttons = FormButtons.Close;
  }

  public virtual void ValidateData()
  {
  }

  #endregion Public Methods

  #region Protected Methods

  protected override void CreateHandle()
  {
   base.CreateHandle();
   // An empty caption becomes a single space, so the title is never empty once the handle exists.
   if (Text.IsEmptyOrNull()) Text = " ";
  }

  protected override void Localize()
  {
   base.Localize();
   // These replace the "#" placeholder texts that InitializeComponent sets on the three buttons.
   buttonExCancel.Text = CommonStrings.CancelButton;
   buttonExClose.Text = CommonStrings.CloseButton;
   buttonExOK.Text = CommonStrings.OKButton;
  }

  /// <summary>
  /// This is raised only after validation passed and no OKClicking handler set Cancel; an override
  /// should call the base method, or subscribers will not be notified.
  /// </summary>
  protected virtual void OnOKClick(EventArgs e)
  {
   OKClick?.Invoke(this, e);
  }

  protected virtual void OnOKClicking(CancelEventArgs e)
  {
   OKClicking?.Invoke(this, e);
  }

  #endregion Protected Methods

  #region Private Methods

  /// <summary>
  /// The Cancel button also has DialogResult.Cancel, so a modal dialog would end without this call;
  /// Close keeps the same behavior for a modeless form.
  /// </summary>
  private void ButtonExCancel_Click(Object sender, EventArgs e) => this.Close();

  /// <summary>
  /// The Close button has no DialogResult, so this handler is its only way to close the form.
  /// </summary>
  private void ButtonExClose_Click(Object sender, EventArgs e) => this.Close();

  /// <summary>
  /// The order matters. Trimming comes first so validation sees the trimmed text. Errors from an
  /// earlier attempt are cleared. OKClicking handlers can still veto after validation passes. The
  /// OK button has no DialogResult, so accepting never closes the form by itself.
  /// </summary>
  private void ButtonExOK_Click(Object sender, EventArgs e)
  {
   if (TrimTextEditsOnOKClick)
   {
    TrimTextEdits();
   }
   ValidationErrors.Clear();
   ValidateData();
   if (ValidationErrors.Any())
   {
    InformErrors();
    return;
   }
   var cancelEventArgs = new CancelEventArgs();
   OnOKClicking(cancelEventArgs);
   if (cancelEventArgs.Cancel == false)
   {
    OnOKClick(EventArgs.Empty);
   }
  }

  private void Me_KeyDown(Object sender, KeyEventArgs e)
  {
   // Enter is left alone in memos, buttons and grids, where it already has its own meaning.
   if ((e.KeyCode == Keys.Return)
       && this.ActiveControl != null
       && ((this.ActiveControl is MemoEdit) == false)
       && ((this.ActiveControl is SimpleButton) == false)
       && ((this.ActiveControl is GridControl) == false)
       && this.Buttons.HasFlag(FormButtons.OK))
   {
    // PerformClick goes through ButtonExOK_Click, so pressing Enter gets the same trimming,
    // validation and events as a mouse click.
    buttonExOK.PerformClick();
    return;
   }
   // Escape uses Close over Cancel when both buttons are shown.
   if ((e.KeyCode == Keys.Escape)
       && this.Buttons.HasFlag(FormButtons.Close))
   {
    this.buttonExClose.PerformClick();
    return;
   }
   if ((e.KeyCode == Keys.Escape)
       && this.Buttons.HasFlag(FormButtons.Cancel))
   {
    this.buttonExCancel.PerformClick();
    return;
   }
  }

  #endregion Private Methods

  #region Controls

  /// <summary>
  /// The components container is disposed only on an explicit dispose, not from the finalizer path.
  /// </summary>
  protected override void Dispose(Boolean disposing)
  {
   if (disposing)
    if (components != null)
     components.Dispose();
   base.Dispose(disposing);
  }

  /// <summary>
  /// Strip geometry: the extra panel item is 114 wide and each button item is 94, which with
  /// 14-pixel padding on both sides gives 114 + 3 × 94 + 28 = 424 wide and 29 + 28 = 57 high. The
  /// 200-pixel help panel plus the 424-pixel strip give the 624-pixel client width. Each 90-pixel
  /// button is pinned by equal minimum and maximum sizes inside its 94-pixel item.
  /// </summary>
  private void InitializeComponent()
  {
   this.layoutControlItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
   this.buttonExCancel = new IxdaTor.WinForms.ButtonEx();
   this.layoutControlButtons = new DevExpress.XtraLayout.LayoutControl();
   this.panelExtra = new System.Windows.Forms.Panel();
   this.buttonExClose = new IxdaTor.WinForms.ButtonEx();
   this.buttonExOK = new IxdaTor.WinForms.ButtonEx();
   this.layoutControlGroupButtons = new DevExpress.XtraLayout.LayoutControlGroup();
   this.layoutControlItemOK = new DevExpress.XtraLayout.LayoutControlItem();
   this.layoutControlItemClose = new DevExpress.XtraLayout.LayoutControlItem();
   this.layoutControlItemExtra = new DevExpress.XtraLayout.LayoutControlItem();
   this.helpViewerHelpViewer = new IxdaTor.WinForms.HelpViewer();
   this.panelHelpViewer = new System.Windows.Forms.Panel();
   ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
   this.layoutControlButtons.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupButtons)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOK)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemClose)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemExtra)).BeginInit();
   this.panelHelpViewer.SuspendLayout();
   this.SuspendLayout();
   // 
   // layoutControlItemCancel
   // 
   this.layoutControlItemCancel.Control = this.buttonExCancel;
   this.layoutControlItemCancel.CustomizationFormText = "lciCancel";
   this.layoutControlItemCancel.Location = new System.Drawing.Point(302, 0);
   this.layoutControlItemCancel.Name = "layoutControlItemCancel";
   this.layoutControlItemCancel.Size = new System.Drawing.Size(94, 29);
   this.layoutControlItemCancel.TextSize = new System.Drawing.Size(0, 0);
   this.layoutControlItemCancel.TextVisible = false;
   // 
   // buttonExCancel
   // 
   this.buttonExCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
   this.buttonExCancel.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
   this.buttonExCancel.ImageToTextIndent = 10;
   this.buttonExCancel.Location = new System.Drawing.Point(318, 16);
   this.buttonExCancel.MaximumSize = new System.Drawing.Size(90, 25);
   this.buttonExCancel.MinimumSize = new System.Drawing.Size(90, 25);
   this.buttonExCancel.Name = "buttonExCancel";
   this.buttonExCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
   this.buttonExCancel.Size = new System.Drawing.Size(90, 25);
   this.buttonExCancel.StyleController = this.layoutControlButtons;
   this.buttonExCancel.TabIndex = 3;
   this.buttonExCancel.Text = "#Cancel";
   this.buttonExCancel.Click += new System.EventHandler(this.ButtonExCancel_Click);
   // 
   // layoutControlButtons
   // 
   this.layoutControlButtons.Controls.Add(this.panelExtra);
   this.layoutControlButtons.Controls.Add(this.buttonExClose);
   this.layoutControlButtons.Controls.Add(this.buttonExOK);
   this.layoutControlButtons.Controls.Add(this.buttonExCancel);
   this.layoutControlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
   this.layoutControlButtons.Location = new System.Drawing.Point(200, 384);
   this.layoutControlButtons.Name = "layoutControlButtons";
   this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
   this.layoutControlButtons.Root = this.layoutControlGroupButtons;
   this.layoutControlButtons.Size = new System.Drawing.Size(424, 57);
   this.layoutControlButtons.TabIndex = 7;
   // 
   // panelExtra
   // 
   this.panelExtra.Location = new System.Drawing.Point(16, 16);
   this.panelExtra.Name = "panelExtra";
   this.panelExtra.Size = new System.Drawing.Size(110, 25);
   this.panelExtra.TabIndex = 1;
   // 
   // buttonExClose
   // 
   this.buttonExClose.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
   this.buttonExClose.ImageToTextIndent = 10;
   this.buttonExClose.Location = new System.Drawing.Point(130, 16);
   this.buttonExClose.MaximumSize = new System.Drawing.Size(90, 25);
   this.buttonExClose.MinimumSize = new System.Drawing.Size(90, 25);
   this.buttonExClose.Name = "buttonExClose";
   this.buttonExClose.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
   this.buttonExClose.Size = new System.Drawing.Size(90, 25);
   this.buttonExClose.StyleController = this.layoutControlButtons;
   this.buttonExClose.TabIndex = 0;
   this.buttonExClose.Text = "#Close";
   this.buttonExClose.Click += new System.EventHandler(this.ButtonExClose_Click);
   // 
   // buttonExOK
   // 
   this.buttonExOK.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
   this.buttonExOK.ImageToTextIndent = 10;
   this.buttonExOK.Location = new System.Drawing.Point(224, 16);
   this.buttonExOK.MaximumSize = new System.Drawing.Size(90, 25);
   this.buttonExOK.MinimumSize = new System.Drawing.Size(90, 25);
   this.buttonExOK.Name = "buttonExOK";
   this.buttonExOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
   this.buttonExOK.Size = new System.Drawing.Size(90, 25);
   this.buttonExOK.StyleController = this.layoutControlButtons;
   this.buttonExOK.TabIndex = 2;
   this.buttonExOK.Text = "#OK";
   this.buttonExOK.Click += new System.EventHandler(this.ButtonExOK_Click);
   // 
   // layoutControlGroupButtons
   // 
   this.layoutControlGroupButtons.CustomizationFormText = "lcgButtons";
   this.layoutControlGroupButtons.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
   this.layoutControlGroupButtons.GroupBordersVisible = false;
   this.layoutControlGroupButtons.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemOK,
            this.layoutControlItemCancel,
            this.layoutControlItemClose,
            this.layoutControlItemExtra});
   this.layoutControlGroupButtons.Location = new System.Drawing.Point(0, 0);
   this.layoutControlGroupButtons.Name = "layoutControlGroupButtons";
   this.layoutControlGroupButtons.Padding = new DevExpress.XtraLayout.Utils.Padding(14, 14, 14, 14);
   this.layoutControlGroupButtons.Size = new System.Drawing.Size(424, 57);
   this.layoutControlGroupButtons.TextVisible = false;
   // 
   // layoutControlItemOK
   // 
   this.layoutControlItemOK.Control = this.buttonExOK;
   this.layoutControlItemOK.CustomizationFormText = "lciOK";
   this.layoutControlItemOK.Location = new System.Drawing.Point(208, 0);
   this.layoutControlItemOK.Name = "layoutControlItemOK";
   this.layoutControlItemOK.Size = new System.Drawing.Size(94, 29);
   this.layoutControlItemOK.TextSize = new System.Drawing.Size(0, 0);
   this.layoutControlItemOK.TextVisible = false;
   // 
   // layoutControlItemClose
   // 
   this.layoutControlItemClose.Control = this.buttonExClose;
   this.layoutControlItemClose.Location = new System.Drawing.Point(114, 0);
   this.layoutControlItemClose.Name = "layoutControlItemClose";
   this.layoutControlItemClose.Size = new System.Drawing.Size(94, 29);
   this.layoutControlItemClose.TextSize = new System.Drawing.Size(0, 0);
   this.layoutControlItemClose.TextVisible = false;
   // 
   // layoutControlItemExtra
   // 
   this.layoutControlItemExtra.Control = this.panelExtra;
   this.layoutControlItemExtra.Location = new System.Drawing.Point(0, 0);
   this.layoutControlItemExtra.MinSize = new System.Drawing.Size(1, 24);
   this.layoutControlItemExtra.Name = "layoutControlItemExtra";
   this.layoutControlItemExtra.Size = new System.Drawing.Size(114, 29);
   this.layoutControlItemExtra.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
   this.layoutControlItemExtra.TextSize = new System.Drawing.Size(0, 0);
   this.layoutControlItemExtra.TextVisible = false;
   // 
   // helpViewerHelpViewer
   // 
   this.helpViewerHelpViewer.ActiveViewPadding = new System.Windows.Forms.Padding(10, 0, 8, 4);
   this.helpViewerHelpViewer.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
   this.helpViewerHelpViewer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
   this.helpViewerHelpViewer.Dock = System.Windows.Forms.DockStyle.Fill;
   this.helpViewerHelpViewer.EnableToolTips = true;
   this.helpViewerHelpViewer.Location = new System.Drawing.Point(0, 0);
   this.helpViewerHelpViewer.Name = "helpViewerHelpViewer";
   this.helpViewerHelpViewer.Options.DocumentSaveOptions.CurrentFormat = DevExpress.XtraRichEdit.DocumentFormat.Html;
   this.helpViewerHelpViewer.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
   this.helpViewerHelpViewer.ReadOnly = true;
   this.helpViewerHelpViewer.ShowCaretInReadOnly = false;
   this.helpViewerHelpViewer.Size = new System.Drawing.Size(199, 441);
   this.helpViewerHelpViewer.TabIndex = 8;
   this.helpViewerHelpViewer.TabStop = false;
   this.helpViewerHelpViewer.Views.SimpleView.Padding = new System.Windows.Forms.Padding(10, 0, 8, 4);
   // 
   // panelHelpViewer
   // 
   this.panelHelpViewer.Controls.Add(this.helpViewerHelpViewer);
   this.panelHelpViewer.Dock = System.Windows.Forms.DockStyle.Left;
   this.panelHelpViewer.Location = new System.Drawing.Point(0, 0);
   this.panelHelpViewer.Name = "panelHelpViewer";
   this.panelHelpViewer.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
   this.panelHelpViewer.Size = new System.Drawing.Size(200, 441);
   this.panelHelpViewer.TabIndex = 9;
   // 
   // ModalForm
   // 
   this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
   this.AutoSize = true;
   this.ClientSize = new System.Drawing.Size(624, 441);
   this.Controls.Add(this.layoutControlButtons);
   this.Controls.Add(this.panelHelpViewer);
   this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
   this.Location = new System.Drawing.Point(0, 0);
   this.MaximizeBox = false;
   this.MinimizeBox = false;
   this.Name = "ModalForm";
   this.ShowInTaskbar = false;
   this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Me_KeyDown);
   ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
   this.layoutControlButtons.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupButtons)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOK)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemClose)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemExtra)).EndInit();
   this.panelHelpViewer.ResumeLayout(false);
   this.ResumeLayout(false);

  }

  #endregion Controls
 }
}

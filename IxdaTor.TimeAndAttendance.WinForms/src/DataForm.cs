/*
 * Runs a modal editor that maps one IDataItem into the form's controls, validates the user's input
 * on a copy, and stores it into the real object only when it passes. ShowModal builds the form
 * from a type, creates a new edit object or loads an existing one, and shows the dialog.
 * Afterwards it returns the object, returns null, or rethrows an exception that Store raised. On
 * load, input lengths and numeric or date ranges are taken from attributes on the edit object's
 * type. Closing without a successful store reloads an existing persistent object, and a reported
 * disconnection closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.Xpo;
using DevExpress.Xpo.DB.Exceptions;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms {
  public class DataForm : ModalFormWithLayoutControl {
    /// <summary>
    /// Set to true only after Store returns without throwing; OnClosed reads it to decide whether
    /// to reload the object.
    /// </summary>
    private bool Stored;

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Raised by FromObject, so it fires only when ShowModal was given an existing object, not when
    /// it created one.
    /// </summary>
    public event EventHandler ObjectLoaded;

    /// <summary>
    /// ShowModal sets this after EditObject and before the dialog opens; DataForm itself never
    /// reads it.
    /// </summary>
    protected object EditData { get; set; }

    protected IDataItem EditObject { get; set; }

    /// <summary>
    /// Exceptions of this sort can not be registered with MainForm because it causes .NET to go into an infinite
    /// loop with continuously displaying the exception alert box.
    /// </summary>
    protected Exception UnhandledException { get; private set; }

    public DataForm() {
      this.InitializeComponent();

      // Unsubscribed in Dispose so the disposed form stops reacting to connection changes.
      Ws.ConnectionStatusChanged += this.Ws_ConnectionStatusChanged;

      this.Stored = false;
    }

    public static String GetNameWithoutPrefix(Control control) {
      return DataFormMapping.GetNameWithoutPrefix(control);
    }

    public static IDataItem ShowModal(
      Form owner,
      Type typeOfFormUsedForEditing,
      IDataItem editObject,
      Object editData) {
      return ShowModal(owner, typeOfFormUsedForEditing, editObject, editData, false);
    }

    public static IDataItem ShowModal(
      Form owner,
      Type typeOfFormUsedForEditing,
      IDataItem editObject,
      Object editData,
      Boolean reviewMode) {
      // editObject can be null, to create a new object.
      IDataItem result = null;

      // The type must derive from DataForm and have a public parameterless constructor, or
      // creation or the cast throws.
      var form = (DataForm)Activator.CreateInstance(typeOfFormUsedForEditing);

      if (reviewMode) {
        form.SetInReviewMode();
      }

      if (editObject == null) {
        // Only public constructors are checked: a parameterless one is used if present, otherwise
        // the edit type is built with Ws.Session as its single argument.
        if (form.GetEditObjectType().GetConstructors().Any(o => o.GetParameters().IsEmpty())) {
          form.EditObject = (IDataItem)Activator.CreateInstance(form.GetEditObjectType());
        }
        else {
          form.EditObject =
            (IDataItem)Activator.CreateInstance(form.GetEditObjectType(), Ws.Session);
        }
      }
      else {
        form.EditObject = editObject;
        // A new object skips FromObject, so its controls keep their designer values and
        // ObjectLoaded is not raised.
        form.FromObject(editObject);
      }

      form.EditData = editData;

      var specialDialogShower = form as ISpecialDialogShower;
      if (specialDialogShower != null) {
        specialDialogShower.ShowDialogEx(owner);
      }
      else {
        form.ShowDialog(owner);
      }

      // With an invalid connection, null is returned at once and any exception captured during
      // Store is not rethrown.
      if (!Ws.EnsureValidConnection(form.EditObject)) {
        form.Dispose();
        return null;
      }

      // When Store threw, result stays null and the exception is rethrown below.
      if (form.UnhandledException == null) {
        // Don't return a new edit object which has OK clicked on it but not Save (stored).
        if (!(form.EditObject is PersistentObject) || !((PersistentObject)form.EditObject).IsNew) {
          result = form.EditObject;
        }
      }

      // UnhandledException is a plain property, so it can still be read after disposal.
      form.Dispose();

      if (form.UnhandledException == null) {
        return result;
      }
      else {
        // Exceptions thrown from a Form that is associated with its owner via ShowModal are not registered
        // with MainForm when they reach the UI. Thus, they cause .NET to go into an infinite loop with
        // continuously displaying the exception alert box.
        throw form.UnhandledException;
      }
    }

    public static IDataItem ShowModal(Form owner, Type typeOfFormUsedForEditing, object editData) {
      return ShowModal(owner, typeOfFormUsedForEditing, null, editData, false);
    }

    public IEnumerable<Control> GetMappableControls() {
      return DataFormMapping.GetMappableControls(this);
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }

      if (disposing) {
        Ws.ConnectionStatusChanged -= this.Ws_ConnectionStatusChanged;
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Overrides that skip the base call must raise ObjectLoaded themselves if listeners depend on
    /// it.
    /// </summary>
    protected virtual void FromObject(IDataItem dataItem) {
      DataFormMapping.ObjectToForm(this, dataItem);
      this.OnObjectLoaded(this, EventArgs.Empty);
    }

    /// <summary>
    /// Subclasses must override this; ShowModal calls it only when no edit object was supplied.
    /// </summary>
    protected virtual Type GetEditObjectType() {
      throw new ChildrenMustImplementException();
    }

    protected override void OnClosed(EventArgs e) {
      base.OnClosed(e);
      var o = EditObject as PersistentObject;
      if (!Ws.EnsureValidConnection(o)) {
        return;
      }
      // For a null object, o?.IsNew == false is false, so nothing happens; new objects are never
      // reloaded. An existing object is reloaded, for example after a LockingException, so values
      // copied into it but never stored are discarded.
      if (!this.Stored) {
        if (o?.IsNew == false) {
          o.Reload();
        }
      }
    }

    protected override void OnLoad(EventArgs e) {
      // This runs before SetAcceptedRanges, so for a SpinEdit with a range, the mask-aware
      // MaxLength set there replaces the one set here.
      this.SetTextEditMaxLengths();
      this.SetAcceptedRanges();

      base.OnLoad(e);
    }

    protected virtual void OnObjectLoaded(Object sender, EventArgs e) {
      this.ObjectLoaded?.Invoke(sender, e);
    }

    protected override void
    OnOKClick(EventArgs e) {
      base.OnOKClick(e);

      if (!Ws.EnsureValidConnection(this.EditObject)) {
        this.Close();
        return;
      }
      // Form values go into a clone first, so a failed validation leaves EditObject untouched.
      var objectFromForm = this.EditObject.Clone(true);
      this.ToObject(objectFromForm);

      var validationPasses = this.ValidateFields(objectFromForm);

      // A persistent clone whose type lacks NonPersistentAttribute is reloaded after validation,
      // dropping the form values that were mapped into it.
      if (objectFromForm is PersistentObject persistentObject && objectFromForm.GetType().GetAttribute<NonPersistentAttribute>() == null) {
        persistentObject.Reload();
      }

      if (validationPasses) {
        // Values reach the real object only here, once validation has passed.
        this.ToObject(this.EditObject);

        try {
          this.Store();
          this.Stored = true;
        }
        catch (LockingException ex) {
          MsgBox.Alert(this, ex);
        }
        catch (Exception ex) {
          // Any other failure is kept and rethrown by ShowModal after the form is disposed.
          this.UnhandledException = ex;
        }
        this.Close();
      }
    }

    protected virtual void Store() {
      this.EditObject.Store();
    }

    protected virtual void ToObject(IDataItem dataItem) {
      DataFormMapping.FormToObject(dataItem, this);
    }

    /// <summary>
    /// When validation fails, the error to report is the first one whose field names contain the
    /// name of a mappable control, with controls taken in TabIndex order. For example, with errors
    /// [Unique on Code, ZeroLengthString on Name] and the Name control at a lower TabIndex, the
    /// ZeroLengthString error is reported.
    /// </summary>
    protected virtual Boolean ValidateFields(IDataItem dataItem) {
      if (dataItem == null) {
        throw new ArgumentNullException(nameof(dataItem));
      }
      else if (dataItem.ValidateFields()) {
        return true;
      }
      else {
        var mappableControls = this.GetMappableControls();
        var firstKnownErrorAndControlPair = mappableControls.OrderBy(mappableControl => mappableControl.TabIndex)
          .Select(mappableControl =>
            new { mappableControl, knownValidationError = dataItem.KnownValidationErrors.FirstOrDefault(o => o.FieldNames.Contains(GetNameWithoutPrefix(mappableControl))) })
          .Where(a => a.knownValidationError != null)
          .Select(a => new { Control = a.mappableControl, KnownValidationError = a.knownValidationError })
          .FirstOrDefault();

        // If no control matches, the first known error is used; First throws if the item failed
        // validation without listing any known errors.
        var firstKnownError =
          firstKnownErrorAndControlPair?.KnownValidationError ??
          dataItem.KnownValidationErrors.First();

        var firstControlWithKnownErrorAssociated = firstKnownErrorAndControlPair?.Control;

        // This match ignores case, unlike the Contains lookup above, so it can relate more
        // controls to the error.
        var controlsRelatedToError =
          mappableControls.Where(
            mappableControl => firstKnownError.FieldNames.Any(o => o.EqualsIgnoreCase(GetNameWithoutPrefix(mappableControl))));

        // With no matching control, the form itself is used and nothing is focused.
        if (firstControlWithKnownErrorAssociated == null) {
          firstControlWithKnownErrorAssociated = this;
        }
        else {
          firstControlWithKnownErrorAssociated.FocusEx();

          // ReSharper disable once AssignNullToNotNullAttribute
          (firstControlWithKnownErrorAssociated as TextEdit)?.SelectAll();
        }

        // A form that implements IValidationErrorAware for the reason's enum type handles the
        // error itself through reflection, and no message box is shown.
        var errorOccurred = this.GetType().GetGenericInterface<IValidationErrorAware<Enum>>(firstKnownError.Reason.GetType());
        if (errorOccurred != null) {
          // ReSharper disable once PossibleNullReferenceException
          errorOccurred.GetMethod("ValidationErrorOccurred").Invoke(this, new[] { firstKnownError });
        }
        else {
          String message = null;
          var controlsRelatedToErrorCaptions = controlsRelatedToError.Select(o => this.GetControlCaption(o));
          // Captions of all related controls are joined, for example "Start + End" for an error
          // that names two fields.
          var captions = string.Join(" + ", controlsRelatedToErrorCaptions);

          if (Equals(firstKnownError.Reason, StandardValidationErrorReason.ZeroLengthString)) {
            message = CommonStrings.GetZeroLengthWarning(captions);
          }
          else if (Equals(firstKnownError.Reason, StandardValidationErrorReason.Unique)) {
            message = CommonStrings.GetNotUniqueWarning(captions);
          }
          else if (Equals(firstKnownError.Reason, StandardValidationErrorReason.InvalidValue)) {
            message = CommonStrings.GetInvalidValueWarning(captions);
          }
          else if (Equals(firstKnownError.Reason, StandardValidationErrorReason.PasswordMismatch)) {
            message = CommonStrings.PasswordMismatchWarning;
          }
          MsgBox.Alert(this, message);
        }
        return false;
      }
    }

    private void DataForm_FormClosed(object sender, FormClosedEventArgs e) {
      Ws.ReloadPersistentObjectCache();
    }

    /// <summary>
    /// Inside a LayoutControl the caption is the layout item's text; otherwise it is the control's
    /// own Text.
    /// </summary>
    private string GetControlCaption(Control control) {
      var layoutControl = control.Parent as LayoutControl;
      if (layoutControl != null) {
        return layoutControl.GetItemByControl(control).Text;
      }
      return control.Text;
    }

    private void InitializeComponent() {
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
      this.layoutControlButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // layoutControlMain
      // 
      this.layoutControlMain.AllowCustomization = false;
      // 
      // layoutControlButtons
      // 
      this.layoutControlButtons.AllowCustomization = false;
      this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
      this.layoutControlButtons.Controls.SetChildIndex(this.panelExtra, 0);
      this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
      this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
      this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
      this.panelExtra.Size = new System.Drawing.Size(110, 25);
      // 
      // DataForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.ClientSize = new System.Drawing.Size(624, 441);
      this.Location = new System.Drawing.Point(0, 0);
      this.Name = "DataForm";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DataForm_FormClosed);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
      this.layoutControlButtons.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// These editors are excluded from MaxLength, so their own editing logic decides the input
    /// length.
    /// </summary>
    internal static bool IsMaxLengthApplicable(TextEdit control) {
      return !(control is ComboBoxEdit) && !(control is DateEdit) && !(control is TimeEdit) && !(control is HyperLinkEdit);
    }

    /// <summary>
    /// Only controls whose mapped property carries AllowedRangeAttribute on the edit object's type
    /// are changed.
    /// </summary>
    private void SetAcceptedRanges() {
      foreach (var control in this.GetMappableControls()) {
        AllowedRangeAttribute allowedRangeAttribute;

        var propertyName = DataFormMapping.GetPropertyNameRelatedToControl(control);

        if (!propertyName.IsEmptyOrNull() && EditObject != null &&
            EditObject.GetType().IsAttributeOfMemberDefined<AllowedRangeAttribute>(propertyName)) {
          allowedRangeAttribute = EditObject.GetType().GetAttributeOfMember<AllowedRangeAttribute>(propertyName);

          if (control is SpinEdit spinEdit) {
            if (!spinEdit.Properties.Mask.EditMask.IsEmptyOrNull()) {
              // MaxLength is the longer of the two bounds as the mask formats them in the current
              // culture.
              spinEdit.Properties.MaxLength = Math.Max(
                string.Format(CultureInfo.CurrentCulture, "{0:" + spinEdit.Properties.Mask.EditMask + "}", allowedRangeAttribute.MaxValue).Length,
                string.Format(CultureInfo.CurrentCulture, "{0:" + spinEdit.Properties.Mask.EditMask + "}", allowedRangeAttribute.MinValue).Length);
            }
            else {
              // Without a mask the raw strings are compared: a range of -10 to 100 gives max(3, 3)
              // = 3.
              spinEdit.Properties.MaxLength = Math.Max(allowedRangeAttribute.MaxValue.ToString().Length,
                                                        allowedRangeAttribute.MinValue.ToString().Length);
            }

            // Must save the value so it doesn't get cleared when the new values are set.
            var value = (decimal)spinEdit.EditValue;

            // Setting new bounds can clear the current value, so the value saved above is written
            // back afterwards.
            spinEdit.Properties.MaxValue = Convert.ToDecimal(allowedRangeAttribute.MaxValue, CultureInfo.CurrentCulture);
            spinEdit.Properties.MinValue = Convert.ToDecimal(allowedRangeAttribute.MinValue, CultureInfo.CurrentCulture);

            spinEdit.EditValue = value;
          }
          else if (control is DateNavigatorEx moveableCalendar) {
            // The attribute's bounds are cast directly, so for date controls they must hold
            // DateTime values.
            moveableCalendar.MinimumValue = (DateTime)allowedRangeAttribute.MinValue;
            moveableCalendar.MaximumValue = (DateTime)allowedRangeAttribute.MaxValue;
          }
          else if (control is DateEdit dateEdit) {
            dateEdit.Properties.MinValue = (DateTime)allowedRangeAttribute.MinValue;
            dateEdit.Properties.MaxValue = (DateTime)allowedRangeAttribute.MaxValue;
          }
        }
      }
    }

    /// <summary>
    /// The length comes first from MaxLengthAttribute, then, for a SpinEdit, from the string
    /// lengths of the AllowedRange bounds, then from SizeAttribute; -1 leaves the editor unchanged.
    /// EditObject must already be set, as ShowModal ensures.
    /// </summary>
    private void SetTextEditMaxLengths() {
      Int32 maxLength;
      foreach (var control in this.GetAllControls<TextEdit>().Where(o => IsMaxLengthApplicable(o))) { // if the edit mask is dynamically selected, just rely on it's own logic for maximum length.
        var propertyName = DataFormMapping.GetNameWithoutPrefix(control);

        if (EditObject.GetType().IsAttributeOfMemberDefined<MaxLengthAttribute>(propertyName)) {
          maxLength = EditObject.GetType().GetAttributeOfMember<MaxLengthAttribute>(propertyName).MaxLength;
        }
        else if (control is SpinEdit) {
          // A range of 0 to 999 gives max("0".Length, "999".Length) = 3.
          maxLength = Math.Max(EditObject.GetType().GetAttributeOfMember<AllowedRangeAttribute>(propertyName)?.MinValue.ToString().Length ?? -1,
                                EditObject.GetType().GetAttributeOfMember<AllowedRangeAttribute>(propertyName)?.MaxValue.ToString().Length ?? -1);
        }
        else {
          maxLength = EditObject.GetType().GetAttributeOfMember<SizeAttribute>(propertyName)?.Size ?? -1;
        }

        if (maxLength != -1) {
          control.Properties.MaxLength = maxLength;
        }
      }
    }

    /// <summary>
    /// Any status that includes the Disconnected flag closes the form, even when other flags are
    /// also set.
    /// </summary>
    private void Ws_ConnectionStatusChanged(object sender, ConnectionStatusEventArgs e) {
      if (e.ConnectionStatus.HasFlag(ConnectionStatuses.Disconnected)) {
        this.Close();
      }
    }
  }
}

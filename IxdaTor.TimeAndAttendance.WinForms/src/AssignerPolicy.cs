/*
 * Edits policy assignments. The constructor puts the shared assignment control into policy mode,
 * and the control is told to use the Policy form for editing. Store and ValidateFields both attach
 * the edited assignment to the collection in EditData before calling the assignment's own Store or
 * ValidateFields. When validation fails, the control for the failing field gets focus and an alert
 * is shown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IxdaTor.WinForms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.WinForms
{
 [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance", Justification = "It is not in my hands.")]
 public partial class AssignerPolicy : AssignerBase
 {
  #region --- Declarations ---
  #endregion // Declarations

  #region --- Constructors and destructor ---

  public AssignerPolicy()
  {
   InitializeComponent();

   assignerAssignment.AssignmentType = AssignerType.Policy;
   SetIcon(Bitmap16x16.ShowWorkTimeOnly);
  }

  #endregion // Constructors and destructor

  #region --- Properties ---

  /// <summary>
  /// Hides the base member with a typed view of EditData; the cast throws if EditData holds any
  /// other type.
  /// </summary>
  private new AssignmentsWithSession<PolicyAssignment> AllPolicyAssignments
  {
   get { return (AssignmentsWithSession<PolicyAssignment>)EditData; }
  }

  #endregion // Properties

  #region --- Protected methods ---

  protected override Type GetEditObjectType()
  {
   return typeof(PolicyAssignment);
  }

  protected override void Localize()
  {
   base.Localize();

   Text = Local.GetString("Asignación de políticas");
  }

  protected override void Store()
  {
   ((Assignment)EditObject).Container = AllPolicyAssignments;
   EditObject.Store();
  }

  protected override bool ValidateFields(IDataItem editObject)
  {
   // If the focused object in the assignment control fails its check, validation stops here and
   // the assignment's own checks never run.
   if (!assignerAssignment.ValidateFocusedObject()) return false;

   var fmt    = Local.GetString("Ya se definieron políticas para el día {0:D}.");

   ((Assignment)editObject).Container = AllPolicyAssignments;
   bool valid = ((PolicyAssignment)editObject).ValidateFields();
   
   if (valid == false)
   {
    // Picks the control whose name, without prefix and ignoring case, equals the single field of
    // the first error; this throws if no control matches or the error names more than one field.
    Control firstControl = GetMappableControls().First(o => DataForm.GetNameWithoutPrefix(o).EqualsIgnoreCase(editObject.KnownValidationErrors.First().FieldNames.Single()));    
    string message       = null;
    if (Equals(editObject.KnownValidationErrors.First().Reason, StandardValidationErrorReason.DuplicateKeyValues)) message = string.Format(fmt, assignerAssignment.Start);

    firstControl.FocusEx();
    MsgBox.Alert(this, message);
   }

   return valid;
  }
  #endregion // Protected methods

  #region --- Private methods ---

  private void AssignerAssignment_TypeOfFormUsedForEditingRequired(object sender, TypeEventArgs e)
  {
   e.Type = typeof(Policy);
  }

  #endregion // Private methods
 }
}

/*
 * Edits schedule assignments in the same way as the policy assigner. The assignment control works
 * in schedule mode and edits through the Schedule form, and EditData is read as a session-backed
 * collection of ScheduleAssignment. The edited assignment is attached to that collection before it
 * is validated or stored. A failed check focuses the matching control and shows an alert.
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
 public partial class AssignerSchedule : AssignerBase
 {
  #region --- Declarations ---
  #endregion // Declarations

  #region --- Constructors and destructor ---

  public AssignerSchedule()
  {
   InitializeComponent();

   assignerAssignment.AssignmentType = AssignerType.Schedule;
   SetIcon(Bitmap16x16.SwitchTimeScalesTo);
  }

  #endregion // Constructors and destructor

  #region --- Properties ---

  /// <summary>
  /// Typed view of EditData that hides the base member; a different runtime type makes the cast
  /// throw.
  /// </summary>
  private new AssignmentsWithSession<ScheduleAssignment> AllScheduleAssignments
  {
   get { return (AssignmentsWithSession<ScheduleAssignment>)EditData; }
  }

  #endregion // Properties

  #region --- Protected methods ---

  protected override Type GetEditObjectType()
  {
   return typeof(ScheduleAssignment);
  }

  protected override void Localize()
  {
   base.Localize();

   Text = Local.GetString("Asignación de horario");
  }

  protected override void Store()
  {
   ((Assignment)EditObject).Container = AllScheduleAssignments;
   EditObject.Store();
  }

  protected override bool ValidateFields(IDataItem editObject)
  {
   if (!assignerAssignment.ValidateFocusedObject()) return false;

   var fmt    = Local.GetString("Ya se definió un horario para el día {0:D}.");
   
   ((Assignment)editObject).Container = AllScheduleAssignments;
   bool valid = ((ScheduleAssignment)editObject).ValidateFields();
   
   if (valid == false)
   {
    Control firstControl = GetMappableControls().First(o => DataForm.GetNameWithoutPrefix(o).EqualsIgnoreCase(editObject.KnownValidationErrors.First().FieldNames.Single()));
    string message       = null;
    // Only duplicate keys, such as a second schedule on the same day, get text, built from Start
    // with the D format specifier; for any other reason the message stays null.
    if (Equals(editObject.KnownValidationErrors.First().Reason, StandardValidationErrorReason.DuplicateKeyValues)) message = string.Format(fmt, assignerAssignment.Start);

    firstControl.FocusEx();
    MsgBox.Alert(this, message);
   }

   return valid;
  }

  #endregion // Protected methods

  #region --- Private methods ---

  /// <summary>
  /// Answers the control's request with Schedule as the form type used for editing.
  /// </summary>
  private void AssignerAssignment_TypeOfFormUsedForEditingRequired(object sender, TypeEventArgs e)
  {
   e.Type = typeof(Schedule);
  }
  #endregion // Private methods
 }
}

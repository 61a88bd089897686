/*
 * Builds and runs a dialog that edits a DbPolicy through seven tabs of ControlSheets. At
 * construction, InitializeComponent lays out the name field, the temporary-info label, the tab
 * control and the restore-defaults link. InitializeSettings then fills every sheet with labels,
 * radio groups, check boxes and time or number editors, and loads the defaults of a fresh DbPolicy
 * onto them. Each editor's name joins a control-type prefix to a DbPolicy member name, and the
 * form-to-object mapping matches on that name. GetNewTemporary is the static path for a
 * per-employee temporary policy: it fills the form from a base policy, marks it temporary, shows
 * whom and which dates it covers, and after the dialog closes returns the saved object or null.
 * The reward check boxes are kept in fields so their CheckedChanged handlers can keep the merge
 * option and the two delay criteria consistent with each other.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// Edit form for DbPolicy, built on DataForm. Most of its controls are not placed by the
	/// designer but created by the Fill methods. The only state beyond the controls is the optional
	/// temporary-policy info.
	/// </summary>
	public class Policy : DataForm
	{
		/// <summary>
		/// Backing field for TemporaryInfo. It stays null for ordinary policy editing and is
		/// assigned only by GetNewTemporary, so ValidateFields can read null as "not temporary".
		/// </summary>
		private TemporaryInfoClass _TemporaryInfo;
		/// <summary>
		/// The five reward check boxes below stay null until FillAwardsAndPenalizations creates
		/// them. The CheckedChanged handlers and Dispose reach them through these fields.
		/// </summary>
		private CheckEdit CheckEditGiveAttendanceReward;
		private CheckEdit CheckEditGivePunctualityReward;
		private CheckEdit CheckEditGivePunctualityRewardConsideringDelays;
		private CheckEdit CheckEditGivePunctualityRewardConsideringDelaysTime;
		private CheckEdit CheckEditHandleAttendanceAndPunctualityRewardsAsOne;
		private System.ComponentModel.IContainer components;
		private TextEdit textEditName;
		private LabelControl labelControlTemporaryInfo;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemName;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTemporaryInfo;
		/// <summary>
		/// Each tab page holds one ControlSheet docked to fill it, and the Fill method of the same
		/// name populates that sheet.
		/// </summary>
		internal TabEx xtraTabControlMain;
		internal DevExpress.XtraTab.XtraTabPage xtraTabPageAttendance;
		internal ControlSheet controlSheetAttendance;
		internal DevExpress.XtraTab.XtraTabPage xtraTabPageEnter;
		internal ControlSheet controlSheetEnter;
		internal DevExpress.XtraTab.XtraTabPage xtraTabPageMeal;
		internal ControlSheet controlSheetMeal;
		internal DevExpress.XtraTab.XtraTabPage xtraTabPageLeave;
		internal ControlSheet controlSheetLeave;
		internal DevExpress.XtraTab.XtraTabPage xtraTabPageOvertime;
		internal ControlSheet controlSheetOvertime;
		internal DevExpress.XtraTab.XtraTabPage xtraTabPageAwardsAndPenalizations;
		internal ControlSheet controlSheetAwardsAndPenalizations;
		internal DevExpress.XtraTab.XtraTabPage xtraTabPageMiscellaneous;
		internal ControlSheet controlSheetMiscellaneous;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTab;
		/// <summary>
		/// Sits in the base form's panelExtra next to the buttons. Its OpenLink event reloads
		/// default values without touching the name.
		/// </summary>
		private HyperLinkEdit hyperLinkEditRestoreDefaults;

		/// <summary>
		/// The order of the calls matters: the sheets that InitializeSettings enumerates and fills
		/// exist only after InitializeComponent has run.
		/// </summary>
		public Policy()
		{
			InitializeComponent();
			// Fills every tab and loads defaults, so a freshly built form already shows a complete
			// default policy before any EditObject is assigned.
			InitializeSettings();
			SetIcon(Bitmap16x16.ShowWorkTimeOnly);
		}

		/// <summary>
		/// Setting this property does more than store the value. It rewrites the info label and
		/// decides which of the name editor and the info label the layout shows.
		/// </summary>
		private TemporaryInfoClass TemporaryInfo
		{
			get { return _TemporaryInfo; }

			set
			{
				// Stored first so that ValidateFields sees the same employee and dates that the
				// label displays.
				_TemporaryInfo = value;

				// A single-day range shows one long date under the employee's name, and a longer
				// range shows "start - end". The bold tags render because the label has
				// AllowHtmlString set.
				labelControlTemporaryInfo.Text =
					value.Start == value.End
						? string.Format(CultureInfo.CurrentCulture, @"<b>{0}</b>{1}{2:D}", value.Employee.FullName,
							Environment.NewLine, value.Start)
						: string.Format(CultureInfo.CurrentCulture, @"<b>{0}</b>{1}{2:D} - {3:D}", value.Employee.FullName,
							Environment.NewLine, value.Start, value.End);

				// The name editor and the temporary-info label take turns on the layout. A
				// temporary policy shows whom and which dates it covers, and its GUID name stays
				// hidden.
				layoutControlItemTemporaryInfo.Visibility = (value != null).ToLayoutVisibility();
				// The designer starts the info item at LayoutVisibility.Never, so an ordinary edit
				// shows only the name until this setter runs.
				layoutControlItemName.Visibility = (value == null).ToLayoutVisibility();
			}
		}

		/// <summary>
		/// Builds a temporary policy for one employee over startDate..endDate, with basePolicy as
		/// the starting point. The dialog edits basePolicy itself, not a copy. It returns null if
		/// the connection can't be re-established after the dialog closes, if saving threw, or if
		/// the object is still new, meaning it was never saved (for example, the user cancelled).
		/// </summary>
		public static DbPolicy GetNewTemporary(System.Windows.Forms.Form owner, DbEmployee employee,
			DbPolicy basePolicy, DateTime startDate, DateTime endDate)
		{
			// The dialog is disposed when the method returns. The result is read from EditObject
			// inside the using block, before disposal.
			using (var dialog = new Policy())
			{
				// EditObject must be assigned before FromObject and before the casts below, which
				// all read it back.
				dialog.EditObject = basePolicy;
				// The form must be filled from the object before Temporary is set and the name is
				// replaced. Otherwise FromObject would write the base policy's name back over the
				// GUID.
				dialog.FromObject(dialog.EditObject);
				((DbPolicy) dialog.EditObject).Temporary = true;
				// A fresh GUID gives each temporary policy a distinct name without asking the
				// user, since the name field is hidden for temporary policies.
				dialog.textEditName.Text = Guid.NewGuid().ToString();
				// Beyond the label, this also arms the multi-day confirmation in ValidateFields,
				// which does nothing while TemporaryInfo is null.
				dialog.TemporaryInfo = new TemporaryInfoClass(employee, startDate, endDate);
				// Blocks until the user closes the form. Any validation and saving the base form
				// performs on confirmation happen during this call.
				dialog.ShowDialog(owner);

				// This check runs after the dialog closes, so a dropped connection makes the
				// result null even when the user confirmed.
				if (!Ws.EnsureValidConnection(employee))
					return null;

				// Both tests must pass. For example, a confirmed and saved dialog has no
				// UnhandledException and IsNew false, so the caller gets back the same object it
				// passed as basePolicy, now Temporary and carrying the GUID name.
				return (DbPolicy) (dialog.UnhandledException == null && !((DbPolicy) dialog.EditObject).IsNew ? dialog.EditObject : null);
			}
		}

		/// <summary>
		/// The reward check boxes are created at run time in FillAwardsAndPenalizations rather than
		/// by the designer, so they are disposed here explicitly alongside components.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The run-time reward check boxes are released only when components exists. The
			// null-conditional calls cover a form disposed before FillAwardsAndPenalizations ran.
			if (disposing && components != null)
			{
				CheckEditGiveAttendanceReward?.Dispose();
				CheckEditGivePunctualityReward?.Dispose();
				CheckEditGivePunctualityRewardConsideringDelays?.Dispose();
				CheckEditGivePunctualityRewardConsideringDelaysTime?.Dispose();
				CheckEditHandleAttendanceAndPunctualityRewardsAsOne?.Dispose();
				components.Dispose();
			}

			// The base class is called whether or not disposing is true, so it can release its own
			// resources in both paths.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Names the object type this form edits. The casts to DbPolicy in GetNewTemporary depend
		/// on EditObject being of this type.
		/// </summary>
		protected override Type GetEditObjectType()
		{
			return typeof(DbPolicy);
		}

		/// <summary>
		/// The base texts are localized first. The Spanish source strings then pass through
		/// Local.GetString and overwrite the "#"-prefixed texts set in InitializeComponent for the
		/// caption, tabs, name label and link.
		/// </summary>
		protected override void Localize()
		{
			base.Localize();
			Text = Local.GetString(@"Políticas");
			hyperLinkEditRestoreDefaults.Text = Local.GetString(@"Restaurar valores predeterminados");
			xtraTabPageAttendance.Text = Local.GetString(@"Asistencia");
			xtraTabPageEnter.Text = Local.GetString(@"Entrada");
			xtraTabPageMeal.Text = Local.GetString(@"Comida");
			xtraTabPageLeave.Text = Local.GetString(@"Salida");
			xtraTabPageMiscellaneous.Text = Local.GetString(@"Misceláneos");
			xtraTabPageOvertime.Text = Local.GetString(@"Tiempo extra");
			xtraTabPageAwardsAndPenalizations.Text = Local.GetString(@"Premios y sanciones");
			layoutControlItemName.Text = Local.GetString(@"Nombre");
		}

		protected override void OnLoad(EventArgs e)
		{
			// The base load runs before the sheet colours and focus are changed, so these settings
			// apply on top of whatever the base does.
			base.OnLoad(e);

			// The designer gives each sheet SystemColors.Control as its background. Making the
			// sheets transparent at load lets the tab page background show through instead.
			foreach (var controlSheet in this.GetAllControls<ControlSheet>())
				controlSheet.BackColor = Color.Transparent;

			// Focuses the control nearest the top of the screen, and TabIndex breaks ties between
			// controls on the same row. First() throws if the form has no controls.
			this.GetAllControls()
				.OrderBy(o => o.PointToScreen(Point.Empty).Y)
				.ThenBy(o => o.TabIndex)
				.First()
				.FocusEx();
		}

		/// <summary>
		/// After base validation passes, a temporary policy spanning more than one day needs an
		/// explicit yes before it is saved. Single-day and non-temporary policies skip the prompt.
		/// </summary>
		protected override bool ValidateFields(IDataItem editObject)
		{
			// Base validation runs first, and its failure short-circuits the prompt below.
			var result = base.ValidateFields(editObject);

			// Start and End are compared as full DateTime values, including time of day. For
			// example, Start = End on the 3rd means no prompt, while the 3rd to the 5th prompts
			// for 3 days.
			if (result && TemporaryInfo != null && TemporaryInfo.Start != TemporaryInfo.End)
			{
				var message = Local.GetString(
					"Esta acción cambiará las políticas del empleado \"{0}\" para todos los días entre el {1:D} y el {2:D}.\n\n¿Confirma que desea hacer el cambio para los {3} días señalados?");

				// The day count includes both ends, so 3 to 5 of a month gives 2 + 1 = 3 days.
				// Duration() keeps the count positive even if End precedes Start, and .Date
				// ignores any time of day.
				message = string.Format(CultureInfo.CurrentCulture, message, TemporaryInfo.Employee.FullName,
					TemporaryInfo.Start, TemporaryInfo.End,
					(TemporaryInfo.End.Date - TemporaryInfo.Start.Date).Duration().TotalDays + 1);

				// Answering No makes validation fail, so nothing is saved.
				result = MsgBox.AskNoOrYes(this, message);
			}

			// The result is false if either the base check failed or the user answered No.
			// Otherwise it is true.
			return result;
		}

		/// <summary>
		/// Shared by both reward check boxes. Merging the rewards into one is offered only while
		/// both rewards are granted.
		/// </summary>
		private void CheckEditGiveAttendanceRewardchkGivePunctualityReward_CheckedChanged(object sender, EventArgs e)
		{
			// Example: attendance checked and punctuality unchecked gives false, so the merge box
			// is greyed out. Disabling it does not clear its Checked value.
			CheckEditHandleAttendanceAndPunctualityRewardsAsOne.Enabled = CheckEditGiveAttendanceReward.Checked &&
			                                                              CheckEditGivePunctualityReward.Checked;
		}

		/// <summary>
		/// Builds two radio groups on the Attendance tab: one for a missed working day
		/// (AbsencePolicy) and one for attendance on a non-working day
		/// (AttendanceInDayShouldNotWorkPolicy).
		/// </summary>
		private void FillAttendance()
		{
			// Each radio group is keyed by the DbPolicy member name, and each radio button carries
			// one enum value of that member. Renaming the member through nameof keeps the group
			// bound to it.
			const string absencePolicyName = nameof(DbPolicy.AbsencePolicy);
			const string rulesDaysPolicyName = nameof(DbPolicy.AttendanceInDayShouldNotWorkPolicy);

			// The label's Text is filled in after creation. The label also serves as the parent
			// control that the radio buttons are attached under.
			var labelControlAttendance = controlSheetAttendance.AddLabel(null);

			labelControlAttendance.Text =
				Local.GetString(@"Si el empleado <b>no asiste</b> en un día laborable");

			// The first argument places the radio under the label, the second names the group, and
			// the third is the enum value that the radio stands for.
			controlSheetAttendance.AddRadioCheckEdit(labelControlAttendance, absencePolicyName,
				AbsencePolicy.Normal).Text =
					Local.GetString(@"Considerar como falta");

			controlSheetAttendance.AddRadioCheckEdit(labelControlAttendance, absencePolicyName,
				AbsencePolicy.Envelope).Text =
					Local.GetString(@"Considerar como tiempo en contra");

			controlSheetAttendance.AddRadioCheckEdit(labelControlAttendance, absencePolicyName,
				AbsencePolicy.CheckBoth).Text =
					Local.GetString(@"Registrar asistencia automáticamente");

			controlSheetAttendance.AddRadioCheckEdit(labelControlAttendance, absencePolicyName,
				AbsencePolicy.Ignore).Text =
					Local.GetString(@"Ignorar");

			// The separator visually closes the absence group before the non-working-day group
			// starts.
			controlSheetAttendance.AddSeparator();

			controlSheetAttendance.AddLabel(null).Text =
				Local.GetString(@"Si el empleado <b>asiste en un día no laborable</b>");

			controlSheetAttendance.AddRadioCheckEdit(labelControlAttendance, rulesDaysPolicyName,
				AttendanceInDayShouldNotWorkPolicy.Appreciate).Text =
					Local.GetString(@"Considerar como tiempo a favor");

			controlSheetAttendance.AddRadioCheckEdit(labelControlAttendance, rulesDaysPolicyName,
				AttendanceInDayShouldNotWorkPolicy.Extra).Text =
					Local.GetString(@"Considerar como tiempo extra");

			controlSheetAttendance.AddRadioCheckEdit(labelControlAttendance, rulesDaysPolicyName,
				AttendanceInDayShouldNotWorkPolicy.Delete).Text =
					Local.GetString(@"Borrar asistencia");

			controlSheetAttendance.AddRadioCheckEdit(labelControlAttendance, rulesDaysPolicyName,
				AttendanceInDayShouldNotWorkPolicy.Ignore).Text =
					Local.GetString(@"Ignorar");

			controlSheetAttendance.AddSeparator();
		}

		/// <summary>
		/// Builds the Rewards section (attendance and punctuality rewards with their limits) and
		/// the Sanctions section (turning delays into absences). The first argument of each Add
		/// call is the control that the new editor is placed under, which produces the nesting
		/// shown on the tab.
		/// </summary>
		private void FillAwardsAndPenalizations()
		{
			var labelControlRewards = controlSheetAwardsAndPenalizations.AddLabel(null);
			labelControlRewards.Text = Local.GetString(@"<b>Premios</b>");

			// These two check boxes are named after the form fields, not after DbPolicy members,
			// so they are kept in fields for the CheckedChanged handlers.
			CheckEditGiveAttendanceReward =
				controlSheetAwardsAndPenalizations.AddCheckEdit(labelControlRewards, nameof(CheckEditGiveAttendanceReward));
			// The same handler is attached to both reward check boxes, because the merge option
			// depends on the pair together.
			CheckEditGiveAttendanceReward.CheckedChanged += CheckEditGiveAttendanceRewardchkGivePunctualityReward_CheckedChanged;
			CheckEditGiveAttendanceReward.Text = Local.GetString(@"Otorgar premio de asistencia");

			// Child controls are named with a type prefix plus the DbPolicy member name, for
			// example "SpinEdit" + AttendanceRewardMaxAbsences. Keep the prefix matching the
			// control type when changing one.
			controlSheetAwardsAndPenalizations
				.AddSpinEdit(CheckEditGiveAttendanceReward, "SpinEdit" + nameof(DbPolicy.AttendanceRewardMaxAbsences), 0, 999).Text =
				Local.GetString(@"Faltas máximas permitidas");

			// Created after the attendance reward, so the shared handler can be wired to both
			// boxes only once both exist.
			CheckEditGivePunctualityReward =
				controlSheetAwardsAndPenalizations.AddCheckEdit(labelControlRewards, nameof(CheckEditGivePunctualityReward));
			CheckEditGivePunctualityReward.CheckedChanged +=
				CheckEditGiveAttendanceRewardchkGivePunctualityReward_CheckedChanged;
			CheckEditGivePunctualityReward.Text = Local.GetString(@"Otorgar premio de puntualidad");

			// The delay-count and delay-time criteria each hang under the punctuality reward.
			// Their handlers below keep at least one of them checked.
			CheckEditGivePunctualityRewardConsideringDelays = controlSheetAwardsAndPenalizations
				.AddCheckEdit(CheckEditGivePunctualityReward, nameof(CheckEditGivePunctualityRewardConsideringDelays));
			// This handler and the one on the time criterion each react to the other box being
			// unchecked.
			CheckEditGivePunctualityRewardConsideringDelays.CheckedChanged +=
				GivePunctualityRewardConsideringDelaysCheck_CheckedChanged;
			CheckEditGivePunctualityRewardConsideringDelays.Text = Local.GetString(@"De acuerdo al número de retardos");

			// Accepts from 0 to 999 delays and is placed under the delay-count criterion.
			controlSheetAwardsAndPenalizations.AddSpinEdit(CheckEditGivePunctualityRewardConsideringDelays,
				"SpinEdit" + nameof(DbPolicy.PunctualityRewardMaxDelays), 0, 999).Text = Local.GetString(@"Retardos máximos permitidos");

			CheckEditGivePunctualityRewardConsideringDelaysTime = controlSheetAwardsAndPenalizations
				.AddCheckEdit(CheckEditGivePunctualityReward,
					nameof(CheckEditGivePunctualityRewardConsideringDelaysTime));
			CheckEditGivePunctualityRewardConsideringDelaysTime.CheckedChanged +=
				GivePunctualityRewardConsideringDelaysTimeCheck_CheckedChanged;
			CheckEditGivePunctualityRewardConsideringDelaysTime.Text =
				Local.GetString(@"De acuerdo al tiempo de retardos");

			// Unlike the ShortTimeSpan editors elsewhere, this uses TimeSpanSelector and allows
			// zero as its lowest value.
			controlSheetAwardsAndPenalizations.AddTimeSpan(CheckEditGivePunctualityRewardConsideringDelaysTime,
				"TimeSpanSelector" + nameof(DbPolicy.PunctualityRewardMaxDelaysTime), TimeSpan.Zero, TimeSpanSelector.DefaultMaxValue).Text =
					Local.GetString(@"Tiempo de retardos máximo permitido");

			// Placed directly under the Rewards label rather than under either reward, because it
			// depends on both of them.
			CheckEditHandleAttendanceAndPunctualityRewardsAsOne = controlSheetAwardsAndPenalizations.AddCheckEdit(
				labelControlRewards, nameof(CheckEditHandleAttendanceAndPunctualityRewardsAsOne));
			CheckEditHandleAttendanceAndPunctualityRewardsAsOne.Text =
				Local.GetString(@"Tratar premios de asistencia y puntualidad como uno solo");
			// Starts disabled and is enabled by the shared handler once both rewards are checked.
			CheckEditHandleAttendanceAndPunctualityRewardsAsOne.Enabled = false;

			// The separator divides the rewards part from the sanctions part.
			controlSheetAwardsAndPenalizations.AddSeparator();

			var labelControlPunishments = controlSheetAwardsAndPenalizations.AddLabel(null);
			labelControlPunishments.Text = Local.GetString(@"<b>Sanciones</b>");

			// Sanction check boxes follow the usual "CheckEdit" + DbPolicy member naming. Unlike
			// the reward boxes, they are not kept in fields because no handler needs them.
			var chkConvertDelayInAbsence = controlSheetAwardsAndPenalizations.AddCheckEdit(labelControlPunishments,
				"CheckEdit" + nameof(DbPolicy.ConvertDelayInAbsence));
			chkConvertDelayInAbsence.Text = Local.GetString(@"Convertir retardo en falta");
			// A single delay must last at least 1 minute to count toward conversion.
			controlSheetAwardsAndPenalizations.AddShortTimeSpan(chkConvertDelayInAbsence,
					"ShortTimeSpan" + nameof(DbPolicy.ConvertDelayInAbsenceMinDelayTime), TimeSpan.FromMinutes(1),
					ShortTimeSpan.DefaultMaxValue)
				.Text = Local.GetString(@"Tiempo de retardo necesario para convertir en falta");

			var chkConvertDelaysInAbsence = controlSheetAwardsAndPenalizations
				.AddCheckEdit(labelControlPunishments, "CheckEdit" + nameof(DbPolicy.ConvertDelaysInAbsence));
			chkConvertDelaysInAbsence.Text =
				Local.GetString(@"Convertir varios retardos en falta");

			// The accumulated-delays count starts at 2, so the smallest value the user can pick is
			// two delays.
			controlSheetAwardsAndPenalizations.AddSpinEdit(chkConvertDelaysInAbsence,
					"SpinEdit" + nameof(DbPolicy.ConvertDelaysInAbsenceMinDelays), 2, 999).Text =
				Local.GetString(@"Retardos que deben acumularse para convertir en falta");
		}

		/// <summary>
		/// Builds three radio groups on the Enter tab: early arrival, time worked before the entry
		/// time, and late arrival. The late-arrival group nests a tolerance option under its first
		/// radio.
		/// </summary>
		private void FillEnter()
		{
			const string earlyEnterPolicyName = nameof(DbPolicy.EarlyEnterPolicy);
			const string earlyEnterTimePolicyName = nameof(DbPolicy.EarlyEnterTimePolicy);
			const string delayPolicyName = nameof(DbPolicy.DelayPolicy);

			var labelControlEnter = controlSheetEnter.AddLabel(null);

			labelControlEnter.Text =
				Local.GetString(@"Si el empleado <b>llega antes</b> de la hora de entrada");

			controlSheetEnter.AddRadioCheckEdit(labelControlEnter, earlyEnterPolicyName,
				EarlyEnterPolicy.Normal).Text =
					Local.GetString(@"Preservar la hora de entrada real");

			// Kept in a local variable so that the threshold editor below can be nested under this
			// radio.
			var radioEnterPreserveSignificant = controlSheetEnter.AddRadioCheckEdit(labelControlEnter, earlyEnterPolicyName,
				EarlyEnterPolicy.PreserveSignificant);
			radioEnterPreserveSignificant.Text =
				Local.GetString(@"Preservar la hora de entrada real solo si llega con un tiempo de anticipación significativo");

			// The significance threshold is at least 2 minutes. Compare the tolerance, daily
			// overtime limit and single-delay conversion editors, which start at 1 minute.
			controlSheetEnter.AddShortTimeSpan(radioEnterPreserveSignificant,
				"ShortTimeSpan" + nameof(DbPolicy.EarlyEnterPreserveTime), TimeSpan.FromMinutes(2),
				ShortTimeSpan.DefaultMaxValue).Text =
					Local.GetString(@"Tiempo mínimo para preservar la hora de entrada real");

			// Third option of the early-arrival group. It uses the schedule's entry time instead
			// of the recorded one.
			controlSheetEnter.AddRadioCheckEdit(labelControlEnter, earlyEnterPolicyName,
				EarlyEnterPolicy.Ignore).Text =
					Local.GetString(@"Asignar la hora de entrada definida en el horario");

			controlSheetEnter.AddSeparator();

			var labelControlEarlyTime = controlSheetEnter.AddLabel(null);

			labelControlEarlyTime.Text =
				Local.GetString(@"Si hay <b>tiempo laborado antes</b> de la hora de entrada");

			// The group uses the generic PositiveBalanceTimePolicy enum, which the Leave and Meal
			// tabs also use for their own members.
			controlSheetEnter.AddRadioCheckEdit(labelControlEarlyTime, earlyEnterTimePolicyName,
				PositiveBalanceTimePolicy.Appreciate).Text =
					Local.GetString(@"Considerar como tiempo a favor");

			controlSheetEnter.AddRadioCheckEdit(labelControlEarlyTime, earlyEnterTimePolicyName,
				PositiveBalanceTimePolicy.Extra).Text =
					Local.GetString(@"Considerar como tiempo extra");

			controlSheetEnter.AddRadioCheckEdit(labelControlEarlyTime, earlyEnterTimePolicyName,
				PositiveBalanceTimePolicy.Ignore).Text =
					Local.GetString(@"Ignorar");

			controlSheetEnter.AddSeparator();

			var labelControlDelayPolicy = controlSheetEnter.AddLabel(null);

			labelControlDelayPolicy.Text =
				Local.GetString(@"Si el empleado <b>llega después</b> de la hora de entrada");

			// Kept in a local variable because the tolerance settings hang under it.
			var radioDelay = controlSheetEnter.AddRadioCheckEdit(labelControlDelayPolicy, delayPolicyName,
				DelayPolicy.Normal);
			radioDelay.Text = Local.GetString(@"Considerar como retardo");

			// Nested under radioDelay. Its own children are the tolerance time and the
			// fix-to-schedule option, giving three levels of nesting.
			var chkTolerance = controlSheetEnter.AddCheckEdit(radioDelay, "CheckEdit" + nameof(DbPolicy.AllowDelayTolerance));
			chkTolerance.Text = Local.GetString(@"Conceder tolerancia de retardo");

			controlSheetEnter.AddShortTimeSpan(chkTolerance, "ShortTimeSpan" + nameof(DbPolicy.DelayToleranceTime),
				TimeSpan.FromMinutes(1), ShortTimeSpan.DefaultMaxValue).Text =
					Local.GetString(@"Tiempo de tolerancia");

			// The message contains a literal \n, so its text spans two lines on the sheet.
			controlSheetEnter.AddCheckEdit(chkTolerance, "CheckEdit" + nameof(DbPolicy.DelayFixIfInTolerance)).Text =
				Local.GetString(
					"Si está dentro del tiempo de tolerancia\nentonces asignar la hora de entrada definida en el horario");

			controlSheetEnter.AddRadioCheckEdit(labelControlDelayPolicy, delayPolicyName,
				DelayPolicy.FixEnter).Text =
					Local.GetString(@"Asignar la hora de entrada definida en el horario");

			controlSheetEnter.AddRadioCheckEdit(labelControlDelayPolicy, delayPolicyName,
				DelayPolicy.Ignore).Text =
					Local.GetString(@"Ignorar");
		}

		/// <summary>
		/// Mirrors FillEnter for the leave side with three radio groups: late leave, time worked
		/// after the leave time, and early leave. It ends with a top-level check box for automatic
		/// leave registration.
		/// </summary>
		private void FillLeave()
		{
			const string lateLeavePolicyName = nameof(DbPolicy.LateLeavePolicy);
			const string lateLeaveTimePolicyName = nameof(DbPolicy.LateLeaveTimePolicy);
			const string earlyLeavePolicyName = nameof(DbPolicy.EarlyLeavePolicy);
			const string registerUnregisteredLeaveName = nameof(DbPolicy.RegisterUnregisteredLeave);

			var labelControlLateLeavePolicy = controlSheetLeave.AddLabel(null);
			labelControlLateLeavePolicy.Text =
				Local.GetString(@"Si el empleado <b>sale después</b> de la hora de salida");

			controlSheetLeave.AddRadioCheckEdit(labelControlLateLeavePolicy, lateLeavePolicyName,
				LateLeavePolicy.Normal).Text =
					Local.GetString(@"Preservar la hora de salida real");

			// Kept in a local variable so that the minimum-time editor can be nested under it.
			var radioLatePreserveSignificant = controlSheetLeave.AddRadioCheckEdit(labelControlLateLeavePolicy,
				lateLeavePolicyName, LateLeavePolicy.PreserveSignificant);
			radioLatePreserveSignificant.Text =
				Local.GetString(@"Preservar la hora de salida real solo si sale con un tiempo de demora significativo");

			// As on the Enter tab, the minimum time to keep the real leave time is at least 2
			// minutes.
			controlSheetLeave.AddShortTimeSpan(radioLatePreserveSignificant,
				"ShortTimeSpan" + nameof(DbPolicy.LateLeavePreserveTime), TimeSpan.FromMinutes(2),
				ShortTimeSpan.DefaultMaxValue).Text =
					Local.GetString(@"Tiempo mínimo para preservar la hora de salida real");

			controlSheetLeave.AddRadioCheckEdit(labelControlLateLeavePolicy, lateLeavePolicyName,
				LateLeavePolicy.Fix).Text =
					Local.GetString(@"Asignar la hora de salida definida en el horario");

			controlSheetLeave.AddSeparator();

			var labelControlLateLeaveTimePolicy = controlSheetLeave.AddLabel(null);

			labelControlLateLeaveTimePolicy.Text =
				Local.GetString(@"Si <b>hay tiempo laborado después</b> de la hora de salida");

			controlSheetLeave.AddRadioCheckEdit(labelControlLateLeaveTimePolicy, lateLeaveTimePolicyName,
				PositiveBalanceTimePolicy.Appreciate).Text =
					Local.GetString(@"Considerar como tiempo a favor");

			controlSheetLeave.AddRadioCheckEdit(labelControlLateLeaveTimePolicy, lateLeaveTimePolicyName,
				PositiveBalanceTimePolicy.Extra).Text =
					Local.GetString(@"Considerar como tiempo extra");

			controlSheetLeave.AddRadioCheckEdit(labelControlLateLeaveTimePolicy, lateLeaveTimePolicyName,
				PositiveBalanceTimePolicy.Ignore).Text =
					Local.GetString(@"Ignorar");

			controlSheetLeave.AddSeparator();

			var labelControlEarlyLeavePolicy = controlSheetLeave.AddLabel(null);

			labelControlEarlyLeavePolicy.Text =
				Local.GetString(@"Si el empleado <b>sale antes</b> de la hora de salida");

			controlSheetLeave.AddRadioCheckEdit(labelControlEarlyLeavePolicy, earlyLeavePolicyName,
				EarlyLeavePolicy.Normal).Text =
					Local.GetString(@"Considerar como salida antes de tiempo");

			controlSheetLeave.AddRadioCheckEdit(labelControlEarlyLeavePolicy, earlyLeavePolicyName,
				EarlyLeavePolicy.FixLeave).Text =
					Local.GetString(@"Asignar la hora de salida definida en el horario");

			controlSheetLeave.AddRadioCheckEdit(labelControlEarlyLeavePolicy, earlyLeavePolicyName,
				EarlyLeavePolicy.Ignore).Text =
					Local.GetString(@"Ignorar");

			controlSheetLeave.AddSeparator();

			// A null parent places the check box at the top level of the sheet. The member name
			// comes from the constant declared above, joined to the "CheckEdit" prefix.
			controlSheetLeave.AddCheckEdit(null, "CheckEdit" + registerUnregisteredLeaveName).Text =
				Local.GetString(@"Registrar salida automáticamente si el empleado omite hacerlo");
		}

		/// <summary>
		/// Builds the Meal tab: two automatic-correction check boxes, a radio group for time worked
		/// during the meal, and two check boxes for early start and late return.
		/// </summary>
		private void FillMeal()
		{
			const string attendedMealTimePolicyName = nameof(DbPolicy.AttendedMealTimePolicy);

			controlSheetMeal.AddCheckEdit(null, "CheckEdit" + nameof(DbPolicy.RegisterUnregisteredMeal)).Text =
				Local.GetString(@"Registrar comida automáticamente si el empleado omite hacerlo");


			controlSheetMeal.AddCheckEdit(null, "CheckEdit" + nameof(DbPolicy.ExtendShortMeal)).Text =
				Local.GetString(@"Extender salida a comer y regreso de comida si el empleado registra menos tiempo del que tiene asignado");

			controlSheetMeal.AddSeparator();

			var labelControlAttendanceTimePolicy = controlSheetMeal.AddLabel(null);

			labelControlAttendanceTimePolicy.Text =
				Local.GetString(@"Si hay <b>tiempo laborado</b> durante el tiempo de comida");

			// Same three PositiveBalanceTimePolicy choices as on the Enter and Leave tabs, here
			// bound to AttendedMealTimePolicy.
			controlSheetMeal.AddRadioCheckEdit(labelControlAttendanceTimePolicy, attendedMealTimePolicyName,
				PositiveBalanceTimePolicy.Appreciate).Text =
					Local.GetString(@"Considerar como tiempo a favor");

			controlSheetMeal.AddRadioCheckEdit(labelControlAttendanceTimePolicy, attendedMealTimePolicyName,
				PositiveBalanceTimePolicy.Extra).Text =
					Local.GetString(@"Considerar como tiempo extra");

			controlSheetMeal.AddRadioCheckEdit(labelControlAttendanceTimePolicy, attendedMealTimePolicyName,
				PositiveBalanceTimePolicy.Ignore).Text =
					Local.GetString(@"Ignorar");

			controlSheetMeal.AddSeparator();

			controlSheetMeal.AddCheckEdit(null, "CheckEdit" + nameof(DbPolicy.CalculateEarlyMealStart)).Text =
				Local.GetString(@"Considerar salidas a comer antes de tiempo");

			controlSheetMeal.AddCheckEdit(null, "CheckEdit" + nameof(DbPolicy.CalculateLateMealEnd)).Text =
				Local.GetString(@"Considerar retardos en el regreso de comida");
		}

		/// <summary>
		/// Builds the Miscellaneous tab with three top-level check boxes. The last one has a
		/// minimum-time editor nested under it.
		/// </summary>
		private void FillMiscellaneous()
		{
			controlSheetMiscellaneous.AddCheckEdit(null, "CheckEdit" + nameof(DbPolicy.DeleteExtraEvents)).Text =
				Local.GetString(@"Desechar registros excendentes");

			controlSheetMiscellaneous.AddCheckEdit(null, "CheckEdit" + nameof(DbPolicy.DeleteEventsFromUnknownPlaces)).Text =
				Local.GetString(@"No considerar registros móviles hechos desde lugares desconocidos");

			var chkDiscardPositiveBalanceTimeIfLittle = controlSheetMiscellaneous.AddCheckEdit(null,
				"CheckEdit" + nameof(DbPolicy.DiscardPositiveBalanceTimeIfLittle));
			chkDiscardPositiveBalanceTimeIfLittle.Text =
				Local.GetString(@"Desechar el tiempo a favor del día si no es significativo");

			// The kept positive balance has a 2-minute minimum, the same as the overtime discard
			// threshold.
			controlSheetMiscellaneous.AddShortTimeSpan(chkDiscardPositiveBalanceTimeIfLittle,
				"ShortTimeSpan" + nameof(DbPolicy.DiscardPositiveBalanceTimeIfLittlePreserveTime), TimeSpan.FromMinutes(2),
				ShortTimeSpan.DefaultMaxValue).Text =
					Local.GetString(@"Tiempo a favor mínimo que debe acumularse para ser conservado");
		}

		/// <summary>
		/// Builds the Overtime tab: an optional daily limit, an optional discard threshold, two
		/// options that offset negative balance first, and the country-dependent double/triple
		/// categorisation.
		/// </summary>
		private void FillOvertime()
		{
			const string overtimeCategorizationPolicyName = nameof(DbPolicy.OvertimeCategorization);

			var chkLimitDailyOvertime = controlSheetOvertime.AddCheckEdit(null, "CheckEdit" + nameof(DbPolicy.LimitDailyOvertime));
			chkLimitDailyOvertime.Text = Local.GetString(@"Limitar el tiempo extra del día");

			// The daily overtime limit is at least 1 minute.
			controlSheetOvertime.AddShortTimeSpan(chkLimitDailyOvertime,
				"ShortTimeSpan" + nameof(DbPolicy.LimitDailyOvertimeMaxTime), TimeSpan.FromMinutes(1),
				ShortTimeSpan.DefaultMaxValue).Text =
					Local.GetString(@"Tiempo extra máximo permitido en el día");

			var chkDiscardOvertimeIfLittle = controlSheetOvertime.AddCheckEdit(null,
				"CheckEdit" + nameof(DbPolicy.DiscardOvertimeIfLittle));
			chkDiscardOvertimeIfLittle.Text =
				Local.GetString(@"Desechar el tiempo extra del día si no es significativo");

			// Overtime shorter than this time, with a minimum of 2 minutes, is the amount the
			// check box above refers to.
			controlSheetOvertime.AddShortTimeSpan(chkDiscardOvertimeIfLittle,
				"ShortTimeSpan" + nameof(DbPolicy.DiscardOvertimeIfLittlePreserveTime), TimeSpan.FromMinutes(2),
				ShortTimeSpan.DefaultMaxValue).Text =
					Local.GetString(@"Tiempo extra mínimo que debe acumularse para no ser desechado");

			// This option settles the day's negative balance. The next one does the same at period
			// level.
			controlSheetOvertime
				.AddCheckEdit(null, "CheckEdit" + nameof(DbPolicy.AllowDayOvertimeToReduceNegativeDayBalanceTime)).Text =
				Local.GetString(@"Saldar tiempo en contra del día antes de contabilizar tiempo extra");

			controlSheetOvertime.AddCheckEdit(null, "CheckEdit" + nameof(DbPolicy.AllowOvertimeToReduceNegativeBalanceTime)).Text =
				Local.GetString(@"Saldar tiempo en contra del periodo antes de contabilizar tiempo extra");

			controlSheetOvertime.AddSeparator();

			// The double/triple overtime options are built only for the Mexico tenant. Elsewhere
			// the OvertimeCategorization controls don't exist on the form.
			if (Product.Country == IxdaTor.Util.Country.Mexico)
			{
				var labelControlOvertimeCategorization = controlSheetOvertime.AddLabel(null);
				labelControlOvertimeCategorization.Text =
					Local.GetString(@"Tiempo extra <b>doble y triple</b>");

				// General means no double/triple split, and it is the first radio of the group.
				controlSheetOvertime.AddRadioCheckEdit(labelControlOvertimeCategorization, overtimeCategorizationPolicyName,
					OvertimeCategorization.General).Text =
						Local.GetString(@"Considerar tiempo extra general");

				var radioDailyDoubleTripleOvertime = controlSheetOvertime.AddRadioCheckEdit(labelControlOvertimeCategorization,
					overtimeCategorizationPolicyName, OvertimeCategorization.DailyDoubleTriple);
				radioDailyDoubleTripleOvertime.Text =
					Local.GetString(@"Considerar tiempo extra doble y triple diario");

				// A daily threshold with a minimum of 1 minute, nested under the daily
				// double/triple radio.
				controlSheetOvertime.AddShortTimeSpan(radioDailyDoubleTripleOvertime,
					"ShortTimeSpan" + nameof(DbPolicy.DailyOvertimeCategoryThreeStartTime), TimeSpan.FromMinutes(1),
					ShortTimeSpan.DefaultMaxValue).Text =
						Local.GetString(@"Tiempo diario a partir del cual comienza el tiempo extra triple");

				var radioWeeklyDoubleTripleOvertime = controlSheetOvertime.AddRadioCheckEdit(labelControlOvertimeCategorization,
					overtimeCategorizationPolicyName, OvertimeCategorization.WeeklyDoubleTriple);
				radioWeeklyDoubleTripleOvertime.Text =
					Local.GetString(@"Considerar tiempo extra doble y triple semanal");

				// The day-of-week combo is built against DbSchedule.BaseDate, so its days line up
				// with the dates schedules use.
				controlSheetOvertime.AddDayOfWeekComboBox(radioWeeklyDoubleTripleOvertime,
					"ComboBoxEx" + nameof(DbPolicy.WeeklyOvertimeCategoryThreeStartDayOfWeek), DbSchedule.BaseDate).Text =
						Local.GetString(@"Día de la semana en que inicia la cuenta");

				// The weekly threshold uses TimeSpanSelector with its own maximum, since a week's
				// total can exceed what the short editor used for daily values allows.
				controlSheetOvertime.AddTimeSpan(radioWeeklyDoubleTripleOvertime,
					"TimeSpanSelector" + nameof(DbPolicy.WeeklyOvertimeCategoryThreeStartTime), TimeSpan.FromMinutes(1),
					TimeSpanSelector.DefaultMaxValue).Text =
						Local.GetString(@"Tiempo semanal a partir del cual comienza el tiempo extra triple");
			}
		}

		/// <summary>
		/// If the user unchecks the delay-count criterion while the punctuality reward is on, the
		/// delay-time criterion is checked. The reward then never ends up with neither criterion.
		/// </summary>
		private void GivePunctualityRewardConsideringDelaysCheck_CheckedChanged(object sender, EventArgs e)
		{
			// Example: reward on and the count criterion just unchecked, so the time criterion
			// gets checked. Its own handler then sees it checked and changes nothing, so no loop
			// follows. When the reward is off, both criteria may end up unchecked.
			if (CheckEditGivePunctualityReward.Checked && !CheckEditGivePunctualityRewardConsideringDelays.Checked)
				CheckEditGivePunctualityRewardConsideringDelaysTime.Checked = true;
		}

		/// <summary>
		/// This mirrors the handler above: unchecking the time criterion forces the count criterion
		/// on.
		/// </summary>
		private void GivePunctualityRewardConsideringDelaysTimeCheck_CheckedChanged(object sender, EventArgs e)
		{
			// Checking the count box here fires the other handler, which finds the time box
			// unchecked but the count box checked and so does nothing.
			if (CheckEditGivePunctualityReward.Checked && !CheckEditGivePunctualityRewardConsideringDelaysTime.Checked)
				CheckEditGivePunctualityRewardConsideringDelays.Checked = true;
		}

		/// <summary>
		/// Wired in InitializeComponent to the link's OpenLink event. Every editor's value is
		/// overwritten except the name.
		/// </summary>
		private void HyperLinkEditRestoreDefaults_OpenLink(object sender, OpenLinkEventArgs e)
		{
			SetDefaultValues();
		}

		/// <summary>
		/// All sheets are held in BeginInit while every tab is filled and the defaults are applied,
		/// then released together. Defaults have to be set before EndInit so the sheets finish
		/// initialising with values in place.
		/// </summary>
		private void InitializeSettings()
		{
			// Puts every sheet into initialisation mode before any control is added.
			foreach (var controlSheet in this.GetAllControls<ControlSheet>())
				controlSheet.BeginInit();

			// The fill methods are independent of each other. The awards fill must still run
			// before SetDefaultValues, because the handlers it wires reference the reward check
			// boxes.
			FillAttendance();
			// The tab order on screen comes from InitializeComponent, not from the order of these
			// calls.
			FillEnter();
			FillMeal();
			FillLeave();
			FillOvertime();
			FillAwardsAndPenalizations();
			FillMiscellaneous();
			// Runs last, so every control the Fill methods created exists when the defaults are
			// mapped onto it.
			SetDefaultValues();

			// All sheets are released together only after the defaults have been applied.
			foreach (var controlSheet in this.GetAllControls<ControlSheet>())
				controlSheet.EndInit();
		}

		/// <summary>
		/// Fills the form from a brand-new DbPolicy, so every control shows the policy's default
		/// values. The current name is copied in so restoring defaults leaves the name the user
		/// typed.
		/// </summary>
		private void SetDefaultValues()
		{
			// A DbPolicy built on the current Ws.Session supplies the default values. Copying the
			// name keeps the mapping below from blanking the name field.
			var defaultPolicy = new DbPolicy(Ws.Session) {Name = textEditName.Text};
			// Copies the new object's members onto the form's controls, which are found through
			// the names the Fill methods gave them.
			DataFormMapping.ObjectToForm(this, defaultPolicy);

			// The new object only serves as a source of defaults. Reload runs after its values
			// have been copied onto the form.
			defaultPolicy.Reload();
		}

		/// <summary>
		/// Designer layout. It adds the name editor, the temporary-info label and the tab control
		/// to the base layoutControlMain, puts the restore link in the base panelExtra, and wires
		/// the link's OpenLink event. The sheets are left empty here for InitializeSettings to
		/// fill.
		/// </summary>
		private void InitializeComponent()
		{
			labelControlTemporaryInfo = new LabelControl();
			textEditName = new TextEdit();
			layoutControlItemName = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemTemporaryInfo = new DevExpress.XtraLayout.LayoutControlItem();
			xtraTabControlMain = new TabEx();
			xtraTabPageAttendance = new DevExpress.XtraTab.XtraTabPage();
			controlSheetAttendance = new ControlSheet();
			xtraTabPageEnter = new DevExpress.XtraTab.XtraTabPage();
			controlSheetEnter = new ControlSheet();
			xtraTabPageMeal = new DevExpress.XtraTab.XtraTabPage();
			controlSheetMeal = new ControlSheet();
			xtraTabPageLeave = new DevExpress.XtraTab.XtraTabPage();
			controlSheetLeave = new ControlSheet();
			xtraTabPageOvertime = new DevExpress.XtraTab.XtraTabPage();
			controlSheetOvertime = new ControlSheet();
			xtraTabPageAwardsAndPenalizations = new DevExpress.XtraTab.XtraTabPage();
			controlSheetAwardsAndPenalizations = new ControlSheet();
			xtraTabPageMiscellaneous = new DevExpress.XtraTab.XtraTabPage();
			controlSheetMiscellaneous = new ControlSheet();
			layoutControlItemTab = new DevExpress.XtraLayout.LayoutControlItem();
			hyperLinkEditRestoreDefaults = new HyperLinkEdit();
			((System.ComponentModel.ISupportInitialize) layoutControlMain).BeginInit();
			layoutControlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) layoutControlGroupMain).BeginInit();
			((System.ComponentModel.ISupportInitialize) layoutControlButtons).BeginInit();
			layoutControlButtons.SuspendLayout();
			panelExtra.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) textEditName.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) layoutControlItemName).BeginInit();
			((System.ComponentModel.ISupportInitialize) layoutControlItemTemporaryInfo).BeginInit();
			((System.ComponentModel.ISupportInitialize) xtraTabControlMain).BeginInit();
			xtraTabControlMain.SuspendLayout();
			xtraTabPageAttendance.SuspendLayout();
			xtraTabPageEnter.SuspendLayout();
			xtraTabPageMeal.SuspendLayout();
			xtraTabPageLeave.SuspendLayout();
			xtraTabPageOvertime.SuspendLayout();
			xtraTabPageAwardsAndPenalizations.SuspendLayout();
			xtraTabPageMiscellaneous.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) layoutControlItemTab).BeginInit();
			((System.ComponentModel.ISupportInitialize) hyperLinkEditRestoreDefaults.Properties).BeginInit();
			SuspendLayout();
			// 
			// layoutControlMain
			// 
			layoutControlMain.Controls.Add(xtraTabControlMain);
			layoutControlMain.Controls.Add(textEditName);
			layoutControlMain.Controls.Add(labelControlTemporaryInfo);
			layoutControlMain.Size = new System.Drawing.Size(664, 594);
			// 
			// layoutControlGroupMain
			// 
			layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				layoutControlItemName,
				layoutControlItemTemporaryInfo,
				layoutControlItemTab
			});
			layoutControlGroupMain.Size = new System.Drawing.Size(664, 594);
			// 
			// layoutControlButtons
			// 
			layoutControlButtons.Location = new System.Drawing.Point(200, 594);
			layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize =
				new System.Drawing.Rectangle(480, 338, 250, 350);
			layoutControlButtons.Size = new System.Drawing.Size(664, 57);
			layoutControlButtons.Controls.SetChildIndex(panelExtra, 0);
			layoutControlButtons.Controls.SetChildIndex(buttonExCancel, 0);
			layoutControlButtons.Controls.SetChildIndex(buttonExOK, 0);
			layoutControlButtons.Controls.SetChildIndex(buttonExClose, 0);
			// 
			// buttonExCancel
			// 
			buttonExCancel.Location = new System.Drawing.Point(558, 16);
			// 
			// buttonExOK
			// 
			buttonExOK.Location = new System.Drawing.Point(464, 16);
			// 
			// buttonExClose
			// 
			buttonExClose.Location = new System.Drawing.Point(370, 16);
			// 
			// panelExtra
			// 
			panelExtra.Controls.Add(hyperLinkEditRestoreDefaults);
			panelExtra.Size = new System.Drawing.Size(350, 25);
			// 
			// labelControlTemporaryInfo
			// 
			labelControlTemporaryInfo.AllowHtmlString = true;
			labelControlTemporaryInfo.AutoSizeMode = LabelAutoSizeMode.None;
			labelControlTemporaryInfo.Location = new System.Drawing.Point(335, 16);
			labelControlTemporaryInfo.Name = "labelControlTemporaryInfo";
			labelControlTemporaryInfo.Size = new System.Drawing.Size(313, 13);
			labelControlTemporaryInfo.StyleController = layoutControlMain;
			labelControlTemporaryInfo.TabIndex = 5;
			labelControlTemporaryInfo.Text = "TemporaryInfo";
			// 
			// textEditName
			// 
			textEditName.Location = new System.Drawing.Point(16, 32);
			textEditName.Name = "textEditName";
			textEditName.Size = new System.Drawing.Size(315, 20);
			textEditName.StyleController = layoutControlMain;
			textEditName.TabIndex = 4;
			// 
			// layoutControlItemName
			// 
			layoutControlItemName.Control = textEditName;
			layoutControlItemName.CustomizationFormText = "#Name";
			layoutControlItemName.Location = new System.Drawing.Point(0, 0);
			layoutControlItemName.Name = "lciName";
			layoutControlItemName.Size = new System.Drawing.Size(319, 40);
			layoutControlItemName.Text = "#Name";
			layoutControlItemName.TextLocation = DevExpress.Utils.Locations.Top;
			layoutControlItemName.TextSize = new System.Drawing.Size(35, 13);
			// 
			// layoutControlItemTemporaryInfo
			// 
			layoutControlItemTemporaryInfo.Control = labelControlTemporaryInfo;
			layoutControlItemTemporaryInfo.CustomizationFormText = "lciTemporaryInfo";
			layoutControlItemTemporaryInfo.Location = new System.Drawing.Point(319, 0);
			layoutControlItemTemporaryInfo.Name = "lciTemporaryInfo";
			layoutControlItemTemporaryInfo.Size = new System.Drawing.Size(317, 40);
			layoutControlItemTemporaryInfo.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItemTemporaryInfo.TextVisible = false;
			layoutControlItemTemporaryInfo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// xtraTabControlMain
			// 
			xtraTabControlMain.Location = new System.Drawing.Point(14, 64);
			xtraTabControlMain.Name = "xtraTabControlMain";
			xtraTabControlMain.SelectedTabPage = xtraTabPageAttendance;
			xtraTabControlMain.Size = new System.Drawing.Size(636, 530);
			xtraTabControlMain.TabIndex = 12;
			xtraTabControlMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[]
			{
				xtraTabPageAttendance,
				xtraTabPageEnter,
				xtraTabPageMeal,
				xtraTabPageLeave,
				xtraTabPageOvertime,
				xtraTabPageAwardsAndPenalizations,
				xtraTabPageMiscellaneous
			});
			// 
			// xtraTabPageAttendance
			// 
			xtraTabPageAttendance.Appearance.PageClient.BackColor = System.Drawing.Color.Black;
			xtraTabPageAttendance.Appearance.PageClient.Options.UseBackColor = false;
			xtraTabPageAttendance.Controls.Add(controlSheetAttendance);
			xtraTabPageAttendance.Name = "xtraTabPageAttendance";
			xtraTabPageAttendance.Size = new System.Drawing.Size(630, 502);
			xtraTabPageAttendance.Text = "#Attendance";
			// 
			// controlSheetAttendance
			// 
			controlSheetAttendance.Appearance.BackColor = System.Drawing.SystemColors.Control;
			controlSheetAttendance.Appearance.Options.UseBackColor = true;
			controlSheetAttendance.Dock = System.Windows.Forms.DockStyle.Fill;
			controlSheetAttendance.InnerPadding = new System.Windows.Forms.Padding(15);
			controlSheetAttendance.Location = new System.Drawing.Point(0, 0);
			controlSheetAttendance.Name = "controlSheetAttendance";
			controlSheetAttendance.Size = new System.Drawing.Size(630, 502);
			controlSheetAttendance.TabIndex = 0;
			controlSheetAttendance.TabStop = false;
			// 
			// xtraTabPageEnter
			// 
			xtraTabPageEnter.Controls.Add(controlSheetEnter);
			xtraTabPageEnter.Name = "xtraTabPageEnter";
			xtraTabPageEnter.Size = new System.Drawing.Size(630, 502);
			xtraTabPageEnter.Text = "#Enter";
			// 
			// controlSheetEnter
			// 
			controlSheetEnter.Appearance.BackColor = System.Drawing.SystemColors.Control;
			controlSheetEnter.Appearance.Options.UseBackColor = true;
			controlSheetEnter.Dock = System.Windows.Forms.DockStyle.Fill;
			controlSheetEnter.InnerPadding = new System.Windows.Forms.Padding(15);
			controlSheetEnter.Location = new System.Drawing.Point(0, 0);
			controlSheetEnter.Name = "controlSheetEnter";
			controlSheetEnter.Size = new System.Drawing.Size(630, 502);
			controlSheetEnter.TabIndex = 1;
			controlSheetEnter.TabStop = false;
			// 
			// xtraTabPageMeal
			// 
			xtraTabPageMeal.Controls.Add(controlSheetMeal);
			xtraTabPageMeal.Name = "xtraTabPageMeal";
			xtraTabPageMeal.Size = new System.Drawing.Size(630, 502);
			xtraTabPageMeal.Text = "#Meal";
			// 
			// controlSheetMeal
			// 
			controlSheetMeal.Appearance.BackColor = System.Drawing.SystemColors.Control;
			controlSheetMeal.Appearance.Options.UseBackColor = true;
			controlSheetMeal.Dock = System.Windows.Forms.DockStyle.Fill;
			controlSheetMeal.InnerPadding = new System.Windows.Forms.Padding(15);
			controlSheetMeal.Location = new System.Drawing.Point(0, 0);
			controlSheetMeal.Name = "controlSheetMeal";
			controlSheetMeal.Size = new System.Drawing.Size(630, 502);
			controlSheetMeal.TabIndex = 0;
			controlSheetMeal.TabStop = false;
			// 
			// xtraTabPageLeave
			// 
			xtraTabPageLeave.Controls.Add(controlSheetLeave);
			xtraTabPageLeave.Name = "xtraTabPageLeave";
			xtraTabPageLeave.Size = new System.Drawing.Size(630, 502);
			xtraTabPageLeave.Text = "#Leave";
			// 
			// controlSheetLeave
			// 
			controlSheetLeave.Appearance.BackColor = System.Drawing.SystemColors.Control;
			controlSheetLeave.Appearance.Options.UseBackColor = true;
			controlSheetLeave.Dock = System.Windows.Forms.DockStyle.Fill;
			controlSheetLeave.InnerPadding = new System.Windows.Forms.Padding(15);
			controlSheetLeave.Location = new System.Drawing.Point(0, 0);
			controlSheetLeave.Name = "controlSheetLeave";
			controlSheetLeave.Size = new System.Drawing.Size(630, 502);
			controlSheetLeave.TabIndex = 0;
			controlSheetLeave.TabStop = false;
			// 
			// xtraTabPageOvertime
			// 
			xtraTabPageOvertime.Controls.Add(controlSheetOvertime);
			xtraTabPageOvertime.Name = "xtraTabPageOvertime";
			xtraTabPageOvertime.Size = new System.Drawing.Size(630, 502);
			xtraTabPageOvertime.Text = "#Overtime";
			// 
			// controlSheetOvertime
			// 
			controlSheetOvertime.Appearance.BackColor = System.Drawing.SystemColors.Control;
			controlSheetOvertime.Appearance.Options.UseBackColor = true;
			controlSheetOvertime.Dock = System.Windows.Forms.DockStyle.Fill;
			controlSheetOvertime.InnerPadding = new System.Windows.Forms.Padding(15);
			controlSheetOvertime.Location = new System.Drawing.Point(0, 0);
			controlSheetOvertime.Name = "controlSheetOvertime";
			controlSheetOvertime.Size = new System.Drawing.Size(630, 502);
			controlSheetOvertime.TabIndex = 0;
			controlSheetOvertime.TabStop = false;
			// 
			// xtraTabPageAwardsAndPenalizations
			// 
			xtraTabPageAwardsAndPenalizations.Controls.Add(controlSheetAwardsAndPenalizations);
			xtraTabPageAwardsAndPenalizations.Name = "xtraTabPageAwardsAndPenalizations";
			xtraTabPageAwardsAndPenalizations.Size = new System.Drawing.Size(630, 502);
			xtraTabPageAwardsAndPenalizations.Text = "#AwardsAndPenalizations";
			// 
			// controlSheetAwardsAndPenalizations
			// 
			controlSheetAwardsAndPenalizations.Appearance.BackColor = System.Drawing.SystemColors.Control;
			controlSheetAwardsAndPenalizations.Appearance.Options.UseBackColor = true;
			controlSheetAwardsAndPenalizations.Dock = System.Windows.Forms.DockStyle.Fill;
			controlSheetAwardsAndPenalizations.InnerPadding = new System.Windows.Forms.Padding(15);
			controlSheetAwardsAndPenalizations.Location = new System.Drawing.Point(0, 0);
			controlSheetAwardsAndPenalizations.Name = "controlSheetAwardsAndPenalizations";
			controlSheetAwardsAndPenalizations.Size = new System.Drawing.Size(630, 502);
			controlSheetAwardsAndPenalizations.TabIndex = 0;
			controlSheetAwardsAndPenalizations.TabStop = false;
			// 
			// xtraTabPageMiscellaneous
			// 
			xtraTabPageMiscellaneous.Controls.Add(controlSheetMiscellaneous);
			xtraTabPageMiscellaneous.Name = "xtraTabPageMiscellaneous";
			xtraTabPageMiscellaneous.Size = new System.Drawing.Size(630, 502);
			xtraTabPageMiscellaneous.Text = "#Miscellaneous";
			// 
			// controlSheetMiscellaneous
			// 
			controlSheetMiscellaneous.Appearance.BackColor = System.Drawing.SystemColors.Control;
			controlSheetMiscellaneous.Appearance.Options.UseBackColor = true;
			controlSheetMiscellaneous.Dock = System.Windows.Forms.DockStyle.Fill;
			controlSheetMiscellaneous.InnerPadding = new System.Windows.Forms.Padding(15);
			controlSheetMiscellaneous.Location = new System.Drawing.Point(0, 0);
			controlSheetMiscellaneous.Name = "controlSheetMiscellaneous";
			controlSheetMiscellaneous.Size = new System.Drawing.Size(630, 502);
			controlSheetMiscellaneous.TabIndex = 0;
			controlSheetMiscellaneous.TabStop = false;
			// 
			// layoutControlItemTab
			// 
			layoutControlItemTab.Control = xtraTabControlMain;
			layoutControlItemTab.Location = new System.Drawing.Point(0, 40);
			layoutControlItemTab.Name = "layoutControlItemTab";
			layoutControlItemTab.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			layoutControlItemTab.Size = new System.Drawing.Size(636, 540);
			layoutControlItemTab.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			layoutControlItemTab.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItemTab.TextVisible = false;
			// 
			// hyperLinkEditRestoreDefaults
			// 
			hyperLinkEditRestoreDefaults.Dock = System.Windows.Forms.DockStyle.Top;
			hyperLinkEditRestoreDefaults.EditValue = "#RestoreDefaults";
			hyperLinkEditRestoreDefaults.Location = new System.Drawing.Point(0, 0);
			hyperLinkEditRestoreDefaults.Name = "hyperLinkEditRestoreDefaults";
			hyperLinkEditRestoreDefaults.Properties.AllowFocused = false;
			hyperLinkEditRestoreDefaults.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			hyperLinkEditRestoreDefaults.Properties.Appearance.Options.UseBackColor = true;
			hyperLinkEditRestoreDefaults.Properties.BorderStyle = BorderStyles.NoBorder;
			hyperLinkEditRestoreDefaults.Size = new System.Drawing.Size(350, 18);
			hyperLinkEditRestoreDefaults.TabIndex = 3;
			hyperLinkEditRestoreDefaults.OpenLink += new OpenLinkEventHandler(HyperLinkEditRestoreDefaults_OpenLink);
			// 
			// Policy
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			ClientSize = new System.Drawing.Size(864, 651);
			Location = new System.Drawing.Point(0, 0);
			Name = "Policy";
			((System.ComponentModel.ISupportInitialize) layoutControlMain).EndInit();
			layoutControlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) layoutControlGroupMain).EndInit();
			((System.ComponentModel.ISupportInitialize) layoutControlButtons).EndInit();
			layoutControlButtons.ResumeLayout(false);
			panelExtra.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) textEditName.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) layoutControlItemName).EndInit();
			((System.ComponentModel.ISupportInitialize) layoutControlItemTemporaryInfo).EndInit();
			((System.ComponentModel.ISupportInitialize) xtraTabControlMain).EndInit();
			xtraTabControlMain.ResumeLayout(false);
			xtraTabPageAttendance.ResumeLayout(false);
			xtraTabPageEnter.ResumeLayout(false);
			xtraTabPageMeal.ResumeLayout(false);
			xtraTabPageLeave.ResumeLayout(false);
			xtraTabPageOvertime.ResumeLayout(false);
			xtraTabPageAwardsAndPenalizations.ResumeLayout(false);
			xtraTabPageMiscellaneous.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) layoutControlItemTab).EndInit();
			((System.ComponentModel.ISupportInitialize) hyperLinkEditRestoreDefaults.Properties).EndInit();
			ResumeLayout(false);
		}

		/// <summary>
		/// Holds the employee and inclusive date range that a temporary policy applies to. It is
		/// set only through GetNewTemporary.
		/// </summary>
		private class TemporaryInfoClass
		{
			/// <summary>
			/// The fields are public and mutable. The TemporaryInfo setter and ValidateFields read
			/// them directly.
			/// </summary>
			public DbEmployee Employee;
			public DateTime End;
			public DateTime Start;

			/// <summary>
			/// The parameters come in start-then-end order, even though the fields are declared End
			/// before Start.
			/// </summary>
			public TemporaryInfoClass(DbEmployee employee, DateTime start, DateTime end)
			{
				// The employee is stored as given. The TemporaryInfo setter and ValidateFields
				// later read its FullName.
				Employee = employee;
				// No ordering between start and end is enforced here. ValidateFields uses
				// Duration() so that either order gives a positive day count.
				Start = start;
				End = end;
			}
		}
	}
}

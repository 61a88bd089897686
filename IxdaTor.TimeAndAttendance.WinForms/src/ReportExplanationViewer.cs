/*
 * Renders an attendance Report as an HTML document inside a rich-edit control, explaining for each
 * day which policies and permissions created, altered or deleted clock events and how the time
 * totals were reached. Assigning Report calls Reload, which calls GetHTML. GetHTML builds a
 * header, then one nested block per day from static helpers that each test ReportDay flags and
 * return either an empty string or one or more icon-prefixed divs, then an optional report-wide
 * totals line. Event times inside explanations come from GetEventTimesHTML, which reads each
 * event's DateTimeHistory to show before and after times. The assembled content is spliced into
 * the static HTMLTemplate, whose CSS classes the helpers reference by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using HtmlAgilityPack;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using DevExpress.XtraEditors.Controls;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// Rich-edit control whose HtmlText is regenerated from Report; the rendering helpers are
	/// static except GetHeaderHTML, GetHTML and the parameterless GetTimeHTML, which read the
	/// instance's Report.
	/// </summary>
	public class ReportExplanationViewer : RichEditEx
	{
		/// <summary>
		/// HTML non-breaking space, used as the fixed gap between an icon and its text and between
		/// a label and its value.
		/// </summary>
		private const string NBSP = "&nbsp;";
		/// <summary>
		/// Placeholder separator between total items; the GetTimeHTML overloads replace every
		/// occurrence with six non-breaking spaces after assembly, so a tab inside localized label
		/// text would be replaced too.
		/// </summary>
		private const string TAB = "\t";

		#region Variables

		/// <summary>
		/// Backing field for Report; written only by the Report setter, which re-renders right
		/// after.
		/// </summary>
		private Report _Report;
		#endregion

		#region Constructors

		/// <summary>
		/// Runs once before the type is first used, so the icon tags and the template capture the
		/// primary screen width and the skin font at that moment; later screen or skin changes do
		/// not reach them.
		/// </summary>
		static ReportExplanationViewer()
		{
			// Each value is a ready HTML image tag, so rendering performs no bitmap conversion;
			// the grayscale entries are derived here from the colour bitmaps. Every Icon passed to
			// InsertIconAndConvertToDiv or read by index needs an entry here, otherwise the
			// dictionary indexer throws KeyNotFoundException.
			HTMLIconCache = new Dictionary<Icon, string>
			{
				{ Icon.Add, Bitmap16x16.Add.GetHTMLImageTag() },
				{ Icon.Cancel, Bitmap16x16.Cancel.GetHTMLImageTag() },
				{ Icon.Clear, Bitmap16x16.Clear.GetHTMLImageTag() },
				{ Icon.Customer, Bitmap16x16.Customer.GetHTMLImageTag() },
				{ Icon.Edit, Bitmap16x16.Edit.GetHTMLImageTag() },
				{ Icon.Error, Bitmap16x16.Error.GetHTMLImageTag() },
				{ Icon.FlagRedCross, Bitmap16x16.FlagRedCross.GetHTMLImageTag() },
				{ Icon.GrayscaleFlagRedCross, Bitmap16x16.FlagRedCross.ToGrayscale().GetHTMLImageTag() },
				{ Icon.GrayscaleMonthView, Bitmap16x16.MonthView.ToGrayscale().GetHTMLImageTag() },
				{ Icon.GrayscalePicture, Bitmap16x16.Picture.ToGrayscale().GetHTMLImageTag() },
				{ Icon.GrayscaleRemove, Bitmap16x16.Remove.ToGrayscale().GetHTMLImageTag() },
				{ Icon.MedalGoldBlue, Bitmap16x16.MedalGoldBlue.GetHTMLImageTag() },
				{ Icon.MonthView, Bitmap16x16.MonthView.GetHTMLImageTag() },
				{ Icon.Picture, Bitmap16x16.Picture.GetHTMLImageTag() },
				{ Icon.Prohibition, Bitmap16x16.Prohibition.GetHTMLImageTag() },
				{ Icon.Status, Bitmap16x16.Status.GetHTMLImageTag() },
				{ Icon.StatusRed, Bitmap16x16.StatusRed.GetHTMLImageTag() },
				{ Icon.Summary, Bitmap16x16.Summary.GetHTMLImageTag() },
				{ Icon.TimeLineView, Bitmap16x16.TimeLineView.GetHTMLImageTag() },
			};

			// Chooses 10 pt when the primary screen's working area is wider than 1280 pixels and 8
			// pt otherwise; for example a width of 1920 gives 10, while exactly 1280 gives 8.
			var fontSize = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width > 1280 ? 10 : 8;
			// Takes the font family from the skin's standard label so the explanation text matches
			// the other labels of the UI.
			var fontName = SkinHelper.StandardLabelControl.Font.Name;

			var builder = new StringBuilder();
			builder.AppendLine("<html>");
			builder.AppendLine("<head>");
			builder.AppendLine("<style>");

			// Doubled braces in the interpolated string emit literal braces for the CSS rule
			// block.
			builder.AppendLine($"body {{font-family:{fontName}; font-size:{fontSize}pt;}}");
			builder.AppendLine("b {color:#404040;}");
			// The classes below are referenced by the helpers: highlight for plain times and
			// durations, highlightSpecial for times shown with a weekday, highlightPositive and
			// highlightNegative for signed values, disabled for zero values and secondary text.
			builder.AppendLine(".highlight {color:#2E60AA;}");
			builder.AppendLine(".highlightSpecial {color:#C000C0;}");
			builder.AppendLine(".highlightPositive {color:green;}");
			builder.AppendLine(".highlightNegative {color:#C00000;}");
			builder.AppendLine(".disabled {color:gray;}");
			
			builder.AppendLine("</style>");
			builder.AppendLine("</head>");
			// The body tags go on separate AppendLine calls so the template holds "<body>" +
			// NewLine + "</body>", the exact string GetHTML searches for; changing this layout
			// would stop the content from being inserted.
			builder.AppendLine("<body>");
			builder.AppendLine("</body>");
			builder.AppendLine("<html>");

			HTMLTemplate = builder.ToString();	
		}

		/// <summary>
		/// Removes the editor border so the explanation blends into its container.
		/// </summary>
		public ReportExplanationViewer()
		{
			BorderStyle = BorderStyles.NoBorder;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Hidden from designer serialization so the form designer does not try to write a Report
		/// into generated code.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Report Report
		{
			get { return _Report; }
			// Every assignment re-renders, including reassigning the same instance; assigning null
			// clears the editor text through Reload.
			set
			{
				_Report = value;
				Reload();
			}
		}

		/// <summary>
		/// Keys of HTMLIconCache; the Grayscale members map to grayscale copies of the matching
		/// colour bitmaps.
		/// </summary>
		enum Icon
		{
			Add,
			Cancel,
			Clear,
			Customer,
			Edit,
			Error,
			FlagRedCross,
			GrayscaleFlagRedCross,
			GrayscaleMonthView,
			GrayscalePicture,
			GrayscaleRemove,
			MedalGoldBlue,
			MonthView,
			Picture,
			Prohibition,
			Status,
			StatusRed,
			Summary,
			TimeLineView,
		}

		/// <summary>
		/// Filled once by the static constructor and only read afterwards.
		/// </summary>
		static Dictionary<Icon, string> HTMLIconCache { get; }
		#endregion

		#region Properties

		/// <summary>
		/// Complete HTML document with the style block and an empty body; GetHTML fills the body
		/// each time.
		/// </summary>
		static string HTMLTemplate { get; }
		#endregion

		#region Methods

		/// <summary>
		/// Public so callers can re-render after the Report's contents change without reassigning
		/// it; a null Report sets HtmlText to null instead of calling GetHTML.
		/// </summary>
		public void Reload()
		{
			this.HtmlText = this.Report == null ? null : this.GetHTML();
		}

		/// <summary>
		/// Each true condition adds its own div, all starting with the same base sentence that
		/// carries the permission text, so several outcomes can be listed for one day. When no
		/// condition added a div but an absence permission applied, the bare base sentence is
		/// returned with its trailing semicolon trimmed, without icon or div.
		/// </summary>
		static string GetAbsenceExplanationHTML(ReportDay day)
		{
			string html = string.Empty;

			// GetPermissionText returns null when no permission applies, and string.Format renders
			// a null argument as empty, so the base sentence then has nothing inserted.
			string baseExplanation = string.Format(CultureInfo.CurrentCulture, Local.GetString("No asistido{0};"), GetPermissionText(day));

			// A day with a penalty permission is explained by GetPenaltyExplanationHTML instead,
			// so it is skipped here.
			if (day.IsAbsence && !day.IsPenaltyPermissionApplied)
			{
				var text = Local.GetString("se considera <span class=\"highlightNegative\">falta</span>");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text, Icon.Error);
			}

			if (day.WasAttendanceFilled)
			{
				var text = Local.GetString("se registra asistencia automáticamente:");
				// The two flags are combined; GetEventTimesHTML matches history items on any
				// shared bit, so events created by either the fill-attendance policy or the
				// permission are listed.
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text + " " + GetEventTimesHTML(day, EventStatuses.CreatedBecauseFillAttendancePolicy | EventStatuses.CreatedBecauseFillAttendancePermission), Icon.Add);
			}

			// Disability leave and vacation days are explained by their own helpers, so they are
			// excluded from this message.
			if (day.IsIgnoredAbsence && !day.IsDisabilityLeavePermissionApplied && !day.IsVacationPermissionApplied)
			{
				var text = Local.GetString("no se considera falta ni tiempo en contra");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text, Icon.GrayscaleRemove);
			}

			if (day.IsNegativeBalanceTimeAccordingToAbsencePolicy && !day.IsIgnoredAbsenceAccordingToAbsencePermission)
			{
				var text = Local.GetString("se considera <span class=\"highlightNegative\">tiempo en contra</span>");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text, Icon.Error);
			}

			// Length is zero only when none of the conditions above appended a div.
			if (html.Length == 0 && day.IsAbsencePermissionApplied)
			{
				html = baseExplanation.TrimEnd(';');
			}

			return html;
		}

		/// <summary>
		/// Adds one div per early-enter policy kind whose flag appears on any of the day's
		/// RelevantEvents; the listed times come from the day's Events filtered by the same flag
		/// through GetEventTimesHTML.
		/// </summary>
		static string GetAlteredEarlyEnterExplanationHTML(ReportDay day)
		{
			string html = string.Empty;

			if (day.RelevantEvents.Any(e => e.Status.HasFlag(EventStatuses.AlteredBecauseEarlyEnterFixPolicy)))
			{
				string eventTimesHTML = GetEventTimesHTML(day, EventStatuses.AlteredBecauseEarlyEnterFixPolicy);
				string text = Local.GetString("Entrada antes de tiempo; se restablece entrada:");

				html += InsertIconAndConvertToDiv(text + " " + eventTimesHTML, Icon.Edit);
			}

			if (day.RelevantEvents.Any(e => e.Status.HasFlag(EventStatuses.AlteredBecauseEarlyEnterPreserveOnlyIfBeforeCertainTimePolicy)))
			{
				string eventTimesHTML = GetEventTimesHTML(day, EventStatuses.AlteredBecauseEarlyEnterPreserveOnlyIfBeforeCertainTimePolicy);
				string text = Local.GetString("Entrada antes de tiempo no significativa; se restablece entrada:");

				html += InsertIconAndConvertToDiv(text + " " + eventTimesHTML, Icon.Edit);
			}

			return html;
		}

		/// <summary>
		/// Same pattern as GetAlteredEarlyEnterExplanationHTML, applied to the late-leave fix
		/// policies.
		/// </summary>
		static string GetAlteredLateLeaveExplanationHTML(ReportDay day)
		{
			string html = string.Empty;

			if (day.RelevantEvents.Any(e => e.Status.HasFlag(EventStatuses.AlteredBecauseLateLeaveFixPolicy)))
			{
				string eventTimesHTML = GetEventTimesHTML(day, EventStatuses.AlteredBecauseLateLeaveFixPolicy);
				string text = Local.GetString("Salida después de tiempo; se restablece salida:");

				html += InsertIconAndConvertToDiv(text + " " + eventTimesHTML, Icon.Edit);
			}

			if (day.RelevantEvents.Any(e => e.Status.HasFlag(EventStatuses.AlteredBecauseLateLeavePreserveOnlyIfAfterCertainTimePolicy)))
			{
				string eventTimesHTML = GetEventTimesHTML(day, EventStatuses.AlteredBecauseLateLeavePreserveOnlyIfAfterCertainTimePolicy);
				string text = Local.GetString("Salida después de tiempo no significativa; se restablece salida:");

				html += InsertIconAndConvertToDiv(text + " " + eventTimesHTML, Icon.Edit);
			}

			return html;
		}

		/// <summary>
		/// Each outcome of attending on a non-working day adds its own div under the same base
		/// sentence; deleted attendance also lists the struck event times.
		/// </summary>
		static string GetAttendanceInDayShouldNotWorkExplanationHTML(ReportDay day)
		{
			string html = string.Empty;

			string baseExplanation = Local.GetString("Asistencia en día no laborable;");

			if (day.IsPositiveBalanceTimeBecauseAttendanceInDayShouldNotWork)
			{
				var text = Local.GetString("se considera <span class=\"highlightPositive\">tiempo a favor</span>");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text, Icon.MedalGoldBlue);
			}

			if (day.IsOvertimeBecauseAttendanceInDayShouldNotWork)
			{
				var text = Local.GetString("se considera <span class=\"highlightPositive\">tiempo extra</span>");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text, Icon.MedalGoldBlue);
			}

			if (day.IsAttendanceDeletedAccordingToAttendanceInDayShouldNotWorkPolicy)
			{
				var deletedEventTimesHTML = GetEventTimesHTML(day, EventStatuses.DeletedBecauseAttendanceInDayShouldNotWorkDeletePolicy);
				var text = Local.GetString("se anulan registros:");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text + " " + deletedEventTimesHTML, Icon.Clear);
			}

			if (day.IsIgnoredAttendanceInNonWorkableDay)
			{
				var text = Local.GetString("no se cuenta tiempo laborado");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text, Icon.GrayscaleRemove);
			}

			return html;
		}

		/// <summary>
		/// Returns a single div listing the attendance events deleted by the
		/// convert-delay-in-absence policy, or an empty string when the day was not converted.
		/// </summary>
		static string GetDelayConvertedInAbsenceExplanationHTML(ReportDay day)
		{
			string html = string.Empty;

			if (day.IsAbsenceAccordingToConvertDelayInAbsencePolicy)
			{
				var deletedEventTimesHTML = GetEventTimesHTML(day, EventStatuses.DeletedBecauseConvertDelayInAbsencePolicy);
				html = InsertIconAndConvertToDiv(Local.GetString("Retardo sobrepasa límite; se desecha asistencia:") + " " + deletedEventTimesHTML, Icon.Clear);
			}

			return html;
		}

		/// <summary>
		/// The base sentence shows OriginalDelayTime, the delay before any fix, followed by the
		/// permission text; each applicable outcome then adds its own div.
		/// </summary>
		static string GetDelayExplanationHTML(ReportDay day)
		{
			string html = string.Empty;

			string baseExplanation = string.Format(CultureInfo.CurrentCulture, Local.GetString("Entrada <span class=\"highlightNegative\">{0}</span> después de tiempo{1};"), day.OriginalDelayTime.ToHoursAndMinutes(), GetPermissionText(day));

			// Both branches need IsDelay and differ only by the tolerance-policy flag, so at most
			// one of the two retardo divs is produced.
			if (day.IsDelay && day.IsDelayAccordingToDelayAndAllowDelayTolerancePolicy)
			{
				var text = Local.GetString("se considera <span class=\"highlightNegative\">retardo</span> porque sobrepasa tolerancia");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text, Icon.Error);
			}
			else if (day.IsDelay && !day.IsDelayAccordingToDelayAndAllowDelayTolerancePolicy)
			{
				var text = Local.GetString("se considera <span class=\"highlightNegative\">retardo</span>");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text, Icon.Error);
			}

			if (day.IsDelayIgnoredAccordingToAllowDelayTolerancePolicy)
			{
				var text = Local.GetString("no se considera retardo porque está dentro de tolerancia");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text, Icon.GrayscaleRemove);
			}

			if (day.IsDelayIgnoredAccordingToDelayIgnorePermission)
			{
				var text = Local.GetString("no se considera retardo");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text, Icon.GrayscaleRemove);
			}

			if (day.WasDelayFixedAccordingToEnterTimeInTolerancePolicy)
			{
				var eventHTML = GetEventTimesHTML(day, EventStatuses.AlteredBecauseDelayFixIfInTolerancePolicy);
				var text = Local.GetString("se restablece entrada porque está dentro de tolerancia:");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text + " " + eventHTML, Icon.Edit);
			}

			if (day.IsDelayIgnoredAccordingToDelayIgnorePolicy)
			{
				var text = Local.GetString("no se considera retardo");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text, Icon.GrayscaleRemove);
			}

			// Either the fix policy or the fix permission triggers the message; the times shown
			// are chosen as described below.
			if (day.WasDelayFixedAccordingToDelayFixPolicy || day.WasDelayFixedAccordingToDelayFixPermission)
			{
				var eventTimesHTML = GetEventTimesHTML(day, EventStatuses.AlteredBecauseDelayFixPolicy);

				// When the delay fix left no events marked by the fix policy, the entry times
				// fixed by the permission are shown instead.
				if (!eventTimesHTML.Any())
					eventTimesHTML = GetEventTimesHTML(day, EventStatuses.AlteredBecauseDelayFixPermission);

				var text = Local.GetString("se restablece entrada:");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text + " " + eventTimesHTML, Icon.Edit);
			}

			return html;
		}

		/// <summary>
		/// The number in the sentence is the policy's configured ConvertDelaysInAbsenceMinDelays,
		/// not a count of the day's delays.
		/// </summary>
		static string GetDelaysConvertedInAbsenceExplanationHTML(ReportDay day)
		{
			string html = string.Empty;

			if (day.IsAbsenceAccordingToConvertDelaysInAbsencePolicy)
			{
				var deletedEventTimesHTML = GetEventTimesHTML(day, EventStatuses.DeletedBecauseConvertDelaysInAbsencePolicy);
				html = InsertIconAndConvertToDiv(string.Format(CultureInfo.CurrentCulture, Local.GetString("{0} retardos acumulados en el periodo; se desecha asistencia:"), day.Policy.ConvertDelaysInAbsenceMinDelays) + " " + deletedEventTimesHTML, Icon.Clear);
			}

			return html;
		}

		/// <summary>
		/// Lists struck times of events deleted because they came from unknown places, with the
		/// prohibition icon.
		/// </summary>
		static string GetDeletedEventsFromUnknownPlacesExplanationHTML(ReportDay day)
		{
			string html = string.Empty;

			if (day.AnyDeletedEventFromUnknownPlace)
			{
				var deletedEventTimesHTML = GetEventTimesHTML(day, EventStatuses.DeletedBecauseDeleteEventsFromUnknownPlacesPolicy);
				html = InsertIconAndConvertToDiv(Local.GetString("No se consideran registros desde lugares desconocidos:") + " " + deletedEventTimesHTML, Icon.Prohibition);
			}

			return html;
		}

		/// <summary>
		/// Lists attendance deleted by the disability leave permission, then either the applied
		/// leave or, when a disability-type permission is assigned but the day is workable and
		/// attended, a greyed note that the leave was not applied.
		/// </summary>
		static string GetDisabilityLeaveExplanationHTML(ReportDay day)
		{
			string html = string.Empty;

			if (day.AnyDeletedBecauseDisabilityLeavePermission)
			{
				var deletedEventTimesHTML = GetEventTimesHTML(day, EventStatuses.DeletedBecauseDisabilityLeavePermission);
				var text = Local.GetString("Incapacidad; se desecha asistencia:");
				html += InsertIconAndConvertToDiv(text + " " + deletedEventTimesHTML, Icon.Clear);
			}

			if (day.IsDisabilityLeavePermissionApplied)
			{
				var text = Local.GetString("Incapacidad; no se considera falta ni tiempo en contra");
				html += InsertIconAndConvertToDiv(text, Icon.FlagRedCross);
			}
			else if (day.AssignedPermission?.IsDisabilityLeaveType == true && !day.IsDisabilityLeavePermissionApplied && day.IsWorkable && day.IsAttended)
			{
				var text = LocalBase.GetString("Asistido; no se aplica incapacidad");
				html += InsertIconAndConvertToDiv(text, Icon.GrayscaleFlagRedCross);
			}

			return html;
		}

		/// <summary>
		/// Shown only for a positive DiscardedBalanceTime; zero and negative values produce an
		/// empty string.
		/// </summary>
		static string GetDiscardedBalaceTimeExplanationHTML(ReportDay day)
		{
			string html = string.Empty;

			if (day.DiscardedBalanceTime > TimeSpan.Zero)
			{
				html = Local.GetString("Tiempo a favor no significativo; se desecha tiempo a favor: {0}");
				// The value is wrapped in strike and highlight markup after localization, so the
				// translated text only needs its {0} placeholder.
				html = string.Format(CultureInfo.CurrentCulture, html, "<strike><span class=\"highlight\">" + day.DiscardedBalanceTime.ToHoursAndMinutes() + "</span></strike>");
				html = InsertIconAndConvertToDiv(html, Icon.Clear);
			}

			return html;
		}

		/// <summary>
		/// Picks the CSS class by sign: positive uses positiveClass, negative uses negativeClass,
		/// zero uses disabled and is not bold. A null or empty class yields no span at all. For
		/// example +1:30 with the defaults gives bold highlightPositive, zero gives a plain
		/// disabled span, and a negative value with a null negativeClass gives bold text without a
		/// span.
		/// </summary>
		static string GetDurationHTML(TimeSpan duration, string positiveClass, string negativeClass)
		{
			string durationClass;
			if (duration > TimeSpan.Zero)
				durationClass = positiveClass;
			else if (duration < TimeSpan.Zero)
				durationClass = negativeClass;
			else
				durationClass = "disabled";

			// Only non-zero durations are bold, so zero values read as secondary.
			var bold = duration != TimeSpan.Zero;

			return (bold ? "<b>" : string.Empty) + (durationClass.IsEmptyOrNull() ? string.Empty : "<span class=\"" + durationClass + "\">") + duration.ToHoursAndMinutes() + (durationClass.IsEmptyOrNull() ? string.Empty : "</span>") + (bold ? "</b>" : string.Empty);
		}

		/// <summary>
		/// Default colouring: positive durations green, negative ones red.
		/// </summary>
		static string GetDurationHTML(TimeSpan duration)
		{
			return GetDurationHTML(duration, "highlightPositive", "highlightNegative");
		}

		/// <summary>
		/// The base sentence shows EarlyEnterAttendedTime; each outcome (time in favour, overtime,
		/// ignored) adds its own div.
		/// </summary>
		static string GetEarlyEnterTimeExplanationHTML(ReportDay day)
		{
			string html = string.Empty;

			var baseExplanation = string.Format(CultureInfo.CurrentCulture, Local.GetString("<span class=\"highlight\">{0}</span> laborado antes de hora de entrada;"), day.EarlyEnterAttendedTime.ToHoursAndMinutes());

			if (day.IsPositiveBalanceTimeBecauseEarlyEnter)
			{
				var text = Local.GetString("se considera <span class=\"highlightPositive\">tiempo a favor</span>");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text, Icon.MedalGoldBlue);
			}

			if (day.IsOvertimeBecauseEarlyEnter)
			{
				var text = Local.GetString("se considera <span class=\"highlightPositive\">tiempo extra</span>");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text, Icon.MedalGoldBlue);
			}

			// Ignored early-enter time is shown as a greyed zero balance rather than omitted.
			if (day.IsIgnoredEarlyEnterTime)
			{
				var text = Local.GetString("saldo:");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text + " <span class=\"disabled\">" + TimeSpan.Zero.ToHoursAndMinutes() + "</span>", Icon.GrayscaleRemove);
			}

			return html;
		}

		/// <summary>
		/// The base sentence shows OriginalEarlyLeaveTime, the early leave before any fix, plus the
		/// permission text; each outcome adds a div.
		/// </summary>
		static string GetEarlyLeaveExplanationHTML(ReportDay day)
		{
			string html = string.Empty;

			string baseExplanation = string.Format(CultureInfo.CurrentCulture, Local.GetString("Salida anticipada <span class=\"highlightNegative\">{0}</span>{1};"), day.OriginalEarlyLeaveTime.ToHoursAndMinutes(), GetPermissionText(day));

			// Only an early leave counted by the early-leave policy produces the negative message.
			if (day.IsEarlyLeave && day.IsEarlyLeaveAccordingToEarlyLeavePolicy)
			{
				var text = Local.GetString("se considera <span class=\"highlightNegative\">salida antes de tiempo</span>");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text, Icon.Error);
			}

			if (day.IsEarlyLeaveIgnoredAccordingToEarlyLeaveIgnorePermission || day.IsEarlyLeaveIgnoredAccordingToEarlyLeaveIgnorePolicy)
			{
				var text = Local.GetString("no se considera salida antes de tiempo");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text, Icon.GrayscaleRemove);
			}

			if (day.WasEarlyLeaveFixedAccordingToEarlyLeaveFixPolicy || day.WasEarlyLeaveFixedAccordingToEarlyLeaveFixPermission)
			{
				var eventTimesHTML = GetEventTimesHTML(day, EventStatuses.AlteredBecauseEarlyLeaveFixPolicy);

				// Same fallback as for delays: leave times fixed by the permission are shown when the
				// early-leave fix policy marked no events.
				if (!eventTimesHTML.Any())
					eventTimesHTML = GetEventTimesHTML(day, EventStatuses.AlteredBecauseEarlyLeaveFixPermission);

				var text = Local.GetString("saldo:");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text + " " + eventTimesHTML, Icon.Edit);
			}

			return html;
		}

		/// <summary>
		/// Lists, comma separated, the events matched by status, ordered by original and then
		/// current time. An altered event shows its previous time struck and an arrow to the time
		/// set by the matching change; a created event shows the time of its last matching history
		/// item; a deleted event shows its current time struck. Any other event throws. Times carry
		/// a weekday when the day's schedule limits are not in the same day as its date.
		/// </summary>
		static string GetEventTimesHTML(ReportDay day, EventStatuses status)
		{
			var result = new StringBuilder();

			foreach (var reportEvent in day.Events.GetByStatus(status).OrderBy(o => o.OriginalDateTime).ThenBy(o => o.DateTime))
			{
				if (result.Length > 0)
					result.Append(", ");

				// An altered event with no earlier history item falls through to the created and
				// deleted checks below.
				if (reportEvent.IsAltered)
				{
					// The bitwise test matches any shared bit, so a combined status such as the
					// fill-attendance pair matches history items carrying either flag.
					var historyItem = reportEvent.DateTimeHistory.LastOrDefault(o => (o.Status & status) != default(EventStatuses));
					HistoryItem previousHistoryItem = null;

					if (historyItem != null)
						previousHistoryItem = reportEvent.DateTimeHistory.TakeWhile(o => !o.Equals(historyItem)).LastOrDefault();

					if (previousHistoryItem != null)
					{
						// The earlier time is always written on the left: previous 08:00 and new
						// 09:00 gives struck 08:00 ⇒ 09:00, while previous 09:00 and new 08:00
						// gives 08:00 ⇐ struck 09:00.
						if (historyItem.DateTime > previousHistoryItem.DateTime)
							result.Append("<strike>" + ToLongTimeString(previousHistoryItem.DateTime, !day.ScheduleForTheDay.LimitsAreInSameDayAsDate) + "</strike>&nbsp;⇒&nbsp;" + ToLongTimeString(historyItem.DateTime, !day.ScheduleForTheDay.LimitsAreInSameDayAsDate));
						else
							result.Append(ToLongTimeString(historyItem.DateTime, !day.ScheduleForTheDay.LimitsAreInSameDayAsDate) + "&nbsp;⇐&nbsp;<strike>" + ToLongTimeString(previousHistoryItem.DateTime, !day.ScheduleForTheDay.LimitsAreInSameDayAsDate) + "</strike>");

						// Skips the created and deleted branches so an altered event is listed
						// once.
						continue;
					}
				}

				if (reportEvent.IsCreated)
				{
					var historyItem = reportEvent.DateTimeHistory.LastOrDefault(o => (o.Status & status) != default(EventStatuses));
					if (historyItem != null)
					{
						result.Append(ToLongTimeString(historyItem.DateTime, !day.ScheduleForTheDay.LimitsAreInSameDayAsDate));
					}
				}
				else if (reportEvent.IsDeleted)
					result.Append("<strike>" + ToLongTimeString(reportEvent.DateTime, !day.ScheduleForTheDay.LimitsAreInSameDayAsDate) + "</strike>");
				else
					throw new Exception(string.Format("The event {0} is neither created, altered nor deleted", reportEvent));
			}

			return result.ToString();
		}

		/// <summary>
		/// Lists struck times of events removed by the delete-extra-events policy.
		/// </summary>
		static string GetExtraEventsDeletedExplanationHTML(ReportDay day)
		{
			string html = string.Empty;

			if (day.AnyRemovedExtraEvent)
			{
				var deletedEventTimesHTML = GetEventTimesHTML(day, EventStatuses.DeletedBecauseDeleteExtraEventsPolicy);
				html = InsertIconAndConvertToDiv(Local.GetString("Se anulan registros excedentes:") + " " + deletedEventTimesHTML, Icon.Clear);
			}

			return html;
		}

		/// <summary>
		/// Marks a day whose schedule is contained in an earlier date; such days also get no
		/// subtitle and no time range in their title.
		/// </summary>
		static string GetInvalidLimitsExplanationHTML(ReportDay day)
		{
			string html = string.Empty;

			if (day.ScheduleForTheDay.IsCoveredByPreviousDays)
			{
				html = InsertIconAndConvertToDiv(Local.GetString("El día está contenido en una fecha anterior"), Icon.GrayscaleMonthView);
			}

			return html;
		}

		/// <summary>
		/// Mirror of GetEarlyEnterTimeExplanationHTML for time worked after the scheduled leave,
		/// using LateLeaveAttendedTime.
		/// </summary>
		static string GetLateLeaveTimeExplanationHTML(ReportDay day)
		{
			string html = string.Empty;

			var baseExplanation = string.Format(CultureInfo.CurrentCulture, Local.GetString("<span class=\"highlight\">{0}</span> laborado después de hora de salida;"), day.LateLeaveAttendedTime.ToHoursAndMinutes());

			if (day.IsPositiveBalanceTimeBecauseLateLeave)
			{
				var text = Local.GetString("se considera <span class=\"highlightPositive\">tiempo a favor</span>");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text, Icon.MedalGoldBlue);
			}

			if (day.IsOvertimeBecauseLateLeave)
			{
				var text = Local.GetString("se considera <span class=\"highlightPositive\">tiempo extra</span>");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text, Icon.MedalGoldBlue);
			}

			if (day.IsIgnoredLateLeaveTime)
			{
				var text = Local.GetString("saldo:");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text + " <span class=\"disabled\">" + TimeSpan.Zero.ToHoursAndMinutes() + "</span>", Icon.GrayscaleRemove);
			}

			return html;
		}

		/// <summary>
		/// Lists events moved by the extend-short-meal policy with their before and after times.
		/// </summary>
		static string GetMealExtendedExplanationHTML(ReportDay day)
		{
			string html = string.Empty;

			if (day.IsMealExtendedBecauseExtendShortMeal)
			{
				var eventTimesHTML = GetEventTimesHTML(day, EventStatuses.AlteredBecauseExtendShortMealPolicy);
				html = InsertIconAndConvertToDiv(Local.GetString("Salida a comer menos tiempo del previsto, se extiende tiempo de comida:") + " " + eventTimesHTML, Icon.Edit);
			}

			return html;
		}

		/// <summary>
		/// Lists meal events created by the register-unregistered-meal policy.
		/// </summary>
		static string GetMealNotRegisteredExplanationHTML(ReportDay day)
		{
			string html = string.Empty;

			if (day.IsMealRegisteredBecauseRegisterUnregisteredMeal)
				html = InsertIconAndConvertToDiv(Local.GetString("Comida no registrada; se registra comida automáticamente:") + " " + GetEventTimesHTML(day, EventStatuses.CreatedBecauseRegisterUnregisteredMealPolicy), Icon.Add);

			return html;
		}

		/// <summary>
		/// Early meal start and late meal end are independent, so both divs can appear for one day.
		/// </summary>
		static string GetMealPunctualityExplanationHTML(ReportDay day)
		{
			string html = string.Empty;

			if (day.IsEarlyMealStart)
			{
				string text = Local.GetString("Salida a comer <span class=\"highlightNegative\">{0}</span> antes de tiempo");
				html += InsertIconAndConvertToDiv(string.Format(CultureInfo.CurrentCulture, text, day.EarlyMealStartTime.ToHoursAndMinutes()), Icon.Error);
			}

			if (day.IsLateMealEnd)
			{
				string text = Local.GetString("Regreso de comida <span class=\"highlightNegative\">{0}</span> después de tiempo");
				html += InsertIconAndConvertToDiv(string.Format(CultureInfo.CurrentCulture, text, day.LateMealEndTime.ToHoursAndMinutes()), Icon.Error);
			}

			return html;
		}

		/// <summary>
		/// The base sentence shows MealBalanceTime; each outcome adds a div under it.
		/// </summary>
		static string GetMealTimeExplanationHTML(ReportDay day)
		{
			string html = string.Empty;

			string baseExplanation = string.Format(CultureInfo.CurrentCulture, Local.GetString("{0} de tiempo de comida laborado;"), "<span class=\"highlight\">" + day.MealBalanceTime.ToHoursAndMinutes() + "</span>");

			if (day.IsPositiveBalanceTimeBecauseAttendedMeal)
			{
				var text = Local.GetString("se considera <span class=\"highlightPositive\">tiempo a favor</span>");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + string.Format(CultureInfo.CurrentCulture, text, day.MealBalanceTime.ToHoursAndMinutes()), Icon.MedalGoldBlue);
			}

			if (day.IsOvertimeBecauseAttendedMeal)
			{
				var text = Local.GetString("se considera <span class=\"highlightPositive\">tiempo extra</span>");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + string.Format(CultureInfo.CurrentCulture, text, day.MealBalanceTime.ToHoursAndMinutes()), Icon.MedalGoldBlue);
			}

			if (day.IsIgnoredTimeInAttendedMeal)
			{
				var text = Local.GetString("no se considera tiempo a favor ni tiempo extra");
				html += InsertIconAndConvertToDiv(baseExplanation + " " + text, Icon.GrayscaleRemove);
			}

			return html;
		}

		/// <summary>
		/// Recalculates the day's TotalTime and explains discarded or limited overtime; each
		/// message shows the struck original value and the resulting overtime.
		/// </summary>
		static string GetOvertimeExplanationHTML(ReportDay day)
		{
			string html = string.Empty;

			var totalTime = TotalTime.Calculate(day);
			if (totalTime.DiscardedOvertime > TimeSpan.Zero)
			{
				// The struck value is the discarded overtime and the value after the arrow is the
				// remaining Overtime coloured by GetDurationHTML.
				html = string.Format(CultureInfo.CurrentCulture, Local.GetString("Tiempo extra no significativo; se desecha tiempo extra: {0}"), "<strike><span class=\"highlight\">" + totalTime.DiscardedOvertime.ToHoursAndMinutes() + "</span></strike>&nbsp;⇒&nbsp;" + GetDurationHTML(totalTime.Overtime));
				html = InsertIconAndConvertToDiv(html, Icon.Clear);
			}

			if (totalTime.LimitedOvertime > TimeSpan.Zero)
			{
				// The original is reconstructed as Overtime + LimitedOvertime; for example
				// Overtime 2:00 and LimitedOvertime 0:30 show struck 2:30 ⇒ 2:00.
				html = string.Format(CultureInfo.CurrentCulture, Local.GetString("Tiempo extra sobrepasa límite; se desecha parte del tiempo extra: {0}"), "<strike><span class=\"highlight\">" + (totalTime.Overtime + totalTime.LimitedOvertime).ToHoursAndMinutes() + "</span></strike>&nbsp;⇒&nbsp;<span class=\"highlightPositive\">" + totalTime.Overtime.ToHoursAndMinutes() + "</span>");
				html = InsertIconAndConvertToDiv(html, Icon.Clear);
			}

			return html;
		}

		/// <summary>
		/// The red status icon and a non-breaking space fill the {0} placeholder of the localized
		/// sentence; deleted event times are appended only when there are any.
		/// </summary>
		static string GetPenaltyExplanationHTML(ReportDay day)
		{
			string html = string.Empty;
			if (day.IsPenaltyPermissionApplied)
			{
				string baseExplanation = Local.GetString("Asistencia no permitida ({0}sanción); se considera <span class=\"highlightNegative\">falta</span>");
				html = string.Format(CultureInfo.CurrentCulture, baseExplanation, string.Format("{0}{1}", HTMLIconCache[Icon.StatusRed], NBSP));

				string deletedEventTimesHTML = GetEventTimesHTML(day, EventStatuses.DeletedBecausePenaltyPermission);
				// An empty listing means no event carries the penalty-deletion flag, so the
				// deleted-records clause is omitted.
				if (deletedEventTimesHTML.Length > 0)
				{
					html += Local.GetString(", se anulan registros:");
					html += " " + deletedEventTimesHTML;
				}

				html = InsertIconAndConvertToDiv(html, Icon.Clear);
			}

			return html;
		}

		/// <summary>
		/// Disability leave takes precedence over absence, delay and early-leave permissions; the
		/// result starts with a space and wraps the status icon and word in parentheses, and is
		/// null when no permission applies.
		/// </summary>
		static string GetPermissionText(ReportDay day)
		{
			string result = null;

			if (day.IsDisabilityLeavePermissionApplied)
				result = Local.GetString("incapacidad");
			else if (day.IsAbsencePermissionApplied || day.IsDelayPermissionApplied || day.IsEarlyLeavePermissionApplied)
				result = Local.GetString("permiso");

			if (result != null)
				result = " (" + HTMLIconCache[Icon.Status] + NBSP + result + ")";

			return result;
		}

		/// <summary>
		/// Builds the bold long date without year, adds the schedule's start and end unless the day
		/// is covered by previous days or its limits are the whole day, then a greyed subtitle of
		/// day kinds joined by " / ".
		/// </summary>
		static string GetTimeAndAttendanceDayTitle(ReportDay day)
		{
			string subTitle = string.Empty;

			string html;

			var title = LocalBase.GetLongDateWithoutYear(day.Date).FirstLetterToUpper();

			if (day.ScheduleForTheDay.IsCoveredByPreviousDays || day.ScheduleForTheDay.LimitsAreWholeDay)
				html = "<b>" + title + "</b>";
			else
			{
				// Times on the day's own date show only the short time; a limit on another date,
				// such as a night shift ending the next morning, adds the weekday.
				var startTime = day.Date == day.ScheduleForTheDay.DayStart.Date ? day.ScheduleForTheDay.DayStart.ToShortTimeString() : ToDayOfWeekAndLongTimeString(day.ScheduleForTheDay.DayStart);
				var endTime = day.Date == day.ScheduleForTheDay.DayEnd.Date ? day.ScheduleForTheDay.DayEnd.ToShortTimeString() : ToDayOfWeekAndLongTimeString(day.ScheduleForTheDay.DayEnd);

				html = "<b>" + title + "</b> <span class=\"disabled\">(" + startTime + " - " + endTime + ")</span>";
			}

			// Days covered by previous days get no subtitle at all.
			if (!day.ScheduleForTheDay.IsCoveredByPreviousDays)
			{
				if (day.IsWorkable)
					subTitle += (subTitle.Length > 0 ? " / " : string.Empty) + Local.GetString("laborable");

				if (day.IsRest)
					subTitle += (subTitle.Length > 0 ? " / " : string.Empty) + Local.GetString("descanso");

				if (day.IsNonWorkingDay)
					subTitle += (subTitle.Length > 0 ? " / " : string.Empty) + Local.GetString("inhábil");

				// Appended even when subTitle is empty, leaving only the non-breaking space and an
				// empty span.
				html += "&nbsp;<span class=\"disabled\">" + subTitle + "</span>";
			}

			return InsertIconAndConvertToDiv(html, Icon.MonthView);
		}

		/// <summary>
		/// Builds the day's totals line: workable time only for regular or rotary schedules and
		/// uncoloured, worked time highlighted when positive, balance, then single overtime or
		/// double and triple overtime according to the day's policy.
		/// </summary>
		static string GetTimeHTML(ReportDay day)
		{
			var totalInfo = new StringBuilder();
			string label;

			var totalTime = TotalTime.Calculate(day);

			if (day.Schedule.IsRegularOrRotary)
			{
				label = Local.GetString("a laborar:");
				// The TAB prefix is added only when an item precedes, so the first label has no
				// leading gap.
				totalInfo.Append((totalInfo.Length > 0 ? TAB : string.Empty) + label + NBSP + GetDurationHTML(day.WorkableTime, null, null));
			}

			label = Local.GetString("asistido:");
			totalInfo.Append((totalInfo.Length > 0 ? TAB : string.Empty) + label + NBSP + GetDurationHTML(day.WorkedTime, "highlight", null));

			label = Local.GetString("saldo:");
			totalInfo.Append((totalInfo.Length > 0 ? TAB : string.Empty) + label + NBSP + GetDurationHTML(totalTime.BalanceTime));

			if (day.Policy.OvertimeCategorization == OvertimeCategorization.Single)
			{
				label = Local.GetString("extra:");
				totalInfo.Append((totalInfo.Length > 0 ? TAB : string.Empty) + label + NBSP + GetDurationHTML(totalTime.Overtime));
			}
			else
			{
				label = Local.GetString("extra doble:");
				totalInfo.Append((totalInfo.Length > 0 ? TAB : string.Empty) + label + NBSP + GetDurationHTML(totalTime.Overtime2));

				label = Local.GetString("extra triple:");
				totalInfo.Append((totalInfo.Length > 0 ? TAB : string.Empty) + label + NBSP + GetDurationHTML(totalTime.Overtime3));
			}

			// Converts the placeholder separators into visible spacing once all items are in
			// place.
			totalInfo.Replace(TAB, "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;");

			totalInfo.FirstLetterToUpper();

			// The line is returned only when the day is attended or any of the workable, worked or
			// balance times is non-zero; otherwise the day block has no totals line.
			if (day.IsAttended || day.WorkableTime != TimeSpan.Zero || day.WorkedTime != TimeSpan.Zero || day.BalanceTime != TimeSpan.Zero)
				return InsertIconAndConvertToDiv(totalInfo.ToString(), Icon.TimeLineView);

			return string.Empty;
		}

		/// <summary>
		/// Both messages can appear: a created leave lists the times added by the
		/// register-unregistered-leave policy, and a still unregistered leave adds a cancel-icon
		/// div.
		/// </summary>
		static string GetUnregisteredLeaveExplanationHTML(ReportDay day)
		{
			string html = string.Empty;

			string baseExplanation = Local.GetString("<span class=\"highlightNegative\">Salida no registrada</span>");

			if (day.IsLeaveArtificiallyCreated)
			{
				var text = Local.GetString("se registra salida automáticamente:");
				html = InsertIconAndConvertToDiv(baseExplanation + "; " + text + " " + GetEventTimesHTML(day, EventStatuses.CreatedBecauseRegisterUnregisteredLeavePolicy), Icon.Add);
			}

			if (!day.IsLeaveRegistered)
				html += InsertIconAndConvertToDiv(baseExplanation, Icon.Cancel);

			return html;
		}

		/// <summary>
		/// Lists attendance deleted by the vacation permission, then either the applied vacation
		/// or, when a vacation-type permission is assigned but the day is workable and attended, a
		/// greyed note that it was not applied.
		/// </summary>
		static string GetVacationExplanationHTML(ReportDay day)
		{
			string html = string.Empty;

			if (day.AnyDeletedBecauseVacationPermission)
			{
				var deletedEventTimesHTML = GetEventTimesHTML(day, EventStatuses.DeletedBecauseVacationPermission);
				var text = Local.GetString("Vacaciones; se desecha asistencia:");
				html += InsertIconAndConvertToDiv(text + " " + deletedEventTimesHTML, Icon.Clear);
			}

			if (day.IsVacationPermissionApplied)
				html += InsertIconAndConvertToDiv(Local.GetString("Vacaciones"), Icon.Picture);
			else if (day.AssignedPermission?.IsVacationType == true && day.IsWorkable && day.IsAttended)
			{
				var text = LocalBase.GetString("Asistido; no se aplica vacaciones");
				html += InsertIconAndConvertToDiv(text, Icon.GrayscalePicture);
			}

			return html;
		}

		/// <summary>
		/// Wraps one explanation line in its own div with the icon's cached image tag and a
		/// non-breaking space in front.
		/// </summary>
		static string InsertIconAndConvertToDiv(string html, Icon icon)
		{
			return "<div>" + HTMLIconCache[icon] + NBSP + html + "</div>";
		}

		/// <summary>
		/// Parses the day block with HtmlAgilityPack, removes divs whose inner HTML is empty, and
		/// gives the last remaining div in document order a bottom margin, appending to any
		/// existing style. Removal is one pass over a snapshot, so a div that only becomes empty
		/// after its children are removed stays.
		/// </summary>
		static string RemoveEmptyDivsAndAddMarginBottomToLastDiv(string html, int marginBottom)
		{
			var doc = new HtmlDocument();

			using (var stream = new TextMemoryStream(html))
				doc.Load(stream, Encoding.UTF8);

			// ToArray takes the snapshot first, because removing nodes while enumerating
			// Descendants would change the sequence being read.
			foreach (var node in doc.DocumentNode.Descendants().Where(o => o.Name.EqualsIgnoreCase("div") && o.InnerHtml.Length == 0).ToArray())
				node.Remove();

			// Last throws when no div is left; the blocks from GetHTML always keep the outer and
			// title divs.
			var divNode = doc.DocumentNode.Descendants().Last(o => o.Name.EqualsIgnoreCase("div"));
			var styleAttribute = divNode.Attributes.SingleOrDefault(o => o.Name.EqualsIgnoreCase("style"));
			if (styleAttribute == null)
				divNode.Attributes.Add("style", $"margin-bottom:{marginBottom}pt;");
			else
				divNode.SetAttributeValue("style", $"{styleAttribute.Value} margin-bottom:{marginBottom}pt;");

			return doc.DocumentNode.OuterHtml;
		}

		/// <summary>
		/// Weekday name plus the current culture's short time, for schedule limits on another date.
		/// </summary>
		static string ToDayOfWeekAndLongTimeString(DateTime dateTime)
		{
			return string.Format(CultureInfo.CurrentCulture, "{0:dddd} {0:t}", dateTime);
		}

		/// <summary>
		/// Without the date, only the highlighted short time; with it, the current culture's long
		/// date followed by the time in the highlightSpecial colour.
		/// </summary>
		static string ToLongDateTimeString(DateTime dateTime, bool includeDate)
		{
			if (!includeDate)
				return string.Format(CultureInfo.CurrentCulture, @"<span class=""highlight"">{0:t}</span>", dateTime);

			return string.Format(CultureInfo.CurrentCulture, @"{0:D} <span class=""highlightSpecial"">{0:t}</span>", dateTime);
		}

		/// <summary>
		/// With includeDay the weekday name precedes the time; GetEventTimesHTML passes true when
		/// the schedule limits are not in the same day as the date.
		/// </summary>
		static string ToLongTimeString(DateTime dateTime, bool includeDay)
		{
			if (!includeDay)
				return string.Format(CultureInfo.CurrentCulture, @"<span class=""highlight"">{0:t}</span>", dateTime);

			return string.Format(CultureInfo.CurrentCulture, "{0:dddd} <span class=\"highlightSpecial\">{0:t}</span>", dateTime);
		}

		/// <summary>
		/// Builds the header: the HTML-encoded employee name with the report's date or date range,
		/// a warning when the requested start precedes the employee's time clock start date, and a
		/// warning for each policy kind with more than one distinct policy across the days.
		/// </summary>
		string GetHeaderHTML()
		{
			string result;

			// The Count == 1 test runs first, so Single() is reached only for a one-day report and
			// cannot throw for having several days.
			if (this.Report.Days.Count == 1 && (this.Report.Days.Single().ScheduleForTheDay.IsCoveredByPreviousDays || this.Report.Days.Single().ScheduleForTheDay.LimitsAreWholeDay))
				result = this.Report.Employee.FullName.HtmlEncode() + ", <b>" + this.Report.Days.Single().Date.ToLongDateString() + "</b>";
			else
				result = string.Format(CultureInfo.CurrentCulture, Local.GetString("{0}, del <b>{1}</b> al <b>{2}</b>"), this.Report.Employee.FullName.HtmlEncode(), ToLongDateTimeString(this.Report.StartDate, !this.Report.Days.First().ScheduleForTheDay.IsCoveredByPreviousDays), ToLongDateTimeString(this.Report.EndDate, !this.Report.Days.First().ScheduleForTheDay.IsCoveredByPreviousDays));

			var html = InsertIconAndConvertToDiv(result, Icon.Customer);

			if (this.Report.RequestedStartDate < this.Report.Employee.TimeClockStartDate)
			{
				result = Local.GetString("La <i>fecha de inicio de registros</i> configurada para este empleado es <b>{0}</b>; no es posible generar reportes de asistencia anteriores a esa fecha");
				result = string.Format(CultureInfo.CurrentCulture, result, this.Report.Employee.TimeClockStartDate.ToLongDateString());
				html += InsertIconAndConvertToDiv(result, Icon.Error);
			}

			// Shared warning sentence whose {0} receives the name of the policy kind that varies
			// between days.
			var baseExplanation = Local.GetString("No todos los días tienen la misma política <i>{0}</i>; podrían producirse resultados inesperados");

			if (this.Report.OvertimeCategorizationPolicyCount > 1)
			{
				result = Local.GetString("tiempo extra doble y triple");
				html += InsertIconAndConvertToDiv(string.Format(CultureInfo.CurrentCulture, baseExplanation, result), Icon.Error);
			}

			if (this.Report.AttendanceRewardPolicyCount > 1)
			{
				result = Local.GetString("premio de asistencia");
				html += InsertIconAndConvertToDiv(string.Format(CultureInfo.CurrentCulture, baseExplanation, result), Icon.Error);
			}

			if (this.Report.PunctualityRewardPolicyCount > 1)
			{
				result = Local.GetString("premio de puntualidad");
				html += InsertIconAndConvertToDiv(string.Format(CultureInfo.CurrentCulture, baseExplanation, result), Icon.Error);
			}

			if (this.Report.AttendanceAndPunctualityRewardPolicyCount > 1)
			{
				result = Local.GetString("premio de asistencia y puntualidad");
				html += InsertIconAndConvertToDiv(string.Format(CultureInfo.CurrentCulture, baseExplanation, result), Icon.Error);
			}

			if (this.Report.ConvertDelaysInAbsencePolicyCount > 1)
			{
				result = Local.GetString("convertir varios retardos en falta");
				html += InsertIconAndConvertToDiv(string.Format(CultureInfo.CurrentCulture, baseExplanation, result), Icon.Error);
			}

			return html;
		}

		/// <summary>
		/// Assembles the whole document; the order of the helper calls below is the order in which
		/// explanations appear for each day.
		/// </summary>
		string GetHTML()
		{
			var content = new StringBuilder();
			var dayHTML = new StringBuilder();

			// The header gets a fixed 10 pt bottom margin to separate it from the first day.
			content.AppendLine("<div style=\"margin-bottom:10pt;\">" + GetHeaderHTML() + "</div>");

			foreach (var day in this.Report.Days)
			{
				// The builder is reused across days, so it must be cleared before each day's
				// block.
				dayHTML.Clear();

				// Nesting: the day block is indented 20 pt, holds the title div, and indents the
				// explanations a further 40 pt.
				dayHTML.Append("<div style=\"margin-left:20pt;\">");

				dayHTML.Append("<div>" + GetTimeAndAttendanceDayTitle(day) + "</div>");

				dayHTML.Append("<div style=\"margin-left:40pt;\">");
				dayHTML.Append(GetInvalidLimitsExplanationHTML(day));
				dayHTML.Append(GetDeletedEventsFromUnknownPlacesExplanationHTML(day));
				dayHTML.Append(GetExtraEventsDeletedExplanationHTML(day));
				dayHTML.Append(GetDelayConvertedInAbsenceExplanationHTML(day));
				dayHTML.Append(GetDelaysConvertedInAbsenceExplanationHTML(day));
				dayHTML.Append(GetDisabilityLeaveExplanationHTML(day));
				dayHTML.Append(GetVacationExplanationHTML(day));
				dayHTML.Append(GetAbsenceExplanationHTML(day));
				dayHTML.Append(GetPenaltyExplanationHTML(day));
				dayHTML.Append(GetAttendanceInDayShouldNotWorkExplanationHTML(day));
				dayHTML.Append(GetAlteredEarlyEnterExplanationHTML(day));
				dayHTML.Append(GetEarlyEnterTimeExplanationHTML(day));
				dayHTML.Append(GetDelayExplanationHTML(day));
				dayHTML.Append(GetMealNotRegisteredExplanationHTML(day));
				dayHTML.Append(GetMealExtendedExplanationHTML(day));
				dayHTML.Append(GetMealTimeExplanationHTML(day));
				dayHTML.Append(GetMealPunctualityExplanationHTML(day));
				dayHTML.Append(GetUnregisteredLeaveExplanationHTML(day));
				dayHTML.Append(GetAlteredLateLeaveExplanationHTML(day));
				dayHTML.Append(GetEarlyLeaveExplanationHTML(day));
				dayHTML.Append(GetLateLeaveTimeExplanationHTML(day));
				dayHTML.Append(GetDiscardedBalaceTimeExplanationHTML(day));
				dayHTML.Append(GetOvertimeExplanationHTML(day));
				dayHTML.Append(GetTimeHTML(day));
				dayHTML.Append("</div>");

				dayHTML.Append("</div>");

				// Cleans each day block separately, so the 10 pt margin lands on that day's last
				// div and spaces the days apart.
				content.AppendLine(RemoveEmptyDivsAndAddMarginBottomToLastDiv(dayHTML.ToString(), 10));
			}

			// The report-wide totals appear when there is more than one day, or when any day's
			// policy categorizes overtime.
			if (this.Report.Days.Count > 1 || this.Report.Days.Any(o => o.Policy.OvertimeCategorization != OvertimeCategorization.None))
			{
				content.AppendLine(this.GetTimeHTML());
			}

			// Relies on the template holding the empty body tags separated by exactly
			// Environment.NewLine, as built by the static constructor.
			return HTMLTemplate.Replace("<body>" + Environment.NewLine + "</body>", $@"<body>{Environment.NewLine}{content}{Environment.NewLine}</body>");
		}

		/// <summary>
		/// Builds the report totals from TotalTime.Calculate over the whole report: workable time
		/// prefixed with ≈ when any day has a variable schedule, worked time, balance, then
		/// overtime lines only when positive.
		/// </summary>
		string GetTimeHTML()
		{
			var info = new StringBuilder();
			string label;

			var totalTime = TotalTime.Calculate(this.Report);

			if (this.Report.Days.Any(o => o.Schedule.IsRegularOrRotary))
			{
				label = Local.GetString("a laborar:");
				info.Append((info.Length > 0 ? TAB : string.Empty) + label + NBSP + (this.Report.AnyVariableScheduleDays ? "≈" : string.Empty) + GetDurationHTML(this.Report.WorkableTime, null, null));
			}

			label = Local.GetString("laborado:");
			// Worked time is always bold and highlighted, even when zero, unlike values passed
			// through GetDurationHTML.
			info.Append((info.Length > 0 ? TAB : string.Empty) + label + @"&nbsp;<b><span class=""highlight"">" + this.Report.WorkedTime.ToHoursAndMinutes() + "</span></b>");

			label = Local.GetString("saldo:");
			info.Append((info.Length > 0 ? TAB : string.Empty) + label + NBSP + GetDurationHTML(totalTime.BalanceTime));

			if (totalTime.Overtime > TimeSpan.Zero)
			{
				label = Local.GetString("extra:");
				info.Append((info.Length > 0 ? TAB : string.Empty) + label + NBSP + GetDurationHTML(totalTime.Overtime));
			}

			// Double and triple overtime are shown together when either is positive, so a zero
			// partner still appears greyed.
			if (totalTime.Overtime2 > TimeSpan.Zero || totalTime.Overtime3 > TimeSpan.Zero)
			{
				label = Local.GetString("extra doble:");
				info.Append((info.Length > 0 ? TAB : string.Empty) + label + NBSP + GetDurationHTML(totalTime.Overtime2));

				label = Local.GetString("extra triple:");
				info.Append((info.Length > 0 ? TAB : string.Empty) + label + NBSP + GetDurationHTML(totalTime.Overtime3));
			}

			info.Replace(TAB, "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;");

			info.FirstLetterToUpper();

			return InsertIconAndConvertToDiv(info.ToString(), Icon.Summary);
		}
		#endregion
	}
}

/*
 * Fills, formats and hides the controls of a DevExpress time card report for one employee at a
 * time, mostly through BeforePrint handlers. Most handlers read on/off display flags from TimeCard
 * and values from CurrentReport (the employee's report) and CurrentDay (the day being printed). A
 * handler either blanks a control by setting its text to null or empty, which keeps its space in
 * the layout, or sets e.Cancel so the control or band is not printed at all. The meal-time and
 * short-date handlers store an employee-and-date key in fields, so a value printed on the first
 * detail row of a day is blanked on the later rows of that day. The logo handler also moves and
 * resizes the company name and address labels around the logo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

using IxdaTor.TimeAndAttendance.Core;
using static IxdaTor.TimeAndAttendance.Core.Ws;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public partial class TimeCardReport : XtraReport
    {
        /// <summary>
        /// Cancelling the days group header when no day of the report passes TimeCard.DayFilters
        /// keeps column titles from printing for an employee with nothing to list.
        /// </summary>
        private void GroupHeaderBandDays_BeforePrint(object sender, PrintEventArgs e)
        {
            e.Cancel = !CurrentReport.Days.Any(o => o.CompliesWithFilters(TimeCard.DayFilters));
        }

        /// <summary>
        /// Shows the employee's full name in the page footer when FooterPageInfo is on; otherwise
        /// the whole footer band is cancelled.
        /// </summary>
        private void PageFooterBandFooter_BeforePrint(object sender, PrintEventArgs e)
        {
            if (TimeCard.FooterPageInfo)
            {
                xrLabelFooter.Text = CurrentReport.Employee.FullName;
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Column and footer captions for columns that are switched off get null text, so their
        /// headers print blank while the columns keep their width.
        /// </summary>
        private void SetCommonStrings()
        {
            // Day data
            xrLabelDate.Text = Local.GetString("Fecha");
            xrLabelClockIn.Text = TimeCard.DayEvents ? Local.GetString("Entrada") : null;
            xrLabelClockOut.Text = TimeCard.DayEvents ? Local.GetString("Salida") : null;
            xrLabelWorkedTime.Text = TimeCard.DayWorkedTime ? Local.GetString("Tiempo") : null;
            xrLabelWorkableTime.Text = TimeCard.DayWorkableTime ? Local.GetString("A laborar") : null;
            xrLabelBalanceTime.Text = TimeCard.DayBalanceTime ? Local.GetString("Saldo") : null;
            xrLabelOvertime.Text = TimeCard.DayOvertime ? Local.GetString("Tiempo extra") : null;
            // The delay caption appears if either late arrival or late meal end is enabled, and
            // the early-leave caption if either early leave or early meal start is enabled.
            xrLabelDelayTime.Text = TimeCard.DayDelay || TimeCard.DayLateMealEnd ? Local.GetString("Retardo") : null;
            xrLabelEarlyLeaveTime.Text = TimeCard.DayEarlyLeave || TimeCard.DayEarlyMealStart ? Local.GetString("S. antes") : null;

            // Footer data
            xrLabelTotalWorkedTimeTitle.Text = TimeCard.TotalWorkedTime || TimeCard.TotalWorkedTimePercent ? Local.GetString("Tiempo total laborado:") : null;
            xrLabelSignature.Text = TimeCard.Signature ? Local.GetString("Firma del empleado") : null;
        }

        /// <summary>
        /// Places total fields in TotalTable with three field slots per row, each slot three cells
        /// wide: the caption goes in the slot's first cell and the value in its second. For
        /// example, index 4 gives row floor(4/3) = 1 and j = (4 % 3) * 3 = 3, so cells 3 and 4 of
        /// row 1.
        /// </summary>
        private void SetTotalTableData(int index, string text, string value)
        {
            // Asociación de campo
            int i = (int)Math.Floor(index / 3d);
            int j = (index % 3) * 3;

            TotalTable.Rows[i].Cells[j].Text = text;
            TotalTable.Rows[i].Cells[j + 1].Text = value;
        }

        /// <summary>
        /// The three reward totals depend on the policies used in the report. The separate
        /// punctuality and attendance rewards are listed only if some policy gives that reward
        /// without merging the two. The combined reward is listed only if some policy merges them.
        /// With no policies, all three are hidden; every other field is always visible.
        /// </summary>
        private bool TotalFieldShouldBeVisible(ReportField totalField)
        {
            if (totalField == TotalReportField.IsPunctualityReward)
            {
                return CurrentReport.UniquePolicies.Any(p => p.GivePunctualityReward && !p.HandleAttendanceAndPunctualityRewardsAsOne);
            }
            else if (totalField == TotalReportField.IsAttendanceReward)
            {
                return CurrentReport.UniquePolicies.Any(p => p.GiveAttendanceReward && !p.HandleAttendanceAndPunctualityRewardsAsOne);
            }
            else if (totalField == TotalReportField.IsAttendanceAndPunctualityReward)
            {
                return CurrentReport.UniquePolicies.Any(p => p.HandleAttendanceAndPunctualityRewardsAsOne);
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Blanks the text instead of cancelling, so the label still takes its place under the
        /// company name.
        /// </summary>
        private void XrLabelCompanyAddress_BeforePrint(object sender, PrintEventArgs e)
        {
            if (!TimeCard.HeaderCompanyAddress)
            {
                xrLabelCompanyAddress.Text = string.Empty;
            }
        }


        private void XrLabelCompanyName_BeforePrint(object sender, PrintEventArgs e)
        {
            if (!TimeCard.HeaderCompanyName)
            {
                xrLabelCompanyName.Text = string.Empty;
            }
        }

        /// <summary>
        /// A zero balance prints blank rather than as a zero duration. The workable-time and
        /// worked-time handlers below follow the same rule.
        /// </summary>
        private void XrLabelDayBalanceTime_BeforePrint(object sender, PrintEventArgs e)
        {
            if (TimeCard.DayBalanceTime && CurrentDay.BalanceTime != TimeSpan.Zero)
            {
                xrLabelDayBalanceTime.Text = CurrentDay.BalanceTime.ToHoursAndMinutes();
            }
            else
            {
                xrLabelDayBalanceTime.Text = null;
            }
        }

        /// <summary>
        /// Decides from the day's IsDelay flag, not by comparing LateEnterTime with zero as the
        /// early-leave handler does.
        /// </summary>
        private void XrLabelDayDelayTime_BeforePrint(object sender, PrintEventArgs e)
        {
            if (TimeCard.DayDelay && CurrentDay.IsDelay)
            {
                xrLabelDayDelayTime.Text = CurrentDay.LateEnterTime.ToHoursAndMinutes();
            }
            else
            {
                xrLabelDayDelayTime.Text = null;
            }
        }

        private void XrLabelDayEarlyLeaveTime_BeforePrint(object sender, PrintEventArgs e)
        {
            if (TimeCard.DayEarlyLeave && CurrentDay.EarlyLeaveTime != TimeSpan.Zero)
            {
                xrLabelDayEarlyLeaveTime.Text = CurrentDay.EarlyLeaveTime.ToHoursAndMinutes();
            }
            else
            {
                xrLabelDayEarlyLeaveTime.Text = null;
            }
        }

        /// <summary>
        /// Joins up to three positive overtime amounts, each followed by a space, with the second
        /// and third marked by subscript ₂ and ₃. For example, if only Overtime and Overtime3 are
        /// positive, the text is the first amount, a space, then the third amount followed by ₃.
        /// </summary>
        private void XrLabelDayOvertime_BeforePrint(object sender, PrintEventArgs e)
        {
            string s = string.Empty;

            if (TimeCard.DayOvertime)
            {
                s = CurrentDay.Overtime > TimeSpan.Zero ? CurrentDay.Overtime.ToHoursAndMinutes() + " " : string.Empty;
                s += CurrentDay.Overtime2 > TimeSpan.Zero ? CurrentDay.Overtime2.ToHoursAndMinutes() + "₂ " : string.Empty;
                s += CurrentDay.Overtime3 > TimeSpan.Zero ? CurrentDay.Overtime3.ToHoursAndMinutes() + "₃ " : string.Empty;
            }

            // Trim removes the trailing space; when nothing was added, the label gets null.
            xrLabelDayOvertime.Text = s.Length == 0 ? null : s.Trim();
        }

        /// <summary>
        /// Builds a single line: a flag symbol, the localized permission type, then the authorizer
        /// and the comments, each preceded by five spaces when present.
        /// </summary>
        private void XrLabelDayPermission_BeforePrint(object sender, PrintEventArgs e)
        {
            string s = null;
            string auth = null;
            string comments = null;

            if (!TimeCard.DayPermission || !CurrentDay.IsPermissionApplied)
            {
                xrLabelDayPermission.Text = null;
                return;
            }

            // A permission type not matched in this chain leaves s null, which concatenates as
            // nothing, so only the flag and the optional parts print.
            if (CurrentDay.AssignedPermission.Type == PermissionTypes.Absence)
            {
                s = Local.GetString("Permiso para faltar");
            }
            else if (CurrentDay.AssignedPermission.Type == PermissionTypes.Delay)
            {
                s = Local.GetString("Permiso para llegar tarde");
            }
            else if (CurrentDay.AssignedPermission.Type == PermissionTypes.DelayAndEarlyLeave)
            {
                s = Local.GetString("Permiso para llegar tarde y salir temprano");
            }
            else if (CurrentDay.AssignedPermission.Type == PermissionTypes.DisabilityLeave)
            {
                s = Local.GetString("Incapacidad");
            }
            else if (CurrentDay.AssignedPermission.Type == PermissionTypes.EarlyLeave)
            {
                s = Local.GetString("Permiso para salir temprano");
            }
            else if (CurrentDay.AssignedPermission.Type == PermissionTypes.Penalty)
            {
                s = Local.GetString("Sanción");
            }
            else if (CurrentDay.AssignedPermission.Type == PermissionTypes.Vacation)
            {
                s = Local.GetString("Vacaciones");
            }

            if (!CurrentDay.AssignedPermission.AuthorizingPerson.IsEmptyOrNull())
            {
                auth = Local.GetString("Autoriza {0}", CurrentDay.AssignedPermission.AuthorizingPerson);
            }

            if (!CurrentDay.AssignedPermission.Comments.IsEmptyOrNull())
            {
                comments = CurrentDay.AssignedPermission.Comments;
            }

            xrLabelDayPermission.Text = '⚑' + " " + s +
                (auth.IsEmptyOrNull() ? string.Empty : new string(' ', 5) + auth) +
                (comments.IsEmptyOrNull() ? string.Empty : new string(' ', 5) + comments);
        }

        /// <summary>
        /// Status text is always printed, whatever the TimeCard flags are.
        /// </summary>
        private void XrLabelDayStatus_BeforePrint(object sender, PrintEventArgs e)
        {
            xrLabelDayStatus.Text = ReportStringifier.AttendanceStatusToString(CurrentDay.AttendanceStatus);
        }

        private void XrLabelDayWorkableTime_BeforePrint(object sender, PrintEventArgs e)
        {
            if (TimeCard.DayWorkableTime && CurrentDay.WorkableTime != TimeSpan.Zero)
            {
                xrLabelDayWorkableTime.Text = CurrentDay.WorkableTime.ToHoursAndMinutes();
            }
            else
            {
                xrLabelDayWorkableTime.Text = null;
            }
        }

        private void XrLabelDayWorkedTime_BeforePrint(object sender, PrintEventArgs e)
        {
            if (TimeCard.DayWorkedTime && CurrentDay.WorkedTime != TimeSpan.Zero)
            {
                xrLabelDayWorkedTime.Text = CurrentDay.WorkedTime.ToHoursAndMinutes();
            }
            else
            {
                xrLabelDayWorkedTime.Text = null;
            }
        }

        /// <summary>
        /// Cancelled when the option is off or the day has no early meal start.
        /// </summary>
        private void XrLabelEarlyMealStartTime_BeforePrint(object sender, PrintEventArgs e)
        {
            if (!TimeCard.DayEarlyMealStart || !CurrentDay.IsEarlyMealStart)
            {
                e.Cancel = true;
                return;
            }

            // The key combines employee ID and date, so the same date for another employee still
            // counts as new. Only the first row with a given key shows the time; later rows for
            // that day, such as additional event pairs, get null text.
            string s = string.Format("{0}\t{1}", CurrentReport.Employee.ID, CurrentDay.Date);
            if (LastEarlyMealStartTimePrintedId != s)
            {
                xrLabelEarlyMealStartTime.Text = string.Format("{0} {1}", CurrentDay.EarlyMealStartTime.ToHoursAndMinutes(), '☕');
                LastEarlyMealStartTimePrintedId = s;
            }
            else
            {
                xrLabelEarlyMealStartTime.Text = null;
            }
        }

        /// <summary>
        /// Draws a top border as a separator when the name-and-period table above has something to
        /// show.
        /// </summary>
        private void XrLabelEmployee_BeforePrint(object sender, PrintEventArgs e)
        {
            if (TimeCard.HeaderTimeCardName || TimeCard.HeaderPeriod)
            {
                xrLabelEmployee.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            }
        }

        /// <summary>
        /// Collects caption/value pairs in this order: the branch, then enabled sorters 1–5, then
        /// enabled custom fields 1–5. These are written into pseudo cells, three pairs per value of
        /// the first index. For example, seven pairs fill first index 0 with pairs 1–3 (second
        /// indexes 0–5), first index 1 with pairs 4–6, and first index 2 with pair 7.
        /// </summary>
        private void XrLabelEmployeeData_0_0_BeforePrint(object sender, PrintEventArgs e)
        {
            int j = 0, i = 0;
            List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();

            if (TimeCard.HeaderBranch)
            {
                string s = Local.GetString("Sucursal:");
                pairs.Add(new KeyValuePair<string, string>(s, CurrentReport.Employee.BranchName));
            }

            for (int k = 1; k <= 5; k++)
            {
                if (TimeCard.GetHeaderSorter(k))
                {
                    string s = Settings.SorterName(k) + ":";
                    pairs.Add(new KeyValuePair<string, string>(s, CurrentReport.Employee.GetSorterName(k)));
                }
            }

            for (int k = 1; k <= 5; k++)
            {
                if (TimeCard.HeaderCustomField(k))
                {
                    string s = Settings.CustomFieldName(k);
                    object v = CurrentReport.Employee.GetCustomField(k);

                    // A custom field name of the form caption^PropertyName names a public
                    // DbEmployee property. When the property exists, the trimmed text before ^
                    // becomes the caption and the value is read through reflection inside
                    // Tryer.Try, with the stored custom field value as the second argument.
                    // DateTime results use the invariant date string. If there is no match or no
                    // such property, the full name, including any ^, stays as the caption.
                    Match m = Regex.Match(s, @"^([^\[\]]+)\^([\w_]*)$");
                    if (m.Success)
                    {
                        string propName = m.Groups[2].Value;
                        System.Reflection.PropertyInfo pi = typeof(DbEmployee).GetProperty(propName);
                        if (pi != null)
                        {
                            s = m.Groups[1].Value.Trim();
                            v = Tryer.Try(() => pi.GetValue(CurrentReport.Employee), v);
                            if (v is DateTime dt)
                            {
                                v = dt.ToInvariantDateString();
                            }
                        }
                    }

                    s = s + ":";
                    // A null value is stored as null text.
                    pairs.Add(new KeyValuePair<string, string>(s, v?.ToString()));
                }
            }

            foreach (KeyValuePair<string, string> pair in pairs)
            {
                if (i == 6)
                {
                    j++;
                    i = 0;
                }

                GetPseudoCell(xrLabelEmployeeData_0_0, j, i).Text = pair.Key;
                GetPseudoCell(xrLabelEmployeeData_0_0, j, i + 1).Text = pair.Value;
                i += 2;
            }

            // With no pairs, the spacer label may shrink, so the empty employee data area does not
            // leave a gap.
            if (!pairs.Any())
            {
                xrLabelSpaceEmployeeData.CanShrink = true;
            }

            // Runs after all cells are filled, so column widths are sized to the final text.
            AutosizePseudoColumns(xrLabelEmployeeData_0_0);
        }

        private void XrLabelEventPairClockIn_BeforePrint(object sender, PrintEventArgs e)
        {
            if (!TimeCard.DayEvents)
            {
                e.Cancel = true;
                return;
            }

            // When the pair's Start falls on a different date than the printed day, the
            // abbreviated weekday of ClockIn is put before the already-bound text. Periods are
            // removed because some cultures' abbreviations contain them.
            if (detailReportBandRelevantEventsPairs.GetCurrentRow() != null)
            {
                EventsPair pair = (EventsPair)detailReportBandRelevantEventsPairs.GetCurrentRow();

                if (pair.Start.DateTime.Date != CurrentDay.Date)
                {
                    xrLabelEventPairClockIn.Text = pair.ClockIn.DateTime.ToString(@"ddd", CultureInfo.CurrentCulture).Replace(".", string.Empty) + " " +
                        xrLabelEventPairClockIn.Text;
                }
            }
        }

        private void XrLabelEventPairClockOut_BeforePrint(object sender, PrintEventArgs e)
        {
            if (!TimeCard.DayEvents)
            {
                e.Cancel = true;
                return;
            }

            if (detailReportBandRelevantEventsPairs.GetCurrentRow() != null)
            {
                EventsPair pair = (EventsPair)detailReportBandRelevantEventsPairs.GetCurrentRow();
                // An open pair has no End, so its clock-out text is left as bound, with no weekday
                // prefix.
                if (pair.End != null)
                {
                    if (pair.End.DateTime.Date != CurrentDay.Date)
                    {
                        xrLabelEventPairClockOut.Text = pair.ClockOut.DateTime.ToString(@"ddd", CultureInfo.CurrentCulture).Replace(".", string.Empty) + " " +
                            xrLabelEventPairClockOut.Text;
                    }
                }
            }
        }

        private void XrLabelEventsPairDuration_BeforePrint(object sender, PrintEventArgs e)
        {
            // Acts only when the sender is an XRLabel. The duration shows only when both events
            // and worked time are enabled; otherwise the label is cancelled, and a missing current
            // row gives empty text.
            if (sender is XRLabel)
            {
                if (TimeCard.DayEvents && TimeCard.DayWorkedTime)
                {
                    EventsPair pair = (EventsPair)detailReportBandRelevantEventsPairs.GetCurrentRow();

                    if (pair != null)
                    {
                        xrLabelEventsPairDuration.Text = pair.Duration.ToHoursAndMinutes();
                    }
                    else
                    {
                        xrLabelEventsPairDuration.Text = string.Empty;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        private void XrLabelFooterFreeText_BeforePrint(object sender, PrintEventArgs e)
        {
            xrLabelFooterFreeText.Text = TimeCard.FooterFreeText;
        }

        /// <summary>
        /// For a valid report, the free header text prints justified and without borders. Otherwise
        /// it is replaced by a bordered, bottom-centered warning with a ⚠ prefix.
        /// </summary>
        private void XrLabelHeaderFreeText_BeforePrint(object sender, PrintEventArgs e)
        {
            if (CurrentReport.IsValid)
            {
                xrLabelHeaderFreeText.TextAlignment = TextAlignment.TopJustify;
                xrLabelHeaderFreeText.Borders = DevExpress.XtraPrinting.BorderSide.None;
                xrLabelHeaderFreeText.Text = TimeCard.HeaderFreeText;
            }
            else
            {
                xrLabelHeaderFreeText.TextAlignment = TextAlignment.BottomCenter;
                xrLabelHeaderFreeText.Borders = DevExpress.XtraPrinting.BorderSide.All;
                // The concatenated two-line message is passed to Local.GetString as a single key.
                xrLabelHeaderFreeText.Text = Local.GetString("Información no disponible." + '\n' + "Verifique la fecha de inicio de registros configurada para este empleado.");
                xrLabelHeaderFreeText.Text = string.Format("{0} {1}", '⚠', xrLabelHeaderFreeText.Text);
            }
        }

        /// <summary>
        /// Works like the early meal start handler, but stores the key in its own field, so the two
        /// markers do not block each other.
        /// </summary>
        private void XrLabelLateMealEndTime_BeforePrint(object sender, PrintEventArgs e)
        {
            if (!TimeCard.DayLateMealEnd || !CurrentDay.IsLateMealEnd)
            {
                e.Cancel = true;
                return;
            }

            string s = string.Format("{0}\t{1}", CurrentReport.Employee.ID, CurrentDay.Date);
            if (LastLateMealEndTimePrintedId != s)
            {
                xrLabelLateMealEndTime.Text = CurrentDay.LateMealEndTime.ToHoursAndMinutes() + " ☕";
                LastLateMealEndTimePrintedId = s;
            }
            else
            {
                xrLabelLateMealEndTime.Text = null;
            }
        }

        private void XrLabelShortDayDate_BeforePrint(object sender, PrintEventArgs e)
        {
            if (TimeCard.DayEvents)
            {
                // The date prints only on the first row of an attended day. Unlike the meal
                // handlers, the key is stored even when the text is blanked, so a non-attended day
                // also counts as already seen.
                string s = string.Format("{0}\t{1}", CurrentReport.Employee.ID, CurrentDay.Date);

                if (CurrentDay.IsAttended && LastShortDayDatePrintedId != s)
                {
                    xrLabelShortDayDate.Text = CurrentDay.Date.ToString(@"ddd d MMM yy", CultureInfo.CurrentCulture);
                }
                else
                {
                    xrLabelShortDayDate.Text = string.Empty;
                }

                LastShortDayDatePrintedId = s;
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The signature label and its spacer are cancelled together, so neither leaves space when
        /// signatures are off.
        /// </summary>
        private void XrLabelSignature_BeforePrint(object sender, PrintEventArgs e)
        {
            e.Cancel = !TimeCard.Signature;
        }

        private void XrLabelSignatureSpace_BeforePrint(object sender, PrintEventArgs e)
        {
            e.Cancel = !TimeCard.Signature;
        }

        /// <summary>
        /// Clearing the image when the logo is disabled makes the code below collapse the logo to
        /// zero size.
        /// </summary>
        private void XrPictureBoxCompanyLogo_BeforePrint(object sender, PrintEventArgs e)
        {
            if (!TimeCard.HeaderCompanyLogo)
            {
                xrPictureBoxCompanyLogo.Image = null;
            }

            // Captures the name label's right edge before anything moves, so the name and address
            // keep that right edge.
            float right = xrLabelCompanyName.LeftF + xrLabelCompanyName.WidthF;

            if (xrPictureBoxCompanyLogo.Image != null)
            {
                xrPictureBoxCompanyLogo.SizeF = GetOptimalImageSize(xrPictureBoxCompanyLogo.Image, 600, 100);
            }
            else
            {
                xrPictureBoxCompanyLogo.SizeF = new SizeF(0, 0);
            }

            // Text starts 30 units right of the logo, or at the logo's left edge when there is no
            // image. For example, a name at left 200 with width 500 (right edge 700) and a logo at
            // 0 with width 120 becomes left 150 and width 550.
            xrLabelCompanyName.LeftF = xrPictureBoxCompanyLogo.LeftF + (xrPictureBoxCompanyLogo.Image != null ? xrPictureBoxCompanyLogo.WidthF + 30 : 0);
            xrLabelCompanyAddress.LeftF = xrLabelCompanyName.LeftF;

            xrLabelCompanyName.WidthF = right - xrLabelCompanyName.LeftF;
            xrLabelCompanyAddress.WidthF = xrLabelCompanyName.WidthF;
        }

        /// <summary>
        /// The period uses the medium date format from RequestedStartDate to RequestedEndDate. For
        /// an invalid report the period is null, while the title still follows HeaderTimeCardName.
        /// </summary>
        private void XrTableTimeCardNameAndPeriod_BeforePrint(object sender, PrintEventArgs e)
        {
            xrTableCellTimeCardName.Text = TimeCard.HeaderTimeCardName ? TimeCard.Name : string.Empty;

            if (CurrentReport.IsValid)
            {
                xrTableCellPeriod.Text = TimeCard.HeaderPeriod ? string.Format(CultureInfo.CurrentCulture,
                    @"{0:" + LocalBase.MediumDateFormatString + @"} - {1:" + LocalBase.MediumDateFormatString + @"}",
                    CurrentReport.RequestedStartDate, CurrentReport.RequestedEndDate) : string.Empty;
            }
            else
            {
                xrTableCellPeriod.Text = null;
            }
        }
    }
}

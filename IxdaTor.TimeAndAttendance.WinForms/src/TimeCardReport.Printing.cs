using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;
using TotalReportField = IxdaTor.TimeAndAttendance.Core.TotalReportField;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	public partial class TimeCardReport : XtraReport
	{
		/// <summary>
		/// This is printed in place of a percentage whose rate is not valid.
		/// </summary>
		private const string UNDEFINED_PERCENTAGE = "· %";

		private XRTable _TotalTable;

		/// <summary>
		/// These three ids are cleared in OnBeforePrint, so a reprint starts without ids left from
		/// the previous run.
		/// </summary>
		private string LastEarlyMealStartTimePrintedId;
		private string LastLateMealEndTimePrintedId;
		private string LastShortDayDatePrintedId;

		private IContainer components;
		private BottomMarginBand BottomMargin;
		/// <summary>
		/// Has zero height; the visible rows for each day come from the nested pairs band.
		/// </summary>
		private DetailBand detailBandDays;
		private DetailBand detailBandRelevantEventPairs;
		/// <summary>
		/// Starts each record on a new page, so every employee's card begins on a fresh sheet.
		/// </summary>
		private DetailBand DetailMaster;
		private DetailReportBand detailReportBandDays;
		/// <summary>
		/// Bound to Days.RelevantEventsPairs, so it prints one row for each clock-in/clock-out pair
		/// within the current day.
		/// </summary>
		private DetailReportBand detailReportBandRelevantEventsPairs;
		/// <summary>
		/// Belongs to the pairs band, so the day's totals print after that day's last pair.
		/// </summary>
		private GroupFooterBand groupFooterBandDays;
		/// <summary>
		/// Pinned to the page bottom at employee level, so the signature block ends each employee's
		/// card.
		/// </summary>
		private GroupFooterBand groupFooterBandFooter;
		private GroupFooterBand groupFooterBandTotal;
		private GroupFooterBand groupFooterBandTotalWorkedTime;
		/// <summary>
		/// Repeats on every page, so the column titles reappear when a day list runs onto a new
		/// sheet.
		/// </summary>
		private GroupHeaderBand groupHeaderBandDays;
		/// <summary>
		/// Has zero height and only groups by Employee.Number in ascending order. It exists to give
		/// the page counter and the level-1 footer a per-employee scope.
		/// </summary>
		private GroupHeaderBand groupHeaderBandEmployeeGroupEmployeePage;
		private PageFooterBand pageFooterBandFooter;
		private TopMarginBand TopMargin;
		private XRLabel xrLabelBalanceTime;
		private XRLabel xrLabelClockIn;
		private XRLabel xrLabelClockOut;
		private XRLabel xrLabelCompanyAddress;
		private XRLabel xrLabelCompanyName;
		private XRLabel xrLabelDate;
		private XRLabel xrLabelDayBalanceTime;
		/// <summary>
		/// The date prints as the full weekday, day, month and year.
		/// </summary>
		private XRLabel xrLabelDayDate;
		private XRLabel xrLabelDayDelayTime;
		private XRLabel xrLabelDayEarlyLeaveTime;
		private XRLabel xrLabelDayOvertime;
		private XRLabel xrLabelDayPermission;
		private XRLabel xrLabelDayStatus;
		private XRLabel xrLabelDayWorkableTime;
		private XRLabel xrLabelDayWorkedTime;
		private XRLabel xrLabelDelayTime;
		private XRLabel xrLabelEarlyLeaveTime;
		private XRLabel xrLabelEarlyMealStartTime;
		/// <summary>
		/// Its text is an expression that is filled from the Employee.Number and Employee.FullName
		/// fields.
		/// </summary>
		private XRLabel xrLabelEmployee;
		/// <summary>
		/// The EmployeeData labels form a 4-row by 6-column grid. Rows are 39.69 high from
		/// y=203.73, and columns are 326 wide (the last is 327), totalling 1958, the printable
		/// width. Even columns are bold and odd columns regular. CanGrow is off, so long text is
		/// clipped rather than pushing the rows down.
		/// </summary>
		private XRLabel xrLabelEmployeeData_0_0;
		private XRLabel xrLabelEmployeeData_0_1;
		private XRLabel xrLabelEmployeeData_0_2;
		private XRLabel xrLabelEmployeeData_0_3;
		private XRLabel xrLabelEmployeeData_0_4;
		private XRLabel xrLabelEmployeeData_0_5;
		private XRLabel xrLabelEmployeeData_1_0;
		private XRLabel xrLabelEmployeeData_1_1;
		private XRLabel xrLabelEmployeeData_1_2;
		private XRLabel xrLabelEmployeeData_1_3;
		private XRLabel xrLabelEmployeeData_1_4;
		private XRLabel xrLabelEmployeeData_1_5;
		private XRLabel xrLabelEmployeeData_2_0;
		private XRLabel xrLabelEmployeeData_2_1;
		private XRLabel xrLabelEmployeeData_2_2;
		private XRLabel xrLabelEmployeeData_2_3;
		private XRLabel xrLabelEmployeeData_2_4;
		private XRLabel xrLabelEmployeeData_2_5;
		private XRLabel xrLabelEmployeeData_3_0;
		private XRLabel xrLabelEmployeeData_3_1;
		private XRLabel xrLabelEmployeeData_3_2;
		private XRLabel xrLabelEmployeeData_3_3;
		private XRLabel xrLabelEmployeeData_3_4;
		private XRLabel xrLabelEmployeeData_3_5;
		private XRLabel xrLabelEventPairClockIn;
		/// <summary>
		/// The clock-in and clock-out times use the "h:mm tt" format; for example, 14:05 prints as
		/// 2:05 PM.
		/// </summary>
		private XRLabel xrLabelEventPairClockOut;
		private XRLabel xrLabelEventsPairDuration;
		private XRLabel xrLabelFooter;
		private XRLabel xrLabelFooterFreeText;
		private XRLabel xrLabelHeaderFreeText;
		private XRLabel xrLabelLateMealEndTime;
		private XRLabel xrLabelOvertime;
		private XRLabel xrLabelShortDayDate;
		private XRLabel xrLabelSignature;
		private XRLabel xrLabelSignatureSpace;
		private XRLabel xrLabelSpaceCompany;
		private XRLabel xrLabelSpaceEmployeeData;
		private XRLabel xrLabelTotalWorkedTime1;
		private XRLabel xrLabelTotalWorkedTime2;
		private XRLabel xrLabelTotalWorkedTimeTitle;
		/// <summary>
		/// The header labels' "#" texts are placeholders. Their x positions and widths must stay
		/// aligned with the pair row and day footer columns below.
		/// </summary>
		private XRLabel xrLabelWorkableTime;
		private XRLabel xrLabelWorkedTime;
		private XRLine xrLineDaySeparator;
		private XRLine xrLineDaysHeader;
		/// <summary>
		/// Page numbers are counted within the employee group header, so they restart for each
		/// employee.
		/// </summary>
		private XRPageInfo xrPageInfoEmployeePage;
		private XRPictureBox xrPictureBoxCompanyLogo;
		/// <summary>
		/// The two cells split the width roughly in half (weights 1.498 and 1.502), with the period
		/// right-aligned.
		/// </summary>
		private XRTable xrTableTimeCardNameAndPeriod;
		private XRTableCell xrTableCellPeriod;
		private XRTableCell xrTableCellTimeCardName;
		private XRTableRow xrTableRowTimeCardNameAndPeriod;
		private BindingSource bindingSourceTimeAndAttendanceList;

		public TimeCardReport()
		{
			InitializeComponent();

			detailBandRelevantEventPairs.BeforePrint += DetailBandRelevantEventPairs_BeforePrint;
			detailReportBandDays.BeforePrint += DetailReportBandDays_BeforePrint;
			groupFooterBandDays.BeforePrint += GroupFooterBandDays_BeforePrint;
			groupFooterBandFooter.BeforePrint += GroupFooterBandFooter_BeforePrint;
			groupFooterBandTotal.BeforePrint += GroupFooterBandTotal_BeforePrint;
			groupFooterBandTotalWorkedTime.BeforePrint += GroupFooterBandTotalWorkedTime_BeforePrint;
			groupHeaderBandDays.BeforePrint += GroupHeaderBandDays_BeforePrint;
			pageFooterBandFooter.BeforePrint += PageFooterBandFooter_BeforePrint;
			xrLabelCompanyAddress.BeforePrint += XrLabelCompanyAddress_BeforePrint;
			xrLabelCompanyName.BeforePrint += XrLabelCompanyName_BeforePrint;
			xrLabelDayBalanceTime.BeforePrint += XrLabelDayBalanceTime_BeforePrint;
			xrLabelDayDelayTime.BeforePrint += XrLabelDayDelayTime_BeforePrint;
			xrLabelDayEarlyLeaveTime.BeforePrint += XrLabelDayEarlyLeaveTime_BeforePrint;
			xrLabelDayOvertime.BeforePrint += XrLabelDayOvertime_BeforePrint;
			xrLabelDayPermission.BeforePrint += XrLabelDayPermission_BeforePrint;
			xrLabelDayStatus.BeforePrint += XrLabelDayStatus_BeforePrint;
			xrLabelDayWorkableTime.BeforePrint += XrLabelDayWorkableTime_BeforePrint;
			xrLabelDayWorkedTime.BeforePrint += XrLabelDayWorkedTime_BeforePrint;
			xrLabelEarlyMealStartTime.BeforePrint += XrLabelEarlyMealStartTime_BeforePrint;
			xrLabelEmployee.BeforePrint += XrLabelEmployee_BeforePrint;
			xrLabelEmployeeData_0_0.BeforePrint += XrLabelEmployeeData_0_0_BeforePrint;
			xrLabelEventPairClockIn.BeforePrint += XrLabelEventPairClockIn_BeforePrint;
			xrLabelEventPairClockOut.BeforePrint += XrLabelEventPairClockOut_BeforePrint;
			xrLabelEventsPairDuration.BeforePrint += XrLabelEventsPairDuration_BeforePrint;
			xrLabelFooterFreeText.BeforePrint += XrLabelFooterFreeText_BeforePrint;
			xrLabelHeaderFreeText.BeforePrint += XrLabelHeaderFreeText_BeforePrint;
			xrLabelLateMealEndTime.BeforePrint += XrLabelLateMealEndTime_BeforePrint;
			xrLabelShortDayDate.BeforePrint += XrLabelShortDayDate_BeforePrint;
			xrLabelSignature.BeforePrint += XrLabelSignature_BeforePrint;
			xrLabelSignatureSpace.BeforePrint += XrLabelSignatureSpace_BeforePrint;
			xrPictureBoxCompanyLogo.BeforePrint += XrPictureBoxCompanyLogo_BeforePrint;
			xrTableTimeCardNameAndPeriod.BeforePrint += XrTableTimeCardNameAndPeriod_BeforePrint;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DbTimeCard TimeCard { get; set; }
		private ReportDay CurrentDay => (ReportDay)detailReportBandDays.GetCurrentRow();
		private Report CurrentReport => (Report)GetCurrentRow();
		/// <summary>
		/// The title table's width is taken as the full printable width for sizing the totals and
		/// pseudo-columns.
		/// </summary>
		private float InteriorWidth => xrTableTimeCardNameAndPeriod.Size.Width;
		private XRTable TotalTable
		{
			get
			{
				// The table is built once, on first use, and reused for every later employee. Its
				// row count is therefore fixed by TotalFields at that moment.
				if (_TotalTable == null)
				{
					_TotalTable = new XRTable();
					XRTableRow row;
					XRTableCell cell;
					var label = xrLabelShortDayDate;
					// Ten percent of the width is used for each of the two gaps between the three
					// columns.
					var columnSeparatorWidth = InteriorWidth * 0.1f;
					// Hijack width for column separator.

					groupFooterBandTotal.Controls.Add(_TotalTable);

					_TotalTable.SizeF = new SizeF(InteriorWidth, 0);

					_TotalTable.BeginInit();

					// This gives Length / 3 rounded down plus one rows. For example, 4 fields give
					// 2 rows and 6 fields give 3 rows.
					for (var rowIndex = 0; rowIndex <= Math.Floor(TimeCard.TotalFields.Length / 3d); rowIndex++)
					{
						row = new XRTableRow();
						for (var colIndex = 0; colIndex <= 2; colIndex++)
						{
							cell = new XRTableCell();
							// Each column is (W − 2·sep) / 3, split 60/40 between caption and
							// value. With W = 1958: sep = 195.8, column = 522.13, caption = 313.28
							// and value = 208.85. Three columns plus two gaps add back up to 1958.
							cell.WidthF = (InteriorWidth - columnSeparatorWidth * 2) / 3 * 0.6f;
							cell.Font = label.Font;
							cell.TextAlignment = TextAlignment.BottomLeft;
							row.Cells.Add(cell);

							cell = new XRTableCell();
							cell.WidthF = (InteriorWidth - columnSeparatorWidth * 2) / 3 * 0.4f;
							cell.Font = label.Font;
							cell.TextAlignment = TextAlignment.BottomRight;
							row.Cells.Add(cell);

							// A separator cell goes only between columns, so each row has 8 cells.
							if (colIndex != 2)
							{
								cell = new XRTableCell();
								cell.WidthF = columnSeparatorWidth;
								cell.Font = label.Font;
								row.Cells.Add(cell);
							}
						}
						_TotalTable.Rows.Add(row);
					}

					_TotalTable.EndInit();
				}
				return _TotalTable;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// _TotalTable is created in code and never added to components, so it is disposed
			// here.
			if (disposing && _TotalTable != null)
			{
				_TotalTable.Dispose();
			}
			base.Dispose(disposing);
		}
		protected override void OnAfterPrint(EventArgs e)
		{
			base.OnAfterPrint(e);
			// This removes the handlers that OnBeforePrint added, so each print subscribes them
			// exactly once.
			var uselessLabels = GetAllPseudoCells(xrLabelEmployeeData_0_0);
			foreach (var l in uselessLabels)
			{
				l.BeforePrint -= EmployeeDataLabel_BeforePrint;
			}
		}
		protected override void OnBeforePrint(System.Drawing.Printing.PrintEventArgs e)
		{
			base.OnBeforePrint(e);
			LastEarlyMealStartTimePrintedId = LastLateMealEndTimePrintedId = LastShortDayDatePrintedId = null;
			// The whole card is scaled to fit one page wide.
			PrintingSystem.Document.AutoFitToPagesWidth = 1;
			// TimeCard margins are multiplied by 10 into report units, so 15 becomes 150.
			Margins = new System.Drawing.Printing.Margins(TimeCard.MarginLeft * 10, TimeCard.MarginRight * 10, TimeCard.MarginTop * 10, TimeCard.MarginBottom * 10);
			PaperKind = TimeCard.PaperKind;

			foreach (XRControl c in AllControls<XRControl>())
			{
				// Each control's font is swapped for a preferred font able to render the special
				// characters the report prints.
				c.Font = Fonts.GetPreferredFont(c.Font, SpecialChars.GetAll());
			}

			// The employee data grid is hidden for reports that are not valid. These handlers are
			// removed again in OnAfterPrint.
			var uselessLabels = GetAllPseudoCells(xrLabelEmployeeData_0_0);
			foreach (var l in uselessLabels)
			{
				l.BeforePrint += EmployeeDataLabel_BeforePrint;
			}

			SetCommonStrings();
		}

		/// <summary>
		/// Each column gets a share of InteriorWidth in proportion to its widest text. Widest texts
		/// of 100 and 300 give 25% and 75%. This runs only if some cell has text, and the first
		/// cell's Left is never moved.
		/// </summary>
		private void AutosizePseudoColumns(XRLabel someCell)
		{
			var widths = new List<List<float>>();
			var autosize = false;
			int rowCount, columnCount;

			GetRowAndColumnCount(someCell, out rowCount, out columnCount);

			for (var rowIndex = 0; rowIndex <= rowCount - 1; rowIndex++)
			{
				for (var colIndex = 0; colIndex <= columnCount - 1; colIndex++)
				{
					if (!string.IsNullOrEmpty(GetPseudoCell(someCell, rowIndex, colIndex).Text))
					{
						autosize = true;
					}
				}
			}
			if (autosize)
			{
				// Text is measured with a screen Graphics, which is disposed after the loop.
				var g = Graphics.FromHwnd(IntPtr.Zero);
				for (var rowIndex = 0; rowIndex <= rowCount - 1; rowIndex++)
				{
					for (var colIndex = 0; colIndex <= columnCount - 1; colIndex++)
					{
						if (widths.Count <= colIndex)
						{
							widths.Add(new List<float>());
						}
						var ps = GetPseudoCell(someCell, rowIndex, colIndex);
						var ms = g.MeasureString(ps.Text, ps.Font);
						var w = ms.Width;
						widths[colIndex].Add(w);
					}
				}
				// Every row gets the same column widths, so the pseudo-columns stay aligned.
				for (var r = 0; r <= rowCount - 1; r++)
				{
					for (var c = 0; c <= columnCount - 1; c++)
					{
						var optimalWidth = widths[c].Max() / widths.Select(o => o.Max()).Sum(); // % sobre 1
						var ps = GetPseudoCell(someCell, r, c);

						ps.WidthF = optimalWidth * InteriorWidth;
						if (c < columnCount - 1)
						{
							var nextCell = GetPseudoCell(someCell, r, c + 1);
							nextCell.LeftF = ps.LeftF + ps.WidthF;
						}
					}
				}
				g.Dispose();
			}
		}
		private void DetailBandRelevantEventPairs_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// A day that fails the card's filters prints no pair rows. GroupFooterBandDays applies
			// the same test to the day's totals.
			e.Cancel = !CurrentDay.CompliesWithFilters(TimeCard.DayFilters);
		}
		private void DetailReportBandDays_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// The day list is skipped for a report that is not valid, or when day details are
			// turned off.
			e.Cancel = !CurrentReport.IsValid || !TimeCard.DayDetails;
		}
		private void EmployeeDataLabel_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			e.Cancel = !CurrentReport.IsValid;
		}
		/// <summary>
		/// This returns the labels in row-major order. Rows are counted down column 0 and columns
		/// across row 0 until a name is missing, so the grid must be rectangular. The 4×6
		/// EmployeeData grid yields 24 labels.
		/// </summary>
		private IEnumerable<XRLabel> GetAllPseudoCells(XRLabel someCell)
		{
			var cells = new List<XRLabel>();
			var rowCount = 0;
			for (; rowCount <= int.MaxValue; rowCount++)
			{
				XRLabel nullOrEmpty;
				if ((nullOrEmpty = GetPseudoCell(someCell, rowCount, 0)) == null)
				{
					break;
				}
			}
			var columnCount = 0;
			for (; columnCount <= int.MaxValue; columnCount++)
			{
				XRLabel nullOrEmpty;
				if ((nullOrEmpty = GetPseudoCell(someCell, 0, columnCount)) == null)
				{
					break;
				}
			}
			for (var rowIndex = 0; rowIndex <= rowCount - 1; rowIndex++)
			{
				for (var colIndex = 0; colIndex <= columnCount - 1; colIndex++)
				{
					cells.Add(GetPseudoCell(someCell, rowIndex, colIndex));
				}
			}
			return cells;
		}
		private SizeF GetOptimalImageSize(Image image, int maxWidth, int maxHeight)
		{
			// The image is scaled to fit the box while keeping its aspect ratio. A 400×200 image
			// in 100×100 gets ratio 0.25 and becomes 100×50. A smaller image is enlarged.
			var ratio = Math.Min((float)maxWidth / image.Width, (float)maxHeight / image.Height);
			return new SizeF(image.Width * ratio, image.Height * ratio);
		}
		private XRLabel GetPseudoCell(XRLabel someCell, int row, int column)
		{
			// The name is the text before the first '_' plus "_row_col", so
			// "xrLabelEmployeeData_0_0" with (2, 3) becomes "xrLabelEmployeeData_2_3". A missing
			// name gives null, and a duplicate name throws.
			var cellName = someCell.Name.Substring(0, someCell.Name.IndexOf('_')) + string.Format("_{0}_{1}", row, column);
			return AllControls<XRLabel>().SingleOrDefault(c => c.Name == cellName);
		}
		private void GetRowAndColumnCount(XRLabel someCell, out int rowCount, out int columnCount)
		{
			var someCellNamePrefix = someCell.Name.Substring(0, someCell.Name.IndexOf('_'));
			// Every label starting with the prefix must be named prefix_row_col, or int.Parse
			// throws.
			var pseudoCells = AllControls<XRLabel>().Where(o => o.Name.StartsWith(someCellNamePrefix, StringComparison.Ordinal));
			// Counts are the highest index plus one, so a last label _3_5 gives 4 rows and 6
			// columns.
			rowCount = pseudoCells.Select(o => int.Parse(o.Name.Split('_')[1], CultureInfo.InvariantCulture)).Max() + 1;
			columnCount = pseudoCells.Select(o => int.Parse(o.Name.Split('_')[2], CultureInfo.InvariantCulture)).Max() + 1;
		}
		private void GroupFooterBandDays_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			e.Cancel = !CurrentDay.CompliesWithFilters(TimeCard.DayFilters);
		}
		private void GroupFooterBandFooter_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			e.Cancel = !CurrentReport.IsValid;
		}
		private void GroupFooterBandTotal_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			string s = null;
			var index = 0;
			// This returns before TotalTable is touched, so the table is never built with zero
			// fields.
			if (!CurrentReport.IsValid || TimeCard.TotalFields.Length == 0)
			{
				e.Cancel = true;
				return;
			}

			// The cells keep the previous employee's totals, and this one may show fewer fields.
			foreach (XRTableRow row in TotalTable.Rows)
				foreach (XRTableCell cell in row.Cells)
					cell.Text = null;

			// Only visible fields take a slot, so hidden fields leave no gap in the table.
			foreach (var fs in TimeCard.TotalFields.Select(o => o.Field))
			{
				if (TotalFieldShouldBeVisible(fs))
				{
					var label = fs.ShortCaption;
					var val = fs.GetValue((Report)GetCurrentRow());
					if (fs.ValueType == typeof(int))
					{
						s = val.ToString();
					}
					else if (fs.ValueType == typeof(TimeSpan))
					{
						// When decimal format is on, an en space and the hours in hundredths, in
						// brackets with two decimals, follow the hours and minutes.
						s = ((TimeSpan)val).ToHoursAndMinutes() + (TimeCard.TotalIncludeDecimalFormat ? "\u2002[" + ((TimeSpan)val).ToHoursAndHundredths().ToString("0.00", CultureInfo.CurrentCulture) + "]" : string.Empty);
					}
					else if (fs.ValueType == typeof(bool))
					{
						s = (bool)val ? CommonStrings.Yes : CommonStrings.No;
					}
					else if (fs.ValueType == typeof(Rate))
					{
						// P0 rounds the rate to a whole percent in the current culture.
						s = ((Rate)val).IsValid ? ((Rate)val).Value.ToString("P0", CultureInfo.CurrentCulture) : UNDEFINED_PERCENTAGE;
					}

					// A leading '≈' marks workable time as approximate when any day has a variable
					// schedule.
					if (fs == TotalReportField.WorkableTime && CurrentReport.AnyVariableScheduleDays)
					{
						s = s.Insert(0, '≈'.ToString(CultureInfo.CurrentCulture));
					}
					SetTotalTableData(index, label, s);
					index += 1;
				}
			}
		}
		/// <summary>
		/// Esta es la fila que muestra los Totales de Horas trabajadas de una sección.
		/// </summary>
		private void GroupFooterBandTotalWorkedTime_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			string text1 = null;
			string text2 = null;
			if (TimeCard.TotalWorkedTimePercent)
			{
				if (CurrentReport.WorkedTimeInRegularOrRotaryDaysRate.IsValid)
				{
					text1 = (CurrentReport.AnyVariableScheduleDays ? '≈'.ToString(CultureInfo.CurrentCulture) : string.Empty) + CurrentReport.WorkedTimeInRegularOrRotaryDaysRate.Value.ToString("P2", CultureInfo.CurrentCulture);
				}
				else
				{
					text1 = "· %";
				}
			}

			if (TimeCard.TotalWorkedTime && TimeCard.TotalIncludeDecimalFormat)
			{
				text2 = CurrentReport.WorkedTime.ToHoursAndMinutes() + "\u2002" + CurrentReport.WorkedTime.ToHoursAndHundredths().ToString("[0.00]", CultureInfo.CurrentCulture);
			}
			else if (TimeCard.TotalWorkedTime)
			{
				text2 = CurrentReport.WorkedTime.ToHoursAndMinutes();
			}

			// With both values, the time goes in the first label and the percent in the second. A
			// single value always goes in the second label.
			if ((text2 != null) && TimeCard.TotalWorkedTimePercent)
			{
				xrLabelTotalWorkedTime1.Text = text2;
				xrLabelTotalWorkedTime2.Text = text1;
			}
			else if (text2 != null)
			{
				xrLabelTotalWorkedTime2.Text = text2;
			}
			else if (TimeCard.TotalWorkedTimePercent)
			{
				xrLabelTotalWorkedTime2.Text = text1;
			}
		}
	}
}

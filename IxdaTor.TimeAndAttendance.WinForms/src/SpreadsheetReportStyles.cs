/*
 * Builds the report sheet's styles and chart colours once, in the constructor. Several font sizes
 * are taken from the document's Normal style at that moment, so Source.Document must be ready
 * before construction. GetRatingStyle asks the field whether a value rates Good or Bad and picks
 * the matching three-level style array. For some conditions it turns the value into its distance
 * from the field's test value. It then divides that distance by a colour step from the report and
 * caps the quotient at the last level, so larger deviations get stronger styles.
 */
using DevExpress.Spreadsheet;
using System;
using System.Linq;
using System.Drawing;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class SpreadsheetReportStyles
    {
        #region Fields

        private readonly SpreadsheetReport Source;

        #endregion Fields

        #region Constructors

        public SpreadsheetReportStyles(SpreadsheetReport source)
        {
            Source = source;

            // Sizes are computed once from Normal's font size, and later changes to Normal do not
            // rescale them. With a Normal size of 11, the name gets 22, free text 12, the status
            // styles 8 and BigFont 13.
            SpreadsheetName = new SpreadsheetReportStyle(0x4F81BD, Color.White)
                .SetFontSize(Normal.Font.Size * 2);

            FreeText = new SpreadsheetReportStyle()
                .SetFontSize(Normal.Font.Size + 1);

            ReportsHeaderEmployee = new SpreadsheetReportStyle(0x309DDB, Color.White)
                .SetFontBold();

            ReportsHeaderEvent = new SpreadsheetReportStyle(Color.LightSlateGray, Color.White)
                .SetFontBold();

            ReportsHeaderDayBottom = new SpreadsheetReportStyle(0x8064A2, Color.White);
            // The top header fill is derived from the bottom header fill through
            // AdjustBrightness(0.8). The typed default(int?) picks the overload that takes an int?
            // font colour, leaving the font colour for IntToColor to resolve.
            ReportsHeaderDayTop = new SpreadsheetReportStyle(ReportsHeaderDayBottom.FillBackgroundColor.Value.AdjustBrightness(0.8), default(int?))
                .SetFontBold();

            ReportsHeaderTotalBottom = new SpreadsheetReportStyle(0x4BACC6, Color.White);
            ReportsHeaderTotalTop = new SpreadsheetReportStyle(ReportsHeaderTotalBottom.FillBackgroundColor.Value.AdjustBrightness(0.8), default(int?))
                .SetFontBold();

            WeekendDate = new SpreadsheetReportStyle(default(Color), 0xC00000);

            // One smaller size is shared by all the day-status styles below, so they stay
            // consistent with each other.
            var smallFont = Normal.Font.Size - 3;

            Absence = new SpreadsheetReportStyle(0xC0504D, Color.White)
                .SetFontSize(smallFont)
                .CenterHorizontally();

            DisabilityPermission = new SpreadsheetReportStyle(0x9BBB59, Color.White)
                .SetFontSize(smallFont)
                .CenterHorizontally();

            NonWorkingDay = new SpreadsheetReportStyle(Color.Gainsboro, Color.Black)
                .SetFontSize(smallFont)
                .CenterHorizontally();

            Rest = new SpreadsheetReportStyle(Color.WhiteSmoke, Color.DimGray)
                .SetFontSize(smallFont)
                .CenterHorizontally();

            Unattended = new SpreadsheetReportStyle(0xF79646, Color.White)
                .SetFontSize(smallFont)
                .CenterHorizontally();

            VacationPermission = new SpreadsheetReportStyle(0x4F81BD, Color.White)
                .SetFontSize(smallFont)
                .CenterHorizontally();

            BigFont = new SpreadsheetReportStyle()
                .SetFontSize(Normal.Font.Size + 2);

            OutterBorderLineStyle = BorderLineStyle.Medium;

            TotalHighlightFillBackgroundColor = new SpreadsheetReportStyle(Color.FromArgb(255, 235, 156), default(int?));

            // Ordered from weakest to strongest. The index is the level computed in
            // GetRatingStyle, so only three levels exist (0–2), and boolean values always get the
            // last, bold entry.
            Bad = new SpreadsheetReportStyle[] {
                new SpreadsheetReportStyle(0xF2DCDB),
                new SpreadsheetReportStyle(0xE6B8B7),
                new SpreadsheetReportStyle(0x963634, Color.White).SetFontBold()
            };

            Good = new SpreadsheetReportStyle[] {
                new SpreadsheetReportStyle(0xEBF1DE),
                new SpreadsheetReportStyle(0xC4D79B),
                new SpreadsheetReportStyle(0x76933C, Color.White).SetFontBold()
            };

            // Each chart palette has six entries, converted from integers with IntToColor.
            BadChartColors = new int[] {
                0xF06292,
                0xE57373,
                0xFF8A65,
                0xFFA726,
                0xA1887F,
                0x8FA3AD,
            }
            .Select(o => o.IntToColor())
            .ToArray();

            GoodChartColors = new int[] {
                0x4DB6AC,
                0x66BB6A,
                0x9CCC65,
                0xD4E157,
                0xFFCA28,
                0xFFCA28,
            }
            .Select(o => o.IntToColor())
            .ToArray();

            NeutralChartColors = new int[] {
                0xBA68C8,
                0x9575CD,
                0x7986CB,
                0x64B5F6,
                0x4FC3F7,
                0x4DD0E1,
            }
            .Select(o => o.IntToColor())
            .ToArray();
        }

        #endregion Constructors

        #region Properties

        public SpreadsheetReportStyle Absence { get; }
        public SpreadsheetReportStyle[] Bad { get; }
        public Color[] BadChartColors { get; }
        public SpreadsheetReportStyle BigFont { get; }
        public SpreadsheetReportStyle DisabilityPermission { get; }
        public SpreadsheetReportStyle FreeText { get; }
        public SpreadsheetReportStyle[] Good { get; }
        public Color[] GoodChartColors { get; }
        public Color[] NeutralChartColors { get; }
        public SpreadsheetReportStyle NonWorkingDay { get; }

        /// <summary>
        /// Looked up in the document on each read rather than stored.
        /// </summary>
        public Style Normal => Source.Document.Styles[BuiltInStyleId.Normal];

        public BorderLineStyle OutterBorderLineStyle { get; }
        public SpreadsheetReportStyle ReportsHeaderDayBottom { get; }
        public SpreadsheetReportStyle ReportsHeaderDayTop { get; }
        public SpreadsheetReportStyle ReportsHeaderEmployee { get; }
        public SpreadsheetReportStyle ReportsHeaderEvent { get; }
        public SpreadsheetReportStyle ReportsHeaderTotalBottom { get; }
        public SpreadsheetReportStyle ReportsHeaderTotalTop { get; }
        public SpreadsheetReportStyle Rest { get; }
        public SpreadsheetReportStyle SpreadsheetName { get; }
        public SpreadsheetReportStyle TotalHighlightFillBackgroundColor { get; }
        public SpreadsheetReportStyle Unattended { get; }
        public SpreadsheetReportStyle VacationPermission { get; }
        public SpreadsheetReportStyle WeekendDate { get; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Throws when the field is null. Returns null when the value rates neither Good nor Bad,
        /// when the field has no colour-step getter, or when the computed level cannot index the
        /// array. Example: the value is 5h, the test value is 8h and the step is 1h. The distance
        /// is 3h, 10800/3600 gives 3, and Math.Min(3, 2) gives 2, the strongest style.
        /// </summary>
        public SpreadsheetReportStyle GetRatingStyle(Report report, ReportField reportField, IComparable value)
        {
            if (reportField == null)
            {
                throw new ArgumentNullException(nameof(reportField));
            }

            var reportStyles = GetReportStyles(value, reportField);
            if (reportStyles == null)
            {
                return null;
            }
            if (value is bool)
            {
                return reportStyles.Last();
            }

            // The colour step is computed per report, so the same deviation can map to different
            // levels in different reports.
            var colorStepFunc = reportField.Rater.ColorStepGetter;
            if (colorStepFunc == null)
            {
                return null;
            }

            var colorStep = colorStepFunc(report);
            var steps = value;
            // For these conditions the steps are the distance from the test value. Under any other
            // condition the raw value itself is divided by the colour step.
            if (reportField.Rater.Condition == ReportFieldRatingConditions.BadIfLesser ||
                reportField.Rater.Condition == ReportFieldRatingConditions.GoodIfLesser ||
                reportField.Rater.Condition == ReportFieldRatingConditions.BadIfGreater ||
                reportField.Rater.Condition == ReportFieldRatingConditions.GoodIfGreater ||
                reportField.Rater.Condition == ReportFieldRatingConditions.BadIfEqual ||
                reportField.Rater.Condition == ReportFieldRatingConditions.NeutralIfEqualGoodIfGreaterBadIfLess)
            {
                // стили будут определться по модулю разницы значения и тестового значения
                // или нацело поделенного модуля разницы и цветового показателя
                var testValue = reportField.Rater.TestValue;
                // TimeSpan and Rate values are turned into their distance from the test value. Other
                // values at or above it are passed on unchanged as their own number of steps.
                if (value.CompareTo(testValue) == -1)
                {
                    // Below the test value, the distance is the test value minus the value, so it
                    // stays positive. Any type other than TimeSpan or Rate throws
                    // NotImplementedException.
                    if (value is TimeSpan tsValue && testValue is TimeSpan tsTestValue)
                    {
                        steps = tsTestValue.Subtract(tsValue);
                    }
                    else if (value is Rate rateValue && testValue is Rate rateTestValue)
                    {
                        steps = rateTestValue.Value - rateValue.Value;
                    }
                    else
                    {
                        throw new NotImplementedException();
                    }
                }
                else if (value is TimeSpan tsValue && testValue is TimeSpan tsTestValue)
                {
                    // At or above the test value, the value minus the test value is used.
                    steps = tsValue.Subtract(tsTestValue);
                }
                else if (value is Rate rateValue && testValue is Rate rateTestValue)
                {
                    steps = rateValue.Value - rateTestValue.Value;
                }
            }

            // The cap keeps large deviations on the strongest style.
            var level = Math.Min(GetSteps(steps, colorStep), reportStyles.Length - 1);
            // A negative level, possible when the raw value is used, makes the index fail. The
            // catch turns that failure into null.
            try
            {
                return reportStyles[level];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Converts a distance into a whole number of colour steps, truncating toward zero. A null
        /// step, or one equal to its type's default value such as TimeSpan.Zero, yields 0 instead
        /// of dividing. A Rate is unwrapped to its Value first. TimeSpans are divided in whole
        /// seconds, so 150s over a 60s step gives 2. Pairs other than TimeSpan/TimeSpan, int/double
        /// and double/double throw NotImplementedException.
        /// </summary>
        private static int GetSteps(IComparable value, IComparable colorStep)
        {
            if (colorStep == null)
            {
                return 0;
            }
            if (value is Rate rateValue)
            {
                value = rateValue.Value;
            }
            int steps;
            var type = colorStep.GetType();
            // Activator.CreateInstance returns the zero value of a value type, which this check
            // uses to detect a zero step.
            if (type.IsValueType && colorStep.Equals(Activator.CreateInstance(type)))
            {
                return 0;
            }
            if (value is TimeSpan timeSpanValue && colorStep is TimeSpan timeSpanColorStep)
            {
                steps = (int)timeSpanValue.TotalSeconds / (int)timeSpanColorStep.TotalSeconds;
            }
            else if (value is int intValue && colorStep is double doubleColorStep)
            {
                steps = (int)(intValue / doubleColorStep);
            }
            else if (value is double doubleValue1 && colorStep is double doubleColorStep1)
            {
                steps = (int)(doubleValue1 / doubleColorStep1);
            }
            else
            {
                throw new NotImplementedException();
            }
            return steps;
        }

        /// <summary>
        /// Maps the field's rating for the value to the Bad or Good array. Any other rating gives
        /// null, which makes GetRatingStyle return null.
        /// </summary>
        private SpreadsheetReportStyle[] GetReportStyles(IComparable value, ReportField reportField)
        {
            var rate = reportField.GetRating(value);
            if (rate == ReportFieldRatings.Bad)
            {
                return Bad;
            }
            if (rate == ReportFieldRatings.Good)
            {
                return Good;
            }
            return null;
        }

        #endregion Methods
    }
}

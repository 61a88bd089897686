using DevExpress.Spreadsheet;
using System.Drawing;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Вид форматирования ячеек спредшита вторичного отчета (<see cref="TimeAndAttendance.Core.Report" />).
    /// </summary>
    public class SpreadsheetReportStyle
    {
        #region Constructors

        /// <summary>
        /// Конструктор для простановки цвета фона и цвета шрифта как минимум.
        /// </summary>
        public SpreadsheetReportStyle(Color? fillBackgroundColor, int? fontColor) => SetColor(fillBackgroundColor, fontColor.IntToColor());

        /// <summary>
        /// Конструктор для простановки цвета фона и цвета шрифта как минимум.
        /// </summary>
        public SpreadsheetReportStyle(Color fillBackgroundColor, int? fontColor) => SetColor(fillBackgroundColor, fontColor.IntToColor());

        /// <summary>
        /// Конструктор для простановки цвета фона и цвета шрифта как минимум.
        /// </summary>
        public SpreadsheetReportStyle(int? fillBackgroundColor, Color? fontColor) => SetColor(fillBackgroundColor, fontColor);

        /// <summary>
        /// Конструктор для простановки цвета фона и цвета шрифта как минимум.
        /// </summary>
        public SpreadsheetReportStyle(Color? fillBackgroundColor, Color? fontColor) => SetColor(fillBackgroundColor, fontColor);

        /// <summary>
        /// Конструктор для простановки цвета фона как минимум.
        /// </summary>
        public SpreadsheetReportStyle(Color fillBackgroundColor) => SetColor(fillBackgroundColor, null);

        /// <summary>
        /// Конструктор для простановки цвета фона как минимум.
        /// </summary>
        public SpreadsheetReportStyle(int fillBackgroundColor) => SetColor(fillBackgroundColor, null);

        /// <summary>
        /// Конструктор для ленивых.
        /// </summary>
        public SpreadsheetReportStyle()
        {
        }

        #endregion Constructors

        #region Properties

        public Color? FillBackgroundColor { get; set; }

        public bool? FontBold { get; set; }

        public Color? FontColor { get; set; }

        public double? FontSize { get; set; }

        public SpreadsheetHorizontalAlignment? HorizontalAlignment { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Only the properties that are set are written, so a null property keeps whatever the
        /// range already has. That lets styles be layered on the same cells. A null range is
        /// ignored.
        /// </summary>
        public void Apply(Range range)
        {
            if (range == null)
            {
                return;
            }

            if (FillBackgroundColor != null)
            {
                range.Fill.BackgroundColor = FillBackgroundColor.Value;
            }
            if (FontColor != null)
            {
                range.Font.Color = FontColor.Value;
            }
            if (FontSize != null)
            {
                range.Font.Size = FontSize.Value;
            }
            if (FontBold != null)
            {
                range.Font.Bold = FontBold.Value;
            }
            if (HorizontalAlignment != null)
            {
                range.Alignment.Horizontal = HorizontalAlignment.Value;
            }
        }

        public SpreadsheetReportStyle CenterHorizontally() => SetHorizontalAlignment(SpreadsheetHorizontalAlignment.Center);

        /// <summary>
        /// Установить цвет шрифта и фона используя HTML-представление цвета.
        /// </summary>
        public SpreadsheetReportStyle SetColor(int? fillBackgroundColor, Color? fontColor) => SetColor(fillBackgroundColor.IntToColor(), fontColor);

        /// <summary>
        /// Установить цвет шрифта и фона.
        /// </summary>
        public SpreadsheetReportStyle SetColor(Color? fillBackgroundColor, Color? fontColor)
        {
            // Both colours are overwritten, so passing null clears a colour set earlier rather
            // than keeping it.
            FillBackgroundColor = fillBackgroundColor;
            FontColor = fontColor;
            return this;
        }

        public SpreadsheetReportStyle SetFontBold(bool? fontBold)
        {
            FontBold = fontBold;
            return this;
        }

        /// <summary>
        /// Every setter returns this so that a style can be built in one chained expression, as
        /// SpreadsheetReportStyles does.
        /// </summary>
        public SpreadsheetReportStyle SetFontBold() => SetFontBold(true);

        public SpreadsheetReportStyle SetFontSize(double? fontSize)
        {
            FontSize = fontSize;
            return this;
        }

        public SpreadsheetReportStyle SetHorizontalAlignment(SpreadsheetHorizontalAlignment? horizontalAlignment)
        {
            HorizontalAlignment = horizontalAlignment;
            return this;
        }

        #endregion Methods
    }
}

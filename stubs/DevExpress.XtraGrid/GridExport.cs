// Stand-in for the DevExpress grid written for this project: export of the shown rows and columns to XLSX/XLS (NPOI) and CSV,
// and the empty namespaces the program imports.
using System;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace DevExpress.XtraGrid
{
    public partial class GridControl
    {
        /// <summary>
        /// Only a bold caption row and the display texts and values of the shown rows are written
        /// here. The grid's colors and cell appearance are not written, though DevExpress's own
        /// export carries them over.
        /// </summary>
        public void ExportToXlsx(string filePath) => ExportWorkbook(new XSSFWorkbook(), filePath);

        public void ExportToXls(string filePath) => ExportWorkbook(new HSSFWorkbook(), filePath);

        /// <summary>Writes the captions and the display texts of the shown rows, comma-separated.</summary>
        public void ExportToCsv(string filePath)
        {
            var view = (ColumnView)MainView;
            var columns = view.VisibleColumns.ToList();
            var sb = new StringBuilder();
            sb.AppendLine(string.Join(",", columns.Select(c => Csv(c.GetTextCaption()))));
            for (var h = 0; h < view.RowCount; h++) sb.AppendLine(string.Join(",", columns.Select(c => Csv(Text(view, h, c)))));
            File.WriteAllText(filePath, sb.ToString(), Encoding.UTF8);
        }

        /// <summary>A cell's display text; a picture has none.</summary>
        static string Text(ColumnView view, int h, GridColumn c) => view.GetRowCellValue(h, c) is System.Drawing.Image ? "" : view.GetRowCellDisplayText(h, c);

        static string Csv(string text) => text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? text : "\"" + text.Replace("\"", "\"\"") + "\"";

        /// <summary>One sheet: a bold header row with the captions, then the shown rows; numbers and dates keep their type.</summary>
        void ExportWorkbook(IWorkbook book, string filePath)
        {
            var view = (ColumnView)MainView;
            var columns = view.VisibleColumns.ToList();
            var sheet = book.CreateSheet("Sheet1");
            var bold = book.CreateFont();
            bold.Boldweight = (short)FontBoldWeight.Bold;
            bold.FontHeightInPoints = 11;
            var header = book.CreateCellStyle();
            header.SetFont(bold);
            var styles = columns.Select(c =>
            {
                var st = book.CreateCellStyle();
                st.DataFormat = book.CreateDataFormat().GetFormat(c.DisplayFormat.FormatType == FormatType.DateTime || c.ColumnType == typeof(DateTime) ? ExcelDateFormat(c) : "General");
                return st;
            }).ToList();
            var row = sheet.CreateRow(0);
            for (var i = 0; i < columns.Count; i++)
            {
                var cell = row.CreateCell(i);
                cell.SetCellValue(columns[i].GetTextCaption());
                cell.CellStyle = header;
            }
            for (var h = 0; h < view.RowCount; h++)
            {
                row = sheet.CreateRow(h + 1);
                for (var i = 0; i < columns.Count; i++)
                {
                    var c = columns[i];
                    var cell = row.CreateCell(i);
                    var value = view.GetRowCellValue(h, c);
                    var text = Text(view, h, c);
                    var numeric = value is int || value is long || value is short || value is decimal || value is double || value is float || value is byte;
                    if (value is DateTime d && d != DateTime.MinValue && (c.DisplayFormat.FormatType == FormatType.DateTime || c.DisplayFormat.FormatType == FormatType.None))
                    {
                        cell.SetCellValue(d);
                        cell.CellStyle = styles[i];
                    }
                    else if (numeric && !(value is Enum) && text == c.FormatValue(value) && text.Length > 0) cell.SetCellValue(Convert.ToDouble(value));
                    else cell.SetCellValue(text);
                }
            }
            for (var i = 0; i < columns.Count; i++) sheet.SetColumnWidth(i, Math.Min(255 * 256, Math.Max(8, columns[i].VisibleWidth / 7) * 256));
            using (var stream = File.Create(filePath)) book.Write(stream);
        }

        static string ExcelDateFormat(GridColumn c)
        {
            var f = c.DisplayFormat.FormatString;
            // "m/d/yy" and "m/d/yy h:mm" are the spreadsheet's built-in short date formats, shown in the reader's locale.
            return f == "t" ? "h:mm" : f == "T" ? "h:mm:ss" : f == "g" || f == "G" || f == "f" || f == "F" ? "m/d/yy h:mm" : "m/d/yy";
        }
    }
}

namespace DevExpress.XtraGrid.Repository
{
    internal static class NamespacePlaceholder { }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    internal static class NamespacePlaceholder { }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    internal static class NamespacePlaceholder { }
}

namespace DevExpress.XtraGrid.Views.Layout.Events
{
    internal static class NamespacePlaceholder { }
}

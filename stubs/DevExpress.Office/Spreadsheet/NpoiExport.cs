// Stand-in for the DevExpress Spreadsheet file export, written for this project: writes the in-memory workbook
// to XLSX (and XLS) through NPOI (values, number formats, fonts, fills, borders, alignment, merges, sizes, frozen panes,
// hyperlinks, data bars, protection) and to CSV or tab-separated text from the display texts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace DevExpress.Spreadsheet
{
    internal static class NpoiExport
    {
        internal static DocumentFormat FormatOf(string fileName)
        {
            switch (Path.GetExtension(fileName)?.ToLowerInvariant())
            {
                case ".csv": return DocumentFormat.Csv;
                case ".txt": return DocumentFormat.Text;
                case ".xls": return DocumentFormat.Xls;
                default: return DocumentFormat.Xlsx;
            }
        }

        internal static void Save(Workbook workbook, string fileName, DocumentFormat format)
        {
            switch (format)
            {
                case DocumentFormat.Csv: WriteText(workbook.Worksheets[0], fileName, ","); break;
                case DocumentFormat.Text: WriteText(workbook.Worksheets[0], fileName, "\t"); break;
                // Xlsm and Undefined are written as a plain XLSX workbook here, unlike DevExpress,
                // which saves Xlsm as a macro-enabled workbook.
                case DocumentFormat.Xlsx: case DocumentFormat.Xlsm: case DocumentFormat.Undefined: WriteBook(workbook, fileName, false); break;
                case DocumentFormat.Xls: WriteBook(workbook, fileName, true); break;
                // Any other DocumentFormat throws in this stub, whereas DevExpress can save
                // further formats than CSV, text, XLS and XLSX.
                default: throw new NotSupportedException("Saving as " + format + " is not supported.");
            }
        }

        static void WriteText(Worksheet sheet, string fileName, string separator)
        {
            var used = sheet.GetUsedRange();
            var builder = new StringBuilder();
            for (var r = used.TopRowIndex; r <= used.BottomRowIndex; r++)
            {
                builder.Append(string.Join(separator, Enumerable.Range(used.LeftColumnIndex, used.ColumnCount).Select(c =>
                {
                    var text = sheet.Cells[r, c].DisplayText;
                    return separator == "," && text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + text.Replace("\"", "\"\"") + "\"" : text;
                })));
                builder.Append("\r\n");
            }
            File.WriteAllText(fileName, builder.ToString(), new UTF8Encoding(false));
        }

        /// <summary>Writes XLSX, or XLS where colours come from the nearest palette entry and data bars are left out.</summary>
        static void WriteBook(Workbook workbook, string fileName, bool xls)
        {
            IWorkbook book = xls ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            short Index(System.Drawing.Color c) => ((HSSFWorkbook)book).GetCustomPalette().FindSimilarColor(c.R, c.G, c.B).Indexed;
            void Fill(ICellStyle style, System.Drawing.Color color, bool foreground)
            {
                if (xls && foreground) style.FillForegroundColor = Index(color);
                else if (xls) style.FillBackgroundColor = Index(color);
                else if (foreground) ((XSSFCellStyle)style).SetFillForegroundColor(Rgb(color));
                else ((XSSFCellStyle)style).SetFillBackgroundColor(Rgb(color));
            }
            void LineColor(ICellStyle style, int side, System.Drawing.Color color)
            {
                if (xls)
                {
                    var index = Index(color);
                    if (side == 0) style.TopBorderColor = index; else if (side == 1) style.RightBorderColor = index; else if (side == 2) style.BottomBorderColor = index; else style.LeftBorderColor = index;
                }
                else
                {
                    var x = (XSSFCellStyle)style;
                    if (side == 0) x.SetTopBorderColor(Rgb(color)); else if (side == 1) x.SetRightBorderColor(Rgb(color)); else if (side == 2) x.SetBottomBorderColor(Rgb(color)); else x.SetLeftBorderColor(Rgb(color));
                }
            }
            var styles = new Dictionary<string, ICellStyle>();
            var dataFormat = book.CreateDataFormat();

            ICellStyle StyleOf(Fmt f, bool date)
            {
                f = f ?? new Fmt();
                var key = f.Key + date;
                if (styles.TryGetValue(key, out var cached))
                    return cached;
                var style = book.CreateCellStyle();
                var font = book.CreateFont();
                font.FontName = f.FontName ?? workbook.NormalFmt.FontName;
                font.FontHeightInPoints = (short)Math.Round(f.FontSize ?? workbook.NormalFmt.FontSize ?? 11);
                font.IsBold = f.Bold;
                font.IsItalic = f.Italic;
                if (f.Underline)
                    font.Underline = FontUnderlineType.Single;
                if (!f.FontColor.IsEmpty)
                    if (xls) font.Color = Index(f.FontColor); else ((XSSFFont)font).SetColor(Rgb(f.FontColor));
                style.SetFont(font);
                if (f.Pattern != PatternType.None)
                {
                    style.FillPattern = (FillPattern)(int)f.Pattern;
                    if (f.Pattern == PatternType.Solid)
                        Fill(style, f.Back, true);
                    else
                    {
                        Fill(style, f.PatternColor.IsEmpty ? System.Drawing.Color.Black : f.PatternColor, true);
                        if (!f.Back.IsEmpty)
                            Fill(style, f.Back, false);
                    }
                }
                style.BorderTop = (BorderStyle)(int)f.Line[0];
                style.BorderRight = (BorderStyle)(int)f.Line[1];
                style.BorderBottom = (BorderStyle)(int)f.Line[2];
                style.BorderLeft = (BorderStyle)(int)f.Line[3];
                for (var side = 0; side < 4; side++)
                    if (!f.LineColor[side].IsEmpty)
                        LineColor(style, side, f.LineColor[side]);
                style.Alignment = (HorizontalAlignment)(int)f.H;
                style.VerticalAlignment = (VerticalAlignment)(int)f.V;
                style.WrapText = f.Wrap;
                if (f.NumberFormat.Length > 0)
                    style.DataFormat = dataFormat.GetFormat(f.NumberFormat);
                else if (date)
                    style.DataFormat = 14;
                styles.Add(key, style);
                return style;
            }

            foreach (var source in workbook.Worksheets)
            {
                var sheet = book.CreateSheet(source.Name);
                IRow RowOf(int r) => sheet.GetRow(r) ?? sheet.CreateRow(r);
                foreach (var item in source.data.OrderBy(o => o.Key))
                {
                    int r = (int)(item.Key >> 16), c = (int)(item.Key & 0xFFFF);
                    var cell = RowOf(r).CreateCell(c);
                    var value = item.Value.Value;
                    if (value.IsBoolean)
                        cell.SetCellValue(value.BooleanValue);
                    else if (value.IsNumeric)
                        cell.SetCellValue(value.NumericValue);
                    else if (value.IsText)
                        cell.SetCellValue(value.TextValue);
                    if (item.Value.Fmt != null || value.IsDateTime)
                        cell.CellStyle = StyleOf(item.Value.Fmt ?? source.GetFmt(r, c), value.IsDateTime);
                }
                foreach (var row in source.rowFmt)
                    RowOf(row.Key).RowStyle = StyleOf(row.Value, false);
                foreach (var row in source.rowPoints)
                    RowOf(row.Key).HeightInPoints = (float)row.Value;
                // In column order: the xlsx writer keeps the calls' order, and Excel wants its column entries sorted.
                foreach (var column in source.columnChars.OrderBy(o => o.Key))
                    sheet.SetColumnWidth(column.Key, (int)Math.Min(255 * 256, Math.Round((column.Value + 0.71) * 256)));
                foreach (var merge in source.merges)
                    sheet.AddMergedRegion(new CellRangeAddress(merge.TopRowIndex, merge.BottomRowIndex, merge.LeftColumnIndex, merge.RightColumnIndex));
                if (source.FrozenRows > 0 || source.FrozenColumns > 0)
                    sheet.CreateFreezePane(Math.Max(0, source.FrozenColumns), Math.Max(0, source.FrozenRows));
                foreach (var link in source.Hyperlinks)
                {
                    var hyperlink = book.GetCreationHelper().CreateHyperlink(link.IsExternal ? HyperlinkType.Url : HyperlinkType.Document);
                    hyperlink.Address = link.Uri;
                    var cell = RowOf(link.Range.TopRowIndex).GetCell(link.Range.LeftColumnIndex) ?? RowOf(link.Range.TopRowIndex).CreateCell(link.Range.LeftColumnIndex);
                    cell.Hyperlink = hyperlink;
                }
                var priority = 1;
                foreach (var bar in xls ? Enumerable.Empty<DataBarConditionalFormatting>() : source.ConditionalFormattings)
                {
                    // NPOI 2.4.1 has no data-bar rule API, so the rule goes into the sheet XML directly.
                    var cf = ((CT_Worksheet)typeof(XSSFSheet).GetMethod("GetCTWorksheet", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke((XSSFSheet)sheet, null)).AddNewConditionalFormatting();
                    cf.sqref = string.Join(" ", bar.Range.Areas.Select(o => o.GetReferenceA1()));
                    var rule = cf.AddNewCfRule();
                    rule.type = ST_CfType.dataBar;
                    rule.typeSpecified = true;
                    rule.priority = priority++;
                    rule.dataBar = new CT_DataBar
                    {
                        minLength = (uint)bar.MinLength,
                        maxLength = (uint)bar.MaxLength,
                        showValue = true,
                        color = new CT_Color { rgb = new[] { bar.Color.A, bar.Color.R, bar.Color.G, bar.Color.B }, rgbSpecified = true },
                        cfvo = new List<CT_Cfvo> { Cfvo(bar.LowBound, ST_CfvoType.min), Cfvo(bar.HighBound, ST_CfvoType.max) }
                    };
                }
                if (source.IsProtected)
                    sheet.ProtectSheet(source.Password);
            }
            using (var stream = File.Create(fileName))
                book.Write(stream);
        }

        static XSSFColor Rgb(System.Drawing.Color color) => new XSSFColor(new[] { color.R, color.G, color.B });

        static CT_Cfvo Cfvo(ConditionalFormattingValue value, ST_CfvoType auto) =>
            value?.ValueType == ConditionalFormattingValueType.Number ? new CT_Cfvo { type = ST_CfvoType.num, val = value.Value }
            : value?.ValueType == ConditionalFormattingValueType.Percent ? new CT_Cfvo { type = ST_CfvoType.percent, val = value.Value }
            : value?.ValueType == ConditionalFormattingValueType.Percentile ? new CT_Cfvo { type = ST_CfvoType.percentile, val = value.Value }
            : value?.ValueType == ConditionalFormattingValueType.Formula ? new CT_Cfvo { type = ST_CfvoType.formula, val = value.Value }
            : new CT_Cfvo { type = auto };
    }
}

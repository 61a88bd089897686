/*
 * Wraps the DevExpress spreadsheet control as a single-worksheet report surface. It addresses
 * cells by row and column and ranges by row, column, height and width. NewDocument must run first:
 * it styles the fonts, records the default column width and row height that AutoFit later
 * restores, and turns off zooming, the popup menu and the sheet tabs. On each selection change,
 * every comment is hidden and only the one on a single selected cell is shown. Protect and
 * Unprotect share one password and suppress protection warnings while the sheet is locked.
 */
#region using directives

using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;

#endregion

namespace IxdaTor.TimeAndAttendance.WinForms
{
	public class SimpleSpreadsheet : SpreadsheetControl
    {
        public const int ColumnCountLimit = 16384;
        public const int RowCountLimit = 1048576;

        /// <summary>
        /// A new random value is made once per process and shared by all instances. Sheets locked
        /// with it can only be unlocked through Unprotect during the same run.
        /// </summary>
        private static readonly string ProtectPassword = Guid.NewGuid().ToString();

        public SimpleSpreadsheet()
        {
            SelectionChanged += SpreadsheetEx_SelectionChanged;
            // Dropping Ctrl+O and Ctrl+S keeps keyboard users from opening or saving files through
            // the control.
            RemoveShortcutKey(Keys.O, Keys.Control);
            RemoveShortcutKey(Keys.S, Keys.Control);
        }

        public CellCollection Cells
        {
            get { return Sheet.Cells; }
        }

        public ColumnCollection Columns
        {
            get { return Sheet.Columns; }
        }

        public double DefaultColumnWidth { get; private set; }

        public double DefaultColumnWidthInCharacters { get; private set; }

        public double DefaultRowHeight { get; private set; }

        public bool ReportHasData
        {
            // A sheet counts as holding data if its used range spans more than one cell, or if its
            // single cell is not empty.
            get { return UsedRange.ColumnCount > 1 || UsedRange.RowCount > 1 || !UsedRange[0].Value.IsEmpty; }
        }

        public Worksheet Sheet
        {
            get { return Document.Worksheets[0]; }
        }

        public bool Use1904DateSystem
        {
            get { return Sheet.Workbook.DocumentSettings.Calculation.Use1904DateSystem; }
            set { Sheet.Workbook.DocumentSettings.Calculation.Use1904DateSystem = value; }
        }

        public Range UsedRange
        {
            get { return Sheet.GetUsedRange(); }
        }

        public virtual void AutoFit()
        {
            AutoFit(UsedRange);
        }

        public void MergeCells(int row, int column, int height, int width)
        {
            Sheet.MergeCells(Range(row, column, height, width));
        }

        public virtual void NewDocument()
        {
            CreateNewDocument();

            foreach (BuiltInStyleId styleId in Enum.GetValues(typeof(BuiltInStyleId)))
                Document.Styles[styleId].Font.Name = "Tahoma";

            foreach (BuiltInStyleId styleId in Enum.GetValues(typeof(BuiltInStyleId)))
                Document.Styles[styleId].Font.Size = (Document.Styles[styleId].Font.Size -= 1);

            // These defaults are read after the font changes, so they match the new style. AutoFit
            // resets columns and rows to them.
            DefaultColumnWidth = Sheet.Columns[0].Width;
            DefaultColumnWidthInCharacters = Sheet.Columns[0].ColumnWidthInCharacters;
            DefaultRowHeight = Sheet.Rows[0].Height;

            Options.Behavior.Zooming = DocumentCapability.Disabled;
            Options.Behavior.ShowPopupMenu = DocumentCapability.Hidden;
            Options.TabSelector.Visibility = SpreadsheetElementVisibility.Hidden;
        }

        public Range Range(int row, int column, int height, int width)
        {
            // FromLTRB takes left, top, right and bottom, all zero-based. For example, row 2,
            // column 1, height 3, width 4 covers columns 1 to 4 and rows 2 to 4.
            return Sheet.Range.FromLTRB(column, row, column + width - 1, row + height - 1);
        }

        public void SelectFirstNotMergedCell(Orientation orientation)
        {
            // Vertical scans column by column, top to bottom; any other orientation scans row by
            // row. Indexes start at cell (0,0) and run to the used-range counts. If every cell is
            // merged, the selection stays unchanged.
            if (orientation == Orientation.Vertical)
            {
                for (var i = 0; i < UsedRange.ColumnCount; i++)
                    for (var j = 0; j < UsedRange.RowCount; j++)
                        if (!Cells[j, i].IsMerged)
                        {
                            Cells[j, i].Select();
                            return;
                        }
            }
            else
            {
                for (var i = 0; i < UsedRange.RowCount; i++)
                    for (var j = 0; j < UsedRange.ColumnCount; j++)
                        if (!Cells[i, j].IsMerged)
                        {
                            Cells[i, j].Select();
                            return;
                        }
            }
        }

        public void SetDisplayAreaAsUsedRange()
        {
            // Limits the visible grid to the used range's column and row counts.
            WorksheetDisplayArea.SetSize(Sheet.Index, UsedRange.ColumnCount, UsedRange.RowCount);
        }

        public Cell SetValue(int row, int column, object value, string numberFormat)
        {
            Cell c = SetValue(row, column, value);
            // The number format is set after the value, on the cell the overload returns.
            c.NumberFormat = numberFormat;
            return c;
        }

        public Cell SetValue(int row, int column, CellValue value)
        {
            Cell c = Cells[row, column];
            c.Value = value;
            return c;
        }

        public Cell SetValue(int row, int column, object value)
        {
            return SetValue(row, column, CellValue.DefaultConverter.TryConvertFromObject(value));
        }

        protected virtual void AutoFit(Range range)
        {
            if (range == null)
                throw new ArgumentNullException("range");

            // Resets columns and rows by index from 0, as many as the range has, before fitting.
            // This way earlier sizes don't carry over.
            for (var i = 0; i < range.ColumnCount; i++)
                Sheet.Columns[i].Width = DefaultColumnWidth;
            for (var i = 0; i < range.RowCount; i++)
                Sheet.Rows[i].Height = DefaultRowHeight;

            range.AutoFitColumns();
            range.AutoFitRows();
        }

        protected void Protect()
        {
            // Only selecting locked and unlocked cells is permitted; editing stays blocked.
            Sheet.Protect(ProtectPassword,
                WorksheetProtectionPermissions.SelectLockedCells |
                WorksheetProtectionPermissions.SelectUnlockedCells);

            // Marks the warning as handled, so edit attempts on the locked sheet give no prompt
            // until Unprotect detaches the handler.
            ProtectionWarning += SpreadsheetReport_ProtectionWarning;
        }

        protected void Unprotect()
        {
            Sheet.Unprotect(ProtectPassword);
            ProtectionWarning -= SpreadsheetReport_ProtectionWarning;
        }

        private void HideComments()
        {
            foreach (Comment comment in Sheet.Comments)
                comment.Visible = false;
        }

        private void SpreadsheetEx_SelectionChanged(object sender, EventArgs e)
        {
            HideComments();
            // Comments are shown only for a single-cell selection; a larger selection leaves them
            // all hidden.
            var cell = SelectedCell.RowCount == 1 && SelectedCell.ColumnCount == 1 ? SelectedCell[0] : null;
            if (cell != null)
            {
                // SingleOrDefault throws if a cell has more than one comment.
                var comment = Sheet.Comments.GetComments(cell).SingleOrDefault();
                if (comment != null)
                    comment.Visible = true;
            }
        }

        private void SpreadsheetReport_ProtectionWarning(object sender, HandledEventArgs e)
        {
            e.Handled = true;
        }
    }
}

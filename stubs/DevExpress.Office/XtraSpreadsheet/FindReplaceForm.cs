// Stand-in for the DevExpress spreadsheet find dialog, written for this project: a "Find" page that selects the
// next cell whose display text contains the searched text, and a "Replace" page that replaces it in text cells
// of an unprotected sheet.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace DevExpress.XtraSpreadsheet.Forms
{
    public class FindReplaceForm : XtraForm
    {
        readonly SpreadsheetControl control;
        readonly TextBox findText = new TextBox { Location = new Point(110, 14), Width = 230 };
        readonly TextBox replaceText = new TextBox { Location = new Point(110, 14), Width = 230 };
        readonly CheckBox matchCase = new CheckBox { Text = "Match case", Location = new Point(110, 44), AutoSize = true };
        readonly Label status = new Label { Location = new Point(12, 150), AutoSize = true };

        public FindReplaceForm(SpreadsheetControl control)
        {
            this.control = control;
            Text = "Find and Replace";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 175);
            var tabs = new XtraTabControl { Location = new Point(6, 6), Size = new Size(368, 140) };
            var find = new XtraTabPage("Find");
            var replace = new XtraTabPage("Replace");
            var findNext = new Button { Text = "Find Next", Location = new Point(260, 72), Width = 80 };
            var replaceAll = new Button { Text = "Replace All", Location = new Point(260, 72), Width = 80 };
            findNext.Click += (s, e) => FindNext();
            replaceAll.Click += (s, e) => ReplaceAll();
            find.Controls.AddRange(new Control[] { new Label { Text = "Find what:", Location = new Point(8, 17), AutoSize = true }, findText, matchCase, findNext });
            // The Replace page holds only the replacement box and Replace All, and it uses the
            // text from the Find page's box and its Match case setting. The DevExpress dialog has
            // its own search box on that page, plus Find Next and Replace buttons.
            replace.Controls.AddRange(new Control[] { new Label { Text = "Replace with:", Location = new Point(8, 17), AutoSize = true }, replaceText, replaceAll });
            tabs.TabPages.AddRange(new[] { find, replace });
            var close = new Button { Text = "Close", Location = new Point(294, 148), Width = 80 };
            close.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { tabs, status, close });
            AcceptButton = findNext;
            CancelButton = close;
        }

        StringComparison Comparison => matchCase.Checked ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;

        /// <summary>Searches row by row from the cell after the selection, wrapping around the used range.</summary>
        void FindNext()
        {
            if (findText.Text.Length == 0)
                return;
            var sheet = control.ActiveWorksheet;
            var cells = sheet.GetUsedRange().ExistingCells.ToList();
            var current = control.Selection;
            var start = cells.FindIndex(o => o.RowIndex > current.TopRowIndex || o.RowIndex == current.TopRowIndex && o.ColumnIndex > current.LeftColumnIndex);
            for (var i = 0; i < cells.Count; i++)
            {
                var cell = cells[((start < 0 ? 0 : start) + i) % cells.Count];
                if (cell.DisplayText.IndexOf(findText.Text, Comparison) >= 0)
                {
                    control.Selection = cell;
                    status.Text = "";
                    return;
                }
            }
            status.Text = "The search item was not found.";
        }

        void ReplaceAll()
        {
            var sheet = control.ActiveWorksheet;
            if (sheet.IsProtected)
            {
                control.RaiseProtectionWarning();
                return;
            }
            var count = 0;
            foreach (var cell in sheet.GetUsedRange().ExistingCells.Where(o => o.Value.IsText && o.Value.TextValue.IndexOf(findText.Text, Comparison) >= 0))
            {
                cell.Value = System.Text.RegularExpressions.Regex.Replace(cell.Value.TextValue, System.Text.RegularExpressions.Regex.Escape(findText.Text), replaceText.Text.Replace("$", "$$"),
                    matchCase.Checked ? System.Text.RegularExpressions.RegexOptions.None : System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                count++;
            }
            status.Text = count + " cells replaced.";
        }
    }
}

using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using IxdaTor.Util;

namespace IxdaTor.WinForms
{
    /// <summary>
    /// Document viewer that saves the document in the format of the file's extension and copies
    /// its text to the clipboard.
    /// </summary>
    public class DocumentViewerEx : DocumentViewer
    {
        /// <summary>
        /// Copies the text of every page, one line per row of text, the texts of a row separated by
        /// tabs.
        /// </summary>
        public void CopyContentsToClipboard()
        {
            if (Document == null || Document.IsEmpty) return;
            var sb = new StringBuilder();
            foreach (var page in Document.Pages)
            {
                foreach (var row in page.Bricks.OfType<TextBrick>().GroupBy(o => o.Rect.Top).OrderBy(o => o.Key))
                {
                    sb.AppendLine(string.Join("\t", row.OrderBy(o => o.Rect.Left).Select(o => o.Text)));
                }
            }
            Clipboard.SetText(sb.ToString());
        }

        /// <summary>
        /// A null path (a cancelled save dialog) saves nothing.
        /// </summary>
        public void Save(FilePath filePath)
        {
            if (filePath == null) return;
            switch (filePath.Extension.ToLower(CultureInfo.InvariantCulture))
            {
                case ".pdf": PrintingSystem.ExportToPdf(filePath); break;
                case ".rtf": PrintingSystem.ExportToRtf(filePath); break;
                case ".htm":
                case ".html": PrintingSystem.ExportToHtml(filePath); break;
                case ".xlsx": PrintingSystem.ExportToXlsx(filePath); break;
                case ".xls": PrintingSystem.ExportToXls(filePath); break;
                default: throw new NotSupportedException(filePath.Extension);
            }
        }
    }
}

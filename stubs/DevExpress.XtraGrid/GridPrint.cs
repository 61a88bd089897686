// Stand-in for the DevExpress grid written for this project: the grid prints through the XtraPrinting link as a table of the
// shown columns (captions, then one line per shown row), scaled down to the page width when wider.
using System.Drawing;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public partial class GridControl : IPrintable
    {
        public void ExportToPdf(string filePath) => WithLink(link => link.ExportToPdf(filePath));

        public void PrintDialog() => WithLink(link => link.PrintDlg());

        public void ShowPrintPreview() => WithLink(link => link.ShowPreview());

        void WithLink(System.Action<PrintableComponentLink> action)
        {
            var link = new PrintableComponentLink(new PrintingSystem()) { Component = this };
            action(link);
            link.Dispose();
        }

        /// <summary>
        /// The printout here is a plain table of captions and display texts. DevExpress's grid
        /// printing also prints group rows, footers and the grid's appearances.
        /// </summary>
        void IPrintable.CreateArea(string areaName, BrickGraphics graph)
        {
            if (areaName != "DetailArea" || !(MainView is GridView view)) return;
            var columns = view.VisibleColumns.ToList();
            var total = (float)columns.Sum(c => c.VisibleWidth);
            var scale = total > graph.ClientPageSize.Width && total > 0 ? graph.ClientPageSize.Width / total : 1f;
            var height = Font.Height + 6f;
            var lines = (view.OptionsPrint.PrintHorzLines ? BorderSide.Top | BorderSide.Bottom : BorderSide.None) | (view.OptionsPrint.PrintVertLines ? BorderSide.Left | BorderSide.Right : BorderSide.None);
            graph.StringFormat = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
            graph.BorderColor = Color.Silver;
            graph.Font = new Font(Font, FontStyle.Bold);
            graph.BackColor = Color.Gainsboro;
            float x = 0;
            foreach (var c in columns)
            {
                graph.DrawString(c.GetTextCaption(), Color.Black, new RectangleF(x, 0, c.VisibleWidth * scale, height), BorderSide.All);
                x += c.VisibleWidth * scale;
            }
            graph.Font = Font;
            graph.BackColor = Color.Transparent;
            for (var h = 0; h < view.RowCount; h++)
            {
                x = 0;
                var y = (h + 1) * height;
                foreach (var c in columns)
                {
                    var rect = new RectangleF(x, y, c.VisibleWidth * scale, height);
                    var value = view.GetRowCellValue(h, c);
                    if (value is Image image) graph.DrawImage(image, new RectangleF(rect.X + 2, rect.Y + 2, System.Math.Min(rect.Width, height) - 4, height - 4), BorderSide.None, Color.Transparent);
                    else graph.DrawString(view.GetRowCellDisplayText(h, c), Color.Black, rect, lines).Value = value;
                    x += rect.Width;
                }
            }
        }
    }
}

/*
 * Tab control whose pages each hold a DataGrid as their first child control. Before a page change,
 * the current grid's data source is passed to Ws.EnsureValidConnection, and the change is
 * cancelled when that returns false. After a change, Reload runs, which subclasses must provide,
 * and focus moves to the new grid asynchronously. Each grid gets paint and editing-form handlers,
 * either when its page is added or, for an empty page, when its first control arrives. Borders are
 * then drawn according to the current skin name.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraTab;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.Util;
using IxdaTor.WinForms;
using IxdaTor.TimeAndAttendance.Core;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Закладки с гридами.
    /// </summary>
    public class TabbedDataGrids : XtraTabControl
    {
        #region Constructors

        /// <summary>
        /// One pen is shared by all instances. Its colour is read from SkinHelper.ControlColor
        /// once, when the type is first used.
        /// </summary>
        static TabbedDataGrids() => BorderPen = new Pen(SkinHelper.ControlColor, 1);

        public TabbedDataGrids()
        {
            SelectedPageChanged += Me_SelectedPageChanged;
            SelectedPageChanging += Me_SelectedPageChanging;
        }

        #endregion Constructors

        #region Properties

        public static Pen BorderPen { get; }

        /// <summary>
        /// Assumes the selected page's first child is a DataGrid. Returns null when no page is
        /// selected.
        /// </summary>
        public DataGrid SelectedGrid => (DataGrid)(SelectedTabPage as Control)?.Controls[0];

        /// <summary>
        /// Handed to any grid that raises TypeOfFormUsedForEditingRequired.
        /// </summary>
        public Type TypeOfFormUsedForEditing { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// The base version throws, and every page change calls it, so subclasses must override it.
        /// </summary>
        public virtual void Reload() => throw new ChildrenMustImplementException();

        /// <summary>
        /// BeginInvokeEx is only called once a window handle exists. The focus change then runs
        /// after the current message, not during the page-change event.
        /// </summary>
        public void SetFocusToSelectedGrid()
        {
            if (IsHandleCreated)
            {
                this.BeginInvokeEx(() => SelectedGrid.Focus());
            }
        }

        /// <summary>
        /// Disposes every nested DataGrid found under the control before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                SelectedPageChanged -= Me_SelectedPageChanged;
                this.GetAllControls<DataGrid>().ToList().ForEach(o => o.Dispose());
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Skin names are matched as exact strings, and any other skin gets no extra border.
        /// Several branches position the frame from the first child control's size.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (SkinHelper.CurrentSkin.Name == "Seven Classic")
            {
                e?.Graphics.DrawLine(BorderPen, 0, 0, 0, Height - 2);
                e.Graphics.DrawLine(BorderPen, 0, Height - 2, Width - 2, Height - 2);
                e.Graphics.DrawLine(BorderPen, Width - 2, 0, Width - 2, Height - 2);
            }
            else if (SkinHelper.CurrentSkin.Name == "Metropolis" || SkinHelper.CurrentSkin.Name == "Office 2013 Light Gray")
            {
                e?.Graphics.DrawRectangle(BorderPen, 0, Height - Controls[0].Height - 2, Controls[0].Width + 1, Controls[0].Height + 1);
            }
            else if (SkinHelper.CurrentSkin.Name == "Visual Studio 2013 Light")
            {
                e?.Graphics.DrawLine(BorderPen, 0, Height - Controls[0].Height - 2, 0, Height - 2);
                e.Graphics.DrawLine(BorderPen, Width - 1, 0, Width - 1, Height - 1);
                e.Graphics.DrawLine(BorderPen, 0, Height - 1, Width, Height - 1);
            }
            else if (SkinHelper.CurrentSkin.Name == "Foggy")
            {
                e?.Graphics.DrawLine(BorderPen, 0, 0, 0, Height);
                e.Graphics.DrawLine(BorderPen, Width - 1, 0, Width - 1, Height);
                e.Graphics.DrawLine(BorderPen, 0, Height - 2, Width - 1, Height - 2);
            }
        }

        /// <summary>
        /// An empty page cannot be hooked yet, so the handlers wait for its first added control.
        /// Otherwise the existing first child is cast to DataGrid and hooked immediately.
        /// </summary>
        protected override void OnTabPageAdded(XtraTabPage page)
        {
            base.OnTabPageAdded(page);

            if ((page as Control)?.Controls.Count == 0)
            {
                (page as Control).ControlAdded += Page_ControlAdded;
            }
            else
            {
                AddGridHandlers((DataGrid)(page as Control).Controls[0]);
            }
        }

        private void AddGridHandlers(DataGrid grid)
        {
            grid.Paint += Grid_Paint;
            grid.TypeOfFormUsedForEditingRequired += Grid_TypeOfFormUsedForEditingRequired;
        }

        /// <summary>
        /// For two skins, a line in the window colour is drawn across the grid's top pixel row,
        /// inset one pixel at each end.
        /// </summary>
        private void Grid_Paint(object sender, PaintEventArgs e)
        {
            if (SkinHelper.CurrentSkin.Name == "Seven Classic" || SkinHelper.CurrentSkin.Name == "Visual Studio 2013 Light")
            {
                e.Graphics.DrawLine(DrawingCache.GetPen(SkinHelper.WindowColor), 1, 0, (sender as Control).Width - 2 - 1, 0);
            }
        }

        private void Grid_TypeOfFormUsedForEditingRequired(object sender, TypeEventArgs e) => e.Type = TypeOfFormUsedForEditing;

        private void Me_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            Reload();
            SetFocusToSelectedGrid();
        }

        /// <summary>
        /// With no selected grid, null is passed to the check.
        /// </summary>
        private void Me_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            if (Ws.EnsureValidConnection(SelectedGrid?.DataSource) == false)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The added control is cast to DataGrid, so a page's first control must be a grid.
        /// </summary>
        private void Page_ControlAdded(object sender, ControlEventArgs e) => AddGridHandlers((DataGrid)e.Control);

        #endregion Methods
    }
}

/*
 * Shows the database events of the report's employee over the report's date range, with an icon
 * column and separate date and time columns. OnSetDataSource creates the columns once and reloads
 * the events. The row filter hides events that no report event points back to. OnRowStyle shades
 * alternate report days by walking the rows and flipping a flag at each change of date, and it
 * records whether the last row ends up shaded. OnPaint draws a border at each day boundary, and
 * below the last row when the flag that OnRowStyle last stored is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using IxdaTor.Util;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class GridEvents : DataGrid
    {
        private GridColumn ColumnDate;
        private GridColumn ColumnIcon;
        /// <summary>
        /// Written by OnRowStyle and read by OnPaint to decide whether to draw a closing border
        /// under the last row.
        /// </summary>
        private bool LastRowIsHighlighted;
        private GridColumn TimeColumn;

        public Report Report { get; set; }

        /// <summary>
        /// The day shading and boundary lines compare each row with the one before it, so they only
        /// group whole days when rows are in date order.
        /// </summary>
        protected override GridColumn InitialSortColumn => ColumnDate;

        protected override void OnCustomRowFilter(object sender, RowFilterEventArgs e)
        {
            base.OnCustomRowFilter(sender, e);

            if (e == null) throw new ArgumentNullException(nameof(e));

            if (Report != null)
            {
                // ElementAt walks the data source up to the list index, so each call on a row
                // re-enumerates the source.
                var eventInRow = ((IEnumerable<DbEvent>)DataSource).ElementAt(e.ListSourceRow);
                var reportEvents = Report.Days.SelectMany(o => o.Events);
                e.Visible = reportEvents.Any(o => o.CorrespondingEventInDatabase != null && o.CorrespondingEventInDatabase.ID == eventInRow.ID);
                // A non-matching row is forced hidden; a matching row is left unhandled so the
                // grid's own filtering still decides it.
                e.Handled = !e.Visible;
            }
        }

        protected override void OnCustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            base.OnCustomUnboundColumnData(sender, e);

            if (e == null) throw new ArgumentNullException(nameof(e));

            if (e.Column == ColumnIcon)
            {
                var row = (DbEvent)e.Row;
                // Matches on Equals rather than on ID as the filter does. SingleOrDefault yields
                // null when no report event matches and throws when two match.
                var reportEvent = Report.Days.SelectMany(o => o.Events).Where(o => o.CorrespondingEventInDatabase != null).SingleOrDefault(o => o.CorrespondingEventInDatabase.Equals(row));
                e.Value = GridInsOuts.GetIcon(reportEvent);
            }
        }

        protected override void OnLocalize(EventArgs e)
        {
            // Dereferences columns that are only assigned in OnSetDataSource, so it assumes those
            // columns already exist.
            ColumnDate.Caption = Local.GetString("Fecha");
            ColumnIcon.Caption = " ";
            TimeColumn.Caption = Local.GetString("Hora");
            base.OnLocalize(e);
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            if (e == null) throw new ArgumentNullException(nameof(e));

            // Starts at 1 because each row is compared with the previous one; a grid with one row
            // gets no lines at all.
            for (int rowHandle = 1; rowHandle < MainGridView.RowCount; rowHandle++)
            {
                if (rowHandle != MainGridView.TopRowIndex)
                {
                    if (MainGridView.IsRowVisible(rowHandle) != RowVisibleState.Hidden)
                    {
                        var rect = GetRowRectangle(rowHandle);
                        // A zero-height rectangle one pixel above the row, marking the line shared
                        // with the row before it.
                        var rectForBoundLineDetection = new Rectangle(rect.X, rect.Y - 1, rect.Width, 0);
                        // Rectangle.IntersectsWith uses strict bounds, so a zero-height line at y
                        // only intersects when top < y < bottom. With a clip at Y=10 and
                        // Height=20, this widened rectangle accepts y from 10 to 29. The unwidened
                        // clip would reject y=10.
                        var paintRect = new Rectangle(e.ClipRectangle.X, e.ClipRectangle.Y - 1, e.ClipRectangle.Width, e.ClipRectangle.Height + 1);
                        if (paintRect.IntersectsWith(rectForBoundLineDetection))
                        {
                            var evt = (DbEvent)MainGridView.GetRow(rowHandle);
                            var previousEvt = (DbEvent)MainGridView.GetRow(rowHandle - 1);
                            if (Report.GetDateOfEvent(evt.DateTime) != Report.GetDateOfEvent(previousEvt.DateTime))
                            {
                                e.Graphics.DrawLine(DrawingCache.GetPen(SkinHelper.GridHighlightBorderColor), rectForBoundLineDetection.X, rectForBoundLineDetection.Y, rectForBoundLineDetection.X + rectForBoundLineDetection.Width, rectForBoundLineDetection.Y + rectForBoundLineDetection.Height);
                            }
                        }
                    }
                }

                // Runs only on the last handle. It draws the bottom edge, tested against the whole
                // client area rather than the clip.
                if (rowHandle == MainGridView.RowCount - 1 && MainGridView.IsRowVisible(rowHandle) != RowVisibleState.Hidden && LastRowIsHighlighted)
                {
                    var rect = GetRowRectangle(rowHandle);
                    var rectForBoundLineDetection = new Rectangle(rect.X, rect.Y + rect.Height, rect.Width, 0);

                    if (ClientRectangle.IntersectsWith(rectForBoundLineDetection))
                    {
                        e.Graphics.DrawLine(DrawingCache.GetPen(SkinHelper.GridHighlightBorderColor), rectForBoundLineDetection.X, rectForBoundLineDetection.Y, rectForBoundLineDetection.X + rectForBoundLineDetection.Width, rectForBoundLineDetection.Y + rectForBoundLineDetection.Height);
                    }
                }
            }
        }

        protected override void OnRowStyle(object sender, RowStyleEventArgs e)
        {
            base.OnRowStyle(sender, e);

            if (e == null) throw new ArgumentNullException(nameof(e));

            var highlight = false;
            // Negative handles are skipped, and shading only happens when Runtime.IsRunning() is
            // true.
            if (Runtime.IsRunning() && e.RowHandle >= 0)
            {
                // Rescans every row on each style call. Row 0 is never shaded. For dates A, A, B,
                // B, C, rows 1 to 4 come out unshaded, shaded, shaded, unshaded.
                for (int rowHandle = 1; rowHandle < MainGridView.RowCount; rowHandle++)
                {
                    var evt = (DbEvent)MainGridView.GetRow(rowHandle);
                    var previousEvt = (DbEvent)MainGridView.GetRow(rowHandle - 1);
                    if (Report.GetDateOfEvent(evt.DateTime) != Report.GetDateOfEvent(previousEvt.DateTime))
                    {
                        highlight = !highlight;
                    }

                    if (rowHandle == e.RowHandle && highlight) e.Appearance.BackColor = SkinHelper.GridHighlightBackgroundColor;

                    if (rowHandle == MainGridView.RowCount - 1)
                    {
                        // Set on every qualifying call, whatever row is being styled.
                        LastRowIsHighlighted = highlight;
                    }
                }
            }
        }

        protected override void OnSetDataSource(object sender, DataSourceEventArgs e)
        {
            if (e == null) throw new ArgumentNullException(nameof(e));

            // Columns are built only on the first call. The icon column's field name is "0", taken
            // from the empty column count.
            if (Columns.Count == 0)
            {
                ColumnIcon = Columns.AddField(Columns.Count.ToString(LocalBase.MXCultureInfo));
                ColumnIcon.Caption = " ";
                ColumnIcon.ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
                ColumnIcon.MaxWidth = 25;
                ColumnIcon.MinWidth = 25;
                ColumnIcon.UnboundType = UnboundColumnType.Object;
                ColumnIcon.Visible = true;

                ColumnDate = AddColumn("DateTime", DevExpress.Utils.FormatType.DateTime, LocalBase.MediumDateFormatString);
                // Binds the same DateTime field as ColumnDate, with a short time format.
                TimeColumn = AddColumn("DateTime", DevExpress.Utils.FormatType.DateTime, "t");
            }

            if (Report != null)
            {
                e.DataSource = DbEvent.GetByRange(Report.Employee, Report.StartDate, Report.EndDate);
                // Geo events are attached to the freshly loaded events before the base class binds
                // them.
                DbGeoEvent.LoadGeoEventsIntoEvents((IEnumerable<DbEvent>)e.DataSource);
            }
            else
            {
                e.DataSource = null;
            }
            // Called last so the base sees the replaced data source.
            base.OnSetDataSource(sender, e);
        }
    }
}

/*
 * Lists the non-temporary DbSchedule records as a session-backed view of Name and ScheduleType,
 * and exposes the focused schedule as its value through GetValue and SetValue. An optional column
 * counts the employees assigned to each schedule, split by time-clock status. That column is
 * created only on the first data-source set, and only while ShowEmployeesCountColumn is true.
 * Hovering a row shows a super tooltip with the schedule's description formatted as a table. The
 * description is cached per schedule key and optimistic-lock version, so repeated hovers skip the
 * database until the record changes.
 */
namespace IxdaTor.TimeAndAttendance.WinForms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.Xpo;
    using TimeAndAttendance.Core;
    using Util;
    using IxdaTor.WinForms;

    /// <summary>
    /// Represents a <see cref="DataGrid"/> for displaying schedules.
    /// </summary>
    /// <seealso cref="DataGrid" />
    /// <seealso cref="IValuable" />
    public class GridSchedules : DataGrid, IValuable
    {
        /// <summary>
        /// Tooltip controller owned by this grid; its two handlers supply the tooltip content and
        /// compute the popup size.
        /// </summary>
        private readonly ToolTipController ToolTip;
        /// <summary>
        /// Maps "ID&lt;tab&gt;version" keys to formatted schedule descriptions; entries are only
        /// ever added, so descriptions of older versions remain.
        /// </summary>
        private readonly Dictionary<string, string> ToolTipCache;
        private EmployeeCounter EmployeesCountColumn;

        /// <summary>
        /// Initializes a new instance of the <see cref="GridSchedules"/> class.
        /// </summary>
        public GridSchedules()
        {
            // AutoPopDelay is in milliseconds, so a tooltip stays up for 60 seconds.
            ToolTip = new ToolTipController { AutoPopDelay = 60000 };
            ToolTip.CalcSize += ToolTip_CalcSize;
            ToolTip.GetActiveObjectInfo += ToolTip_GetActiveObjectInfo;
            // Picks a font preferred for drawing the ScheduleDescriptor.TableSpaceChar and '↓'
            // characters.
            ToolTip.Appearance.Font = Fonts.GetPreferredFont(ToolTip.Appearance.Font, new[] { ScheduleDescriptor.TableSpaceChar, '↓' });
            ToolTipController = ToolTip;
            ToolTipCache = new Dictionary<string, string>();
            // A DefaultValue attribute does not itself set an auto-property, so without a call
            // that applies it ShowEmployeesCountColumn would start as false.
            this.SetDefaultValueToProperties(MethodBase.GetCurrentMethod());
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show the "employees count column".
        /// </summary>
        [DefaultValue(true)]
        public bool ShowEmployeesCountColumn { get; set; }

        private GridColumn ColumnScheduleType
        {
            get { return Columns["ScheduleType"]; }
        }

        /// <summary>
        /// Gets the current value represented by the control.
        /// </summary>
        /// <returns>
        /// The current value represented by the control.
        /// </returns>
        public object GetValue()
        {
            return (DbSchedule)FocusedDataItem;
        }

        /// <summary>
        /// Sets the current value represented by the control.
        /// </summary>
        /// <param name="value">The value to be represented by the control.</param>
        public void SetValue(object value)
        {
            FocusedDataItem = (DbSchedule)value;
        }

        /// <summary>
        /// Occurs after the column display text is assigned.
        /// </summary>
        /// <param name="e">The <see cref="CustomColumnDisplayTextEventArgs"/> instance containing the event data.</param>
        protected override void OnCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == ColumnScheduleType)
            {
                // Each of the three ScheduleTypes values maps to a localized word; any other value
                // throws NotSupportedException, and the base handler runs only after this mapping.
                var value = (ScheduleTypes)e.Value;
                if (value == ScheduleTypes.Regular)
                {
                    e.DisplayText = Local.GetString("Regular");
                }
                else if (value == ScheduleTypes.Rotary)
                {
                    e.DisplayText = Local.GetString("Rotativo");
                }
                else if (value == ScheduleTypes.Variable)
                {
                    e.DisplayText = Local.GetString("Variable");
                }
                else
                {
                    throw new NotSupportedException();
                }
            }
            base.OnCustomColumnDisplayText(sender, e);
        }

        /// <summary>
        /// Occurs after the <see cref="DataGrid.DataSource" />  property changes.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnDataSourceSet(object sender, EventArgs e)
        {
            // The count column is created at most once, and only if ShowEmployeesCountColumn is
            // true on the first data-source set; turning the flag on later adds no column.
            if (EmployeesCountColumn == null && ShowEmployeesCountColumn)
            {
                EmployeesCountColumn = EmployeeCounter.CreateColumnAndAddToGrid(this, DatabaseDescription.KeyPropertyName);
                EmployeesCountColumn.CacheUpdateRequired += EmployeesCountColumn_CacheUpdateRequired;
            }
            base.OnDataSourceSet(sender, e);
        }

        /// <summary>
        /// Occurs after the <see cref="DataGrid" /> is localized.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> object containing event data.</param>
        protected override void OnLocalize(EventArgs e)
        {
            Columns["Name"].Caption = Local.GetString("Nombre");
            ColumnScheduleType.Caption = Local.GetString("Tipo");
            // Relies on the column created in OnDataSourceSet, so the flag must already have been
            // true at the first data-source set.
            if (ShowEmployeesCountColumn)
                EmployeesCountColumn.Column.Caption = Local.GetString("Empleados");
            base.OnLocalize(e);
        }

        /// <summary>
        /// Occurs after the <see cref="DataGrid.DataSource" />  is set.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" />  containing the event data.</param>
        protected override void OnSetDataSource(object sender, DataSourceEventArgs e)
        {
            base.OnSetDataSource(sender, e);
            if (e == null)
                throw new ArgumentNullException("e");
            e.DataSource = new ViewEx<DbSchedule>(Ws.Session, o => new { o.Name, o.ScheduleType }, o => !o.Temporary);
        }

        private void EmployeesCountColumn_CacheUpdateRequired(object sender, EventArgs e)
        {
            using (var view = new XPView(Ws.Session, typeof(DbEmployee)))
            {
                view.AddProperty("TimeClockStatus");
                view.AddProperty("ScheduleAssignments");
                // On every refresh the previous counts are replaced by a fresh dictionary built
                // from all employees.
                EmployeesCountColumn.CountCache = new Dictionary<int, EmployeeCounter.Count>();
                foreach (ViewRecord rec in view)
                {
                    var status = (EmployeeTimeClockStatuses)rec[0];
                    // Distinct stops an employee from being counted twice for one schedule:
                    // assignments to schedules 4, 4 and 9 add one to schedule 4 and one to
                    // schedule 9, each under that employee's status.
                    foreach (var idx in ((IEnumerable<ScheduleAssignment>)rec[1]).Select(o => o.IDSchedule).Distinct())
                        EmployeeCounter.AddOneToCountCache(EmployeesCountColumn.CountCache, idx, status);
                }
            }
        }

        private void ToolTip_CalcSize(object sender, ToolTipControllerCalcSizeEventArgs e)
        {
            // Only super tooltips are sized here; for any other tooltip e.Size is left unchanged.
            if (e.ShowInfo.SuperTip != null)
            {
                var tip = e.ShowInfo.SuperTip;
                // Expects the title as the first item and the contents as the second, matching the
                // title and contents set in ToolTip_GetActiveObjectInfo.
                var title = (ToolTipTitleItem)tip.Items[0];
                var contents = (ToolTipItem)tip.Items[1];
                var sizeOfTitle = TextRenderer.MeasureText(title.Text, new Font(title.Appearance.Font, FontStyle.Bold));
                var sizeOfContents = TextRenderer.MeasureText(contents.Text, contents.Appearance.Font);
                // Width is the wider of the bold title and the contents. Height is the sum of both
                // heights plus half the title font height as a gap: a 120×16 title over a 300×200
                // body with a 16-pixel font gives 300×224.
                e.Size = new Size(Math.Max(sizeOfTitle.Width, sizeOfContents.Width), sizeOfTitle.Height + sizeOfContents.Height + title.Appearance.FontHeight / 2);
            }
        }

        private void ToolTip_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            var info = (GridHitInfo)MainGridView.CalcHitInfo(e.ControlMousePosition);
            // Tooltips appear only over data rows; headers and empty space get none.
            if (info.InRow)
            {
                var row = (ViewRecord)MainGridView.GetRow(info.RowHandle);
                var id = (int)row[((ViewEx)DataSource).KeyIndex];
                var scheduleName = (string)row["Name"];
                // The optimistic-lock value changes when the record is saved, so an edited
                // schedule gets a new key (schedule 7 at version 3 is "7\t3") and its description
                // is rebuilt.
                var version = (int)row[((ViewEx)DataSource).OptimisticLockFieldIndex];
                var key = string.Format("{0}\t{1}", id, version);

                // Check the cached tooltip
                if (!ToolTipCache.ContainsKey(key))
                {
                    // Without a valid connection the handler returns with no tooltip and caches
                    // nothing, so the next hover tries again.
                    if (!Ws.EnsureValidConnection(DataSource))
                        return;
                    var schedule = (DbSchedule)GetDataItemAtPointAtPoint(info.HitPoint);
                    ToolTipCache.Add(key, ScheduleDescriptor.GetDescriptionFormattedAsTable(schedule, SuperToolTipEx.MeasureWidth, 20));
                }

                var args = new SuperToolTipSetupArgs();
                args.Contents.Text = ToolTipCache[key];
                // The schedule name becomes the title only when there is a description to show.
                if (!args.Contents.Text.IsEmptyOrNull())
                    args.Title.Text = scheduleName;
                args.Contents.Font = ToolTip.Appearance.Font;
                // The key is used as the tooltip's object, so hovering a different schedule or a
                // new version counts as a new object for the controller.
                e.Info = new ToolTipControlInfo { Object = key, ToolTipType = ToolTipType.SuperTip, SuperTip = new SuperToolTip() };
                e.Info.SuperTip.Setup(args);
            }
        }
    }
}

/*
 * Shows schedule assignments in the main grid with start date and schedule columns, and adds a
 * hover tooltip that describes the schedule of the row under the mouse as a formatted table.
 * GetActiveObjectInfo builds a two-item super tooltip, with the schedule name as title and the
 * description as content. CalcSize then measures those same two items to size the popup. On data
 * initialization the collection gets the Ws session and is bound as the grid's data source, just
 * as GetValue and SetValue expose it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using IxdaTor.WinForms;
using IxdaTor.Util;
using IxdaTor.TimeAndAttendance.Core;

namespace IxdaTor.TimeAndAttendance.WinForms {
	public class ScheduleAssignments : Assignments, IValuable {
		private readonly ToolTipController ToolTip;

		public ScheduleAssignments() {
			this.ToolTip = new ToolTipController();
			// The delay is in milliseconds: 60 * 1000 = 60000, so the tooltip stays up for one
			// minute.
			this.ToolTip.AutoPopDelay = 60 * 1000;
			this.ToolTip.GetActiveObjectInfo += this.ToolTip_GetActiveObjectInfo;
			this.ToolTip.CalcSize += this.ToolTip_CalcSize;
			// The tooltip font is chosen with the table spacing character and '↓' passed in, since
			// these characters can appear in the content text.
			this.ToolTip.Appearance.Font = Fonts.GetPreferredFont(this.ToolTip.Appearance.Font, new char[] { ScheduleDescriptor.TableSpaceChar, '↓' });
			this.MainGrid.ToolTipController = this.ToolTip;
			
			this.Assignments = new AssignmentsWithSession<ScheduleAssignment>();
		}
		
		public AssignmentsWithSession<ScheduleAssignment> Assignments { get; private set; }

		public object GetValue() {
			return this.Assignments;
		}

		public void SetValue(object value) {
			this.Assignments = (AssignmentsWithSession<ScheduleAssignment>)value;
		}
		
		protected override void Localize() {
			base.Localize();
			
			this.Text = Core.Local.GetString("Asignación de horarios");
		}
		
		protected override void OnInitializeDataRequired(DataSourceEventArgs e) {
			if(e == null) throw new ArgumentNullException("e");
			
			this.MainGrid.AddColumn("Start", FormatType.DateTime, LocalBase.MediumDateFormatString);
			this.MainGrid.AddColumn("Schedule");

			this.MainGrid.Columns["Start"   ].Caption = Core.Local.GetString("Desde"  );
			this.MainGrid.Columns["Schedule"].Caption = Core.Local.GetString("Horario");

			// The collection must not be null here; unlike the policy form, nothing recreates it
			// after SetValue(null).
			this.Assignments.Session = Ws.Session;

			e.DataSource = this.Assignments;
		}
		
		private void ToolTip_CalcSize(object sender, ToolTipControllerCalcSizeEventArgs e) {
			// This relies on the tooltip holding a title item at index 0 and a content item at
			// index 1, as Setup builds it in ToolTip_GetActiveObjectInfo.
			var titleItem   = (ToolTipTitleItem)e.ShowInfo.SuperTip.Items[0];
			var contentItem = (ToolTipItem)     e.ShowInfo.SuperTip.Items[1];

			Size titleSize;
			using(var f = new Font(titleItem.Appearance.Font, FontStyle.Bold)) {
				titleSize   = TextRenderer.MeasureText(titleItem  .Text, f);
			}
			Size contentSize            = TextRenderer.MeasureText(contentItem.Text, contentItem.Appearance.Font);
			// The width is the wider of the two texts, and the height adds half a title line as a
			// gap, e.g. title 120x16, content 300x200, FontHeight 14 gives 300x223.
			e.Size = new Size(Math.Max(titleSize.Width, contentSize.Width), titleSize.Height + contentSize.Height + titleItem.Appearance.FontHeight / 2);
		}

		private void ToolTip_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e) {
			GridHitInfo hitInfo = this.MainGrid.MainGridView.CalcHitInfo(e.ControlMousePosition);
			// When the mouse is not over a row, e.Info stays unset and no tooltip is shown.
			if(hitInfo.InRow) {
				var schedule = ((ScheduleAssignment)this.MainGrid.MainGridView.GetRow(hitInfo.RowHandle)).Schedule;

				//Fill tooltip contents
				var superToolTipArgs = new SuperToolTipSetupArgs();
				superToolTipArgs.Contents.Text     = ScheduleDescriptor.GetDescriptionFormattedAsTable(schedule, SuperToolTipEx.MeasureWidth, 20);
				// The title is set only when there is a description, so an empty description gets
				// no title text either.
				if(!superToolTipArgs.Contents.Text.IsEmptyOrNull()) {
					superToolTipArgs.Title .Text = schedule.Name;
				}
				superToolTipArgs.Contents.Font = this.ToolTip.Appearance.Font;

				e.Info = new ToolTipControlInfo() {
					Object      = schedule.ID,
					ToolTipType = ToolTipType.SuperTip,
					SuperTip    = new SuperToolTip()
				};
				e.Info.SuperTip.Setup(superToolTipArgs);
			}
		}
	}
}

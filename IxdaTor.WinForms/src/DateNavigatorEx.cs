/*
 * Extends the DevExpress scheduler date navigator with a minimum and maximum date, an option to
 * hide the year arrows, and a ValueModified event. User edits run from EditDateModified through
 * Constrain to OnValueModified, which raises ValueModified; subclasses override those two methods
 * to reshape the value and filter notifications. The year arrows are hidden in two places that
 * read the same HideYearNavigator flag: the painter stops drawing them, and the info args turn
 * clicks on their area into no hit.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using IxdaTor.Util;

namespace IxdaTor.WinForms {
public class DateNavigatorEx: DateNavigator {
    public DateNavigatorEx() {
        EditDateModified += Me_EditDateModified;
        this.SetDefaultValueToProperties(MethodInfo.GetCurrentMethod());

        ShowWeekNumbers = false;

        // MinimumValue keeps its default of DateTime.MinValue, so the navigator starts out
        // spanning the whole DateTime range.
        MaximumValue = DateTime.MaxValue;
    }

    public event EventHandler ValueModified;

    #region Served

    [DefaultValue(false)]
    private Boolean _HideYearNavigator;
    public Boolean HideYearNavigator {
        get => _HideYearNavigator;
        set {
            _HideYearNavigator = value;
            // Refresh repaints so the painter and hit testing pick up the new flag at once.
            Refresh();
        }
    }

    private DateTime _MinimumValue;
    public DateTime MinimumValue {
        get => _MinimumValue;
        set {
            _MinimumValue = value;
            // Constrain is virtual, so a subclass's version runs here, even during this class's
            // constructor when MaximumValue is assigned.
            Constrain();
        }
    }

    private DateTime _MaximumValue;
    public DateTime MaximumValue {
        get => _MaximumValue;
        set {
            _MaximumValue = value;
            Constrain();
        }
    }

    #endregion

    protected override DevExpress.XtraEditors.Drawing.DateEditPainter CreatePainter()
        => new CustomDateNavigatorPainter(this);

    /// <summary>
    /// BoldAppointmentDates chooses the DevExpress base class; both local subclasses apply the same
    /// year-arrow hit filtering.
    /// </summary>
    protected override DevExpress.XtraEditors.ViewInfo.DateEditInfoArgs CreateInfoArgs() {
        if (BoldAppointmentDates)
            return new DateNavigatorBoldedInfoArgs(this);

        return new DateNavigatorInfoArgs(this);
    }

    protected virtual void OnValueModified(EventArgs e) {
        ValueModified?.Invoke(this, e);
    }

    private void Me_EditDateModified(object sender, EventArgs e) {
        // Constrain runs before the event, so ValueModified listeners see the date after the
        // bounds are applied.
        Constrain();

        OnValueModified(e);
    }

    protected virtual void Constrain() {
        DateTime = Validation.Constrain(DateTime, MinimumValue, MaximumValue);
    }

    protected override void OnPaint(PaintEventArgs e) {
        base.OnPaint(e as PaintEventArgs);

        if (!Enabled) {
            // While disabled, a white fill at alpha 127 (about half opacity) is painted over the
            // finished control, giving it a washed-out look.
            e.Graphics.FillRectangle(
                new SolidBrush(Color.FromArgb(127, 255, 255, 255)),
                0,
                0,
                Width,
                Height
            );
        }
    }

    #region Streamline

    private class DateNavigatorInfoArgs: DevExpress.XtraScheduler.Drawing.DateNavigatorInfoArgs {
        private readonly DateNavigatorEx Navigator;

        public DateNavigatorInfoArgs(DateNavigatorEx navigator): base(navigator) {
            Navigator = navigator;
        }

        public override DevExpress.XtraEditors.Calendar.CalendarHitInfo GetHitInfo(MouseEventArgs e) {
            var result = base.GetHitInfo(e);

            if (!Navigator.HideYearNavigator)
                return result;

            if (
                (result.InfoType == DevExpress.XtraEditors.Calendar.CalendarHitInfoType.DecYear)
                ||
                (result.InfoType == DevExpress.XtraEditors.Calendar.CalendarHitInfoType.IncYear)
            ) {
                // Turning a year-arrow hit into Unknown makes clicks where the hidden arrows would
                // be do nothing.
                result.InfoType = DevExpress.XtraEditors.Calendar.CalendarHitInfoType.Unknown;
            }

            return result;
        }
    }

    private class DateNavigatorBoldedInfoArgs: DevExpress.XtraScheduler.Drawing.DateNavigatorBoldedInfoArgs {
        private readonly DateNavigatorEx Navigator;

        public DateNavigatorBoldedInfoArgs(DateNavigatorEx navigator): base(navigator) {
            Navigator = navigator;
        }

        /// <summary>
        /// Same filtering as DateNavigatorInfoArgs.GetHitInfo, repeated because this class derives
        /// from the bolded DevExpress base.
        /// </summary>
        public override DevExpress.XtraEditors.Calendar.CalendarHitInfo GetHitInfo(MouseEventArgs e) {
            var result = base.GetHitInfo(e);

            if (!Navigator.HideYearNavigator)
                return result;

            if (
                (result.InfoType == DevExpress.XtraEditors.Calendar.CalendarHitInfoType.DecYear)
                ||
                (result.InfoType == DevExpress.XtraEditors.Calendar.CalendarHitInfoType.IncYear)
            ) {
                result.InfoType = DevExpress.XtraEditors.Calendar.CalendarHitInfoType.Unknown;
            }

            return result;
        }
    }

    private class CustomDateNavigatorPainter : DateNavigatorPainter {
        private readonly DateNavigatorEx Navigator;

        public CustomDateNavigatorPainter(DateNavigatorEx navigator): base(navigator) {
            Navigator = navigator;
        }

        protected override void DrawHeader(DevExpress.XtraEditors.Calendar.CalendarObjectInfoArgs info) {
            // The header info is cast to DateEditInfoArgs, and both year arrows are switched off
            // before the base header is drawn.
            if (Navigator.HideYearNavigator) {
                (info as DevExpress.XtraEditors.ViewInfo.DateEditInfoArgs).ShowDecYear = false;
                (info as DevExpress.XtraEditors.ViewInfo.DateEditInfoArgs).ShowIncYear = false;
            }

            base.DrawHeader(info);
        }

        protected override void DrawDayCell(DevExpress.XtraEditors.Calendar.CalendarObjectInfoArgs info, DevExpress.XtraEditors.Calendar.DayNumberCellInfo cell) {
            // Today's date is never drawn with the today highlight.
            cell.Today = false;

            // Days outside MinimumValue to MaximumValue lose the hover highlight, so out-of-range
            // dates don't react visually to the mouse.
            if (!cell.Date.IsBetween(Navigator.MinimumValue, Navigator.MaximumValue))
                cell.IsHot = false;

            base.DrawDayCell(info, cell);
        }
    }

    #endregion
}
}

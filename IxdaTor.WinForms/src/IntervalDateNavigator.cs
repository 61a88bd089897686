/*
 * Date navigator whose value is a contiguous run of days held in the multi-day Selection. Setting
 * Value rebuilds Selection day by day, and reading it takes the earliest and latest selected
 * dates. Notifications are held while a mouse button is down, and one is sent on release, only
 * when the interval differs from the last one reported. Turning Multiselect off after construction
 * throws.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxdaTor.Util;

namespace IxdaTor.WinForms {
public class IntervalDateNavigator: DateNavigatorEx, IValuable, IValuable<Interval> {
    public IntervalDateNavigator() {
        MouseDown       += Me_MouseDown;
        MouseUp         += Me_MouseUp;

        this.SetDefaultValueToProperties(MethodInfo.GetCurrentMethod());

        Multiselect = true;
        // Assigned after Multiselect, so the guard in OnMultiSelectChanged covers only later
        // changes.
        WatchForMultiselectChanges = true;
    }

    #region Serialized

    [DefaultValue(IntervalDateNavigatorAutoAdjustVisibleMonth.Auto)]
    public IntervalDateNavigatorAutoAdjustVisibleMonth AutoAdjustVisibleMonth { get; set; }

    /// <summary>
    /// Zero means no limit; a positive value caps how many days a drag can select (see
    /// AdjustSelectionEnd).
    /// </summary>
    [DefaultValue(0)]
    public int MaxSelectionLength { get; set; }

    #endregion

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Interval Value {
        get {
            // Selection must hold at least one date; if it is empty, First throws
            // InvalidOperationException.
            var orderedSelection = Selection.Cast<DateTime>().OrderBy(o => o);
            return new Interval(orderedSelection.First(), orderedSelection.Last());
        }
        set {
                                        if (AutoAdjustVisibleMonth == IntervalDateNavigatorAutoAdjustVisibleMonth.Auto) {
                                            if (value.Start.Year != value.End.Year || value.Start.Month != value.End.Month)
                                                DateTime = MinimumValue.Date;
                                            else
                                                DateTime = MaximumValue.Date;
                                        }
                                        else if (AutoAdjustVisibleMonth == IntervalDateNavigatorAutoAdjustVisibleMonth.ValueAtTheBegining)
                                            DateTime = MaximumValue.Date;
                                        else if (AutoAdjustVisibleMonth == IntervalDateNavigatorAutoAdjustVisibleMonth.ValueAtTheEnd)
                                            DateTime = MinimumValue.Date;

                                        DateTime = value.End;
                                        Selection.Clear();
                                        // Adds one date per day from Start through End inclusive:
                                        // Start on the 3rd and End on the 5th at noon give 2.5
                                        // days, which floors to 2, so i runs from 0 to 2 and three
                                        // dates are added.
                                        for (var i = 0; i <= Math.Floor((value.End - value.Start).TotalDays); i++)
                                            Selection.Add(value.Start.AddDays(i));

                                        Refresh();
                                        // This goes through the override below, so the event fires
                                        // only when no mouse button is down and the interval
                                        // differs from the last one reported.
                                        OnValueModified(EventArgs.Empty);
                                    }
    }

    public object GetValue() => Value;

    public void SetValue(object value) => Value = (Interval)value;

    public void ShiftDays(Int32 delta) => Value = Value.ShiftDays(delta);

    protected override DateTime AdjustSelectionEnd(DateTime start, DateTime end) {
        if (MaxSelectionLength > 0) {
            // With MaxSelectionLength 7, a drag from the 1st to the 10th spans 9 days, so the end
            // is pulled back to the 7th, giving seven days counted inclusively.
            if (end.Subtract(start).TotalDays >= MaxSelectionLength)
                return start.AddDays(MaxSelectionLength - 1);
        }

        return end;
    }

    protected override DateTime AdjustSelectionStart(DateTime start, DateTime end) {
        return start;
    }

    protected override void Constrain() {
        // Each end passes through Validation.Constrain separately. Value is reassigned only when
        // an end changed, because assigning it rebuilds Selection, refreshes and may raise
        // ValueModified.
        var constrainedValue = new Interval(Validation.Constrain(Value.Start, MinimumValue, MaximumValue), Validation.Constrain(Value.End, MinimumValue, MaximumValue));

        if (!Value.Equals(constrainedValue))
            Value = constrainedValue;
    }

    protected override DevExpress.XtraEditors.Drawing.DateEditPainter CreatePainter() {
        return base.CreatePainter();
    }

    protected override DateEditCalendarStateBase CreateSelectionState() {
        return new DateEditCalendarCustomMultiSelectState(this);
    }

    protected override void OnMultiSelectChanged() {
        if (WatchForMultiselectChanges) {
            if (!Multiselect)
                throw new InvalidOperationException();
        }
    }

    protected override void OnValueModified(EventArgs e) {
        // Notifications wait while a mouse button is down; Me_MouseUp calls this again once the
        // drag ends.
        if (!MouseIsDown) {
            // An interval with both ends at default(DateTime) counts as no value and is never
            // reported.
            if ((Value.Start != default(DateTime)) || (Value.End != default(DateTime))) {

                // LastValue starts out null, so the first non-empty interval is always reported.
                if ((LastValue == null) || !LastValue.Equals(Value)) {
                    base.OnValueModified(e);
                    LastValue = Value.Clone();
                }

            }
        }
    }

    #region Streamline

    private readonly bool WatchForMultiselectChanges;
    private Interval LastValue;
    private bool MouseIsDown;

    private void Me_MouseDown(object sender, MouseEventArgs e) {
        MouseIsDown = true;
    }

    private void Me_MouseUp(object sender, MouseEventArgs e) {
        MouseIsDown = false;
        OnValueModified(EventArgs.Empty);
    }

    private class DateEditCalendarCustomMultiSelectState: DateEditCalendarMultiSelectState {
        public DateEditCalendarCustomMultiSelectState(DateEditCalendarBase control): base(control) {}

        protected override void UpdateSelectionStart() {
            // While Ctrl or Shift is held, the base start update is skipped and the selection
            // start stays where it was.
            if (CtrlKeyPressed || ShiftKeyPressed)
                return;

            base.UpdateSelectionStart();
        }
    }

    #endregion

}
}

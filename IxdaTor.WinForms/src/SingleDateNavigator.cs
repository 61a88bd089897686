/*
 * Date navigator limited to a single date. Turning Multiselect on after construction throws, and
 * ValueModified fires only for a non-default date that differs from the last one reported.
 */
using System;
using IxdaTor.Util;

namespace IxdaTor.WinForms {
public class SingleDateNavigator: DateNavigatorEx, IValuable, IValuable<DateTime> {
    public SingleDateNavigator() {
        Multiselect = false;
        WatchForMultiselectChanges = true;
    }

    protected override void OnMultiSelectChanged() {
        if (WatchForMultiselectChanges) {
            if (Multiselect)
                throw new InvalidOperationException();
        }
    }

    protected override void OnValueModified(EventArgs e) {
        // LastValue starts at default(DateTime), which the first check already excludes, so the
        // first real date is always reported.
        if ((DateTime != default(DateTime)) && (LastValue != Value)) {
            base.OnValueModified(e);
            LastValue = Value;
        }
    }

    public DateTime Value {
        get => DateTime;
        set => DateTime = value;
    }

    public object GetValue() => Value;

    public void SetValue(object value) => Value = (DateTime)value;

    #region Streamline

    private readonly bool WatchForMultiselectChanges;
    private DateTime LastValue;

    #endregion
}
}

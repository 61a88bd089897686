/*
 * Time-of-day editor for hours and minutes, built on the DevExpress date editor. TimeSpan values
 * are stored as DateTime values on 1 January of year 1, with the format and mask fixed to HH:mm
 * and the editor buttons removed. ToDate and ToTimeSpan convert in both directions, and MinValue,
 * MaxValue and Value all go through them.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using IxdaTor.Util;

namespace IxdaTor.WinForms {
public class ShortTimeSpan: DateEdit, IValuable, IValuable<TimeSpan> {
    private const string FormatAsString = "HH:mm";

    public ShortTimeSpan() {
        // Edicion
        RepositoryItemButtonEdit buttonEdit = Properties as RepositoryItemButtonEdit;
        buttonEdit.Buttons.Clear();

        Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        Properties.DisplayFormat.FormatString = FormatAsString;
        Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        Properties.EditFormat.FormatString = FormatAsString;
        Properties.Mask.EditMask = FormatAsString;
        Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
        Properties.Appearance.Options.UseTextOptions = true;
        Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

        MinValue = DefaultMinValue;
        MaxValue = DefaultMaxValue;
    }

    #region Default and validation

    public static TimeSpan DefaultMinValue => TimeSpan.Zero;

    public static TimeSpan DefaultMaxValue { get; } = new TimeSpan(23, 59, 0);

    public TimeSpan MaxValue {
        get => ToTimeSpan(Properties.MaxValue);
        set {
            // Only values up to 23:59 are accepted, which is the most one day can hold in HH:mm.
            if (value > DefaultMaxValue)
                throw new ArgumentException();

            Properties.MaxValue = ToDate(value);
        }
    }

    #endregion

    #region Access

    public TimeSpan MinValue {
        get => ToTimeSpan(Properties.MinValue);
        set {
            // Negative spans are rejected, since ToDate would pass negative hours or minutes to
            // the DateTime constructor.
            if (value.Ticks < 0)
                throw new ArgumentException();

            Properties.MinValue = ToDate(value);
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeSpan Value {
        // The cast expects EditValue to hold a DateTime; the constructor turns off null input.
        get => ToTimeSpan((DateTime)EditValue);
        set => EditValue = ToDate(value);
    }

    #endregion

    #region IValuable

    public object GetValue() => Value;

    public void SetValue(object value) => Value = (TimeSpan)value;

    #endregion

    #region Conversion

    private static DateTime ToDate(TimeSpan timeSpan)
        => new DateTime(1, 1, 1, timeSpan.Hours, timeSpan.Minutes, 0);

    private static TimeSpan ToTimeSpan(DateTime date)
        => new TimeSpan(date.Hour, date.Minute, 0);

    #endregion
}
}

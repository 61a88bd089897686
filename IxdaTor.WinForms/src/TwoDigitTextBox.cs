/*
 * Two-digit number field driven only by the keyboard. Up and Down step the value and wrap at the
 * spin bounds. Digit keys build the number: a second digit is appended to the first unless the
 * field has just gained focus or two seconds have passed since a one-digit entry. Every value is
 * written through Value, which clamps it and shows it zero-padded.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using IxdaTor.Util;

namespace IxdaTor.WinForms {
public class TwoDigitTextBox: TextBoxEx {
    public TwoDigitTextBox() {
        // ReadOnly stops the base text box from editing Text itself; OnKeyPress writes each new
        // number through Value instead.
        ReadOnly = true;
        MaxLength = 2;
        BorderStyle = BorderStyle.None;
        TwoDigitsTimeout = new Timer();
        TwoDigitsTimeout.Tick += TwoDigitsTimeout_Tick;
        TwoDigitsTimeout.Interval = (int)TimeSpan.FromSeconds(2).TotalMilliseconds;

        Font        = SkinHelper.StandardTextEdit.Font;
        BackColor   = SkinHelper.StandardTextEdit.BackColor;
        ForeColor   = SkinHelper.StandardTextEdit.ForeColor;

        GotFocus += Me_GotFocus;
        this.SetDefaultValueToProperties(MethodInfo.GetCurrentMethod());
    }

    public event EventHandler ValueConstrained;

    #region Serialized

    [System.ComponentModel.DefaultValue(99)]
    public int MaxSpinValue { get; set; }

    [System.ComponentModel.DefaultValue(99)]
    public int MaxValue { get; set; }

    public int MinSpinValue { get; set; }

    public int MinValue { get; set; }

    #endregion

    public int Value {
        // Text that doesn't parse, such as an empty field, reads as 0.
        get => int.TryParse(Text, out var parsed) ? parsed : 0;
        set {
            value = Validation.Constrain(value, MinValue, MaxValue);
            // D2 pads to two digits, so 7 shows as 07.
            Text = value.ToString("D2");
        }
    }

    protected override void OnKeyDown(KeyEventArgs e) {
        if (e == null)
            throw new ArgumentNullException(nameof(e));

        if (EnabledEx) {

            switch (e.KeyCode) {

                case Keys.Up:
                    AddOne(false);
                    break;

                case Keys.Down:
                    AddOne(true);
                    break;

                default:
                    break;

            }

        }

        // Every key is marked handled, whether or not it changed the value.
        e.Handled = true;

        base.OnKeyDown(e);
    }

    protected override void OnKeyPress(KeyPressEventArgs e) {
        if (e == null) {
            throw new ArgumentNullException(nameof(e));
        }

        if (EnabledEx) {

            int value;
            if (int.TryParse(e.KeyChar.ToString(), out var key)) {

                // A first digit waits for a second: with Value 1 and key 2 the result is 12. After
                // focus or the timeout, the key replaces the value instead.
                if (Value > 10 || ValueReplaceOnNextKeyPress) {
                    value = key;
                    ValueReplaceOnNextKeyPress = false;
                }
                else {
                    value = Value * 10 + key;
                }

                if ((value < MinValue) || (value > MaxValue)) {
                    // A combined number outside MinValue to MaxValue falls back to the typed digit
                    // alone.
                    value = key;
                }

                // Values outside the spin range wrap around it, and listeners of ValueConstrained
                // hear about the wrap once the wrapped value is shown.
                if (value != GetValueInsideSpinRange(value)) {
                    value = GetValueInsideSpinRange(value);
                    Value = value;
                    ValueConstrained?.Invoke(this, EventArgs.Empty);
                }

                Value = value;
                // A single-digit result starts a fresh two-second window. When it elapses,
                // TwoDigitsTimeout_Tick makes the next digit start a new number.
                if (value < 10) {
                    TwoDigitsTimeout.Stop();
                    TwoDigitsTimeout.Start();
                }
            }

        }

        base.OnKeyPress(e);
    }

    private void AddOne(Boolean negative) {
        var value = Value + (negative ? -1 : 1);
        // With MinSpinValue 0 and MaxSpinValue 23, Up from 23 wraps to 0 and Down from 0 wraps to
        // 23; Value then applies MinValue and MaxValue.
        if (value > MaxSpinValue)
            value = MinSpinValue;
        if (value < MinSpinValue)
            value = MaxSpinValue;
        Value = value;
    }

    private int GetValueInsideSpinRange(int value) {
        var minSpinValueNormalized = MinSpinValue * -1;
        var maxSpinValueNormalized = MaxSpinValue + minSpinValueNormalized;
        // Shifts the range to start at zero, takes a modulo kept non-negative, then shifts back:
        // with spin range 1 to 12, 13 gives (12 % 12 + 12) % 12 + 1 = 1, and 0 gives (-1 % 12 +
        // 12) % 12 + 1 = 12.
        return ((((value + minSpinValueNormalized) % (maxSpinValueNormalized + 1)) + maxSpinValueNormalized + 1) % (maxSpinValueNormalized + 1)) + minSpinValueNormalized * -1;
    }

    private void Me_GotFocus(object sender, EventArgs e) {
        ValueReplaceOnNextKeyPress = true;
    }

    #region Streamline

    private readonly Timer TwoDigitsTimeout;

    private bool ValueReplaceOnNextKeyPress;
    private void TwoDigitsTimeout_Tick(object sender, EventArgs e) {
        TwoDigitsTimeout.Stop();
        ValueReplaceOnNextKeyPress = true;
    }

    #endregion
}
}

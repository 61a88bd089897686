/*
 * Composite date/time entry control whose children are edit boxes and whose colon separators are
 * painted between them. Enabled state and font are pushed down to the children, and each redraw
 * picks colors from EnabledEx. Left and Right arrows move focus among visible children by
 * horizontal position and wrap at the ends. Only the leftmost TwoDigitTextBox is a tab stop, and
 * only while no child has focus, so Tab enters the control once. Child text edits are re-raised as
 * this control's TextChanged and TextModified.
 */
namespace IxdaTor.WinForms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using IxdaTor.Util;

    /// <summary>
    /// Supplies a base for date and time picker controls.
    /// </summary>
    public class DateTimePickerBase : UserControl, IEnabledEx
    {
        #region Fields

        /// <summary>
        /// Backing store for the <see cref="EnabledEx"/> property.
        /// </summary>
        private bool _EnabledEx;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Creates a new <see cref="DateTimePickerBase"/> object.
        /// </summary>
        public DateTimePickerBase()
        {
            // Initialize properties
            DoubleBuffered = true;

            // Attach event handlers
            ControlAdded += Me_ControlAdded;
            Load += Me_Load;
            Paint += Me_Paint;

            this.SetDefaultValueToProperties(MethodBase.GetCurrentMethod());
        }

        #endregion Constructors

        #region Properties

        #region Public

        [DefaultValue(true)]
        public bool EnabledEx
        {
            get
            {
                return _EnabledEx;
            }
            set
            {
                // Toggling Selectable decides whether the control itself can take focus while
                // disabled.
                SetStyle(ControlStyles.Selectable, value);
                _EnabledEx = value;

                // Forward _EnabledEx down to controls
                foreach (var textBoxEx in this.GetAllControls<TextBoxEx>())
                    textBoxEx.EnabledEx = value;

                // Repaint so Me_Paint and DrawColon pick up the enabled or disabled colors.
                Invalidate();
            }
        }

        #endregion Public

        #region Private

        /// <summary>
        /// Leftmost TwoDigitTextBox by Left; null when none has been added yet.
        /// </summary>
        private TwoDigitTextBox FirstTwoDigitTextBox => (from o in this.GetControls<TwoDigitTextBox>() orderby o.Left select o).FirstOrDefault();

        #endregion Private

        #endregion Properties

        #region Events

        /// <summary>
        /// Occurs when the text of a child text box of this control changes.
        /// </summary>
        public event EventHandler TextModified;

        #endregion Events

        #region Methods

        #region Protected

        protected void DrawColon(Graphics graphics, int x)
        {
            var color = EnabledEx ? SkinHelper.ControlTextColor : SkinHelper.DisabledTextColor;
            var brush = DrawingCache.GetSolidBrush(color);
            // Draws a colon as two 1x2-pixel dots around mid-height; with Height 20 they cover
            // rows 8–9 and 12–13.
            graphics.FillRectangle(brush, x, Height / 2 - 2, 1, 2);
            graphics.FillRectangle(brush, x, Height / 2 + 2, 1, 2);
        }

        #endregion Protected

        #region Protected

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);

            // Forward the FontChanged event on to each control
            foreach (var ctrl in this.GetAllControls())
                ctrl.Font = Font;
        }

        #endregion Protected

        #region Private

        private void Me_ControlAdded(object sender, ControlEventArgs e)
        {
            // Every child added must be a TextBoxEx, or this cast throws InvalidCastException.
            var tb = (TextBoxEx)e.Control;

            // Attach event handlers
            tb.TextChanged += TextBox_TextChanged;
            tb.MouseDown += TextBox_MouseEvent;
            tb.MouseUp += TextBox_MouseEvent;
            tb.MouseMove += TextBox_MouseEvent;
            tb.GotFocus += TextBox_GotFocus;
            tb.LostFocus += TextBox_LostFocus;
            tb.KeyDown += TextBox_KeyDown;

            // Recomputed after each addition because a new child may become the leftmost; only
            // that box keeps TabStop.
            foreach (var o in this.GetControls())
                o.TabStop = o.Equals(FirstTwoDigitTextBox);
        }

        private void Me_Load(object sender, EventArgs e)
        {
            this.SetDefaultTabOrder();
        }

        private void Me_Paint(object sender, PaintEventArgs e)
        {
            // The background is chosen from EnabledEx on every paint, so no separate color update
            // is needed when the state changes.
            BackColor = EnabledEx ? SkinHelper.WindowColor : SkinHelper.DisabledControlColor;
            SkinHelper.DrawTextBoxBorder(this, e.Graphics);
        }

        #endregion Private

        #region Private

        private void TextBox_GotFocus(object sender, EventArgs e)
        {
            var textBox = (TextBoxEx)sender;

            // Select the text
            textBox.SelectAll();
            // Without user32 (Mono) the caret simply stays visible.
            try { NativeMethods.HideCaret(textBox.Handle); } catch (TypeLoadException) { }

            // While a child has focus, Tab navigation skips the leftmost box and leaves the
            // control; TextBox_LostFocus restores the stop.
            FirstTwoDigitTextBox.TabStop = false;
            // Raises this control's own GotFocus whenever any child gains focus.
            OnGotFocus(EventArgs.Empty);
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Get all the visible controls in the rotation order, relative to the sender
            Control nextCtrl = null;
            var textBox = (TextBoxEx)sender;
            // Includes every visible child, not only text boxes, sorted left to right.
            var list = (from o in this.GetControls()
                        where o.Visible
                        orderby o.Left
                        select o);

            // Move to the next control in the correct direction
            if (e.KeyCode == Keys.Left)
            {
                // Nearest control to the left, wrapping to the rightmost; with Lefts 0, 30 and 60
                // and the sender at 0, focus goes to 60.
                nextCtrl = list.LastOrDefault(o => o.Left < textBox.Left) ?? list.Last();
            }
            else if (e.KeyCode == Keys.Right)
            {
                // Nearest control to the right, wrapping to the leftmost from the last field.
                nextCtrl = list.FirstOrDefault(o => o.Left > textBox.Left) ?? list.First();
            }

            // Keys other than Left and Right leave nextCtrl null and change nothing.
            if (nextCtrl != null)
                nextCtrl.Focus();
        }

        private void TextBox_LostFocus(object sender, EventArgs e)
        {
            FirstTwoDigitTextBox.TabStop = true;
        }

        private void TextBox_MouseEvent(object sender, MouseEventArgs e)
        {
            var textBox = (TextBoxEx)sender;
            // Reselecting on every mouse down, up and move keeps a field from holding a partial
            // selection.
            textBox.SelectAll();
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // Select the text
            var textBox = (TextBoxEx)sender;
            // Selecting all after each change lets the next keystroke replace the whole field.
            textBox.SelectAll();

            // Fire the update event
            OnTextChanged(e);
            // Raised after TextChanged, with this control as sender rather than the child box.
            TextModified?.Invoke(this, EventArgs.Empty);
        }

        #endregion Private

        #endregion Methods
    }
}

// Stand-in for the DevExpress UI (XtraEditors base controls and the TextEdit family), written for this
// project. Each editor hosts one WinForms control (TextBox, ComboBox, DateTimePicker, NumericUpDown) and keeps
// EditValue, Text and the change events in step with it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Imitates the DevExpress XtraEditors editors by hosting one WinForms control in each editor.
    /// BaseEdit keeps EditValue and passes programmatic sets through ConvertEditValue and
    /// OnEditValueSet while the updating counter is raised, so the hosted control's change
    /// handlers, which check that counter, do not treat the refresh as typing. User changes go
    /// through SetEditValueFromUser, which raises EditValueChanging and, unless it is cancelled,
    /// Modified and EditValueChanged. Subclasses choose the hosted control in CreateInnerControl
    /// and copy Properties onto it in ApplyProperties.
    /// </summary>
    public interface IStyleController
    {
        AppearanceObject Appearance { get; }
    }


    public class BaseControl : Control
    {
        SuperToolTip superTip; string toolTip; ToolTipController toolTipController;
        public BaseControl() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        // Mono lays docked children out again only here once their handles exist (a multi-line text box
        // would otherwise keep its single-line height).
        protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); PerformLayout(); }
        public virtual BorderStyles BorderStyle { get; set; }
        public virtual IStyleController StyleController { get; set; }
        public ToolTipController ToolTipController { get => toolTipController; set { toolTipController = value; value?.Hook(this); UpdateToolTip(); } }
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; UpdateToolTip(); } }
        public string ToolTip { get => toolTip; set { toolTip = value; UpdateToolTip(); } }
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        void UpdateToolTip()
        {
            var c = toolTipController ?? ToolTipController.DefaultController;
            if (superTip != null && !superTip.IsEmpty) c.SetSuperTip(this, superTip);
            else c.SetToolTip(this, toolTip);
            foreach (Control child in Controls)
                if (superTip != null && !superTip.IsEmpty) c.SetSuperTip(child, superTip); else c.SetToolTip(child, toolTip);
        }
        /// <summary>Passes the mouse and key events of a hosted control on as this control's own.</summary>
        protected void Forward(Control inner)
        {
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseClick += (s, e) => OnMouseClick(Translate(inner, e));
            inner.MouseDoubleClick += (s, e) => OnMouseDoubleClick(Translate(inner, e));
            inner.MouseDown += (s, e) => OnMouseDown(Translate(inner, e));
            inner.MouseUp += (s, e) => OnMouseUp(Translate(inner, e));
            inner.MouseMove += (s, e) => OnMouseMove(Translate(inner, e));
            inner.MouseEnter += (s, e) => OnMouseEnter(e);
            inner.MouseLeave += (s, e) => OnMouseLeave(e);
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
        }
        static MouseEventArgs Translate(Control inner, MouseEventArgs e) => new MouseEventArgs(e.Button, e.Clicks, e.X + inner.Left, e.Y + inner.Top, e.Delta);
    }

    public class BaseStyleControl : BaseControl
    {
        public BaseStyleControl() { Appearance.Changed += (s, e) => OnAppearanceChanged(); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        protected virtual void OnAppearanceChanged() { Appearance.ApplyTo(this); Invalidate(); }
    }

    /// <summary>Base of all editors: a Properties object and an EditValue.</summary>
    public class BaseEdit : BaseControl
    {
        readonly RepositoryItem properties;
        object editValue, oldEditValue;
        protected int updating;

        public BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.OwnerEdit = this;
            properties.Changed += (s, e) => OnPropertiesChanged();
            // The hosted control takes the focus; the editor itself is no tab stop, so Shift+Tab does not come back to it.
            SetStyle(ControlStyles.Selectable, false);
            Size = new Size(100, 20);
        }
        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItem Properties => properties;
        public virtual string EditorTypeName => GetType().Name;
        public bool AutoSizeInLayoutControl { get; set; }
        public bool IsModified { get; set; }
        public object OldEditValue => oldEditValue;
        public bool InplaceType => false;

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event InvalidValueExceptionEventHandler InvalidValue;
        public event EventHandler Modified;

        public virtual object EditValue
        {
            get => editValue;
            set
            {
                value = ConvertEditValue(value);
                if (Equals(editValue, value)) return;
                oldEditValue = editValue;
                editValue = value;
                updating++;
                try { OnEditValueSet(); } finally { updating--; }
                RaiseEditValueChanged();
            }
        }

        /// <summary>Shows a value without raising the change events (an in-place editor taking its bar item's value).</summary>
        internal void SetEditValueSilently(object value)
        {
            editValue = ConvertEditValue(value);
            updating++;
            try { OnEditValueSet(); } finally { updating--; }
        }

        /// <summary>Turns a value given to EditValue into the form this editor keeps.</summary>
        protected virtual object ConvertEditValue(object value) => value;
        /// <summary>Shows the current EditValue in the hosted control.</summary>
        protected virtual void OnEditValueSet() { }

        /// <summary>A value entered by the user; EditValueChanging may cancel it.</summary>
        protected bool SetEditValueFromUser(object value)
        {
            value = ConvertEditValue(value);
            if (Equals(editValue, value)) return true;
            var e = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, e);
            if (!e.Cancel) properties.RaiseEditValueChanging(this, e);
            if (e.Cancel)
            {
                updating++;
                try { OnEditValueSet(); } finally { updating--; }
                return false;
            }
            oldEditValue = editValue;
            editValue = ConvertEditValue(e.NewValue);
            IsModified = true;
            Modified?.Invoke(this, EventArgs.Empty);
            RaiseEditValueChanged();
            return true;
        }
        protected virtual void RaiseEditValueChanged()
        {
            properties.RaiseEditValueChanged(this, EventArgs.Empty);
            OnEditValueChanged();
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void OnEditValueChanged() { }
        protected internal void RaiseInvalidValue(InvalidValueExceptionEventArgs e) => InvalidValue?.Invoke(this, e);

        /// <summary>Applies Properties (read-only state, appearance) to the hosted control.</summary>
        protected virtual void OnPropertiesChanged() { }

        public virtual void SelectAll() { }
        public virtual void Reset() { EditValue = null; }
        /// <summary>
        /// This stub validates through the form's Validate, which checks the form's active control
        /// and not necessarily this editor; DevExpress validates the editor itself.
        /// </summary>
        public virtual bool DoValidate() => FindForm()?.Validate() ?? true;
        public virtual void ShowPopup() { }
        public virtual void ClosePopup() { }
        public virtual void CancelPopup() { }
        /// <summary>
        /// SendKey does nothing in this stub, while DevExpress passes the given key to the editor
        /// as if it had been typed.
        /// </summary>
        public virtual void SendKey(object message, KeyEventArgs e) { }
        public virtual bool ReadOnly { get => properties.ReadOnly; set => properties.ReadOnly = value; }
        public override bool Focused => base.Focused || ContainsFocus;
        /// <summary>TabStop of the editor is that of its hosted control (editor buttons stay out of the tab order).</summary>
        protected override void OnTabStopChanged(EventArgs e)
        {
            base.OnTabStopChanged(e);
            void apply(Control c) { foreach (Control k in c.Controls) { if (!(k is Button)) k.TabStop = TabStop && Properties.AllowFocused; apply(k); } }
            apply(this);
        }
        public virtual string DisplayText => properties.GetDisplayText(EditValue);
        public void ResetText2() { }
        public virtual void RefreshEditValue() => OnEditValueSet();
    }

    /// <summary>A text editor on a TextBox. Subclasses host other controls through CreateInnerControl.</summary>
    public class TextEdit : BaseEdit
    {
        protected readonly Control inner;
        public TextEdit()
        {
            inner = CreateInnerControl();
            inner.Dock = DockStyle.Fill;
            inner.TextChanged += (s, e) => OnInnerTextChanged();
            inner.KeyDown += (s, e) => Properties.RaiseKeyDown(this, e);
            inner.KeyUp += (s, e) => Properties.RaiseKeyUp(this, e);
            inner.KeyPress += (s, e) => Properties.RaiseKeyPress(this, e);
            inner.Click += (s, e) => Properties.RaiseClick(this, e);
            Forward(inner);
            Controls.Add(inner);
            ApplyProperties();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        protected virtual Control CreateInnerControl() => new TextBoxMaskBox();
        /// <summary>The hosted text box (null when the editor hosts another kind of control).</summary>
        public TextBoxMaskBox MaskBox => inner as TextBoxMaskBox;

        public override string Text
        {
            get => inner == null ? base.Text : inner.Text;
            set { if (inner == null) base.Text = value; else EditValue = value; }
        }
        protected override void OnEditValueSet()
        {
            if (inner is TextBox) inner.Text = FormatEditValue(EditValue);
        }
        protected virtual string FormatEditValue(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (!Properties.EditFormat.IsEmpty) return Properties.EditFormat.GetDisplayText(value);
            if (!Properties.DisplayFormat.IsEmpty) return Properties.DisplayFormat.GetDisplayText(value);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
        void OnInnerTextChanged()
        {
            if (updating == 0) OnUserText(inner.Text);
            OnTextChanged(EventArgs.Empty);
        }
        protected virtual void OnUserText(string text)
        {
            if (!(inner is TextBox tb)) return;
            // A regular-expression mask takes only text that matches it whole (the masks in use accept every prefix
            // of a valid entry); anything else is undone.
            if (Properties.Mask.MaskType == Mask.MaskType.RegEx && !string.IsNullOrEmpty(Properties.Mask.EditMask) && text.Length > 0
                && !System.Text.RegularExpressions.Regex.IsMatch(text, "^(?:" + Properties.Mask.EditMask + ")$"))
            {
                updating++;
                try { OnEditValueSet(); tb.SelectionStart = tb.TextLength; } finally { updating--; }
                return;
            }
            SetEditValueFromUser(text);
        }
        protected override void OnPropertiesChanged() => ApplyProperties();
        protected virtual void ApplyProperties()
        {
            if (inner == null) return;
            var p = Properties;
            if (inner is TextBox tb)
            {
                // A MaxLength of 0 becomes the TextBox limit of 32767 characters in this stub,
                // while in DevExpress a MaxLength of 0 means no limit.
                tb.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
                tb.CharacterCasing = p.CharacterCasing;
                if (tb.UseSystemPasswordChar != p.UseSystemPasswordChar) tb.UseSystemPasswordChar = p.UseSystemPasswordChar;
                if (p.PasswordChar != '\0' && tb.PasswordChar != p.PasswordChar) tb.PasswordChar = p.PasswordChar;
                tb.ReadOnly = p.ReadOnly;
                tb.BorderStyle = p.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
                tb.TextAlign = p.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center
                    : p.Appearance.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            }
            p.Appearance.ApplyTo(inner);
            inner.TabStop = p.AllowFocused && TabStop;
        }
        public override bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }
        public int SelectionStart
        {
            get => inner is TextBoxBase t ? t.SelectionStart : inner is ComboBox c ? c.SelectionStart : 0;
            set { if (inner is TextBoxBase t) t.SelectionStart = value; else if (inner is ComboBox c) c.SelectionStart = value; }
        }
        public int SelectionLength
        {
            get => inner is TextBoxBase t ? t.SelectionLength : inner is ComboBox c ? c.SelectionLength : 0;
            set { if (inner is TextBoxBase t) t.SelectionLength = value; else if (inner is ComboBox c) c.SelectionLength = value; }
        }
        public string SelectedText { get => inner is TextBoxBase t ? t.SelectedText : ""; set { if (inner is TextBoxBase t) t.SelectedText = value; } }
        public override void SelectAll() { if (inner is TextBoxBase t) t.SelectAll(); else if (inner is ComboBox c) c.SelectAll(); }
        public void DeselectAll() { if (inner is TextBoxBase t) t.DeselectAll(); }
        public void ScrollToCaret() { if (inner is TextBoxBase t) t.ScrollToCaret(); }
        public void Copy() { if (inner is TextBoxBase t) t.Copy(); }
        public void Paste() { if (inner is TextBoxBase t) t.Paste(); }
        public void Cut() { if (inner is TextBoxBase t) t.Cut(); }
        public bool CanUndo => inner is TextBoxBase t && t.CanUndo;
        public void Undo() { if (inner is TextBoxBase t) t.Undo(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (inner != null && inner.CanFocus) inner.Focus(); }
        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); if (inner != null && BackColor.A == 255) inner.BackColor = BackColor; }
        public override Color BackColor { get => base.BackColor; set => base.BackColor = value; }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); inner?.Invalidate(); }
    }

    /// <summary>The text box inside a TextEdit.</summary>
    public class TextBoxMaskBox : TextBox
    {
        public TextBoxMaskBox() { }
        public object EditValue { get => Text; set => Text = value?.ToString() ?? ""; }
    }

    public class MemoEdit : TextEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        protected override Control CreateInnerControl() => new TextBoxMaskBox { Multiline = true, AutoSize = false, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, WordWrap = true };
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (inner is TextBox tb && Properties != null)
            {
                tb.ScrollBars = Properties.ScrollBars; tb.WordWrap = Properties.WordWrap;
                tb.AcceptsReturn = Properties.AcceptsReturn; tb.AcceptsTab = Properties.AcceptsTab;
            }
        }
        public string[] Lines { get => ((TextBox)inner).Lines; set => Text = string.Join(Environment.NewLine, value ?? new string[0]); }
    }

    /// <summary>A text editor with buttons (the Properties.Buttons) at its right edge.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly FlowLayoutPanel buttonPanel;
        public ButtonEdit()
        {
            buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
            Controls.Add(buttonPanel);
            buttonPanel.SendToBack();
            inner.BringToFront();
            RebuildButtons();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        /// <summary>Buttons that the hosted control draws itself (the drop-down arrow of a combo box).</summary>
        protected virtual bool IsBuiltInButton(EditorButton b) => false;
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (buttonPanel == null) return;
            if (inner is TextBox tb)
            {
                if (Properties.TextEditStyle != TextEditStyles.Standard) tb.ReadOnly = true;
                tb.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor;
            }
            RebuildButtons();
        }
        void RebuildButtons()
        {
            if (buttonPanel == null) return;
            buttonPanel.Controls.Clear();
            foreach (EditorButton b in Properties.Buttons)
            {
                if (!b.Visible || IsBuiltInButton(b)) continue;
                bool arrow = b.Image == null && (b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown || b.Kind == ButtonPredefines.Down || b.Kind == ButtonPredefines.SpinDown);
                var btn = new Button { Text = b.Image == null && !arrow ? b.DisplayText : "", Image = b.Image ?? (arrow ? ArrowGlyph : null), Enabled = b.Enabled, Margin = Padding.Empty, Width = b.Width > 0 ? b.Width : 20, Height = 20, TabStop = false, FlatStyle = FlatStyle.Standard };
                var eb = b;
                btn.Click += (s, e) => PerformButtonClick(eb);
                buttonPanel.Controls.Add(btn);
            }
            buttonPanel.Visible = buttonPanel.Controls.Count > 0;
        }
        static Bitmap arrowGlyph;
        static Bitmap ArrowGlyph
        {
            get
            {
                if (arrowGlyph != null) return arrowGlyph;
                arrowGlyph = new Bitmap(9, 5);
                using (var g = Graphics.FromImage(arrowGlyph)) g.FillPolygon(Brushes.Black, new[] { new Point(0, 0), new Point(9, 0), new Point(4, 5) });
                return arrowGlyph;
            }
        }
        public virtual void PerformButtonClick(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, e);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }
    }

    public class HyperLinkEdit : ButtonEdit
    {
        public HyperLinkEdit()
        {
            inner.Cursor = Cursors.Hand;
            inner.ForeColor = Color.Blue;
            inner.Font = new Font(Font, FontStyle.Underline);
            inner.Click += (s, e) => ShowBrowser();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemHyperLinkEdit();
        public new RepositoryItemHyperLinkEdit Properties => (RepositoryItemHyperLinkEdit)base.Properties;
        public event OpenLinkEventHandler OpenLink;
        protected override void ApplyProperties() { base.ApplyProperties(); if (inner is TextBox tb) tb.ReadOnly = true; }
        public void ShowBrowser()
        {
            var e = new OpenLinkEventArgs(EditValue ?? Text);
            OpenLink?.Invoke(this, e);
            Properties.RaiseOpenLink(this, e);
            if (e.Handled || e.EditValue == null) return;
            try { System.Diagnostics.Process.Start(e.EditValue.ToString()); } catch (Exception) { }
        }
    }

    public class PopupBaseEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBase();
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;
        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event ClosedEventHandler Closed;
        public event CloseUpEventHandler CloseUp;
        public virtual bool IsPopupOpen { get; protected set; }
        protected void RaisePopup()
        {
            IsPopupOpen = true;
            Popup?.Invoke(this, EventArgs.Empty);
            Properties.RaisePopup(this);
        }
        protected bool RaiseQueryPopup() { var e = new CancelEventArgs(); QueryPopUp?.Invoke(this, e); return !e.Cancel; }
        protected void RaiseClosed()
        {
            IsPopupOpen = false;
            CloseUp?.Invoke(this, new CloseUpEventArgs(EditValue));
            // The close mode is always Normal in this stub, while DevExpress reports how the popup
            // was closed, for example Cancel.
            Closed?.Invoke(this, new ClosedEventArgs(PopupCloseMode.Normal));
            Properties.RaiseClosed(this);
        }
        protected override bool IsBuiltInButton(EditorButton b) => b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown;
    }

    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode mode) { CloseMode = mode; }
        public PopupCloseMode CloseMode { get; }
    }

    /// <summary>A combo box; EditValue is the selected item (or the typed text).</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        ComboBox Combo => (ComboBox)inner;
        public ComboBoxEdit()
        {
            Combo.SelectedIndexChanged += (s, e) => OnComboSelectedIndexChanged();
            Combo.DropDown += (s, e) => RaisePopup();
            Combo.DropDownClosed += (s, e) => RaiseClosed();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        protected override Control CreateInnerControl() => new PopupComboBox { IntegralHeight = false };
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        public int SelectedIndex
        {
            get => Combo.SelectedIndex;
            set { if (value >= -1 && value < Properties.Items.Count) EditValue = value < 0 ? null : Properties.Items[value]; }
        }
        public object SelectedItem { get => SelectedIndex < 0 ? null : Properties.Items[SelectedIndex]; set => EditValue = value; }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!(inner is ComboBox c) || Properties == null) return;
            updating++;
            try
            {
                c.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                c.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
                c.Sorted = false;
                c.Enabled = !Properties.ReadOnly;
                c.BeginUpdate();
                c.Items.Clear();
                foreach (object item in Properties.Items) c.Items.Add(item ?? "");
                c.EndUpdate();
                OnEditValueSet();
            }
            finally { updating--; }
        }
        protected override void OnEditValueSet()
        {
            if (!(inner is ComboBox c)) return;
            int index = EditValue == null ? -1 : Properties.Items.IndexOf(EditValue);
            if (index < 0 && EditValue != null)
                for (int i = 0; i < Properties.Items.Count; i++) if (EditValue is string text && Equals(Properties.Items[i]?.ToString(), text)) { index = i; break; }
            if (c.SelectedIndex != index) c.SelectedIndex = index;
            if (index < 0 && c.DropDownStyle == ComboBoxStyle.DropDown) c.Text = EditValue == null ? "" : FormatEditValue(EditValue);
        }
        void OnComboSelectedIndexChanged()
        {
            if (updating == 0)
            {
                int i = Combo.SelectedIndex;
                if (i >= 0) SetEditValueFromUser(Properties.Items[i]);
            }
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseSelectedIndexChanged(this);
        }
        protected override void OnUserText(string text)
        {
            if (Combo.DropDownStyle == ComboBoxStyle.DropDown && Combo.SelectedIndex < 0) SetEditValueFromUser(text);
        }
        public override void ShowPopup() { if (RaiseQueryPopup()) Combo.DroppedDown = true; }
        public override void ClosePopup() { Combo.DroppedDown = false; }

        /// <summary>Escape or Return on the open list closes only the list (Return keeps the highlighted item); the form (KeyPreview, accept button) does not get it.</summary>
        sealed class PopupComboBox : ComboBox
        {
            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                if ((keyData == Keys.Escape || keyData == Keys.Enter) && DroppedDown) { DroppedDown = false; return true; }
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
    }

    /// <summary>A date editor: a text box showing the date in the edit mask's pattern (empty for null) and a drop-down
    /// calendar opened by its Combo button. Typed text is taken on Enter or on leaving; EditValue is a DateTime or null.</summary>
    public class DateEdit : PopupBaseEdit
    {
        string pattern = "d";
        ToolStripDropDown popup;
        static ToolStripDropDown dropDown;
        public DateEdit()
        {
            inner.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { CommitText(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) { updating++; try { OnEditValueSet(); } finally { updating--; } }
                else if (e.KeyCode == Keys.Down && e.Alt) { ShowPopup(); e.Handled = true; }
                else if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && !Properties.ReadOnly && EditValue is DateTime d)
                {
                    int sign = e.KeyCode == Keys.Up ? 1 : -1;
                    bool hasDate = pattern.IndexOfAny(new[] { 'd', 'M', 'y' }) >= 0;
                    DateTime next = hasDate ? d.AddDays(sign) : d.AddMinutes(sign);
                    // The new date is shown before the change is raised: a Leave during the change then takes no old text.
                    updating++; try { inner.Text = FormatEditValue(next); } finally { updating--; }
                    if (SetEditValueFromUser(next)) { updating++; try { OnEditValueSet(); } finally { updating--; } }
                    e.Handled = true;
                }
            };
            // With a time-only edit mask (fixed-width, e.g. HH:mm) a digit typed with no selection types over the next digit, as the mask does.
            inner.KeyPress += (s, e) =>
            {
                if (!char.IsDigit(e.KeyChar) || string.IsNullOrEmpty(Properties.Mask.EditMask) || HasDatePart || Properties.ReadOnly || !(inner is TextBox tb) || tb.SelectionLength > 0) return;
                int i = tb.SelectionStart;
                while (i < tb.TextLength && !char.IsDigit(tb.Text[i])) i++;
                if (i >= tb.TextLength) return;
                tb.Text = tb.Text.Remove(i, 1).Insert(i, e.KeyChar.ToString());
                tb.SelectionStart = i + 1;
                e.Handled = true;
            };
            inner.Leave += (s, e) => CommitText();
            inner.Click += (s, e) => { if (Properties.TextEditStyle != TextEditStyles.Standard) ShowPopup(); };
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        public DateTime DateTime
        {
            get => EditValue is DateTime d ? d : DateTime.MinValue;
            set => EditValue = value;
        }
        public event EventHandler DateTimeChanged;
        protected override object ConvertEditValue(object value)
        {
            if (value is DateTime d) return d;
            if (value is DateTimeOffset o) return o.DateTime;
            if (value is string s) return DateTime.TryParse(s, out var p) ? (object)p : null;
            if (value == DBNull.Value) return null;
            return value;
        }
        protected override bool IsBuiltInButton(EditorButton b) => false;
        bool AllowNull => Properties.AllowNullInput != DefaultBoolean.False;
        bool HasDatePart => pattern.IndexOfAny(new[] { 'd', 'M', 'y' }) >= 0 || pattern.Length == 1;
        protected override void ApplyProperties()
        {
            if (Properties != null)
            {
                string mask = !string.IsNullOrEmpty(Properties.Mask.EditMask) ? Properties.Mask.EditMask : Properties.DisplayFormat.FormatString;
                pattern = DateFormats.ToPattern(string.IsNullOrEmpty(mask) ? "d" : mask);
            }
            base.ApplyProperties();
            if (inner is TextBox tb && Properties != null) tb.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
            updating++;
            try { OnEditValueSet(); } finally { updating--; }
        }
        protected override string FormatEditValue(object value) => value is DateTime d ? d.ToString(pattern, CultureInfo.CurrentCulture) : "";
        protected override void OnEditValueSet() { if (inner is TextBox) inner.Text = FormatEditValue(EditValue); }
        protected override void OnUserText(string text) { }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); DateTimeChanged?.Invoke(this, EventArgs.Empty); }

        /// <summary>Takes the typed text: empty is null (when allowed), otherwise a date in the pattern (a time-only
        /// pattern keeps the current date); text that is no date in range is undone.</summary>
        void CommitText()
        {
            if (updating > 0 || Properties.ReadOnly) return;
            string text = inner.Text.Trim();
            if (text == FormatEditValue(EditValue)) return;
            object value = null;
            if (text.Length > 0)
            {
                bool parsed = DateTime.TryParseExact(text, pattern, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out var d)
                    || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out d);
                if (parsed)
                {
                    if (!HasDatePart) d = (EditValue is DateTime cur ? cur.Date : Properties.MinValue.Date) + d.TimeOfDay;
                    if (d >= Properties.MinValue && d <= Properties.MaxValue) value = d;
                }
                if (value == null) { updating++; try { OnEditValueSet(); } finally { updating--; } return; }
            }
            else if (!AllowNull) { updating++; try { OnEditValueSet(); } finally { updating--; } return; }
            SetEditValueFromUser(value);
            updating++; try { OnEditValueSet(); } finally { updating--; }
        }

        public override void PerformButtonClick(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) ShowPopup();
            base.PerformButtonClick(button);
        }
        /// <summary>Opens the calendar under the editor; a day picked there becomes the value (keeping the time of day).</summary>
        public override void ShowPopup()
        {
            if (Properties.ReadOnly || !Enabled || !RaiseQueryPopup()) return;
            CommitText();
            var calendar = new DateEditCalendarBase { Size = new Size(Math.Max(200, Width), 190), BorderStyle = BorderStyles.NoBorder, ShowTodayButton = Properties.ShowToday, ShowWeekNumbers = Properties.ShowWeekNumbers };
            calendar.DateTime = EditValue is DateTime cur && cur >= DateTimePicker.MinimumDateTime ? cur : DateTime.Today;
            calendar.EditDateModified += (s, e) =>
            {
                DateTime time = EditValue is DateTime c ? c : DateTime.MinValue;
                DateTime picked = calendar.DateTime.Date + time.TimeOfDay;
                popup?.Close();
                if (picked >= Properties.MinValue && picked <= Properties.MaxValue && SetEditValueFromUser(picked)) { updating++; try { OnEditValueSet(); } finally { updating--; } }
                inner.Focus();
            };
            // One drop-down serves every date editor: Mono may still hold a closed one as its keyboard capture, so none is disposed.
            popup = dropDown ?? (dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true });
            foreach (ToolStripItem i in popup.Items.Cast<ToolStripItem>().ToArray()) i.Dispose();
            popup.Items.Clear();
            popup.Items.Add(new ToolStripControlHost(calendar) { Padding = Padding.Empty, Margin = Padding.Empty, AutoSize = false, Size = calendar.Size });
            ToolStripDropDownClosedEventHandler closed = null;
            closed = (s, e) => { dropDown.Closed -= closed; popup = null; RaiseClosed(); };
            popup.Closed += closed;
            RaisePopup();
            popup.Show(this, new Point(0, Height));
        }
        public override void ClosePopup() => popup?.Close();
    }

    /// <summary>Turns a .NET or DevExpress date format (standard one-letter or custom) into a custom pattern.</summary>
    public static class DateFormats
    {
        public static string ToPattern(string format)
        {
            var f = CultureInfo.CurrentCulture.DateTimeFormat;
            switch (format)
            {
                case "d": return f.ShortDatePattern;
                case "D": return f.LongDatePattern;
                case "t": return f.ShortTimePattern;
                case "T": return f.LongTimePattern;
                case "g": return f.ShortDatePattern + " " + f.ShortTimePattern;
                case "G": return f.ShortDatePattern + " " + f.LongTimePattern;
                case "f": return f.LongDatePattern + " " + f.ShortTimePattern;
                case "F": return f.FullDateTimePattern;
                case "M": case "m": return f.MonthDayPattern;
                case "Y": case "y": return f.YearMonthPattern;
                default: return format.Replace("tt", "tt");
            }
        }
    }

    public class BaseSpinEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemBaseSpinEdit();
        public new RepositoryItemBaseSpinEdit Properties => (RepositoryItemBaseSpinEdit)base.Properties;
        /// <summary>
        /// Every entry in Properties.Buttons is skipped in this stub, so extra buttons added to a
        /// spin editor are never shown; DevExpress draws them beside the spin buttons.
        /// </summary>
        protected override bool IsBuiltInButton(EditorButton b) => true;
        public event SpinEventHandler Spin;
        protected void RaiseSpin(bool up) => Spin?.Invoke(this, new SpinEventArgs(up));
    }

    public delegate void SpinEventHandler(object sender, SpinEventArgs e);
    public class SpinEventArgs : HandledEventArgs { public SpinEventArgs(bool isSpinUp) { IsSpinUp = isSpinUp; } public bool IsSpinUp { get; } }

    /// <summary>A number editor on a NumericUpDown; EditValue is always a decimal.</summary>
    public class SpinEdit : BaseSpinEdit
    {
        NumericUpDown Spinner => (NumericUpDown)inner;
        public SpinEdit()
        {
            Spinner.ValueChanged += (s, e) => { if (updating == 0) SetEditValueFromUser(Spinner.Value); };
            // Typed digits are the value at once, so Return on a dialog's default button takes them before the spinner validates its text.
            Spinner.TextChanged += (s, e) => { if (updating == 0 && decimal.TryParse(Spinner.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out var v) && v >= Spinner.Minimum && v <= Spinner.Maximum && v != Value) SetEditValueFromUser(v); };
            base.EditValue = 0m;
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        protected override Control CreateInnerControl() => new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue };
        public event EventHandler ValueChanged;
        public decimal Value { get => EditValue is decimal d ? d : 0m; set => EditValue = value; }
        protected override object ConvertEditValue(object value)
        {
            if (value == null || value == DBNull.Value) return 0m;
            if (value is decimal) return value;
            try { return Convert.ToDecimal(value, CultureInfo.CurrentCulture); } catch (Exception) { return 0m; }
        }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); ValueChanged?.Invoke(this, EventArgs.Empty); }
        bool HasRange => Properties.MinValue != 0 || Properties.MaxValue != 0;
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!(inner is NumericUpDown n) || Properties == null) return;
            updating++;
            try
            {
                var p = Properties;
                // When MinValue and MaxValue are both 0, DevExpress sets no limit, while this stub
                // clamps the value to ±10^12 instead.
                n.Minimum = HasRange ? p.MinValue : -1000000000000m;
                n.Maximum = HasRange ? Math.Max(p.MinValue, p.MaxValue) : 1000000000000m;
                n.Increment = p.Increment;
                n.DecimalPlaces = DecimalsOf(p.Mask.EditMask, p.IsFloatValue);
                n.ThousandsSeparator = p.Mask.EditMask.StartsWith("n", StringComparison.OrdinalIgnoreCase) || p.Mask.EditMask.Contains(",");
                n.ReadOnly = p.ReadOnly;
                n.InterceptArrowKeys = !p.ReadOnly;
                OnEditValueSet();
            }
            finally { updating--; }
        }
        static int DecimalsOf(string mask, bool isFloat)
        {
            if (string.IsNullOrEmpty(mask)) return isFloat ? 2 : 0;
            char k = char.ToLowerInvariant(mask[0]);
            if ((k == 'n' || k == 'f' || k == 'c' || k == 'p') && (mask.Length == 1 || char.IsDigit(mask[1])))
                return mask.Length > 1 && int.TryParse(mask.Substring(1), out int d) ? Math.Min(d, 10) : (k == 'p' ? 0 : 2);
            if (k == 'd' && (mask.Length == 1 || char.IsDigit(mask[1]))) return 0;
            int dot = mask.IndexOf('.');
            return dot < 0 ? 0 : mask.Skip(dot + 1).TakeWhile(ch => ch == '0' || ch == '#').Count();
        }
        protected override void OnEditValueSet()
        {
            if (!(inner is NumericUpDown n)) return;
            decimal v = Value;
            if (v < n.Minimum) n.Minimum = v;
            if (v > n.Maximum) n.Maximum = v;
            n.Value = v;
        }
        public override string Text { get => inner.Text; set => EditValue = value; }
    }

    /// <summary>A time editor on a DateTimePicker with up/down buttons; EditValue is a DateTime.</summary>
    public class TimeEdit : BaseSpinEdit
    {
        DateTimePicker Picker => (DateTimePicker)inner;
        public TimeEdit()
        {
            Picker.ValueChanged += (s, e) => { if (updating == 0) SetEditValueFromUser(Picker.Value); };
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTimeEdit();
        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;
        protected override Control CreateInnerControl() => new TimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true };
        public DateTime Time { get => EditValue is DateTime d ? d : EditValue is TimeSpan t ? DateTime.Today + t : DateTime.MinValue; set => EditValue = value; }
        protected override object ConvertEditValue(object value)
        {
            if (value is TimeSpan t) return DateTime.MinValue.Date + t;
            if (value is string s) return DateTime.TryParse(s, out var p) ? (object)p : null;
            return value == DBNull.Value ? null : value;
        }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!(inner is DateTimePicker p) || Properties == null) return;
            string mask = Properties.Mask.EditMask;
            p.Format = DateTimePickerFormat.Custom;
            p.CustomFormat = DateFormats.ToPattern(string.IsNullOrEmpty(mask) ? "T" : mask);
            p.Enabled = !Properties.ReadOnly;
        }
        protected override void OnEditValueSet()
        {
            if (!(inner is DateTimePicker p)) return;
            DateTime d = Time;
            if (d < DateTimePicker.MinimumDateTime) d = DateTime.Today + d.TimeOfDay;
            p.Value = d;
        }

        /// <summary>Typed characters stay in the editor; they do not reach the form as button mnemonics.</summary>
        sealed class TimePicker : DateTimePicker
        {
            protected override bool IsInputChar(char charCode) => true;
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using IxdaTor.Util;
using Padding = System.Windows.Forms.Padding;
using SystemIcons = System.Drawing.SystemIcons;

namespace IxdaTor.WinForms {
    /// <summary>
    /// Поверхность для размещения элемнтов управления, которые можно отключить как единое целое.
    /// Дочерние элементы упорядочены в порядке добавления.
    /// </summary>
    public class ControlSheet : XtraScrollableControl {
        /// <summary>
        /// Inner panel that holds every added control top-down in insertion order; its height is
        /// set explicitly rather than by the scrollable host.
        /// </summary>
        readonly FlowLayoutPanel Canvas;
        /// <summary>
        /// Maps each added control to the control it depends on, or to null at top level; keys are
        /// unique, so adding the same control twice throws.
        /// </summary>
        readonly IDictionary<Control, Control> Dependencies;
        /// <summary>
        /// Group identifiers of flags checkboxes, kept in first-seen order.
        /// </summary>
        readonly IList<string> IconCheckEditIdentifiers;
        /// <summary>
        /// Group identifiers of radio buttons; a group's position in this list is its
        /// RadioGroupIndex.
        /// </summary>
        readonly IList<string> RadioEditIdentifiers;
        /// <summary>
        /// Set after the first time the sheet becomes visible, so the canvas height is computed
        /// once on first show.
        /// </summary>
        bool Shown;

        /// <summary>
        /// Инициализирует новый экземпляр объекта <see cref="IxdaTor.WinForms.ControlSheet"/> класса.
        /// </summary>
        public ControlSheet() {
            Dependencies = new Dictionary<Control, Control>();
            IconCheckEditIdentifiers = new List<string>();
            RadioEditIdentifiers = new List<string>();

            BackColor = Color.Transparent;
            TabStop = false;

            Canvas = new FlowLayoutPanel {
                BackColor = Color.Transparent,
                Dock = DockStyle.Top,
                FlowDirection = FlowDirection.TopDown
            };
            Canvas.Click += Canvas_Click;

            Scroll += Me_Scroll;
            VisibleChanged += Me_VisibleChanged;
            Controls.Add(Canvas);
        }

        /// <summary>
        /// Возвращает коллекцию дочерних элементов в порядке их добавления.
        /// </summary>
        /// <value>
        /// Дочерние элементы внутренней панели.
        /// </value>
        public IEnumerable<Control> InnerControls {
            get { return Canvas.GetControls(); }
        }

        /// <summary>
        /// Gets or sets the spacing between child controls.
        /// </summary>
        public Padding InnerPadding {
            get { return Canvas.Padding; }
            set { Canvas.Padding = value; }
        }

        /// <summary>
        /// Возвращет активный элемент управления внутри <see cref="IxdaTor.WinForms.ControlSheet"/> или его дочерних элементов.
        /// </summary>
        /// <returns>
        /// Элемент управления, который получил фокус или null, если ни один дочерний элемент не обладает фокусом.
        /// </returns>
        Control ActiveControl {
            // Searches the canvas subtree, so it can return a control nested inside a composite
            // editor.
            get { return GetActiveControl(Canvas); }
        }

        /// <summary>
        /// Добавляет флажок.
        /// </summary>
        /// <param name="dependsOn">Элемент управления, который определяет активность нового элемента или null, если новый элемент не зависит от других элементов.</param>
        /// <param name="name">Имя элемента и прикрепляемый текст.</param>
        /// <returns>
        /// Созданный элемент.
        /// </returns>
        public CheckEdit AddCheckEdit(Control dependsOn, string name) {
            return AddCheckEdit(dependsOn, name, false);
        }

        /// <summary>
        /// Добавляет флажок.
        /// </summary>
        /// <param name="dependsOn">Элемент управления, который определяет активность нового элемента или null, если новый элемент не зависит от других элементов.</param>
        /// <param name="name">Имя элемента и прикрепляемый текст.</param>
        /// <param name="checked">If set to <c>true</c> isAttribute checked.</param>
        /// <returns>
        /// Созданный элемент.
        /// </returns>
        public CheckEdit AddCheckEdit(Control dependsOn, string name, bool @checked) {
            var item = new CheckEdit {Checked = @checked, Name = name};
            item.Properties.AutoWidth = true;
            item.Properties.AllowHtmlDraw = DefaultBoolean.True;
            item.CheckedChanged += CheckEdit_CheckedChanged;
            AddControl(dependsOn, item);
            return item;
        }

        /// <summary>
        /// The combo lists one entry per WeekDay value, each shown as the weekday name of baseDate
        /// shifted by that value in days.
        /// </summary>
        public LabeledEditor AddDayOfWeekComboBox(Control dependsOn, string name, DateTime baseDate) {
            LabeledEditor labeledEditor = new LabeledEditor();
            var item = new ComboBoxEx {
                            Height = SkinHelper.StandardTextEdit.Height,
                            Name = name,
                            Width = (int)(SkinHelper.LargestCharWidthF * 10)
            };
            item.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // Each enum value is converted to an int day offset; for example an offset of 2 from a
            // Monday base date is shown as Wednesday.
            item.AddItems<WeekDay>(o => baseDate.AddDays(Convert.ToInt32(o, CultureInfo.InvariantCulture)).DayOfWeekName());
            labeledEditor.Editor = item;
            AddControl(dependsOn, labeledEditor);
            return labeledEditor;
        }

        /// <summary>
        /// Добавляет групповой флажок при отмеченном которого, отмечаются все флажки с таким же групповым идентификатором.
        /// Отмеченный групповой флажок не может быть снят.
        /// </summary>
        /// <param name="dependsOn">Элемент управления, который определяет активность нового элемента или null, если новый элемент не зависит от других элементов.</param>
        /// <param name="icon">Пиктограмма группы.</param>
        /// <param name="groupIdentifier">Групповой идентификатор.</param>
        /// <param name="value">Значение, присваиваемое конечному результату при удачном выделении.</param>
        /// <example>
        /// Если имеется три группы AsAt, AsDispatcher и AsAdmin и групповой флажок имеет значение 0010, то при отмеченной группе
        /// AsAt конечным значением будет 1010 (прочие установленные биты), при отмеченнойгруппе AsDispatcher — 0110, а при отмеченной группе AsAt — 0010.
        /// </example>
        /// <returns></returns>
        public FlagsCheckEdit AddFlagsCheckEdit(Control dependsOn, Image icon, string groupIdentifier, long value) {
            return AddFlagsCheckEdit(dependsOn, icon, groupIdentifier, value, false);
        }

        /// <summary>
        /// Добавляет групповой флажок при отмеченном которого, отмечаются все флажки с таким же групповым идентификатором.
        /// Отмеченный групповой флажок не может быть снят.
        /// </summary>
        /// <param name="dependsOn">Элемент управления, который определяет активность нового элемента или null, если новый элемент не зависит от других элементов.</param>
        /// <param name="icon">Пиктограмма группы.</param>
        /// <param name="groupIdentifier">Групповой идентификатор.</param>
        /// <param name="value">Значение, присваиваемое конечному результату при удачном выделении.</param>
        /// <param name="checked">If set to <c>true</c> isAttribute checked.</param>
        /// <example>
        /// Если имеется три группы AsAt, AsDispatcher и AsAdmin и групповой флажок имеет значение 0010, то при отмеченной группе
        /// AsAt конечным значением будет 1010 (прочие установленные биты), при отмеченнойгруппе AsDispatcher — 0110, а при отмеченной группе AsAt — 0010.
        /// </example>
        /// <returns></returns>
        public FlagsCheckEdit AddFlagsCheckEdit(Control dependsOn, Image icon, 
                                                string groupIdentifier, long value, bool @checked) {
            var item = new FlagsCheckEdit {Checked = @checked, Icon = icon, GroupIdentifier = groupIdentifier, 
                                                            Name = string.Empty, Value = value};
            item.CheckedChanged += CheckEdit_CheckedChanged;
            // Registers the group only once, so duplicate identifiers share one entry.
            if (!IconCheckEditIdentifiers.Contains(groupIdentifier)) IconCheckEditIdentifiers.Add(groupIdentifier);
            // Looks the group up in the radio list, not the flags list, so the index is -1 unless
            // some radio button already uses the same identifier.
            item.Properties.RadioGroupIndex = RadioEditIdentifiers.IndexOf(groupIdentifier);
            AddControl(dependsOn, item);
            return item;
        }


        /// <summary>
        /// Добавляет метку.
        /// </summary>
        /// <param name="dependsOn">Элемент управления, который определяет активность нового элемента или null, если новый элемент не зависит от других элементов.</param>
        /// <returns>Созданный элемент.</returns>
        public LabelControl AddLabel(Control dependsOn) {
            var item = new LabelControl {AllowHtmlString = true};
            // Adds 4 pixels above and below, leaving the left and right padding as they were.
            item.Padding = item.Padding.Set(null, 4, null, 4);
            AddControl(dependsOn, item);
            return item;
        }

        /// <summary>
        /// Добавляет переключатель.
        /// </summary>
        /// <param name="dependsOn">Элемент управления, который определяет активность нового элемента или null, если новый элемент не зависит от других элементов.</param>
        /// <param name="groupIdentifier">Групповой идентификатор.</param>
        /// <param name="value">Значение, присваиваемое конечному результату при удачном выделении.</param>
        /// <exception cref="System.InvalidCastException">Не удалось преобразовать например в System.Int32 или Enum базового типа Int32.</exception>
        /// <returns>
        /// Созданный элемент.
        /// </returns>
        public RadioCheckEdit AddRadioCheckEdit(Control dependsOn, string groupIdentifier, Enum value) {
            // The enum is converted to its int value; an enum whose value does not fit throws
            // InvalidCastException.
            return AddRadioCheckEdit(dependsOn, groupIdentifier, value.ToIntegralType<int>(), false);
        }

        /// <summary>
        /// Добавляет переключатель.
        /// </summary>
        /// <param name="dependsOn">Элемент управления, который определяет активность нового элемента или null, если новый элемент не зависит от других элементов.</param>
        /// <param name="groupIdentifier">Групповой идентификатор.</param>
        /// <param name="value">Значение, присваиваемое конечному результату при удачном выделении.</param>
        /// <returns>
        /// Созданный элемент.
        /// </returns>
        public RadioCheckEdit AddRadioCheckEdit(Control dependsOn, string groupIdentifier, int value) {
            return AddRadioCheckEdit(dependsOn, groupIdentifier, value, false);
        }

        /// <summary>
        /// Добавляет переключатель.
        /// </summary>
        /// <param name="dependsOn">Элемент управления, который определяет активность нового элемента или null, если новый элемент не зависит от других элементов.</param>
        /// <param name="groupIdentifier">Групповой идентификатор.</param>
        /// <param name="value">Значение, присваиваемое конечному результату при удачном выделении.</param>
        /// <param name="checked">If set to <c>true</c> isAttribute checked.</param>
        /// <returns>
        /// Созданный элемент.
        /// </returns>
        public RadioCheckEdit AddRadioCheckEdit(Control dependsOn, string groupIdentifier, int value, bool @checked) {
            var item = new RadioCheckEdit {
                                            Checked = @checked, GroupIdentifier = groupIdentifier, Value = value
            };
            item.Properties.AutoWidth = true;
            // Radio buttons that share an identifier get the same RadioGroupIndex, so checking one
            // unchecks the others in that group.
            if (!RadioEditIdentifiers.Contains(groupIdentifier)) RadioEditIdentifiers.Add(groupIdentifier);
            item.Properties.RadioGroupIndex = RadioEditIdentifiers.IndexOf(groupIdentifier);
            item.CheckedChanged += CheckEdit_CheckedChanged;
            AddControl(dependsOn, item);
            return item;
        }

        /// <summary>
        /// Добавляет разделитель.
        /// </summary>
        /// <remarks>
        /// Родительским для разделителя является элемент управления null.
        /// </remarks>
        public void AddSeparator() {
            // An empty label at top level acts as vertical spacing.
            AddControl(null, new LabelControl());
        }

        public LabeledEditor AddShortTimeSpan(Control dependsOn, string name, TimeSpan minValue, TimeSpan maxValue) {
            // With no explicit value the editor starts at minValue.
            return AddShortTimeSpan(dependsOn, name, minValue, minValue, maxValue);
        }
        public LabeledEditor AddShortTimeSpan(Control dependsOn, string name, TimeSpan value, TimeSpan minValue, TimeSpan maxValue) {
            LabeledEditor labeledEditor = new LabeledEditor();
            var item = new ShortTimeSpan {
                                            Height = SkinHelper.StandardTextEdit.Height,
                                            Width = (int) (SkinHelper.LargestCharWidthF*5),
                                            MaxValue = maxValue,
                                            MinValue = minValue,
                                            Name = name,
                                            Value = value
            };
            labeledEditor.Editor = item;
            AddControl(dependsOn, labeledEditor);
            return labeledEditor;
        }
        public LabeledEditor AddSpinEdit(Control dependsOn, string name, int minValue, int maxValue) {
            return AddSpinEdit(dependsOn, name, minValue, minValue, maxValue);
        }
        public LabeledEditor AddSpinEdit(Control dependsOn, string name, int value, int minValue, int maxValue) {
            LabeledEditor labeledEditor = new LabeledEditor();
            var item = new SpinEdit {
                                        EditValue = value,
                                        Height = SkinHelper.StandardTextEdit.Height,
                                        Name = name,
                                        Width =
                                            (int)
                                            (SkinHelper.LargestCharWidthF*
                                             maxValue.ToString(CultureInfo.InvariantCulture).Length +
                                             SkinHelper.LargestCharWidthF*3),
            };
            // Integer-only mask; MaxLength is the digit count of maxValue, for example 3 for 999,
            // and the width allows those digits plus 3 characters for the spin buttons.
            item.Properties.EditMask = "d";
            item.Properties.MaxLength = maxValue.ToString(CultureInfo.InvariantCulture).Length;
            item.Properties.MaxValue = maxValue;
            item.Properties.MinValue = minValue;
            labeledEditor.Editor = item;
            AddControl(dependsOn, labeledEditor);
            return labeledEditor;
        }

        public LabeledEditor AddTimeSpan(Control dependsOn, string name, TimeSpan minValue, TimeSpan maxValue) {
            return AddTimeSpan(dependsOn, name, minValue, minValue, maxValue);
        }
        public LabeledEditor AddTimeSpan(Control dependsOn, string name, TimeSpan value, TimeSpan minValue, TimeSpan maxValue) {
            LabeledEditor labeledEditor = new LabeledEditor();
            var item = new TimeSpanSelector {
                                                Height = SkinHelper.StandardTextEdit.Height,
                                                MaxValue = maxValue,
                                                MinValue = minValue,
                                                Name = name,
                                                Value = value,
                                                Width = (int) (SkinHelper.LargestCharWidthF*5)
            };
            labeledEditor.Editor = item;
            AddControl(dependsOn, labeledEditor);
            return labeledEditor;
        }

        /// <summary>
        /// Автоматически устанавливает высоту внутренней панели, исходя из содержимого.
        /// </summary>
        public void AutosizeCanvas() {
            // Sums the height plus vertical margin of visible children only, plus the canvas
            // padding; for example two 20-pixel controls with 3-pixel margins and 4-pixel padding
            // give 2*(20+6)+8 = 60.
            Canvas.Height = Canvas.GetControls().Where(o => o.Visible).Sum(o => o.Margin.Vertical + o.Height) + Canvas.Padding.Vertical;
        }

        /// <summary>
        /// BeginInit.
        /// </summary>
        public void BeginInit() {
            // Calls must be paired with EndInit so that layout resumes.
            Canvas.SuspendLayout();
        }

        /// <summary>
        /// Clears the contents.
        /// </summary>
        public void ClearContents() {
            // Dependencies keep the removed controls, so they are still updated by RefreshEnableds
            // and still count toward GetLevel.
            Canvas.Controls.Clear();
        }

        /// <summary>
        /// EndInit.
        /// </summary>
        public void EndInit() {
            Canvas.ResumeLayout();
        }

        /// <summary>
        /// Возвращает элементы управления, которые зависят от указанного.
        /// </summary>
        /// <param name="parent">Элемент управления, от которого зависят возвращаемые элементы управления.</param>
        /// <returns>
        /// Элементы управления, которые зависят от указанного.
        /// </returns>
        public IEnumerable<Control> GetChildren(Control parent) {
            // Passing null returns nothing, because top-level entries are filtered out.
            return Dependencies.Where(o => o.Value != null && o.Value.Equals(parent)).Select(o => o.Key);
        }

        public Control GetParentControl(Control child) {
            // Throws if the control was never added through this sheet.
            return Dependencies.Single(o => o.Key.Equals(child)).Value;
        }

        /// <summary>
        /// Обновляет доступность дочерних элементов, исходя из того, от каких элементов они зависят.
        /// </summary>
        public void RefreshEnableds() {
            // A child is enabled only while its parent is both enabled and checked, so disabling a
            // parent cascades down in one pass provided parents precede children in insertion
            // order.
            foreach (var element in Canvas.GetAllControls().Where(o => Dependencies.ContainsKey(o))) {
                var parentElement = Dependencies[element];
                if (parentElement is CheckEdit) {
                    bool enabled = parentElement.Enabled && ((CheckEdit)parentElement).Checked;
                    element.SetEnabled(enabled);
                } else if (parentElement is FlagsCheckEdit) {
                    bool enabled = parentElement.Enabled && ((FlagsCheckEdit)parentElement).Checked;
                    element.SetEnabled(enabled);
                }
                // Repaints even when the dependency is not a checkbox, whose enabled state is left
                // alone.
                element.Invalidate();
            }
        }

        /// <summary>
        /// Processes a command key.
        /// </summary>
        /// <param name="msg">Объект, описывающий сообщение.</param>
        /// <param name="keyData">Содержит код клавиши.</param>
        /// <returns>
        /// <c>true</c> if the character was processed by the control; otherwise, <c>false</c>.
        /// </returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // Отсуствует поддержка клавиатурного ввода без дочерних элементов управления.
            if (VerticalScroll.Visible && msg.Msg == 256/* WM_KEYDOWN */) {
                if (keyData == Keys.Up || keyData == Keys.Down) {
                    var activeControl = ActiveControl;
                    if ((activeControl == null && ContainsFocus) || activeControl is CheckEdit) {
                        if (keyData == Keys.Up) VerticalScroll.Value -= ScrollBarSmallChange;
                        else if (keyData == Keys.Down) VerticalScroll.Value += ScrollBarSmallChange;
                        // Consumes the key so it does not also move focus.
                        return true;
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        void AddControl(Control dependsOn, Control control) {
            // Registered first, because GetLevel below reads this entry.
            Dependencies.Add(control, dependsOn);
            // Indents by one step per dependency level; a child of a top-level checkbox is
            // indented one step.
            control.Margin = control.Margin.SetLeft(GetLevel(control) * SkinHelper.PreferredIndentationLevel);
            Canvas.Controls.Add(control);
            this.SetDefaultTabOrder();
            // One arrow-key step scrolls by the average row height including margins; Canvas
            // always holds at least the control just added, so Average never sees an empty
            // sequence.
            ScrollBarSmallChange = (int) Canvas.GetControls().Select(o => o.Height + o.Margin.Vertical).Average();
            // Applies the dependency state at once, so a control added under an unchecked checkbox
            // starts disabled.
            RefreshEnableds();
        }

        void Canvas_Click(object sender, EventArgs e) {
            // Clicking empty space focuses the sheet so that the arrow-key scrolling in
            // ProcessCmdKey applies.
            Focus();
        }

        void CheckEdit_CheckedChanged(object sender, EventArgs e) {
            RefreshEnableds();
        }

        Control GetActiveControl(Control parent) {
            // Depth-first: returns the focused control itself, else the first focused descendant,
            // else a UserControl's own active control.
            if (parent.Focused) return parent;
            foreach (var o in parent.GetAllControls()) {
                var active = GetActiveControl(o);
                if (active != null) return active;
            }
            if (parent as UserControl != null && ((UserControl)parent).ActiveControl != null)
                return ((UserControl)parent).ActiveControl;
            return null;
        }

        int GetLevel(Control control) {
            if (Dependencies[control] == null) return 0;
            // Recurses up the dependency chain; a parent not added to this sheet throws
            // KeyNotFoundException.
            return 1 + GetLevel(Dependencies[control]);
        }

        void Me_Scroll(object sender, XtraScrollEventArgs e) {
            // Repaints the whole sheet on every scroll step.
            Invalidate();
        }

        void Me_VisibleChanged(object sender, EventArgs e) {
            // The canvas is sized on first show, when the added children have their final heights.
            if (Visible && !Shown) {
                AutosizeCanvas();
                Shown = true;
            }
        }
    }
}

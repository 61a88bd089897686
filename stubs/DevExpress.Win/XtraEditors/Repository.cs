// Stand-in for the DevExpress UI (XtraEditors repository items: the Properties of each editor), written for
// this project. A repository item holds the settings; its owner editor re-applies them on Changed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Holds the settings of each kind of editor. Setters of many settings raise the internal
    /// Changed event, which BeginUpdate and EndUpdate hold back with a nesting count, so a batch of
    /// changes gives a single Changed at the end. CreateEditor builds an editor through the
    /// overridable CreateEditorCore, copies this item's settings into its Properties with Assign,
    /// and copies them again on every Changed until the editor is disposed. Assign copies settings
    /// through CopyFrom, which runs inside one update, and hooks some of the copy's events so they
    /// are also raised on the source item. Subclasses copy their own fields through AssignCore and
    /// forward their own events through ForwardEvents.
    /// </summary>
    public enum ScrollThumbStyle { Rectangle, ArrowDownRight }

    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly, allowFocused = true;
        BorderStyles borderStyle;
        int updating;
        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnChanged();
            DisplayFormat.Changed += (s, e) => OnChanged();
            EditFormat.Changed += (s, e) => OnChanged();
        }
        public string Name { get; set; }
        public object Tag { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnChanged(); } }
        public bool AllowFocused { get => allowFocused; set { allowFocused = value; OnChanged(); } }
        public BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; OnChanged(); } }
        public bool AutoHeight { get; set; } = true;
        public DefaultBoolean AllowHtmlDraw { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public string NullText { get; set; } = "";
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public int EditValueChangedDelay { get; set; }
        public bool AllowMouseWheel { get; set; } = true;
        public BaseEdit OwnerEdit { get; internal set; }
        public virtual string EditorTypeName => GetType().Name.Replace("RepositoryItem", "");

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler Click;
        public event ConvertEditValueEventHandler FormatEditValue;
        public event ConvertEditValueEventHandler ParseEditValue;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        internal event EventHandler Changed;

        internal void RaiseEditValueChanged(object sender, EventArgs e) => EditValueChanged?.Invoke(sender, e);
        internal bool RaiseEditValueChanging(object sender, ChangingEventArgs e) { EditValueChanging?.Invoke(sender, e); return !e.Cancel; }
        internal void RaiseKeyDown(object sender, KeyEventArgs e) => KeyDown?.Invoke(sender, e);
        internal void RaiseKeyUp(object sender, KeyEventArgs e) => KeyUp?.Invoke(sender, e);
        internal void RaiseKeyPress(object sender, KeyPressEventArgs e) => KeyPress?.Invoke(sender, e);
        internal void RaiseClick(object sender, EventArgs e) => Click?.Invoke(sender, e);

        protected void OnChanged() { if (updating == 0) Changed?.Invoke(this, EventArgs.Empty); }
        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (--updating <= 0) { updating = 0; OnChanged(); } }
        public void CancelUpdate() { if (--updating < 0) updating = 0; }
        public virtual void BeginInit() { BeginUpdate(); }
        public virtual void EndInit() { EndUpdate(); }

        /// <summary>The text shown for a value when this item displays (not edits) it.</summary>
        public virtual string GetDisplayText(object editValue)
        {
            string text = editValue == null || editValue == DBNull.Value ? NullText : DisplayFormat.GetDisplayText(editValue);
            if (CustomDisplayText != null)
            {
                var e = new CustomDisplayTextEventArgs(editValue, text);
                CustomDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }
        public virtual string GetDisplayText(FormatInfo format, object editValue) => format == null ? GetDisplayText(editValue) : format.GetDisplayText(editValue);

        /// <summary>A new editor of the kind this item describes. It keeps following this item's settings, and its
        /// events are raised on this item too.</summary>
        public virtual BaseEdit CreateEditor()
        {
            BaseEdit edit = CreateEditorCore();
            edit.Properties.Assign(this);
            EventHandler follow = null;
            follow = (s, e) => { if (edit.IsDisposed) Changed -= follow; else edit.Properties.CopyFrom(this); };
            Changed += follow;
            edit.Disposed += (s, e) => Changed -= follow;
            return edit;
        }
        protected virtual BaseEdit CreateEditorCore() => new TextEdit();

        /// <summary>Takes over the settings of another item and raises its events as well.</summary>
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null) return;
            CopyFrom(item);
            EditValueChanged += (s, e) => item.RaiseEditValueChanged(s, e);
            EditValueChanging += (s, e) => item.RaiseEditValueChanging(s, e);
            KeyDown += (s, e) => item.RaiseKeyDown(s, e);
            KeyPress += (s, e) => item.RaiseKeyPress(s, e);
            ForwardEvents(item);
        }
        internal void CopyFrom(RepositoryItem item)
        {
            BeginUpdate();
            Appearance.Assign(item.Appearance);
            readOnly = item.readOnly; allowFocused = item.allowFocused; borderStyle = item.borderStyle; AutoHeight = item.AutoHeight;
            DisplayFormat.FormatString = item.DisplayFormat.FormatString; DisplayFormat.FormatType = item.DisplayFormat.FormatType;
            EditFormat.FormatString = item.EditFormat.FormatString; EditFormat.FormatType = item.EditFormat.FormatType;
            NullText = item.NullText; AllowHtmlDraw = item.AllowHtmlDraw;
            AssignCore(item);
            EndUpdate();
        }
        protected virtual void ForwardEvents(RepositoryItem item) { }
        protected virtual void AssignCore(RepositoryItem item) { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength; CharacterCasing casing; bool usePassword; char passwordChar;
        public RepositoryItemTextEdit() { Mask.Changed += (s, e) => OnChanged(); }
        public int MaxLength { get => maxLength; set { maxLength = value; OnChanged(); } }
        public CharacterCasing CharacterCasing { get => casing; set { casing = value; OnChanged(); } }
        public bool UseSystemPasswordChar { get => usePassword; set { usePassword = value; OnChanged(); } }
        public char PasswordChar { get => passwordChar; set { passwordChar = value; OnChanged(); } }
        public MaskProperties Mask { get; } = new MaskProperties();
        public bool HideSelection { get; set; } = true;
        public DefaultBoolean ShowNullValuePrompt { get; set; }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        protected override BaseEdit CreateEditorCore() => new TextEdit();
        protected override void AssignCore(RepositoryItem item)
        {
            if (item is RepositoryItemTextEdit t)
            {
                maxLength = t.maxLength; casing = t.casing; usePassword = t.usePassword; passwordChar = t.passwordChar;
                Mask.EditMask = t.Mask.EditMask; Mask.MaskType = t.Mask.MaskType; Mask.UseMaskAsDisplayFormat = t.Mask.UseMaskAsDisplayFormat;
            }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        ScrollBars _scrollBars = ScrollBars.Vertical; public ScrollBars ScrollBars { get => _scrollBars; set { _scrollBars = value; OnChanged(); } }
        bool _wordWrap = true; public bool WordWrap { get => _wordWrap; set { _wordWrap = value; OnChanged(); } }
        public bool AcceptsReturn { get; set; } = true;
        public bool AcceptsTab { get; set; }
        protected override BaseEdit CreateEditorCore() => new MemoEdit();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit() { Buttons.CollectionChanged += (s, e) => OnChanged(); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonPressed?.Invoke(sender, e); ButtonClick?.Invoke(sender, e); }
        protected override BaseEdit CreateEditorCore() => new ButtonEdit();
        protected override void AssignCore(RepositoryItem item)
        {
            base.AssignCore(item);
            if (item is RepositoryItemButtonEdit b)
            {
                textEditStyle = b.textEditStyle;
                Buttons.Clear(); foreach (EditorButton btn in b.Buttons) Buttons.Add(btn);
            }
        }
        protected override void ForwardEvents(RepositoryItem item)
        {
            if (item is RepositoryItemButtonEdit b) ButtonClick += (s, e) => b.RaiseButtonClick(s, e);
        }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public event OpenLinkEventHandler OpenLink;
        internal void RaiseOpenLink(object sender, OpenLinkEventArgs e) => OpenLink?.Invoke(sender, e);
        public Color LinkColor { get; set; } = Color.Blue;
        public bool SingleClick { get; set; }
        public string Caption { get; set; }
        protected override BaseEdit CreateEditorCore() => new HyperLinkEdit();
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public bool ShowDropDown { get; set; } = true;
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public bool ShowPopupShadow { get; set; }
        public Size PopupFormSize { get; set; }
        public event EventHandler Popup;
        public event EventHandler Closed;
        internal void RaisePopup(object sender) => Popup?.Invoke(sender, EventArgs.Empty);
        internal void RaiseClosed(object sender) => Closed?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items.CollectionChanged += (s, e) => OnChanged(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        int _dropDownRows = 7; public int DropDownRows { get => _dropDownRows; set { _dropDownRows = value; OnChanged(); } }
        public bool Sorted { get; set; }
        public bool ImmediatePopup { get; set; }
        public bool CycleOnDblClick { get; set; } = true;
        public bool UseCtrlScroll { get; set; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        internal void RaiseSelectedIndexChanged(object sender) { SelectedIndexChanged?.Invoke(sender, EventArgs.Empty); SelectedValueChanged?.Invoke(sender, EventArgs.Empty); }
        protected override BaseEdit CreateEditorCore() => new ComboBoxEdit();
        protected override void AssignCore(RepositoryItem item)
        {
            base.AssignCore(item);
            if (item is RepositoryItemComboBox c) { Items.Clear(); Items.AddRange(c.Items.ToArray()); DropDownRows = c.DropDownRows; }
        }
    }

    public class RepositoryItemFontEdit : RepositoryItemComboBox
    {
        public RepositoryItemFontEdit()
        {
            try { foreach (var f in FontFamily.Families) Items.Add(f.Name); } catch (Exception) { }
        }
        /// <summary>
        /// This stub creates a plain ComboBoxEdit for a font item, filled with the installed font
        /// family names. DevExpress creates a FontEdit editor for this item instead.
        /// </summary>
        protected override BaseEdit CreateEditorCore() => new ComboBoxEdit();
    }

    public class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit
    {
        public bool AllowNullInput { get; set; }
        public SpinStyles SpinStyle { get; set; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
    {
        decimal minValue, maxValue, increment = 1; bool isFloatValue = true;
        public decimal MinValue { get => minValue; set { minValue = value; OnChanged(); } }
        public decimal MaxValue { get => maxValue; set { maxValue = value; OnChanged(); } }
        public decimal Increment { get => increment; set { increment = value; OnChanged(); } }
        public bool IsFloatValue { get => isFloatValue; set { isFloatValue = value; OnChanged(); } }
        public string EditMask { get => Mask.EditMask; set => Mask.EditMask = value; }
        protected override BaseEdit CreateEditorCore() => new SpinEdit();
        protected override void AssignCore(RepositoryItem item)
        {
            base.AssignCore(item);
            if (item is RepositoryItemSpinEdit s) { minValue = s.minValue; maxValue = s.maxValue; increment = s.increment; isFloatValue = s.isFloatValue; }
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemBaseSpinEdit
    {
        public string EditMask { get => Mask.EditMask; set => Mask.EditMask = value; }
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
        protected override BaseEdit CreateEditorCore() => new TimeEdit();
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        DateTime minValue = DateTime.MinValue, maxValue = DateTime.MaxValue;
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DateTime MinValue { get => minValue; set { minValue = value; OnChanged(); } }
        public DateTime MaxValue { get => maxValue; set { maxValue = value; OnChanged(); } }
        DefaultBoolean _allowNullInput; public DefaultBoolean AllowNullInput { get => _allowNullInput; set { _allowNullInput = value; OnChanged(); } }
        public bool ShowClear { get; set; } = true;
        public bool ShowToday { get; set; } = true;
        public bool ShowWeekNumbers { get; set; }
        public DateTime NullDate { get; set; } = DateTime.MinValue;
        public DefaultBoolean CalendarTimeEditing { get; set; }
        public DefaultBoolean VistaDisplayMode { get; set; }
        public DefaultBoolean VistaEditTime { get; set; }
        protected override BaseEdit CreateEditorCore() => new DateEdit();
        protected override void AssignCore(RepositoryItem item)
        {
            base.AssignCore(item);
            if (item is RepositoryItemDateEdit d) { minValue = d.minValue; maxValue = d.maxValue; AllowNullInput = d.AllowNullInput; }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = ""; CheckStyles checkStyle; int radioGroupIndex = -1; bool autoWidth;
        public string Caption { get => caption; set { caption = value ?? ""; OnChanged(); } }
        public CheckStyles CheckStyle { get => checkStyle; set { checkStyle = value; OnChanged(); } }
        public int RadioGroupIndex { get => radioGroupIndex; set { radioGroupIndex = value; OnChanged(); } }
        public bool AutoWidth { get => autoWidth; set { autoWidth = value; OnChanged(); } }
        public HorzAlignment GlyphAlignment { get; set; }
        public bool AllowGrayed { get; set; }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool FullFocusRect { get; set; }
        public event EventHandler CheckedChanged;
        internal void RaiseCheckedChanged(object sender) => CheckedChanged?.Invoke(sender, EventArgs.Empty);
        protected override BaseEdit CreateEditorCore() => new CheckEdit();
        protected override void AssignCore(RepositoryItem item)
        {
            if (item is RepositoryItemCheckEdit c) { caption = c.caption; checkStyle = c.checkStyle; radioGroupIndex = c.radioGroupIndex; }
        }
        public override string GetDisplayText(object editValue) => Equals(editValue, ValueChecked) ? "✔" : "";
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnChanged(); } }
        ContentAlignment _pictureAlignment = ContentAlignment.MiddleCenter; public ContentAlignment PictureAlignment { get => _pictureAlignment; set { _pictureAlignment = value; OnChanged(); } }
        bool _showMenu = true; public bool ShowMenu { get => _showMenu; set { _showMenu = value; OnChanged(); } }
        public int ZoomPercent { get; set; } = 100;
        public bool ShowZoomSubMenu { get; set; }
        public bool ShowScrollBars { get; set; }
        public PictureStoreMode PictureStoreMode { get; set; }
        public int CustomHeight { get; set; }
        protected override BaseEdit CreateEditorCore() => new PictureEdit();
        protected override void AssignCore(RepositoryItem item)
        {
            if (item is RepositoryItemPictureEdit p) { sizeMode = p.sizeMode; PictureAlignment = p.PictureAlignment; }
        }
        public override string GetDisplayText(object editValue) => "";
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        int columns;
        public RepositoryItemRadioGroup() { Items.CollectionChanged += (s, e) => OnChanged(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get => columns; set { columns = value; OnChanged(); } }
        public HorzAlignment GlyphAlignment { get; set; }
        public bool EnableFocusRect { get; set; }
        public RadioGroupItemsLayout ItemsLayout { get; set; }
        public int ItemVertAlignment { get; set; }
        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object sender) => SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
        protected override BaseEdit CreateEditorCore() => new RadioGroup();
        protected override void AssignCore(RepositoryItem item)
        {
            if (item is RepositoryItemRadioGroup r) { Items.Clear(); foreach (RadioGroupItem i in r.Items) Items.Add(i); columns = r.columns; }
        }
        public override string GetDisplayText(object editValue)
        {
            foreach (RadioGroupItem i in Items) if (Equals(i.Value, editValue)) return i.Description;
            return base.GetDisplayText(editValue);
        }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int _minimum; public int Minimum { get => _minimum; set { _minimum = value; OnChanged(); } }
        int _maximum = 100; public int Maximum { get => _maximum; set { _maximum = value; OnChanged(); } }
        int _step = 10; public int Step { get => _step; set { _step = value; OnChanged(); } }
        public bool ShowTitle { get; set; }
        public bool PercentView { get; set; } = true;
        public ProgressViewStyle ProgressViewStyle { get; set; }
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        protected override BaseEdit CreateEditorCore() => new ProgressBarControl();
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        int _marqueeAnimationSpeed = 100; public int MarqueeAnimationSpeed { get => _marqueeAnimationSpeed; set { _marqueeAnimationSpeed = value; OnChanged(); } }
        public bool ShowTitle { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
        bool _stopped; public bool Stopped { get => _stopped; set { _stopped = value; OnChanged(); } }
        protected override BaseEdit CreateEditorCore() => new MarqueeProgressBarControl();
    }

    /// <summary>
    /// There is no CreateEditorCore override here, so CreateEditor falls back to the base TextEdit.
    /// In DevExpress, a track bar item creates a TrackBarControl.
    /// </summary>
    public class RepositoryItemTrackBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 10;
        public int SmallChange { get; set; } = 1;
        public int LargeChange { get; set; } = 5;
        public int Middle { get; set; }
        public VertAlignment Alignment { get; set; }
        public ScrollThumbStyle ScrollThumbStyle { get; set; }
        public event EventHandler ValueChanged;
        internal void RaiseValueChanged(object sender) => ValueChanged?.Invoke(sender, EventArgs.Empty);
    }

    /// <summary>
    /// This class inherits the TextEdit fallback as well, so CreateEditor gives a TextEdit. In
    /// DevExpress, a zoom track bar item creates a ZoomTrackBarControl.
    /// </summary>
    public class RepositoryItemZoomTrackBar : RepositoryItemTrackBar { }

    public class RepositoryItemCollection : CollectionBase
    {
        public RepositoryItem this[int index] => (RepositoryItem)List[index];
        public int Add(RepositoryItem item) => List.Add(item);
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) List.Add(i); }
        public void Remove(RepositoryItem item) => List.Remove(item);
        public bool Contains(RepositoryItem item) => List.Contains(item);
    }

}

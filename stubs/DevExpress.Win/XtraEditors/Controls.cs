// Stand-in for the DevExpress UI (XtraEditors.Controls, .Mask, .DXErrorProvider: enums, editor buttons,
// item collections and event args), written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Undo, Redo, Delete, Ellipsis, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, DropDown, Separator, Search, Clear }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum CheckStyles { Standard, Style1, Style2, Style3, Style4, Style5, Style6, Style7, Style8, Style9, Style10, Style11, Style12, Style13, Style14, Style15, Style16, UserDefined, Radio, Default }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum PictureStoreMode { Default, Image, ByteArray }
    public enum ExceptionMode { DisplayError, ThrowException, NoAction, Ignore }
    public enum SpinStyles { Vertical, Horizontal }
    public enum ProgressViewStyle { Solid, Broken }
    public enum RadioGroupItemsLayout { Default, Column, Flow }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Combo) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption) { Kind = kind; Caption = caption; }
        /// <summary>
        /// The imageLocation argument is dropped and never stored in this stub, unlike DevExpress,
        /// which keeps the image position given here.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image)
        { Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; Image = image; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public int Width { get; set; } = -1;
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public Utils.SuperToolTip SuperTip { get; set; }
        public bool IsDefaultButton { get; set; }
        public Keys Shortcut { get; set; }
        /// <summary>The text drawn on the button.</summary>
        public string DisplayText
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: return "▾";
                    case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "✕";
                    case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return "›";
                    case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "‹";
                    case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "▴";
                    case ButtonPredefines.SpinDown: return "▾";
                    case ButtonPredefines.OK: return "OK";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "−";
                    case ButtonPredefines.Search: return "🔍";
                    case ButtonPredefines.Glyph: return "";
                    default: return "…";
                }
            }
        }
    }

    public class EditorButtonCollection : CollectionBase
    {
        internal event EventHandler CollectionChanged;
        public EditorButton this[int index] => (EditorButton)List[index];
        public int Add(EditorButton button) => List.Add(button);
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) List.Add(b); }
        public void Insert(int index, EditorButton button) => List.Insert(index, button);
        public void Remove(EditorButton button) => List.Remove(button);
        public int IndexOf(EditorButton button) => List.IndexOf(button);
        public bool Contains(EditorButton button) => List.Contains(button);
        public int VisibleCount => this.Cast<EditorButton>().Count(b => b.Visible);
        protected override void OnInsertComplete(int index, object value) => CollectionChanged?.Invoke(this, EventArgs.Empty);
        protected override void OnRemoveComplete(int index, object value) => CollectionChanged?.Invoke(this, EventArgs.Empty);
        protected override void OnClearComplete() => CollectionChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Items of a combo box; any object, shown through ToString.</summary>
    public class ComboBoxItemCollection : CollectionBase
    {
        int updating;
        internal event EventHandler CollectionChanged;
        public object this[int index] { get => List[index]; set => List[index] = value; }
        public int Add(object item) => List.Add(item);
        public void AddRange(object[] items) { BeginUpdate(); foreach (var i in items) List.Add(i); EndUpdate(); }
        public void AddRange(ICollection items) { BeginUpdate(); foreach (var i in items) List.Add(i); EndUpdate(); }
        public void Insert(int index, object item) => List.Insert(index, item);
        public void Remove(object item) => List.Remove(item);
        public bool Contains(object item) => List.Contains(item);
        public int IndexOf(object item) => List.IndexOf(item);
        public object[] ToArray() => this.Cast<object>().ToArray();
        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (--updating <= 0) { updating = 0; Raise(); } }
        void Raise() { if (updating == 0) CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnInsertComplete(int index, object value) => Raise();
        protected override void OnRemoveComplete(int index, object value) => Raise();
        protected override void OnSetComplete(int index, object oldValue, object newValue) => Raise();
        protected override void OnClearComplete() => Raise();
    }


    public class ListBoxItem
    {
        public ListBoxItem() { }
        public ListBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public object Tag { get; set; }
        public override string ToString() => Value?.ToString() ?? "";
    }

    public class ImageListBoxItem : ListBoxItem
    {
        public ImageListBoxItem() { }
        public ImageListBoxItem(object value) : base(value) { }
        public ImageListBoxItem(object value, int imageIndex) : base(value) { ImageIndex = imageIndex; }
        public ImageListBoxItem(object value, string description, int imageIndex) : base(value) { Description = description; ImageIndex = imageIndex; }
        public int ImageIndex { get; set; } = -1;
        public string Description { get; set; }
        public override string ToString() => Description ?? base.ToString();
    }

    public class ListBoxItemCollection : CollectionBase
    {
        internal event EventHandler CollectionChanged;
        public object this[int index] { get => List[index]; set => List[index] = Wrap(value); }
        protected virtual object Wrap(object item) => item;
        public int Add(object item) => List.Add(Wrap(item));
        public void AddRange(object[] items) { foreach (var i in items) List.Add(Wrap(i)); }
        public void Insert(int index, object item) => List.Insert(Math.Max(0, Math.Min(index, Count)), Wrap(item));
        public void Remove(object item) { int i = IndexOf(item); if (i >= 0) List.RemoveAt(i); }
        public bool Contains(object item) => IndexOf(item) >= 0;
        /// <summary>The index of an item, or of the item whose Value is the given value.</summary>
        public int IndexOf(object item)
        {
            int i = List.IndexOf(item);
            if (i >= 0) return i;
            for (int k = 0; k < Count; k++) if (List[k] is ListBoxItem it && Equals(it.Value, item)) return k;
            return -1;
        }
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing in this stub, so CollectionChanged fires once for
        /// each added, removed or replaced item, even between the two calls. DevExpress instead
        /// holds the notifications until EndUpdate and then sends a single one.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        protected override void OnInsertComplete(int index, object value) => CollectionChanged?.Invoke(this, EventArgs.Empty);
        protected override void OnRemoveComplete(int index, object value) => CollectionChanged?.Invoke(this, EventArgs.Empty);
        protected override void OnSetComplete(int index, object oldValue, object newValue) => CollectionChanged?.Invoke(this, EventArgs.Empty);
        protected override void OnClearComplete() => CollectionChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Items of an image list box; every entry is kept as an ImageListBoxItem.</summary>
    public class ImageListBoxItemCollection : ListBoxItemCollection
    {
        public new ImageListBoxItem this[int index] { get => (ImageListBoxItem)base[index]; set => base[index] = value; }
        protected override object Wrap(object o) => o as ImageListBoxItem ?? new ImageListBoxItem(o);
        public int Add(object value, int imageIndex) => Add(new ImageListBoxItem(value, imageIndex));
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public RadioGroupItem(object value, string description, bool enabled) : this(value, description) { Enabled = enabled; }
        internal event EventHandler Changed;
        object value; string description; bool enabled = true, visible = true;
        public object Value { get => value; set { this.value = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public string Description { get => description; set { description = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Enabled { get => enabled; set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Visible { get => visible; set { visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public object Tag { get; set; }
        public override string ToString() => description ?? value?.ToString() ?? "";
    }

    public class RadioGroupItemCollection : CollectionBase, IEnumerable<RadioGroupItem>
    {
        internal event EventHandler CollectionChanged;
        public RadioGroupItem this[int index] => (RadioGroupItem)List[index];
        public int Add(RadioGroupItem item) => List.Add(item);
        public void AddRange(RadioGroupItem[] items) { foreach (var i in items) List.Add(i); }
        public void Insert(int index, RadioGroupItem item) => List.Insert(index, item);
        public void Remove(RadioGroupItem item) => List.Remove(item);
        public int IndexOf(RadioGroupItem item) => List.IndexOf(item);
        public int GetItemIndexByValue(object value) { for (int i = 0; i < Count; i++) if (Equals(this[i].Value, value)) return i; return -1; }
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing in this stub, so every item change raises
        /// CollectionChanged at once. In DevExpress, changes made between these calls produce one
        /// update when EndUpdate is called.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        void Raise() => CollectionChanged?.Invoke(this, EventArgs.Empty);
        protected override void OnInsertComplete(int index, object value) { ((RadioGroupItem)value).Changed += (s, e) => Raise(); Raise(); }
        protected override void OnRemoveComplete(int index, object value) => Raise();
        protected override void OnClearComplete() => Raise();
        IEnumerator<RadioGroupItem> IEnumerable<RadioGroupItem>.GetEnumerator() => InnerList.Cast<RadioGroupItem>().GetEnumerator();
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);
    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);
    public class InvalidValueExceptionEventArgs : EventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText, object value) { ErrorText = errorText; Value = value; }
        public string ErrorText { get; set; }
        public object Value { get; }
        public ExceptionMode ExceptionMode { get; set; }
        public Exception Exception { get; set; }
        public string WindowCaption { get; set; }
    }

    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);
    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);
    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan, DateOnly, TimeOnly }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    public class MaskProperties
    {
        string editMask = ""; MaskType maskType;
        internal event EventHandler Changed;
        public string EditMask { get => editMask; set { editMask = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); } }
        public MaskType MaskType { get => maskType; set { maskType = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool BeepOnError { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
        public System.Globalization.CultureInfo Culture { get; set; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

    /// <summary>Shows an error icon beside a control (a WinForms ErrorProvider).</summary>
    public class DXErrorProvider : Component
    {
        readonly ErrorProvider provider = new ErrorProvider();
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container?.Add(this); }
        public ContainerControl ContainerControl { get => provider.ContainerControl; set => provider.ContainerControl = value; }
        public void SetError(Control control, string text) => provider.SetError(control, text ?? "");
        /// <summary>
        /// The ErrorType argument is ignored in this stub, so every error shows the same WinForms
        /// ErrorProvider icon. DevExpress picks a different icon for each error type.
        /// </summary>
        public void SetError(Control control, string text, ErrorType type) => provider.SetError(control, text ?? "");
        public string GetError(Control control) => provider.GetError(control);
        public void ClearErrors() { provider.Clear(); }
        /// <summary>
        /// HasErrors is fixed at false in this stub, even after SetError has been called with text.
        /// In DevExpress it reports whether any control currently has an error set.
        /// </summary>
        public bool HasErrors => false;
        protected override void Dispose(bool disposing) { if (disposing) provider.Dispose(); base.Dispose(disposing); }
    }
}

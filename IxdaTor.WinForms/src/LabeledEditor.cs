/*
 * Flow panel that shows a label followed by one editor control and sizes itself to fit both. The
 * label is always child 0 and the editor child 1. Layout events from either child resize the panel
 * to their combined full widths and to the tallest child.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxdaTor.Util;

namespace IxdaTor.WinForms {
public class LabeledEditor: FlowLayoutPanel, IEnabledEx {
    private LabelControl Label = new LabelControl { AutoSizeMode = LabelAutoSizeMode.Vertical };
    private Control _Editor;
    public Control Editor {
        get => _Editor;
        set {
            _Editor = value;
            _Editor.Layout += _Editor_Layout;
            // Removes any earlier editor while keeping the label at index 0. The value must not be
            // null, because its Layout event is subscribed just above.
            while (Controls.Count > 1)
                Controls.RemoveAt(1);
            Controls.Add(value);
            // Centres the label on the editor using top padding: an editor 20 high and a label 14
            // high give (20 - 14) / 2 - 1 = 2.
            Label.Padding = Label.Padding.SetTop((Editor.Height - Label.Height) / 2 - 1);
            ResizeAutomatically();
        }
    }

    public override String Text {
        get => Label.Text;
        set => Label.Text = value;
    }

    private static Int32 GetFullWidth(Control control)
        => control.Width + control.Margin.Left + control.Margin.Right + control.Padding.Left + control.Padding.Right;

    private static Int32 GetFullHeight(Control control)
        => control.Height + control.Margin.Top + control.Margin.Bottom + control.Padding.Top + control.Padding.Bottom;

    public void ResizeAutomatically() {
        Width = GetFullWidth(Label) + (Editor != null ? GetFullWidth(Editor) : 0);
        Height = this.GetAllControls().Max(o => GetFullHeight(o));
    }

    public LabeledEditor() {
        Label.Layout += TheLabel_Layout;
        Controls.Add(Label);
        this.SetDefaultValueToProperties(MethodInfo.GetCurrentMethod());
    }

    private void TheLabel_Layout(Object sender, LayoutEventArgs e) {
        ResizeAutomatically();
    }

    private void _Editor_Layout(Object sender, LayoutEventArgs e) {
        ResizeAutomatically();
    }

    #region Serialized

    private Boolean _EnabledEx;
    [DefaultValue(true)]
    public Boolean EnabledEx {
        get => _EnabledEx;
        set {
            Editor?.SetEnabled(value);
            Label.Enabled = value;
            _EnabledEx = value;
        }
    }

    #endregion
}
}

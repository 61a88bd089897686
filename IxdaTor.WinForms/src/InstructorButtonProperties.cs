/*
 * Wraps a ButtonEx: Image and Text pass straight through to the button, while Visible is only
 * stored here and announced through VisibleChanged on every assignment, even one that leaves it
 * unchanged.
 */
using System;
using System.Drawing;

namespace IxdaTor.WinForms {
public class InstructorButtonProperties {
    public InstructorButtonProperties(ButtonEx button) {
        Button = button;
    }

    public ButtonEx Button;

    public event EventHandler VisibleChanged;

    public Image Image {
        get => Button.Image;
        set => Button.Image = value;
    }

    public String Text {
        get => Button.Text;
        set => Button.Text = value;
    }

    private Boolean _Visible;
    public Boolean Visible {
        get => _Visible;
        set {
            _Visible = value;

            VisibleChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public void Reset() {
        // Reset also raises VisibleChanged, because it ends by assigning Visible.
        Text = null;
        Image = null;

        Visible = false;
    }

}
}

/*
 * Builds a padded panel with an HTML label on top and a hidden button under it, and exposes the
 * label's text and image collection and the button's clicks as its own members. Button wraps the
 * inner button, and its VisibleChanged event is what shows or hides it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace IxdaTor.WinForms
{
    /// <summary>
    /// Instruction panel: an HTML text (images named in HtmlImages can be placed with
    /// &lt;image=name&gt;) with an optional button below it.
    /// </summary>
    public class Instructor : UserControl
    {
        private readonly LabelControl LabelText;
        private readonly ButtonEx ButtonAction;

        public Instructor()
        {
            LabelText = new LabelControl { AllowHtmlString = true, AutoSizeMode = LabelAutoSizeMode.Vertical, Dock = DockStyle.Top, HtmlImages = new ImageCollection() };
            ButtonAction = new ButtonEx { AutoSize = true, Location = new Point(0, 0), Visible = false };
            var panelButton = new Panel { AutoSize = true, Dock = DockStyle.Top, Padding = new Padding(0, 12, 0, 0) };
            panelButton.Controls.Add(ButtonAction);
            // Docked controls added last are laid out first, so adding the label after the button
            // panel puts the text on top.
            Controls.Add(panelButton);
            Controls.Add(LabelText);
            Padding = new Padding(16);
            Button = new InstructorButtonProperties(ButtonAction);
            Button.VisibleChanged += (sender, e) => ButtonAction.Visible = Button.Visible;
            ButtonAction.Click += (sender, e) => ButtonClick?.Invoke(this, e);
        }

        public event EventHandler ButtonClick;

        [Browsable(false)]
        public InstructorButtonProperties Button { get; }

        [Browsable(false)]
        public ImageCollection HtmlImages => LabelText.HtmlImages;

        /// <summary>
        /// UserControl hides Text from the designer and from code completion; these attributes show
        /// and serialize it again.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get => LabelText.Text;
            set => LabelText.Text = value;
        }

        public void Reset()
        {
            Text = null;
            Button.Reset();
        }
    }
}

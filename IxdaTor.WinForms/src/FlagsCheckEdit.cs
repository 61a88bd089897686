/*
 * Turns a checkbox with an optional icon into one bit of a flags value shared with other
 * FlagsCheckEdit controls on the same form. Controls with equal GroupIdentifier form a group.
 * GetValueInForm ORs the Value of every checked member, and SetValueInForm checks each member
 * whose Value overlaps the given flags. IValuable's GetValue and SetValue read and write that
 * combined group value. ResizeAll fits the control to its icon and checkbox whenever the icon
 * changes, the checkbox lays out, or the control loads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using IxdaTor.Util;

namespace IxdaTor.WinForms
{
    [AtomControl]
    public partial class FlagsCheckEdit : UserControl, IValuable
    {
        public FlagsCheckEdit()
        {
            InitializeComponent();
            Name = null;
        }

        /// <summary>
        /// Raised with this control as sender each time the inner checkbox's Checked state changes.
        /// </summary>
        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get => checkEditCheck.Checked;
            set => checkEditCheck.Checked = value;
        }

        /// <summary>
        /// Controls whose identifiers compare equal form one group; two null identifiers also
        /// match.
        /// </summary>
        public string GroupIdentifier { get; set; }

        public Image Icon
        {
            get => pictureEditIcon.Image;
            set
            {
                pictureEditIcon.Image = value;
                ResizeAll();
            }
        }

        public DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit Properties => checkEditCheck.Properties;

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text { get => checkEditCheck.Text; set => checkEditCheck.Text = value; }

        /// <summary>
        /// The bit or bits this control contributes to the group value when checked.
        /// </summary>
        public long Value { get; set; }

        public IEnumerable<FlagsCheckEdit> RelatedFlagsCheckEditsInForm
        {
            get
            {
                // The search is form-wide and includes this control itself, so the group is
                // rebuilt on every access.
                return FindForm()
                    .GetAllControls<FlagsCheckEdit>()
                    .Where(o => o.GroupIdentifier == GroupIdentifier);
            }
        }

        public long GetValueInForm()
        {
            // For example, with checked members of Value 1 and 4 and an unchecked one of Value 2,
            // the result is 1 | 4 = 5.
            long result = 0;
            foreach (var item in RelatedFlagsCheckEditsInForm.Where(o => o.Checked)) result |= item.Value;
            return result;
        }

        public void ResizeAll()
        {
            // The minimum height is about two character widths; a width of 8 gives (int)16.8 = 16.
            var h = (int)(SkinHelper.LargestCharWidthF * 2.1);
            if (pictureEditIcon.Image == null)
            {
                pictureEditIcon.Size = new Size(0, 0);
                Height = h;
            }
            else
            {
                // A 32×32 image gets a 34×34 picture box and a control height of Math.Max(16, 32)
                // = 32.
                pictureEditIcon.Size = new Size(pictureEditIcon.Image.Width + 2, pictureEditIcon.Image.Height + 2);
                Height = Math.Max(h, pictureEditIcon.Image.Height);
            }

            Width = pictureEditIcon.Width + checkEditCheck.Width;
        }

        public void SetValueInForm(Enum flags) => SetValueInForm(Convert.ToInt64(flags));

        public void SetValueInForm(long flags)
        {
            // Any shared bit checks a member: Value 6 with flags 2 gives 6 & 2 = 2, so it is
            // checked. Members that share no bit are unchecked.
            foreach (var m in RelatedFlagsCheckEditsInForm)
                m.Checked = (m.Value & flags) != 0;
        }

        private void CheckEditCheck_CheckedChanged(object sender, EventArgs e) => CheckedChanged?.Invoke(this, e);
        private void CheckEditCheck_Layout(object sender, LayoutEventArgs e) => ResizeAll();

        private void Me_Load(object sender, EventArgs e)
        {
            ResizeAll();
            this.SetDefaultTabOrder();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Draws the control's Name in gray at x = 24 as a placeholder caption, only when
            // Runtime.IsRunning returns false and Text is empty.
            if (!IxdaTor.Util.Runtime.IsRunning() && Text.IsEmptyOrNull())
            {
                e.Graphics.DrawString(Name, Font, Brushes.DarkGray, 24, 0);
            }
        }

        public object GetValue()
        {
            return GetValueInForm();
        }

        public void SetValue(object value)
        {
            // Accepts any value Convert.ToInt64 can convert, including boxed enums and numeric
            // strings parsed with the invariant culture.
            SetValueInForm(Convert.ToInt64(value, CultureInfo.InvariantCulture));
        }
    }
}

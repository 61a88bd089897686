using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace IxdaTor.WinForms
{
    /// <summary>
    /// RadioGroup whose items are added by value. Enum values are kept as their int, so Value is
    /// always the int of the selected item.
    /// </summary>
    public class RadioGroupEx : RadioGroup, IValuable
    {
        private bool _AutoSetMinimumHeight;

        /// <summary>
        /// When true, the minimum height follows the number of items so that none is cut off.
        /// </summary>
        [DefaultValue(false)]
        public bool AutoSetMinimumHeight
        {
            get => _AutoSetMinimumHeight;
            set
            {
                _AutoSetMinimumHeight = value;
                RefreshMinimumHeight();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Value
        {
            get => Convert.ToInt32(EditValue);
            set => EditValue = value;
        }

        public RadioGroupItem this[object value] => Properties.Items.Cast<RadioGroupItem>().Single(o => Equals(o.Value, ToItemValue(value)));

        /// <summary>
        /// Adds an item for the value, described by the value's text; selected, it becomes the
        /// selected item.
        /// </summary>
        public void AddValue(object value, bool selected)
        {
            var itemValue = ToItemValue(value);
            Properties.Items.Add(new RadioGroupItem(itemValue, value.ToString()));
            if (selected) EditValue = itemValue;
            RefreshMinimumHeight();
        }

        public void AddValue(object value)
        {
            AddValue(value, false);
        }

        public void AddValueRange(IEnumerable values)
        {
            foreach (var value in values)
            {
                AddValue(value);
            }
        }

        public virtual string GetHelpId()
        {
            return Name;
        }

        public virtual object GetValue()
        {
            return Value;
        }

        public virtual void SetValue(object value)
        {
            Value = Convert.ToInt32(value);
        }

        private static object ToItemValue(object value)
        {
            return value is Enum ? Convert.ToInt32(value) : value;
        }

        private void RefreshMinimumHeight()
        {
            if (AutoSetMinimumHeight)
            {
                MinimumSize = new Size(MinimumSize.Width, Properties.Items.Count * (Font.Height + 6) + Padding.Vertical + 4);
            }
        }
    }
}

using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace IxdaTor.WinForms
{
    /// <summary>
    /// CheckEdit that works as a radio button: the items of one parent that share a
    /// GroupIdentifier are exclusive, and the selected one gives its Value to the group.
    /// </summary>
    public class RadioCheckEdit : CheckEdit, IControlGroupItem, IValuable<int>
    {
        private static readonly List<string> GroupIdentifiers = new List<string>();

        private string _GroupIdentifier;

        public RadioCheckEdit()
        {
            Properties.CheckStyle = CheckStyles.Radio;
        }

        public string GroupIdentifier
        {
            get => _GroupIdentifier;
            set
            {
                _GroupIdentifier = value;
                if (value != null && !GroupIdentifiers.Contains(value)) GroupIdentifiers.Add(value);
                Properties.RadioGroupIndex = value == null ? -1 : GroupIdentifiers.IndexOf(value);
            }
        }

        public bool Selected
        {
            get => Checked;
            set => Checked = value;
        }

        public int Value { get; set; }

        public static void SetIdentifier(RadioCheckEdit[] items, string groupIdentifier)
        {
            foreach (var item in items)
            {
                item.GroupIdentifier = groupIdentifier;
            }
        }
    }
}

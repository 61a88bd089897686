/*
 * DataItemComboBox lists data items sorted by their upper-cased text, with an optional empty first
 * entry. Setting Value selects the entry whose item has the same ID.
 */
namespace IxdaTor.TimeAndAttendance.WinForms
{
    using DevExpress.Xpo;
    using System.Collections.Generic;
    using System.Linq;
    using IxdaTor.TimeAndAttendance.Core;
    using IxdaTor.WinForms;

    public class DataItemComboBox : ComboBoxEx
    {
        public override object Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                // A null value goes straight to the base control.
                if (value is null)
                {
                    base.Value = value;
                    return;
                }
                else
                {
                    // Matching is done by ID, so a different instance of the same record selects
                    // the loaded entry. No match selects null, and two entries with one ID make
                    // SingleOrDefault throw.
                    this.SelectedItem = ComboBoxItems.SingleOrDefault(o => o.Value != null && ((IDataItem)o.Value).ID == ((IDataItem)value).ID);
                }

            }
        }

        public void Fill(IEnumerable<IDataItem> items, bool nullable)
        {
            Properties.Items.Clear();
            if (nullable)
            {
                // The empty entry holds a null value with key 0, which is why the lookup skips
                // null values.
                AddItem(null, 0, string.Empty);
            }
            foreach (var l in items.OrderBy(o => o.ToString().ToUpperInvariant()))
            {
                Add(l);
            }
        }

        /// <summary>
        /// Fills the box with every T in the session's collection.
        /// </summary>
        public void Fill<T>(Session session, bool nullable) where T : PersistentObject
        {
            Fill(session.GetCollection<T>(), nullable);
        }

        private void Add(IDataItem item)
        {
            AddItem(new ComboBoxItemEx(item, item.ID, item.ToString()));
        }
    }
}

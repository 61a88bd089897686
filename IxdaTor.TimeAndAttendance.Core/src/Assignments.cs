using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace IxdaTor.TimeAndAttendance.Core
{
    /// <summary>
    /// The list an Assignment belongs to (its Container).
    /// </summary>
    public interface IAssignments : IList
    {
    }

    /// <summary>
    /// The assignments of an employee. Each item's ID is its 1-based position, renumbered on every
    /// change; an item added without a container gets this list as its container.
    /// </summary>
    public class Assignments<T> : Collection<T>, IAssignments where T : Assignment
    {
        /// <summary>
        /// Removes the items whose key repeats that of the item before them in the order of their Key.
        /// </summary>
        public void RemoveRepeated<TKey>(Func<T, TKey> keySelector)
        {
            var ordered = this.OrderBy(o => o.Key).ToArray();

            for (int i = 1; i < ordered.Length; i++)
            {
                if (Equals(keySelector(ordered[i]), keySelector(ordered[i - 1])))
                    Remove(ordered[i]);
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Adopt(item);
            Renumber();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Renumber();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            Adopt(item);
            Renumber();
        }

        private void Adopt(T item)
        {
            if (item != null && item.Container == null)
                item.Container = this;
        }

        private void Renumber()
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i] != null)
                    this[i].ID = i + 1;
            }
        }
    }
}

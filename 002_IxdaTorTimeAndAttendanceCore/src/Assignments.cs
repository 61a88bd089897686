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
        /// Removes the items whose key repeats that of an earlier item.
        /// </summary>
        public void RemoveRepeated<TKey>(Func<T, TKey> keySelector)
        {
            var keys = new HashSet<TKey>();

            foreach (var item in this.ToArray())
            {
                if (!keys.Add(keySelector(item)))
                    Remove(item);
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

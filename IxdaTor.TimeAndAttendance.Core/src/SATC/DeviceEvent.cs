/*
 * Holds punches as employee-number and time pairs and keeps them in a list-backed collection.
 * DeviceEvent orders by employee, then by time, so sorting groups each employee's punches in time
 * order. DeviceEvents passes every ICollection member through to an inner Collection, in insertion
 * order, and adds lookups for the earliest and latest punch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    [DebuggerDisplay("EmployeeNumber={EmployeeNumber}, DateTime={DateTime}")]
    public class DeviceEvent : IComparable<DeviceEvent>
    {
        public DeviceEvent(int employeeNumber, DateTime dateTime)
        {
            this.EmployeeNumber = employeeNumber;
            this.DateTime = dateTime;
        }

        public DateTime DateTime { get; set; }

        public int EmployeeNumber { get; set; }

        /// <summary>
        /// Orders events by employee number and then by time.
        /// </summary>
        public int CompareTo(DeviceEvent other)
        {
            if (this.EmployeeNumber == other.EmployeeNumber && this.DateTime == other.DateTime)
                return 0;
            // Time only decides between events of the same employee; for example, (5, 08:00)
            // against (3, 09:00) returns a positive value because 5 > 3, even though its time is
            // earlier.
            if (this.EmployeeNumber == other.EmployeeNumber)
                return this.DateTime.CompareTo(other.DateTime);
            return this.EmployeeNumber.CompareTo(other.EmployeeNumber);
        }
    }

    public class DeviceEvents : ICollection<DeviceEvent>
    {
        public DeviceEvents()
        {
            this.Items = new Collection<DeviceEvent>();
        }

        public int Count => this.Items.Count;

        public bool IsReadOnly => false;

        /// <summary>
        /// The earliest and the latest punch of any employee. They throw if the collection is empty.
        /// </summary>
        public DeviceEvent Oldest => this.OrderBy(o => o.DateTime).First();

        /// <summary>
        /// OrderBy is stable, so when several events share the latest time, the one added last is
        /// returned; Oldest likewise returns the first added among ties.
        /// </summary>
        public DeviceEvent Newest => this.OrderBy(o => o.DateTime).Last();

        public void Add(int employeeNumber, DateTime dateTime)
        {
            this.Items.Add(new DeviceEvent(employeeNumber, dateTime));
        }

        public void Add(DeviceEvent item)
        {
            this.Items.Add(item);
        }

        public void Clear()
        {
            this.Items.Clear();
        }

        /// <summary>
        /// DeviceEvent does not override Equals, so Contains and Remove match only the same
        /// instance, not an event with equal fields.
        /// </summary>
        public bool Contains(DeviceEvent item)
        {
            return this.Items.Contains(item);
        }

        public void CopyTo(DeviceEvent[] array, int arrayIndex)
        {
            this.Items.CopyTo(array, arrayIndex);
        }

        public IEnumerator<DeviceEvent> GetEnumerator()
        {
            return this.Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public bool Remove(DeviceEvent item)
        {
            return this.Items.Remove(item);
        }

        /// <summary>
        /// Created in the constructor and never replaced, so it is never null.
        /// </summary>
        private Collection<DeviceEvent> Items;
    }
}

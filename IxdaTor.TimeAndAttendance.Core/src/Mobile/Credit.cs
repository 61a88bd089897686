/*
 * Plain data holder for a credit: id, time and quantity.
 */
using System;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
    public class Credit {
        public int Id { get; set; }
        public DateTime Time { get; set; }
        public int Qty { get; set; }
    }
}

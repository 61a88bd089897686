using System;

namespace IxdaTor.Util
{
    /// <summary>
    /// A range of dates from Start to End, both included.
    /// </summary>
    [Serializable]
    public class Interval
    {
        public Interval(DateTime start, DateTime end)
        {
            Start = start;
            End = end;
        }

        public TimeSpan Duration => End - Start;

        public DateTime End { get; }

        public DateTime Start { get; }

        public Interval Clone()
        {
            return new Interval(Start, End);
        }

        public override bool Equals(object obj)
        {
            return obj is Interval other && other.Start == Start && other.End == End;
        }

        public override int GetHashCode()
        {
            return Start.GetHashCode() ^ End.GetHashCode();
        }

        /// <summary>
        /// The same range moved by the given number of days.
        /// </summary>
        public Interval ShiftDays(int days)
        {
            return new Interval(Start.AddDays(days), End.AddDays(days));
        }
    }
}

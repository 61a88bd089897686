using System;
using System.Globalization;

namespace IxdaTor.Util
{
    /// <summary>
    /// A ratio of two counts, such as absences over workable days. A zero denominator makes the
    /// rate invalid, and its Value is then 0.
    /// </summary>
    [Serializable]
    public struct Rate : IComparable, IComparable<Rate>
    {
        public static readonly Rate Zero = new Rate(0);

        public Rate(long value) : this(value, 1)
        {
        }

        public Rate(long numerator, long denominator)
        {
            Numerator = numerator;
            Denominator = denominator;
        }

        public long Denominator { get; }

        public bool IsValid => Denominator != 0;

        public long Numerator { get; }

        public double Value => IsValid ? (double)Numerator / Denominator : 0d;

        public int CompareTo(Rate other)
        {
            return Value.CompareTo(other.Value);
        }

        public int CompareTo(object obj)
        {
            if (obj is Rate rate)
                return CompareTo(rate);
            return obj == null ? 1 : Value.CompareTo(Convert.ToDouble(obj, CultureInfo.InvariantCulture));
        }

        public override string ToString()
        {
            return IsValid ? Value.ToString("P0", CultureInfo.CurrentCulture) : string.Empty;
        }
    }
}

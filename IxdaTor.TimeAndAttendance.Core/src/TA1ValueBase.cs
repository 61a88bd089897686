/*
 * Wraps one database value of a supported CLR type. Create picks the matching TA1Value<T> for
 * dbType and hands it the raw value. Conversions, comparison operators and equality all work on
 * the Value property. Most conversions treat IsNull by returning a default: 0, null or
 * default(DateTime).
 */
using System;

namespace IxdaTor.TimeAndAttendance.Core
{
    public abstract class TA1ValueBase : IEquatable<TA1ValueBase>, IComparable<TA1ValueBase>
    {
        public static TA1ValueBase Create(Type dbType, object dbValue)
        {
            if (dbType == typeof(int))
                return new TA1Value<int>(dbValue);

            if (dbType == typeof(string))
                return new TA1Value<string>(dbValue);

            if (dbType == typeof(short))
                return new TA1Value<short>(dbValue);

            if (dbType == typeof(bool))
                return new TA1Value<bool>(dbValue);

            if (dbType == typeof(byte))
                return new TA1Value<byte>(dbValue);

            if (dbType == typeof(DateTime))
                return new TA1Value<DateTime>(dbValue);

            if (dbType == typeof(float))
                return new TA1Value<float>(dbValue);

            if (dbType == typeof(double))
                return new TA1Value<double>(dbValue);

            // A decimal is stored as a double. A DBNull value is passed on unchanged, so null
            // handling stays with TA1Value<double>.
            if (dbType == typeof(decimal))
                return new TA1Value<double>(dbValue is DBNull ? dbValue : Convert.ToDouble(dbValue));

            // Any type not listed above, such as long, is rejected here.
            throw new NotSupportedException();
        }

        public bool IsNull { get; protected set; }

        public abstract object Value { get; }

        public static implicit operator bool(TA1ValueBase ta1Value) => (bool) ta1Value.Value;

        public static implicit operator DateTime(TA1ValueBase ta1Value) => ta1Value.IsNull ? default(DateTime) : (DateTime) ta1Value.Value;

        /// <summary>
        /// Convert.ToInt32 accepts short, byte and floating values too. For example, a double of
        /// 2.6 becomes 3.
        /// </summary>
        public static implicit operator int(TA1ValueBase ta1Value) =>  ta1Value.IsNull ? 0 : Convert.ToInt32(ta1Value.Value);

        public static implicit operator string(TA1ValueBase ta1Value) => ta1Value.IsNull ? null : (string) ta1Value.Value;

        public static bool operator !=(TA1ValueBase a, TA1ValueBase b) => !(a == b);

        /// <summary>
        /// A null left operand is less than any non-null right operand, and null &lt; null is
        /// false.
        /// </summary>
        public static bool operator <(TA1ValueBase left, TA1ValueBase right) => !ReferenceEquals(left, null) ? left.CompareTo(right) < 0 : !ReferenceEquals(right, null);

        /// <summary>
        /// A null left operand is always &lt;= the right operand.
        /// </summary>
        public static bool operator <=(TA1ValueBase left, TA1ValueBase right) => ReferenceEquals(left, null) || !(left.CompareTo(right) > 0);

        /// <summary>
        /// Two nulls are equal and one null is not. Otherwise the wrapped values are compared with
        /// object.Equals.
        /// </summary>
        public static bool operator ==(TA1ValueBase a, TA1ValueBase b) => ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && !ReferenceEquals(b, null) && object.Equals(a.Value, b.Value));

        public static bool operator >(TA1ValueBase left, TA1ValueBase right) => !ReferenceEquals(left, null) && left.CompareTo(right) > 0;

        /// <summary>
        /// A null left operand is &gt;= only a null right operand.
        /// </summary>
        public static bool operator >=(TA1ValueBase left, TA1ValueBase right) => !ReferenceEquals(left, null) ? left.CompareTo(right) >= 0 : ReferenceEquals(right, null);

        /// <summary>
        /// Value must implement IComparable. Comparing values of different types, such as an int
        /// and a string, throws.
        /// </summary>
        public int CompareTo(TA1ValueBase other) => ((IComparable)Value).CompareTo(other.Value);

        public bool Equals(TA1ValueBase other) => Value.Equals(other.Value);

        /// <summary>
        /// obj is compared with the wrapped value itself, so Equals(5) is true when Value is 5,
        /// while another wrapper is not unwrapped.
        /// </summary>
        public override bool Equals(object obj) => Value.Equals(obj);

        public override int GetHashCode() => Value.GetHashCode();
    }
}

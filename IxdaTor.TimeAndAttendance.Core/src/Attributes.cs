/*
 * Declares property attributes: an inclusive value range that values are checked against, an event
 * status kind, and a marker that carries no data.
 */
using System;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    [AttributeUsage(AttributeTargets.Property)]
    [System.Diagnostics.DebuggerDisplay("MinValue = {MinValue}, MaxValue = {MaxValue}")]
    public sealed class AllowedRangeAttribute : Attribute
    {
        public Type Type;

        /// <summary>
        /// DateTime cannot be an attribute argument, so DateTime bounds arrive as long and are
        /// converted before Init checks their types. Bounds of other types pass through unchanged.
        /// </summary>
        public AllowedRangeAttribute(Type type, object minValue, object maxValue)
        {
            if (minValue == null)
                throw new ArgumentNullException(nameof(minValue));

            if (maxValue == null)
                throw new ArgumentNullException(nameof(maxValue));

            if (type.Is<DateTime>())
            {
                if (!(minValue is long) || !(maxValue is long))
                    throw new ArgumentException($"{nameof(minValue)} and {nameof(maxValue)} must be long");

                minValue = DateTimeValueConverter.LongToDateTime((long)minValue);
                maxValue = DateTimeValueConverter.LongToDateTime((long)maxValue);
            }

            Init(type, minValue, maxValue);
        }

        /// <summary>
        /// The range type is taken from minValue, so maxValue must have exactly the same runtime
        /// type. For example, (1, 10L) fails in Init because Int32 differs from Int64.
        /// </summary>
        public AllowedRangeAttribute(object minValue, object maxValue)
        {
            if (minValue == null)
                throw new ArgumentNullException(nameof(minValue));

            if (maxValue == null)
                throw new ArgumentNullException(nameof(maxValue));

            Init(minValue.GetType(), minValue, maxValue);
        }

        public IComparable MaxValue { get; private set; }

        public IComparable MinValue { get; private set; }

        /// <summary>
        /// An Interval conforms only when both its Start and its End conform. Any other value must
        /// have exactly Type, not a convertible one, and must lie within MinValue..MaxValue
        /// inclusive. For an int range 1..10, 10 passes but 10L and 11 fail.
        /// </summary>
        public bool Conforms(object value)
        {
            if (value is Interval interval)
            {
                return Conforms(interval.Start)
                    && Conforms(interval.End);
            }

            return value is IComparable
                && value.GetType() == Type
                && ((IComparable)value).CompareTo(MinValue) >= 0
                && ((IComparable)value).CompareTo(MaxValue) <= 0;
        }

        private void Init(Type type, object minValue, object maxValue)
        {
            if (type != minValue.GetType())
                throw new ArgumentException("Value of incorrect type", nameof(minValue));

            if (type != maxValue.GetType())
                throw new ArgumentException("Value of incorrect type", nameof(maxValue));

            Type = type;
            MinValue = (IComparable)minValue;
            MaxValue = (IComparable)maxValue;
        }
    }

    public sealed class EventStatusKindAttribute : Attribute
    {
        public EventStatusKindAttribute(EventStatusKind kind) => EventStatusKind = kind;

        public EventStatusKind EventStatusKind { get; }
    }

    public sealed class SecureAttribute : Attribute { }
}

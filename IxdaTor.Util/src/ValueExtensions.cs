using System;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace IxdaTor.Util
{
    public static class BooleanExtensions
    {
        /// <summary>
        /// "True" or "False", as criteria expressions write them.
        /// </summary>
        public static string StringValue(this bool me)
        {
            return me ? bool.TrueString : bool.FalseString;
        }

        public static int To0or1(this bool me)
        {
            return me ? 1 : 0;
        }
    }

    public static class EnumExtensions
    {
        /// <summary>
        /// The number of bits set in the value of a flags enum.
        /// </summary>
        public static int CountFlags(this Enum me)
        {
            ulong value = Convert.ToUInt64(me, CultureInfo.InvariantCulture);
            int count = 0;
            for (; value != 0; value &= value - 1)
                count++;
            return count;
        }

        /// <summary>
        /// The attribute of the enum member, or null.
        /// </summary>
        public static TAttribute GetCustomAttributeOfEnumValue<TAttribute>(this Enum me) where TAttribute : Attribute
        {
            return (TAttribute)Attribute.GetCustomAttribute(me.GetType().GetField(me.ToString()), typeof(TAttribute));
        }

        public static bool HasAnyFlag(this Enum me, params Enum[] flags)
        {
            return flags.Any(me.HasFlag);
        }

        public static int ToInt(this Enum me)
        {
            return Convert.ToInt32(me, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The value as its underlying integral type, e.g. an int.
        /// </summary>
        public static object ToIntegralType(this Enum me)
        {
            return Convert.ChangeType(me, Enum.GetUnderlyingType(me.GetType()), CultureInfo.InvariantCulture);
        }

        public static T ToIntegralType<T>(this Enum me)
        {
            return (T)Convert.ChangeType(me, typeof(T), CultureInfo.InvariantCulture);
        }
    }

    public static class Int32Extensions
    {
        public static bool IsBetween(this int me, int start, int end)
        {
            return me >= start && me <= end;
        }
    }

    public static class SynchronizationContextExtensions
    {
        /// <summary>
        /// Runs the action on the context and waits for it; without a context it runs here.
        /// </summary>
        public static void RunSynchronously(this SynchronizationContext me, Action action)
        {
            me.RunSynchronously<object>(() =>
            {
                action();
                return null;
            });
        }

        public static T RunSynchronously<T>(this SynchronizationContext me, Func<T> func)
        {
            if (me == null || me == SynchronizationContext.Current)
                return func();

            T result = default(T);
            Exception exception = null;
            me.Send(_ =>
            {
                try
                {
                    result = func();
                }
                catch (Exception ex)
                {
                    exception = ex;
                }
            }, null);

            if (exception != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(exception).Throw();
            return result;
        }
    }
}

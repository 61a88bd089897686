/*
 * Stores DateTime values for XPO as a long whose decimal digits hold a four-digit year followed by
 * two-digit month, day, hour, minute and second. LongToDateTime reverses this by dividing out each
 * factor from the largest down. Fractions of a second are dropped, and a null value is stored as
 * the encoding of DateTime.MinValue.
 */
using System;
using DevExpress.Xpo.Metadata;

namespace IxdaTor.TimeAndAttendance.Core {
  public class DateTimeValueConverter : ValueConverter {

    const long DAY_FACTOR = 1000000;
    const long HOUR_FACTOR = 10000;
    const long MINUTE_FACTOR = 100;
    const long MONTH_FACTOR = 100000000;
    const long YEAR_FACTOR = 10000000000;

    public override Type StorageType {
      get { return typeof(long); }
    }


    public static long DateTimeToLong(DateTime date) {
      // Each field gets its own decimal slot, so the long sorts like the DateTime; for example,
      // month 12 adds 1200000000 and minute 45 adds 4500.
      return date.Year * YEAR_FACTOR + date.Month * MONTH_FACTOR + date.Day * DAY_FACTOR + date.Hour * HOUR_FACTOR + date.Minute * MINUTE_FACTOR + date.Second;
    }

    public static DateTime LongToDateTime(long value) {
      long year = value / YEAR_FACTOR;
      value -= year * YEAR_FACTOR;
      long month = value / MONTH_FACTOR;
      value -= month * MONTH_FACTOR;
      long day = value / DAY_FACTOR;
      value -= day * DAY_FACTOR;
      long hour = value / HOUR_FACTOR;
      value -= hour * HOUR_FACTOR;
      long minute = value / MINUTE_FACTOR;
      long second = value - minute * MINUTE_FACTOR;
      // The DateTime constructor throws ArgumentOutOfRangeException if a stored value decodes to
      // an impossible field, such as month 0.
      return new DateTime((int)year, (int)month, (int)day, (int)hour, (int)minute, (int)second);
    }

    public override object ConvertFromStorageType(object value) {
      return LongToDateTime((long)value);
    }

    public override object ConvertToStorageType(object value) {
      return value == null ? DateTimeToLong(DateTime.MinValue) : DateTimeToLong((DateTime)value);
    }
  }
}

/*
 * Declares an empty SQLiteIndexInfo class with no members or behavior.
 */
namespace IxdaTor.TimeAndAttendance.Core {
    public class SQLiteIndexInfo {
    }
}

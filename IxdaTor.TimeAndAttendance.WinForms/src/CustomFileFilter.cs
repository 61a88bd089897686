using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// File filters of this program's own files, beside the common ones of CommonFileFilter.
    /// </summary>
    public static class CustomFileFilter
    {
        public static FileFilter SQLiteDatabase
        {
            get { return new FileFilter(Local.GetString("Base de datos"), "*.ta2"); }
        }

        /// <summary>
        /// SQLite files together with the JET (Access) files in one filter.
        /// </summary>
        public static FileFilter SQLiteOrJetDatabase
        {
            get { return new FileFilter(Local.GetString("Base de datos"), "*.ta2;*.mdb"); }
        }

        public static FileFilter TA1Databases
        {
            get { return new FileFilter(Local.GetString("Base de datos de versiones anteriores"), "*.mdb"); }
        }

        public static FileFilter TimeClockEmployeesData
        {
            get { return new FileFilter(Local.GetString("Empleados de reloj checador"), "*.tce"); }
        }
    }
}

using System.Collections.Generic;

namespace IxdaTor.TimeAndAttendance.Core {
    /// <summary>
    /// The exception that is thrown when an object is being used, aggregating information about
    /// employees using the object.
    /// </summary>
    [System.Serializable]
    public class ObjectInUseByEmployeeException : ObjectInUseException<DbEmployee> {
        public ObjectInUseByEmployeeException(IEnumerable<DbEmployee> employees) : base(employees) { }

        /// <summary>
        /// Each entry reads as "number. full name", for example "12. Ana López".
        /// </summary>
        protected override string GetIdentifier(DbEmployee employee) {
            return string.Format("{0}. {1}", employee.Number, employee.FullName);
        }
    }
}

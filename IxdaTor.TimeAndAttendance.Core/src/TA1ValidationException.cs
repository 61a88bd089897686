/*
 * Exception that carries a ValidationError for a persistent object. Create builds the message from
 * three parts: a localized header with the object's runtime type name, a Reason line, and a sorted
 * FieldNames line that is left out when there are no field names.
 */
using System;
using System.Linq;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    [Serializable]
    public class TA1ValidationException: Exception
    {
        public TA1ValidationException(string message): base(message) { }

        public TA1ValidationException(string message, Exception innerException): base(message, innerException) { }

        public TA1ValidationException() { }

        public ValidationError ValidationError { get; private set; }

        public static TA1ValidationException Create(PersistentObject persistentObject, ValidationError validationError)
        {
            // Both arguments are checked before any part of the message is built.
            if (validationError == null) throw new ArgumentNullException(nameof(validationError));
            if (persistentObject == null) throw new ArgumentNullException(nameof(persistentObject));

            // Null or empty FieldNames gives null, which drops the line. Names {"B","A"} become
            // "A, B".
            var fields = validationError.FieldNames == null || validationError.FieldNames.IsEmpty()
                ? null 
                : string.Join(", ", validationError.FieldNames.OrderBy(o => o));

            // ValidationError is set only here, because its setter is private. The plain
            // constructors leave it null.
            return new TA1ValidationException(
                Local.GetString("Error de validación de objeto {0}.", persistentObject.GetType().Name) + 
                $"{Environment.NewLine}{"Reason"}: {validationError.Reason}" + 
                (fields == null ? string.Empty : Environment.NewLine + "FieldNames: " + fields)) 
                {ValidationError = validationError};
        }
    }
}

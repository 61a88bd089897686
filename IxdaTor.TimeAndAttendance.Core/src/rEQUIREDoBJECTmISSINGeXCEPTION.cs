/*
 * Declares an exception whose constructors pass the message and inner exception straight to the
 * base Exception, adding no state of its own.
 */
using System;

namespace IxdaTor.TimeAndAttendance.Core
{
    [Serializable]
    public class RequiredObjectMissingException : Exception
    {
        public RequiredObjectMissingException()
        { }
        public RequiredObjectMissingException(string message)
            : base(message)
        { }
        /// <summary>
        /// Wrapping the causing exception keeps it reachable through InnerException.
        /// </summary>
        public RequiredObjectMissingException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}

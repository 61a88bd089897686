using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IxdaTor.TimeAndAttendance.Core {
    /// <summary>
    /// The exception that is thrown when an object is being used aggregating information about objects
    /// using the object.
    /// </summary>
    [Serializable]
    public abstract class ObjectInUseException<T> : Exception, IObjectInUseException where T : PersistentObject {
        /// <summary>
        /// Builds the single-line text that represents one using object in the message.
        /// </summary>
        protected abstract string GetIdentifier(T @object);

        /// <summary>
        /// Gets the objects, that use this object.
        /// </summary>
        public IEnumerable<T> UseObjects { get; }

        /// <summary>
        /// The sequence is kept as given, not copied, so it is enumerated again on every call to
        /// GetIdentifiersString.
        /// </summary>
        public ObjectInUseException(IEnumerable<T> useObjects) { this.UseObjects = useObjects; }

        /// <summary>
        /// Lists at most limit identifiers, one per line, and adds a final down-arrow line when
        /// more exist. For example, with 7 users and a limit of 5, the result is 5 lines plus the
        /// arrow.
        /// </summary>
        public string GetIdentifiersString(int limit) {
            var builder = new StringBuilder();
            foreach (var o in UseObjects.Select(o => GetIdentifier(o)).Take(limit)) {
                builder.AppendLine(o);
            }
            if (UseObjects.Count() > limit) {
                builder.AppendLine('↓'.ToString());
            }

            return builder.ToString();
        }
    }
}

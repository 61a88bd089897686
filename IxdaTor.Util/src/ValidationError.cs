using System;
using System.Collections.Generic;
using System.Linq;

namespace IxdaTor.Util
{
    /// <summary>
    /// One failed validation: why (a value of any reason enum), which fields, and the object it
    /// refers to, such as the control to focus or the item at fault.
    /// </summary>
    public class ValidationError
    {
        public ValidationError(Enum reason, IEnumerable<string> fieldNames, object tag)
        {
            Reason = reason;
            FieldNames = (fieldNames ?? Enumerable.Empty<string>()).Where(o => o != null).ToArray();
            Tag = tag;
        }

        public string[] FieldNames { get; }

        public bool IsStandardReason => Reason is StandardValidationErrorReason;

        public Enum Reason { get; }

        public object Tag { get; }
    }

    public class ValidationErrors : List<ValidationError>
    {
        public void Add(Enum reason, object tag = null)
        {
            Add(new ValidationError(reason, null, tag));
        }

        public void Add(Enum ValidationErrorReason, string Property)
        {
            Add(new ValidationError(ValidationErrorReason, new[] { Property }, null));
        }

        public void Add(string fieldName, Enum reason)
        {
            Add(new ValidationError(reason, new[] { fieldName }, null));
        }

        public void Add(string fieldName, Enum reason, object tag)
        {
            Add(new ValidationError(reason, new[] { fieldName }, tag));
        }

        public void Add(IEnumerable<string> fieldNames, Enum reason, object tag = null)
        {
            Add(new ValidationError(reason, fieldNames, tag));
        }

        /// <summary>
        /// One error for each item, which becomes the Tag of its error.
        /// </summary>
        public void AddRange(string fieldName, Enum reason, IEnumerable<object> tags)
        {
            foreach (object tag in tags)
                Add(fieldName, reason, tag);
        }

        public IEnumerable<ValidationError> OfReason<TReason>()
        {
            return this.Where(o => o.Reason is TReason);
        }

        public void Sort<TKey>(Func<ValidationError, TKey> keySelector)
        {
            List<ValidationError> sorted = this.OrderBy(keySelector).ToList();
            Clear();
            AddRange(sorted);
        }
    }

    /// <summary>
    /// A form that shows the validation errors of the reason enum <typeparamref name="TReason"/>
    /// itself.
    /// </summary>
    public interface IValidationErrorAware<TReason>
    {
        void ValidationErrorOccurred(ValidationError validationError);
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

namespace IxdaTor.Util
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// The exception and all its inner exceptions, those of an AggregateException included.
        /// </summary>
        public static IEnumerable<Exception> GetExceptionsTree(this Exception me)
        {
            if (me == null)
                yield break;

            yield return me;

            IEnumerable<Exception> inner = me is AggregateException aggregate ? aggregate.InnerExceptions : new[] { me.InnerException };
            foreach (Exception exception in inner.SelectMany(GetExceptionsTree))
                yield return exception;
        }

        /// <summary>
        /// The deepest inner exception, or the exception itself when it has none.
        /// </summary>
        public static Exception GetInnermostException(this Exception me)
        {
            while (me?.InnerException != null)
                me = me.InnerException;
            return me;
        }
    }
}

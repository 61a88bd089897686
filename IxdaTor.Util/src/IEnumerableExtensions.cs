/*
 * LINQ-style helpers: run an action for each item, take one zero-based page, and test for
 * emptiness.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxdaTor.Util
{
    public static class IEnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> me, Action<T> action)
        {
            if (me == null)
            {
                throw new ArgumentNullException(nameof(me));
            }
            foreach (T item in me)
            {
                action(item);
            }
        }

        public static IEnumerable<TSource> GetPage<TSource>(this IEnumerable<TSource> source, int page, int pageSize)
        {
            // Pages are zero-based. Page 2 with pageSize 10 skips 20 items and returns items 21 to
            // 30, or fewer at the end of the sequence.
            return source.Skip(page * pageSize).Take(pageSize);
        }

        public static bool IsEmpty<T>(this IEnumerable<T> me)
        {
            // Any stops after the first element, so at most one item of the sequence is read.
            return !me.Any();
        }
    }
}

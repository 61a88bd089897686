/*
 * Builds a list that pairs each file the collector finds under a path with the events read from
 * that file. Each file's read runs inside Tryer.Try. A null collector throws
 * ArgumentNullException.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public static class IFileCollectorExtensions
    {
        public static IEnumerable<FileEvents> GetFileEventsInFolder(this IFileEventsCollector me, string path)
        {
            if (me == null)
                throw new ArgumentNullException(nameof(me));
            var result = new List<FileEvents>();
            foreach (string file in me.GetFiles(path))
                Tryer.Try(() => result.Add(new FileEvents(file, me.GetEventsInFile(file))));
            return result.AsEnumerable();
        }
    }
}

/*
 * Fixed list of administrator account names by language, with two entries: Spanish and English.
 * The English entry is the default.
 */
using System.Collections.Generic;
using System.Linq;

namespace IxdaTor.Util
{
    public class LocalAdmin
    {
        public static IEnumerable<LocalAdmin> All { get; } = new[]
                               {
                                   new LocalAdmin("es", "Administrador"),
                                   new LocalAdmin("en", "Administrator")
                               };

        public string Language { get; }
        public string Name { get; }

        public static LocalAdmin Default
        {
            // Single throws if the list has no en entry or more than one.
            get { return All.Single(o => o.Language == "en"); }
        }

        public static IEnumerable<string> Names
        {
            // Yields the names in list order: Administrador, then Administrator.
            get { return All.Select(o => o.Name); }
        }

        public LocalAdmin(string language, string name)
        {
            Language = language;
            Name = name;
        }
    }
}

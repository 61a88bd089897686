/*
 * Records one source of attendance events, identified by its Type and an Identifier of up to 300
 * characters. GetSingleOrNew finds a source by type and by identifier, ignoring case, and creates
 * and stores a new one when none matches. For standalone files, both the lookup and Fix reduce the
 * identifier to its file name. ServerIdentifier derives the server part of a mobile identifier.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using IxdaTor.TimeAndAttendance.Core.Properties;
using System.IO;
using System.Linq;
using System.Diagnostics;

namespace IxdaTor.TimeAndAttendance.Core {
    [Persistent("EventSource")]
    [DebuggerDisplay("{" + nameof(Identifier) + "}")]
    public class DbEventSource : PersistentObject {
        [Size(300)]
        public string Identifier {
            get { return this.GetField<string>(); }
            set { this.SetField(value); }
        }

        /// <summary>
        /// Returns null for types that are not mobile. For Mobile and MobileDemo, an identifier
        /// with exactly one backslash returns the text before it, so "srv\dev1" gives "srv". No
        /// backslash, two or more, or a null Identifier all give an empty string.
        /// </summary>
        public string ServerIdentifier {
            get {
                if (Type == EventSourceTypes.Mobile || Type == EventSourceTypes.MobileDemo) {
                    if (Identifier?.Count(o => o == '\\') == 1) {
                        return Identifier.Split('\\')[0];
                    }
                    return string.Empty;
                }
                return null;
            }
        }

        public EventSourceTypes Type {
            get { return this.GetField<EventSourceTypes>(); }
            set { this.SetField(value); }
        }

        public DbEventSource(DevExpress.Xpo.Session session) : base(session) { }

        /// <summary>
        /// Both sides are lower-cased, so "Clock.TXT" matches a stored "clock.txt". For
        /// StandaloneFile, the identifier passed in is first reduced to its file name, so
        /// "C:\In\Clock.txt" is looked up as "Clock.txt".
        /// </summary>
        static private DbEventSource GetSingleOrDefault(DevExpress.Xpo.Session session, EventSourceTypes type, string identifier) {
            if (type == EventSourceTypes.StandaloneFile) {
                identifier = GetStandaloneTimeClockFileIdentifier(identifier);
            }
            return session.FirstOrDefault<DbEventSource>(o => o.Type == type && o.Identifier.ToLower() == identifier.ToLower());
        }

        /// <summary>
        /// The new row keeps the identifier exactly as it was passed in, not the reduced form used
        /// for the lookup.
        /// </summary>
        static public DbEventSource GetSingleOrNew(DevExpress.Xpo.Session session, EventSourceTypes type, string identifier) {
            var source = GetSingleOrDefault(session, type, identifier);
            if (source == null) {
                source = new DbEventSource(session) { Identifier = identifier, Type = type };
                source.Store();
            }
            return source;
        }

        public override void Fix() {
            if (this.Type == EventSourceTypes.StandaloneFile) {
                this.Identifier = GetStandaloneTimeClockFileIdentifier(this.Identifier);
            }
        }

        /// <summary>
        /// Path.GetFileName keeps only the text after the last directory separator.
        /// </summary>
        static private string GetStandaloneTimeClockFileIdentifier(string identifier) {
            return Path.GetFileName(identifier);
        }
    }
}

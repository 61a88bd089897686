/*
 * Persists an imported event as an indexed timestamp stored through DateTimeValueConverter, with
 * employee and event source references. Unlike DbEvent, it has no flags, no geo link and no
 * Required employee.
 */
using DevExpress.Xpo;

namespace IxdaTor.TimeAndAttendance.Core
{
    [Persistent("ImportedEvent")]
    public class DbImportedEvent : PersistentObject
    {
        public DbImportedEvent(Session session) : base(session) { }
        [Indexed]
        [ValueConverter(typeof(DateTimeValueConverter))]
        public System.DateTime DateTime { get { return GetField<System.DateTime>(); } set { SetField(value); } }
        [Persistent("IDEmployee")]
        public DbEmployee Employee { get { return GetField<DbEmployee>(); } set { SetField(value); } }
        [Persistent("IDEventSource")]
        public DbEventSource Source { get { return GetField<DbEventSource>(); } set { SetField(value); } }
    }
}

/*
 * Persistent named document in the "Document" table, holding an XML layout string of unlimited
 * size. Fix rewrites that layout so it starts at its first '<'.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core {
    [Persistent("Document")]
    public class DbDocument : PersistentObject {
        public DbDocument(DevExpress.Xpo.Session session) : base(session) { }

        [Indexed(Unique = true)]
        [Required]
        [Size(50)]
        public string Name {
            get { return this.GetField<string>(); }
            set { this.SetField(value); }
        }

        [Required]
        [Size(SizeAttribute.Unlimited)]
        public string XMLLayout {
            get { return this.GetField<string>(); }
            set { this.SetField(value); }
        }

        /// <summary>
        /// "^.*?&lt;" read as a regular expression matches everything up to the first '&lt;'.
        /// Replacing it with "&lt;" removes any text that comes before the opening tag.
        /// </summary>
        public override void Fix() {
            this.XMLLayout = XMLLayout.ReplaceEx("^.*?<", "<");
        }

        public override string ToString() {
            return this.Name;
        }
    }
}

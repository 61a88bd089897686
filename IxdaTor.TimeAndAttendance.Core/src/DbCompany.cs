/*
 * Persistent company record mapped to the "Company" table. Its string columns are capped by Size
 * attributes, and Name and ShortName are both required and unique. The logo is a delayed-loaded
 * image, and FullAddress is a computed one-line address. Kill refuses to delete the company while
 * any DbUser refers to it.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using System.Linq;
using System.Text;
using System.Drawing;

namespace IxdaTor.TimeAndAttendance.Core {
    [Persistent("Company")]
    [SetToNullWhereverInUseIfDeleted]
    public class DbCompany : PersistentObject {
        [Size(50)]
        public string Address2 {
            get { return this.GetField<string>(); }
            set { this.SetField(value); }
        }

        [Size(30)]
        public string City {
            get { return this.GetField<string>(); }
            set { this.SetField(value); }
        }

        [Size(20)]
        public string Country {
            get { return this.GetField<string>(); }
            set { this.SetField(value); }
        }

        [Size(30)]
        public string EMail {
            get { return this.GetField<string>(); }
            set { this.SetField(value); }
        }

        /// <summary>
        /// Computed and not stored. The parts are Street with its numbers, then Address2, City,
        /// State, PostalCode and Country, joined with ", ".
        /// </summary>
        public string FullAddress {
            get {
                var builder  = new StringBuilder();
                // NumberOut and NumberIn may be null or empty. For example,
                // Street "Main", NumberOut "12" and NumberIn "3" give "Main 12 - 3".
                var address1 = this.Street + (!string.IsNullOrEmpty(NumberOut) ? " " + NumberOut : string.Empty) + (!string.IsNullOrEmpty(NumberIn) ? " - " + NumberIn : string.Empty);
                // Trim drops the leading space left when Street is empty. For example, an empty
                // Street with NumberOut "12" gives " 12", which becomes "12". With Address2 empty
                // and City "Lima", the result is "12, Lima".
                var values   = new string[] { address1.Trim(), Address2, City, State, PostalCode, Country };
                for (var i = 0; i < values.Length; i++) {
                    // Empty parts are skipped, and a separator is written only between parts
                    // that are not empty.
                    if (string.IsNullOrEmpty(values[i])) { continue; }
                    if (builder.Length > 0) { builder.Append(", "); }
                    builder.Append(values[i]);
                }
                return builder.ToString();
            }
        }

        /// <summary>
        /// Delayed means the image is read only when Logo is first accessed, not when the row
        /// loads. ImageValueConverter converts between the Image and its stored form.
        /// </summary>
        [Delayed(true)]
        [ValueConverter(typeof(ImageValueConverter))]
        public Image Logo {
            get { return this.GetDelayedPropertyValue<Image>("Logo"); }
            set { this.SetDelayedPropertyValue("Logo", value); }
        }

        /// <summary>
        /// The unique index makes a second company with the same Name fail when it is saved. The
        /// same applies to ShortName below.
        /// </summary>
        [Indexed(Unique = true)]
        [Required]
        [Size(70)]
        public string Name {
            get { return this.GetField<string>(); }
            set { this.SetField(value); }
        }

        [Size(5)]
        public string NumberIn {
            get { return this.GetField<string>(); }
            set { this.SetField(value); }
        }

        [Size(5)]
        public string NumberOut {
            get { return this.GetField<string>(); }
            set { this.SetField(value); }
        }

        [Size(20)]
        public string Phone {
            get { return this.GetField<string>(); }
            set { this.SetField(value); }
        }

        [Size(5)]
        public string PostalCode {
            get { return this.GetField<string>(); }
            set { this.SetField(value); }
        }

        [Indexed(Unique = true)]
        [Required]
        [Size(15)]
        public string ShortName {
            get { return this.GetField<string>(); }
            set { this.SetField(value); }
        }

        [Size(30)]
        public string State {
            get { return this.GetField<string>(); }
            set { this.SetField(value); }
        }

        [Size(50)]
        public string Street {
            get { return this.GetField<string>(); }
            set { this.SetField(value); }
        }

        [Size(20)]
        public string TaxId {
            get { return this.GetField<string>(); }
            set { this.SetField(value); }
        }

        [Size(40)]
        public string Web {
            get { return this.GetField<string>(); }
            set { this.SetField(value); }
        }

        public DbCompany(DevExpress.Xpo.Session session) : base(session) { }

        /// <summary>
        /// Gathers every DbUser that refers to this company, sorted by lower-case name, and throws
        /// ObjectInUseByUserException with that list instead of deleting. base.Kill runs only when
        /// no user refers to the company.
        /// </summary>
        public override void Kill() {
            var elements = DataConsistency.GetObjectsWhereIsUsed<DbUser>(this).OrderBy(o => o.Name.ToLower());
            if (elements.Any()) {
                throw new ObjectInUseByUserException(elements);
            }
            base.Kill();
        }

        public override string ToString() {
            return this.Name;
        }
    }
}

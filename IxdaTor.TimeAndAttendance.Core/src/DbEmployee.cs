/*
 * Maps one employee record to the "Employee" table through XPO. Scalar fields are read and written
 * with GetField/SetField, while branch, company and the five sorters are references stored in ID
 * columns. Fingerprints, payroll settings, policy and schedule assignments and vacations are
 * serialized by value converters into unlimited-size columns. The constructor seeds defaults for a
 * new record, Fix normalizes assignments and the end date, and ValidateFields checks uniqueness
 * against other employees in the same session. OnDeleting removes or unlinks dependent records,
 * and the index-based helpers reach the numbered custom fields and sorters by building their
 * property names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using IxdaTor.TimeAndAttendance.Core.PayrollExport;
using IxdaTor.Util;
using StringExtensions = IxdaTor.Util.StringExtensions;

namespace IxdaTor.TimeAndAttendance.Core
{
    [DebuggerDisplay("{Number}. {FullName}")]
    [Persistent("Employee")]
    public class DbEmployee : PersistentObject
    {
        /// <summary>
        /// End date used while employment is open-ended. Fix writes it back whenever
        /// EmploymentEnded is false, and it lies inside the EmploymentEndDate allowed range.
        /// </summary>
        protected DateTime DefaultEmploymentEndDate { get; } = new DateTime(2049, 12, 31);

        public DbEmployee(Session session) : base(session)
        {
            // Today is read once so that EmploymentBeginDate and TimeClockStartDate get the same
            // day, even if midnight passes during construction.
            var currentDate = DateTime.Today;
            BirthDate = new DateTime(1990, 1, 1);
            EmploymentBeginDate = currentDate;
            EmploymentEndDate = DefaultEmploymentEndDate;
            TimeClockStartDate = currentDate;
            // The serialized collections and payroll settings start as fresh instances, so a new
            // employee's getters return empty objects rather than null.
            Fingerprints = new List<FingerprintTemplate>();
            PayrollSettings = new EmployeePayrollSettings(true);
            PolicyAssignments = new AssignmentsWithSession<PolicyAssignment>();
            ScheduleAssignments = new AssignmentsWithSession<ScheduleAssignment>();
            Vacations = new VacationAssignments(true);
        }

        #region Properties

        [Size(200)]
        public string Abilities
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Size(50)]
        public string Address2
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Whole years since BirthDate, computed by the Age() extension; with the constructor
        /// default of 1 Jan 1990 this counts from that date.
        /// </summary>
        public int Age => BirthDate.Age();

        public bool AllowClockInAnyBranch
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        public bool AlwaysAllowKeyboardPunch
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// The range bounds read as dates, 1 Jan 1935 through 31 Dec 2049.
        /// </summary>
        [ValueConverter(typeof(DateTimeValueConverter))]
        [AllowedRange(typeof(DateTime), 19350101000000, 20491231000000)]
        public DateTime BirthDate
        {
            get { return GetField<DateTime>(); }
            set { SetField(value); }
        }

        public BloodType BloodType
        {
            get { return GetField<BloodType>(); }
            set { SetField(value); }
        }

        public string BloodTypeName => Local.GetName(BloodType);

        public BodyType BodyType
        {
            get { return GetField<BodyType>(); }
            set { SetField(value); }
        }

        public string BodyTypeName => Local.GetName(BodyType);

        [Persistent("IDBranch")]
        public DbBranch Branch
        {
            get { return GetField<DbBranch>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Returns an empty string when no branch is linked, so callers need no null check.
        /// </summary>
        public string BranchName => Branch != null ? Branch.Name : string.Empty;

        [Size(30)]
        public string City
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Size(200)]
        public string Comments
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Persistent("IDCompany")]
        public DbCompany Company
        {
            get { return GetField<DbCompany>(); }
            set { SetField(value); }
        }

        [Size(20)]
        public string Country
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Size(100)]
        public string CustomField1
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Size(100)]
        public string CustomField2
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Size(100)]
        public string CustomField3
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Size(100)]
        public string CustomField4
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Size(100)]
        public string CustomField5
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [DefaultValue(false)]
        public bool Demo
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [Size(50)]
        public string Education
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Size(30)]
        public string EMail
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Size(70)]
        public string EmergencyContact
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Allowed from 1 Jan 1970 through 31 Dec 2049, so the DateTime.Today default is only in
        /// range while today falls inside those years.
        /// </summary>
        [ValueConverter(typeof(DateTimeValueConverter))]
        [AllowedRange(typeof(DateTime), 19700101000000, 20491231000000)]
        public DateTime EmploymentBeginDate
        {
            get { return GetField<DateTime>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// The range runs to 2099, so the 31 Dec 2049 default end date is accepted.
        /// </summary>
        [ValueConverter(typeof(DateTimeValueConverter))]
        [AllowedRange(typeof(DateTime), 19800101000000, 20991231000000)]
        public DateTime EmploymentEndDate
        {
            get { return GetField<DateTime>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// When false, Fix overwrites EmploymentEndDate with the default, so an end date set by
        /// hand only survives Fix if this flag is set.
        /// </summary>
        public bool EmploymentEnded
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Stored as one serialized list in an unlimited column and read as a delayed property, so
        /// the templates are fetched only when this property is first accessed.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        [ValueConverter(typeof(ListValueConverter<List<FingerprintTemplate>>))]
        public IList<FingerprintTemplate> Fingerprints
        {
            get { return GetDelayedPropertyValue<List<FingerprintTemplate>>(); }
            set { SetDelayedPropertyValue(value); }
        }

        [DefaultValue(true)]
        public bool ForceBiometricIdentificationInTimeClock
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Plain concatenation, where a null part becomes empty: Name "Ana", LastName "Ruiz" gives
        /// "Ana Ruiz", and a null Name gives " Ruiz".
        /// </summary>
        public string FullName => Name + " " + LastName;

        public Gender Gender
        {
            get { return GetField<Gender>(); }
            set { SetField(value); }
        }

        public string GenderName => Local.GetName(Gender);

        [Size(200)]
        public string HealthIssues
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [AllowedRange(0.0f, 999.99f)]
        public float Height
        {
            get { return GetField<float>(); }
            set { SetField(value); }
        }

        [Required]
        [Size(40)]
        public string LastName
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Takes the assignment with the latest Start. First() throws when ScheduleAssignments is
        /// empty.
        /// </summary>
        public DbSchedule LastSchedule => ScheduleAssignments.OrderByDescending(o => o.Start).First().Schedule;

        [Size(20)]
        public string MobilePhone
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Whole months between EmploymentBeginDate and today, as counted by DateDifference.
        /// </summary>
        public int MonthsOfEmployment => DateDifference.Get(EmploymentBeginDate, DateTime.Today).TotalMonths;

        [Required]
        [Size(40)]
        public string Name
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Size(20)]
        public string Nationality
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Unique index on the employee number, limited to 1 through 999999999, which is at most
        /// nine digits to match Size(9).
        /// </summary>
        [Size(9)]
        [Indexed(Unique = true)]
        [AllowedRange(1, 999999999)]
        public int Number
        {
            get { return GetField<int>(); }
            set { SetField(value); }
        }

        [Size(5)]
        public string NumberIn
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Size(5)]
        public string NumberOut
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Size(20)]
        public string OfficePhone
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Size(30)]
        public string OtherID
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Stored through PasswordValueConverter, capped at 20 characters, and required only under
        /// the product condition given to Required.
        /// </summary>
        [MaxLength(20)]
        [ValueConverter(typeof(PasswordValueConverter))]
        [Required(ProductIds.ZalleRex)]
        public string Password
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Serialized to XML in an unlimited column. ValidateFields compares its employee
        /// identifier with every other employee's settings.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        [ValueConverter(typeof(XMLValueConverter<EmployeePayrollSettings>))]
        public EmployeePayrollSettings PayrollSettings
        {
            get { return GetField<EmployeePayrollSettings>(); }
            set { SetField(value); }
        }

        [Size(20)]
        public string Phone
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Size(5)]
        public string PhoneExtension1
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Size(5)]
        public string PhoneExtension2
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Delayed like Fingerprints, so the image is loaded from the column only on first access.
        /// </summary>
        [ValueConverter(typeof(ImageValueConverter))]
        public Image Picture
        {
            get { return GetDelayedPropertyValue<Image>(); }
            set { SetDelayedPropertyValue(value); }
        }

        /// <summary>
        /// Duplicate entries with the same IDPolicy are removed by Fix.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        [ValueConverter(typeof(ListValueConverter<AssignmentsWithSession<PolicyAssignment>>))]
        public AssignmentsWithSession<PolicyAssignment> PolicyAssignments
        {
            get { return GetField<AssignmentsWithSession<PolicyAssignment>>(); }
            set { SetField(value); }
        }

        [Size(5)]
        public string PostalCode
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Required, and LastSchedule depends on it holding at least one entry.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        [ValueConverter(typeof(ListValueConverter<AssignmentsWithSession<ScheduleAssignment>>))]
        [Required]
        public AssignmentsWithSession<ScheduleAssignment> ScheduleAssignments
        {
            get { return GetField<AssignmentsWithSession<ScheduleAssignment>>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// First word of each name part, see GetShortFullName.
        /// </summary>
        public string ShortFullName => GetShortFullName(Name, LastName);

        [Size(20)]
        public string SocialSecurityNumber
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Persistent("IDSorter1")]
        public DbSorter Sorter1
        {
            get { return GetField<DbSorter>(); }
            set { SetField(value); }
        }

        [Persistent("IDSorter2")]
        public DbSorter Sorter2
        {
            get { return GetField<DbSorter>(); }
            set { SetField(value); }
        }

        [Persistent("IDSorter3")]
        public DbSorter Sorter3
        {
            get { return GetField<DbSorter>(); }
            set { SetField(value); }
        }

        [Persistent("IDSorter4")]
        public DbSorter Sorter4
        {
            get { return GetField<DbSorter>(); }
            set { SetField(value); }
        }

        [Persistent("IDSorter5")]
        public DbSorter Sorter5
        {
            get { return GetField<DbSorter>(); }
            set { SetField(value); }
        }

        [Size(30)]
        public string State
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Size(50)]
        public string Street
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Size(20)]
        public string TaxID
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [DefaultValue(EmployeeTimeClockModes.SoftwareOrDevice)]
        public EmployeeTimeClockModes TimeClockMode
        {
            get { return GetField<EmployeeTimeClockModes>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Allowed from 1 Jan 2000 through 31 Dec 2049, and defaults to the construction day.
        /// </summary>
        [ValueConverter(typeof(DateTimeValueConverter))]
        [AllowedRange(typeof(DateTime), 20000101000000, 20491231000000)]
        public DateTime TimeClockStartDate
        {
            get { return GetField<DateTime>(); }
            set { SetField(value); }
        }

        [DefaultValue(EmployeeTimeClockStatuses.Enabled)]
        public EmployeeTimeClockStatuses TimeClockStatus
        {
            get { return GetField<EmployeeTimeClockStatuses>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Convenience flags for binding. With a status other than Enabled or Disabled, both are
        /// false.
        /// </summary>
        public bool TimeClockStatusDisabled => TimeClockStatus == EmployeeTimeClockStatuses.Disabled;
        public bool TimeClockStatusEnabled => TimeClockStatus == EmployeeTimeClockStatuses.Enabled;

        /// <summary>
        /// Uses the same Age() extension on the begin date, so it counts whole years employed in
        /// the way an age is counted.
        /// </summary>
        public int TotalYearsOfEmployment => EmploymentBeginDate.Age();

        [Size(SizeAttribute.Unlimited)]
        [ValueConverter(typeof(ListValueConverter<VacationAssignments>))]
        public VacationAssignments Vacations
        {
            get { return GetField<VacationAssignments>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool VisibleInTimeClock
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [AllowedRange(0.0f, 999.99f)]
        public float Weight
        {
            get { return GetField<float>(); }
            set { SetField(value); }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// nameof keeps the base name in step with the property. "CustomField1" loses its trailing
        /// digits, so index 3 yields "CustomField3". The index is not range-checked.
        /// </summary>
        public static string GetCustomFieldPropertyName(int index) => nameof(CustomField1).TrimEndDigits() + index;

        /// <summary>
        /// Same as the short full name, cut to at most 30 characters.
        /// </summary>
        public static string GetMobileIdentifier(string name, string lastName) => GetShortFullName(name, lastName).Truncate(30);

        /// <summary>
        /// Keeps only the text before the first space in each part: "Ana Maria" and "Ruiz Soto"
        /// give "Ana Ruiz". A null part becomes empty, so a null name gives " Ruiz".
        /// </summary>
        public static string GetShortFullName(string name, string lastName) => name?.Split(' ')[0] + " " + lastName?.Split(' ')[0];

        /// <summary>
        /// Builds "Sorter" plus the index in the same way, so index 2 yields "Sorter2".
        /// </summary>
        public static string GetSorterPropertyName(int index) => nameof(Sorter1).TrimEndDigits() + index;

        /// <summary>
        /// Normalizes the record: repeated schedule assignments keyed by IDSchedule and repeated
        /// policy assignments keyed by IDPolicy are removed, and then the end date is reset unless
        /// employment has ended.
        /// </summary>
        public override void Fix()
        {
            ScheduleAssignments.RemoveRepeated(o => o.IDSchedule);
            PolicyAssignments.RemoveRepeated(o => o.IDPolicy);

            if (!EmploymentEnded)
            {
                EmploymentEndDate = DefaultEmploymentEndDate;
            }
        }

        /// <summary>
        /// Reads the property whose name is built from the index, so index 1 to 5 reach
        /// CustomField1 to CustomField5.
        /// </summary>
        public string GetCustomField(int index) => this.GetMemberValue<string>(GetCustomFieldPropertyName(index));

        public DbSorter GetSorter(int index) => this.GetMemberValue<DbSorter>(GetSorterPropertyName(index));

        /// <summary>
        /// GetSorter is called twice, and an empty string is returned when no sorter is linked at
        /// that index.
        /// </summary>
        public string GetSorterName(int index) => GetSorter(index) != null ? GetSorter(index).Name : string.Empty;

        /// <summary>
        /// Writes through the built property name, so the value goes through the normal
        /// CustomFieldN setter.
        /// </summary>
        public void SetCustomField(int index, string value) => this.SetMemberValue(GetCustomFieldPropertyName(index), value);

        public void SetSorter(int index, DbSorter value) => this.SetMemberValue(GetSorterPropertyName(index), value);

        public override string ToString()
        {
            return FullName;
        }

        /// <summary>
        /// Runs the base checks first, then adds errors to KnownValidationErrors. The base return
        /// value is ignored, and the result is true only when the shared error collection is empty
        /// at the end.
        /// </summary>
        public override bool ValidateFields()
        {
            base.ValidateFields();

            // Case-insensitive duplicate check on name plus last name that excludes this record's
            // own ID: "ana" / "RUIZ" conflicts with an existing "Ana" / "Ruiz".
            if (Session.Any<DbEmployee>(o => o.ID != ID && o.Name.ToLower() == Name.ToLower() &&
                                             o.LastName.ToLower() == LastName.ToLower()))
            {
                KnownValidationErrors.Add(nameof(Name), StandardValidationErrorReason.ObjectIsNotUnique);
            }

            // Projects only ID and PayrollSettings of every other employee. The full employee is
            // loaded by key only when its identifier matches, and it is attached to the error as
            // the conflicting object.
            foreach (var item in Session.Where<DbEmployee>(o => o.ID != ID).Select(o => new { o.ID, o.PayrollSettings }))
            {
                // Each match adds its own error, so two clashing employees produce two entries.
                if (item.PayrollSettings.IsSameEmployeeIdentifier(PayrollSettings))
                {
                    KnownValidationErrors.Add(nameof(PayrollSettings), EmployeeValidationErrorReason.PayrollEmployeeIdentifierNotUnique,
                                              Session.GetByKey<DbEmployee>(item.ID));
                }
            }

            return KnownValidationErrors.Count == 0;
        }

        /// <summary>
        /// Runs the base deletion logic, then cleans up records tied to this employee before it is
        /// removed.
        /// </summary>
        protected override void OnDeleting()
        {
            base.OnDeleting();

            // Geo events are not deleted; their link is cleared through DbGeoEvent, and this call
            // comes before the DbEvent rows for this employee are deleted.
            DbGeoEvent.SetEventToNullWhereEmployee(this);
            // Events, permissions, messages and imported events that reference this employee are
            // deleted outright.
            Session.Delete<DbEvent>(o => o.Employee.ID == ID);
            Session.Delete<DbPermission>(o => o.Employee.ID == ID);
            Session.Delete<DbMessage>(o => o.Employee.ID == ID);
            Session.Delete<DbImportedEvent>(o => o.Employee.ID == ID);

            // Temporary policy and schedule assignments for this employee are removed through
            // their generic helper.
            TemporaryAssignment<DbPolicy, DbTemporaryPolicyAssignment>.Delete(this);
            TemporaryAssignment<DbSchedule, DbTemporaryScheduleAssignment>.Delete(this);
        }

        #endregion Methods
    }
}

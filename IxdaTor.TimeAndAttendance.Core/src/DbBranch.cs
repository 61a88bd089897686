/*
 * A branch record stored in the "Branch" table, with a unique required name and a time zone that
 * is written through TimeZoneValueConverter. Deleting a branch is refused while any employee or
 * user still refers to it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;

namespace IxdaTor.TimeAndAttendance.Core
{
    [Persistent("Branch")]
    [SetToNullWhereverInUseIfDeleted]
    public class DbBranch : PersistentObject
    {
        #region Constructors

        public DbBranch(DevExpress.Xpo.Session session)
            : base(session)
        {
            // A new branch starts with the time zone of the machine that creates it, until the
            // caller assigns another.
            TimeClockTimeZone = TimeZone.GetLocalTimeZone();
        }

        #endregion Constructors

        #region Properties

        [Size(200)]
        public string AdditionalInfo
        {
            get { return GetField<string>(nameof(AdditionalInfo)); }
            set { SetField(nameof(AdditionalInfo), value); }
        }

        [DefaultValue(true)]
        public bool EnableBiometricIdentificationInTimeClock
        {
            get { return GetField<bool>(nameof(EnableBiometricIdentificationInTimeClock)); }
            set { SetField(nameof(EnableBiometricIdentificationInTimeClock), value); }
        }

        [Indexed(Unique = true)]
        [Required]
        [Size(40)]
        public string Name
        {
            get { return GetField<string>(nameof(Name)); }
            set { SetField(nameof(Name), value); }
        }

        /// <summary>
        /// Size applies to the converted value stored in the column, not to the TimeZone object.
        /// </summary>
        [Size(30)]
        [ValueConverter(typeof(TimeZoneValueConverter))]
        public TimeZone TimeClockTimeZone
        {
            get { return GetField<TimeZone>(nameof(TimeClockTimeZone)); }
            set { SetField(nameof(TimeClockTimeZone), value); }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Employees are checked before users, so when both refer to the branch only the employee
        /// exception is thrown. It carries the referring objects. base.Kill runs only when neither
        /// check finds anything, and each result set is disposed before the next step.
        /// </summary>
        public override void Kill()
        {
            using (var employees = DataConsistency.GetObjectsWhereIsUsed<DbEmployee>(this))
            {
                if (employees.Any())
                {
                    throw new ObjectInUseByEmployeeException(employees.ToArray());
                }
            }

            using (var users = DataConsistency.GetObjectsWhereIsUsed<DbUser>(this))
            {
                if (users.Any())
                {
                    throw new ObjectInUseByUserException(users.ToArray());
                }
            }

            base.Kill();
        }

        public override string ToString()
        {
            // Name may still be null on a branch that has not been filled in, and then ToString
            // returns null.
            return Name;
        }
        #endregion Methods
    }
}

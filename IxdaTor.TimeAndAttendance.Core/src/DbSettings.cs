/*
 * Persists application-wide options: five custom field names, five sorter names, the
 * punch-throttling time, time clock statistics, mobile mode and time clock defaults. The
 * constructor fills in localized default names. Fix normalizes dependent values, and
 * ValidateFields checks names and mobile settings, recording problems in KnownValidationErrors.
 * The numbered name properties are reached through CustomFieldName and SorterName, which build a
 * property name such as CustomFieldName3 and read or write it by reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using DevExpress.Xpo;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    [Persistent("Settings")]
    public class DbSettings : PersistentObject
    {
        public new const int CustomFieldMaxIndex = 5;
        public new const int CustomFieldMinIndex = 1;
        public new const int SorterMaxIndex = 5;
        public new const int SorterMinIndex = 1;

        public DbSettings(Session session)
            : base(session)
        {
            // Each default is the localized pattern formatted with its index under the invariant
            // culture, so index 2 yields the pattern with "2" in place of {0}.
            string customFieldNameFormat = Local.GetString("Campo personalizado {0}");
            for (int i = CustomFieldMinIndex; i <= CustomFieldMaxIndex; i++) CustomFieldName(i, string.Format(CultureInfo.InvariantCulture, customFieldNameFormat, i));
            SorterName1 = Local.GetString("Departamento");
            SorterName2 = Local.GetString("Puesto");
            SorterName3 = Local.GetString("Subdepartamento");
            SorterName4 = Local.GetString("Área");
            SorterName5 = Local.GetString("Grupo");
            // Only the time of day, 10 seconds, matters here; both branches of Fix replace the
            // date part.
            PreventImmediatePunchTime = new DateTime(2018, 8, 29, 0, 0, 10);
        }

        [DefaultValue(false)]
        public bool AcivateVacationAccumulationByDefault
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Not persisted, so the password and its confirmation exist only while the object is in
        /// memory, at most 20 characters each.
        /// </summary>
        [NonPersistent]
        [MaxLength(20)]
        [Secure]
        public string AdminPassword { get; set; }

        [DefaultValue(false)]
        public bool AllowUnrestrictedAccessToTimeClockTimeCard { get { return GetField<bool>(); } set { SetField(value); } }

        [NonPersistent]
        [MaxLength(20)]
        [Secure]
        public string ConfirmAdminPassword { get; set; }

        [Size(30)]
        public string CustomFieldName1
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Size(30)]
        public string CustomFieldName2
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Size(30)]
        public string CustomFieldName3
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Size(30)]
        public string CustomFieldName4
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [Size(30)]
        public string CustomFieldName5
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool EnableBiometricIdentificationInTimeClock
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// True only in Commercial mode with a non-empty MobileEMail, the same pair ValidateFields
        /// requires.
        /// </summary>
        public bool IsCommercialMobileConfigured { get { return MobileMode == SettingsMobileModes.Commercial && !MobileEMail.IsEmptyOrNull(); } }

        [Size(254)]
        public string MobileEMail
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        public SettingsMobileModes MobileMode
        {
            get { return GetField<SettingsMobileModes>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool PreventImmediatePunch
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Returns 0 when throttling is off. Otherwise it converts the full tick count, so it
        /// equals the time-of-day seconds only after Fix has moved the value onto
        /// DateTime.MinValue's date; 10 seconds past the minimum gives 10.
        /// </summary>
        public int PreventImmediatePunchSeconds
        {
            get
            {
                if (!PreventImmediatePunch) return 0;
                return (int)TimeSpan.FromTicks(PreventImmediatePunchTime.Ticks).TotalSeconds;
            }
        }

        [ValueConverter(typeof(DateTimeValueConverter))]
        public DateTime PreventImmediatePunchTime { get { return GetField<DateTime>(); } set { SetField(value); } }

        [Size(30)]
        public string SorterName1 { get { return GetField<string>(); } set { SetField(value); } }

        [Size(30)]
        public string SorterName2 { get { return GetField<string>(); } set { SetField(value); } }

        [Size(30)]
        public string SorterName3 { get { return GetField<string>(); } set { SetField(value); } }

        [Size(30)]
        public string SorterName4 { get { return GetField<string>(); } set { SetField(value); } }

        [Size(30)]
        public string SorterName5 { get { return GetField<string>(); } set { SetField(value); } }

        [DefaultValue(true)]
        public bool TimeClockStatistics
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [Size(2)]
        [AllowedRange(3, 31)]
        [DefaultValue(14)]
        public int TimeClockStatisticsDays
        {
            get { return GetField<int>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Stored as a reference column named IDTimeClockTimeCard. ValidateFields clears
        /// AllowUnrestrictedAccessToTimeClockTimeCard whenever this is null.
        /// </summary>
        [Persistent("IDTimeClockTimeCard")]
        public DbTimeCard TimeClockTimeCard { get { return GetField<DbTimeCard>(); } set { SetField(value); } }

        [Size(30)]
        [ValueConverter(typeof(TimeZoneValueConverter))]
        public TimeZone TimeClockTimeZone { get { return GetField<TimeZone>(); } set { SetField(value); } }

        /// <summary>
        /// Only indexes 1 to 5 name an existing property: trimming the trailing digits of
        /// CustomFieldName1 and appending the index turns 4 into CustomFieldName4.
        /// </summary>
        public string CustomFieldName(int index)
        {
            return this.GetMemberValue<string>(nameof(CustomFieldName1).TrimEndDigits() + index.ToString());
        }

        /// <summary>
        /// Writes through reflection using the same name rule; the constructor uses it to fill all
        /// five defaults.
        /// </summary>
        public void CustomFieldName(int index, string value)
        {
            Mirror.SetValue(this, nameof(CustomFieldName1).TrimEndDigits() + index.ToString(), value);
        }

        public override void Fix()
        {
            if (PreventImmediatePunch)
            {
                // new DateTime(ticks) keeps only the time of day on DateTime.MinValue's date, so a
                // value at 00:00:10 on any date becomes the minimum plus 10 seconds.
                PreventImmediatePunchTime = new DateTime(PreventImmediatePunchTime.TimeOfDay.Ticks);

                // A zero interval is raised to one second, and one of an hour or more is capped at
                // 59 minutes and 59 milliseconds. For example, 1 h 30 min becomes 59 min 0.059 s,
                // which PreventImmediatePunchSeconds reports as 3540.
                if (PreventImmediatePunchTime.TimePart() == DateTime.MinValue)
                {

                    PreventImmediatePunchTime = DateTime.MinValue.AddSeconds(1);
                }
                else if (TimeSpan.FromTicks(PreventImmediatePunchTime.TimePart().Ticks).TotalHours >= 1)
                {

                    PreventImmediatePunchTime = DateTime.MinValue.AddMinutes(59).AddMilliseconds(59);
                }
            }
            else
            {
                // With throttling off, the stored time resets to the 10-second default, so turning
                // it back on starts from that value.
                PreventImmediatePunchTime = DateTime.MinValue.AddSeconds(10);
            }

            // Niling dependent variables if default is required.
            if (!TimeClockStatistics)
            {
                // 3 is the lower bound of the allowed range for TimeClockStatisticsDays.
                TimeClockStatisticsDays = 3;
                TimeClockTimeCard = null;
            }
        }

        /// <summary>
        /// Same name rule as CustomFieldName: index 2 reads SorterName2.
        /// </summary>
        public string SorterName(int index)
        {
            return this.GetMemberValue<string>(nameof(SorterName1).TrimEndDigits() + index.ToString());
        }

        public void SorterName(int index, string value)
        {
            Mirror.SetValue(this, nameof(SorterName1).TrimEndDigits() + index.ToString(), value);
        }

        public override bool ValidateFields()
        {
            // The base result is ignored; the outcome comes from the KnownValidationErrors count
            // at the end.
            base.ValidateFields();

            // Names are keyed by property so errors attach to the right field. If SorterName2 and
            // SorterName4 are both "Puesto", both keys get SorterDuplicated. Grouping uses default
            // string equality, which is case-sensitive, so "Área" and "área" do not count as
            // duplicates.
            Dictionary<string, string> sorterNames = new Dictionary<string, string>();
            for (int i = SorterMinIndex; i <= SorterMaxIndex; i++)
            {
                string propertyName = nameof(SorterName1).TrimEndDigits() + i.ToString();
                sorterNames.Add(propertyName, this.GetMemberValue<string>(propertyName));
            }
            foreach (var result in sorterNames.Where(o => o.Value.IsEmptyOrNull()).Select(o => o.Key)) KnownValidationErrors.Add(result, SettingsValidationErrorReason.SorterEmpty);
            // Duplicates are grouped by value, and the error is added on each property that shares
            // the name. Blank names are reported as empty only.
            foreach (var result in sorterNames.Where(o => !o.Value.IsEmptyOrNull()).GroupBy(o => o.Value).Where(o => o.Count() > 1).SelectMany(o => o.Select(p => p.Key))) KnownValidationErrors.Add(result, SettingsValidationErrorReason.SorterDuplicated);

            // Custom field names go through the same empty and duplicate checks, with their own
            // error reasons.
            Dictionary<string, string> customFieldNames = new Dictionary<string, string>();
            for (int i = CustomFieldMinIndex; i <= CustomFieldMaxIndex; i++)
            {
                string propertyName = nameof(CustomFieldName1).TrimEndDigits() + i.ToString();
                customFieldNames.Add(propertyName, this.GetMemberValue<string>(propertyName));
            }
            foreach (var result in customFieldNames.Where(o => o.Value.IsEmptyOrNull()).Select(o => o.Key)) KnownValidationErrors.Add(result, SettingsValidationErrorReason.CustomFieldEmpty);
            foreach (var result in customFieldNames.Where(o => !o.Value.IsEmptyOrNull()).GroupBy(o => o.Value).Where(o => o.Count() > 1).SelectMany(o => o.Select(p => p.Key))) KnownValidationErrors.Add(result, SettingsValidationErrorReason.CustomFieldDuplicated);

            // The missing address is reported against the MobileEMail property by name.
            if (MobileMode == SettingsMobileModes.Commercial && MobileEMail.IsEmptyOrNull()) KnownValidationErrors.Add(ValidationErrorReason: StandardValidationErrorReason.Empty, Property: "MobileEMail");

            // Validation also changes state: without a time card, unrestricted access to it is
            // switched off.
            if (TimeClockTimeCard == null) AllowUnrestrictedAccessToTimeClockTimeCard = false;

            return KnownValidationErrors.Count == 0;
        }
    }
}

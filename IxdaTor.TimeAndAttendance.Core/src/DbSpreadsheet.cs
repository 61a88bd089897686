/*
 * Stores a named spreadsheet report layout as a DevExpress XPO object: flags for which columns
 * appear, date, time and duration formats, day filtering, event display options, and two lists of
 * field settings kept through a value converter. Fix resets settings that the chosen orientation
 * or an empty field list makes irrelevant, putting them back to the default looked up for each
 * member by name. ValidateFields records missing-data errors in KnownValidationErrors and reports
 * success only when that collection is empty afterwards.
 */
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.Xpo;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    [Persistent("Spreadsheet")]
    public class DbSpreadsheet : PersistentObject
    {
        /// <summary>
        /// Hands this constructor's MethodBase to SetDefaultValueToProperties straight after the
        /// session-bound base is built, before any caller assigns a property.
        /// </summary>
        public DbSpreadsheet(Session session) : base(session)
        {
            this.SetDefaultValueToProperties(MethodBase.GetCurrentMethod());
        }

        [DefaultValue(SpreadsheetBooleanFormat.Default)]
        public SpreadsheetBooleanFormat BooleanFormat
        {
            get { return GetField<SpreadsheetBooleanFormat>(); }
            set { SetField(value); }
        }

        public bool Branch
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool ClearValueZeroCells
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        public bool CompanyShortName
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        public bool CustomField1
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        public bool CustomField2
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        public bool CustomField3
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        public bool CustomField4
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        public bool CustomField5
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Flags combine, so the default asks for the date, abbreviated, with the day of the week.
        /// </summary>
        [DefaultValue(TimeFormats.Date | TimeFormats.Abbreviated | TimeFormats.DayOfWeek)]
        public TimeFormats DateFormat
        {
            get { return GetField<TimeFormats>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Unlimited size because the converter keeps the whole array in a single column; Fix and
        /// ValidateFields treat a null array differently, see there.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        [ValueConverter(typeof(ReportFieldSettingsValueConverter))]
        public ReportFieldSettings[] DayFields
        {
            get { return GetField<ReportFieldSettings[]>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Core.DayFilters names the enum explicitly, because inside this class a bare DayFilters
        /// would also match the property below.
        /// </summary>
        [DefaultValue(Core.DayFilters.All)]
        public DayFilters DayFilters
        {
            get { return GetField<DayFilters>(); }
            set { SetField(value); }
        }

        [DefaultValue(ReportDayFiltersMode.IncludeAll)]
        public ReportDayFiltersMode DayFiltersMode
        {
            get { return GetField<ReportDayFiltersMode>(); }
            set { SetField(value); }
        }

        [DefaultValue(false)]
        public bool EventLatLng
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool EventSourceIdentifierOrPlace
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool EventSourceType
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [DefaultValue(SpreadsheetEventVisibilities.All)]
        public SpreadsheetEventVisibilities EventVisibility
        {
            get { return GetField<SpreadsheetEventVisibilities>(); }
            set { SetField(value); }
        }

        [DefaultValue(SpreadsheetEventSources.All)]
        public SpreadsheetEventSources EventSource
        {
            get { return GetField<SpreadsheetEventSources>(); }
            set { SetField(value); }
        }

        [DefaultValue(false)]
        public bool ExcludeUnattendedRestDays
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [DefaultValue("")]
        [Size(500)]
        public string FreeText
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool GeolocationHyperlinks
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Both are derived from Orientation and have no setter.
        /// </summary>
        public bool IsHorizontalOrientation => Orientation == SpreadsheetOrientation.Horizontal;
        public bool IsVerticalOrientation => Orientation == SpreadsheetOrientation.Vertical;

        [DefaultValue(true)]
        public bool MergeTotalFieldsIntoDayFields
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Unique, required and at most 80 characters; ToString returns this value.
        /// </summary>
        [Indexed(Unique = true)]
        [Required]
        [Size(80)]
        public string Name
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [DefaultValue(SpreadsheetOrientation.Vertical)]
        public SpreadsheetOrientation Orientation
        {
            get { return GetField<SpreadsheetOrientation>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool Period
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        public bool Sorter1
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        public bool Sorter2
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        public bool Sorter3
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        public bool Sorter4
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        public bool Sorter5
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool SpreadsheetName
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [DefaultValue(TimeFormats.Time | TimeFormats.Long | TimeFormats.TimeZone)]
        public TimeFormats TimeFormat
        {
            get { return GetField<TimeFormats>(); }
            set { SetField(value); }
        }

        [DefaultValue(TimeFormats.Number | TimeFormats.Hours | TimeFormats.Minutes)]
        public TimeFormats TimeSpanFormat
        {
            get { return GetField<TimeFormats>(); }
            set { SetField(value); }
        }

        [Size(SizeAttribute.Unlimited)]
        [ValueConverter(typeof(ReportFieldSettingsValueConverter))]
        public ReportFieldSettings[] TotalFields
        {
            get { return GetField<ReportFieldSettings[]>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Brings dependent settings back to their member defaults when the choices that give them
        /// meaning are switched off, so stale values do not linger in storage.
        /// </summary>
        public override void Fix()
        {
            var type = GetType();
            // Horizontal layouts reset EventVisibility; with its default All, the next test then
            // passes only through the orientation check.
            if (IsHorizontalOrientation)
            {
                EventVisibility = (SpreadsheetEventVisibilities)type.GetDefaultValueOfMember(nameof(EventVisibility));
            }
            // Event detail columns (coordinates, source, identifier or place, source type) matter
            // only when events are shown vertically.
            if (IsHorizontalOrientation || EventVisibility == SpreadsheetEventVisibilities.None)
            {
                EventLatLng = (bool)type.GetDefaultValueOfMember(nameof(EventLatLng));
                EventSource = (SpreadsheetEventSources)type.GetDefaultValueOfMember(nameof(EventSource));
                EventSourceIdentifierOrPlace = (bool)type.GetDefaultValueOfMember(nameof(EventSourceIdentifierOrPlace));
                EventSourceType = (bool)type.GetDefaultValueOfMember(nameof(EventSourceType));
            }
            // Under IncludeAll a narrower filter would be ignored anyway, so it is widened to All.
            if (DayFiltersMode == ReportDayFiltersMode.IncludeAll)
            {
                DayFilters = DayFilters.All;
            }
            // Only an empty array triggers this: with a null DayFields, ?.Length yields null, null
            // == 0 is false, and the value is kept.
            if (DayFields?.Length == 0)
            {
                ExcludeUnattendedRestDays = (bool)type.GetDefaultValueOfMember(nameof(ExcludeUnattendedRestDays));
            }

            // Merging needs both lists; either one being empty (not null) resets the merge flag.
            if (DayFields?.Length == 0 || TotalFields?.Length == 0)
            {
                MergeTotalFieldsIntoDayFields = (bool)type.GetDefaultValueOfMember(nameof(MergeTotalFieldsIntoDayFields));
            }
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Runs the base checks first, then adds this layout's own rules, and reports success only
        /// when KnownValidationErrors holds no entry.
        /// </summary>
        public override bool ValidateFields()
        {
            base.ValidateFields();
            if (IsVerticalOrientation)
            {
                if (EventVisibility == SpreadsheetEventVisibilities.None || EventSource == SpreadsheetEventSources.None)
                {
                    // Here null counts as empty, unlike in Fix. Example: Vertical, EventVisibility
                    // None, DayFields null and TotalFields empty give 0 == 0 twice, so the layout
                    // would show nothing and MissingFields is recorded with no member key.
                    if ((DayFields?.Length ?? 0) == 0 && (TotalFields?.Length ?? 0) == 0)
                    {
                        KnownValidationErrors.Add(null, ReportValidationErrorReason.MissingFields);
                    }
                }
            }
            // IncludeSome with no filter selected would match no day, so the error is keyed to
            // DayFilters.
            if (DayFiltersMode == ReportDayFiltersMode.IncludeSome && DayFilters == DayFilters.None)
            {
                KnownValidationErrors.Add(nameof(DayFilters), ReportValidationErrorReason.MissingData);
            }
            // Any entry present at this point fails validation, whichever check added it.
            return !KnownValidationErrors.Any();
        }
    }
}

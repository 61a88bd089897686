/*
 * Stores one printable time card layout as a persisted object: header options, per-day columns,
 * total fields, footer, margins and paper size. The constructor clears header options for product
 * features that are off, fills TotalFields with a country-filtered default list and sets a
 * localized footer sentence. Fix then brings dependent settings back to their defaults when the
 * per-day section is off, and ValidateFields adds to KnownValidationErrors and reports whether
 * that collection is empty. The index-based sorter and custom field accessors build property names
 * from a prefix plus a number, so they rely on the HeaderSorterN and HeaderCustomFieldN naming.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.Xpo;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    /// <summary>
    /// As the attribute states, references to a deleted time card are set to null.
    /// </summary>
    [Persistent("TimeCard")]
    [SetToNullWhereverInUseIfDeleted]
    public class DbTimeCard : PersistentObject
    {
        public DbTimeCard(Session session) : base(session)
        {
            // Header options for product features that are turned off are forced off at creation,
            // so a new card never shows them.
            if (!ProductFeature.Branch)
            {
                // The ProductFeature flags are read only here, at creation; nothing else in this
                // class clears these header options when a feature is off.
                HeaderBranch = false;
            }
            if (!ProductFeature.Company)
            {
                HeaderCompanyAddress = false;
                HeaderCompanyLogo = false;
                HeaderCompanyName = false;
            }
            if (!ProductFeature.Sorter)
            {
                // Indexes 1 to 5 map to HeaderSorter1 to HeaderSorter5 by name.
                for (int i = 1; i <= 5; i++)
                    SetHeaderSorter(i, false);
            }
            // ToArray takes a snapshot. The source is a lazy iterator that creates new settings
            // objects and checks the country again each time it is enumerated.
            TotalFields = TotalFieldsDefaultValue.ToArray();
            // The default footer text is passed through localization.
            FooterFreeText = Local.GetString("Al firmar este documento el empleado declara estar conforme con la información en él presentada y no se reserva reclamación posterior alguna.");
        }

        /// <summary>
        /// Yields the standard total fields in the listed order, skipping any field not compatible
        /// with the product's country. Each enumeration creates new ReportFieldSettings instances.
        /// </summary>
        public static IEnumerable<ReportFieldSettings> TotalFieldsDefaultValue
        {
            // Because the getter is an iterator, none of this body runs until the result is
            // enumerated, so Product.Country is read at enumeration time, not at property access.
            get
            {
                // Twelve candidates; their order here becomes the order of TotalFields. If, for
                // example, one of them is not compatible with the country, eleven settings come
                // back in the remaining order.
                var fields = new TotalReportField[]
                {
                    TotalReportField.AbsenceCount,
                    TotalReportField.BalanceTime,
                    TotalReportField.Overtime,
                    TotalReportField.DelayCount,
                    TotalReportField.DelayTime,
                    TotalReportField.Overtime2,
                    TotalReportField.EarlyLeaveCount,
                    TotalReportField.EarlyLeaveTime,
                    TotalReportField.Overtime3,
                    TotalReportField.IsPunctualityReward,
                    TotalReportField.IsAttendanceReward,
                    TotalReportField.IsAttendanceAndPunctualityReward,
                };
                foreach (var @field in fields)
                {
                    if (ReportFieldCountryAttribute.IsCountryCompatible(@field, Product.Country))
                    {
                        // The enum cast turns each TotalReportField into the ReportField type that
                        // ReportFieldSettings takes, by numeric value.
                        yield return new ReportFieldSettings((ReportField)@field);
                    }
                }
            }
        }

        [DefaultValue(true)]
        public bool DayBalanceTime
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool DayDelay
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Main switch for the per-day section. When it is false, Fix resets the other Day flags
        /// and the filter mode, but this flag itself is left as it is.
        /// </summary>
        [DefaultValue(true)]
        public bool DayDetails
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool DayEarlyLeave
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool DayEarlyMealStart
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool DayEvents
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Only takes effect in IncludeSome mode: ValidateFields rejects None there, and Fix forces
        /// All under IncludeAll.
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

        [DefaultValue(true)]
        public bool DayLateMealEnd
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool DayOvertime
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool DayPermission
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool DayWorkableTime
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool DayWorkedTime
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Has no DefaultValue. The constructor assigns the localized sentence instead, and the
        /// stored text has a 500-character size.
        /// </summary>
        [Size(500)]
        public string FooterFreeText
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// With no DefaultValue attribute this flag starts as false, the CLR default for bool.
        /// </summary>
        public bool FooterPageInfo
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Cleared by the constructor when the branch feature is off.
        /// </summary>
        public bool HeaderBranch
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Together with the logo and name options below, cleared by the constructor when the
        /// company feature is off.
        /// </summary>
        public bool HeaderCompanyAddress
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        public bool HeaderCompanyLogo
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Defaults to true, but the constructor sets it to false when the company feature is off.
        /// </summary>
        [DefaultValue(true)]
        public bool HeaderCompanyName
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// HeaderCustomField1 to HeaderCustomField5 are also read by number through
        /// HeaderCustomField(int).
        /// </summary>
        public bool HeaderCustomField1
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        public bool HeaderCustomField2
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        public bool HeaderCustomField3
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        public bool HeaderCustomField4
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        public bool HeaderCustomField5
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [DefaultValue("")]
        [Size(500)]
        public string HeaderFreeText
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool HeaderPeriod
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Sorters 1 to 3 default to true and 4 and 5 do not. All five are cleared by the
        /// constructor when the sorter feature is off.
        /// </summary>
        [DefaultValue(true)]
        public bool HeaderSorter1
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool HeaderSorter2
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool HeaderSorter3
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        public bool HeaderSorter4
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        public bool HeaderSorter5
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [DefaultValue(false)]
        public bool HeaderTimeCardName
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// The margins default to 10 and are limited to 0–50.
        /// </summary>
        [DefaultValue(10)]
        [AllowedRange(0, 50)]
        public int MarginBottom
        {
            get { return GetField<int>(); }
            set { SetField(value); }
        }

        [DefaultValue(10)]
        [AllowedRange(0, 50)]
        public int MarginLeft
        {
            get { return GetField<int>(); }
            set { SetField(value); }
        }

        [DefaultValue(10)]
        [AllowedRange(0, 50)]
        public int MarginRight
        {
            get { return GetField<int>(); }
            set { SetField(value); }
        }

        [DefaultValue(10)]
        [AllowedRange(0, 50)]
        public int MarginTop
        {
            get { return GetField<int>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// Must be present and unique among time cards, with at most 50 characters.
        /// </summary>
        [Indexed(Unique = true)]
        [Required]
        [Size(50)]
        public string Name
        {
            get { return GetField<string>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// PaperKind comes from System.Drawing.Printing, and a new layout defaults to Letter.
        /// </summary>
        [DefaultValue(PaperKind.Letter)]
        public PaperKind PaperKind
        {
            get { return GetField<PaperKind>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool Signature
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// The constructor fills this with a snapshot of TotalFieldsDefaultValue, which Fix does
        /// not touch.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        [ValueConverter(typeof(ReportFieldSettingsValueConverter))]
        public ReportFieldSettings[] TotalFields
        {
            get { return GetField<ReportFieldSettings[]>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool TotalIncludeDecimalFormat
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool TotalWorkedTime
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        [DefaultValue(true)]
        public bool TotalWorkedTimePercent
        {
            get { return GetField<bool>(); }
            set { SetField(value); }
        }

        /// <summary>
        /// When day details are off, every per-day option returns to its default and the filter
        /// mode returns to IncludeAll. The mode is reset before the check below, so the filters
        /// then become All too.
        /// </summary>
        public override void Fix()
        {
            // GetType gives the runtime type, so defaults are looked up on the actual class of the
            // object, including any subclass attributes.
            var type = GetType();
            if (!DayDetails)
            {
                DayBalanceTime = (bool)type.GetDefaultValueOfMember(nameof(DayBalanceTime));
                DayDelay = (bool)type.GetDefaultValueOfMember(nameof(DayDelay));
                DayEarlyLeave = (bool)type.GetDefaultValueOfMember(nameof(DayEarlyLeave));
                DayEarlyMealStart = (bool)type.GetDefaultValueOfMember(nameof(DayEarlyMealStart));
                DayEvents = (bool)type.GetDefaultValueOfMember(nameof(DayEvents));
                DayLateMealEnd = (bool)type.GetDefaultValueOfMember(nameof(DayLateMealEnd));
                DayOvertime = (bool)type.GetDefaultValueOfMember(nameof(DayOvertime));
                DayWorkableTime = (bool)type.GetDefaultValueOfMember(nameof(DayWorkableTime));
                DayWorkedTime = (bool)type.GetDefaultValueOfMember(nameof(DayWorkedTime));
                DayPermission = (bool)type.GetDefaultValueOfMember(nameof(DayPermission));
                // Assigned directly instead of through a default lookup. This must happen before
                // the check below so that the filters are also reset in the same call.
                DayFiltersMode = ReportDayFiltersMode.IncludeAll;
            }
            // IncludeAll ignores the filter set, so it is kept at All.
            if (DayFiltersMode == ReportDayFiltersMode.IncludeAll)
            {
                DayFilters = DayFilters.All;
            }
        }

        /// <summary>
        /// Builds the property name from the index, for example 3 gives "HeaderSorter3". Only 1 to
        /// 5 name an existing property.
        /// </summary>
        public bool GetHeaderSorter(int index)
        {
            // TrimEndDigits turns "HeaderSorter1" into the prefix "HeaderSorter", and nameof keeps
            // that prefix in step if the property is renamed. An index such as 0 or 6 builds a
            // name with no property, and the outcome then depends on GetMemberValue.
            return this.GetMemberValue<bool>(nameof(HeaderSorter1).TrimEndDigits() + index);
        }

        /// <summary>
        /// Same naming scheme: 2 reads HeaderCustomField2.
        /// </summary>
        public bool HeaderCustomField(int index)
        {
            // The prefix is taken from HeaderCustomField1 in the same way, so index 5 reads
            // HeaderCustomField5.
            return this.GetMemberValue<bool>(nameof(HeaderCustomField1).TrimEndDigits() + index);
        }

        /// <summary>
        /// Adds nothing to the base behaviour and only passes the call on.
        /// </summary>
        public override void Kill()
        {
            base.Kill();
        }

        /// <summary>
        /// Writes through the same name scheme as GetHeaderSorter. Only 1 to 5 name an existing
        /// property.
        /// </summary>
        public void SetHeaderSorter(int index, bool value)
        {
            // The constructor uses this with false for indexes 1 to 5 to clear every sorter
            // option.
            SetMemberValue(nameof(HeaderSorter1).TrimEndDigits() + index, value);
        }

        public override string ToString()
        {
            // Returns null for a card whose Name has not been set yet.
            return Name;
        }

        /// <summary>
        /// IncludeSome needs at least one day filter selected. The result depends only on
        /// KnownValidationErrors.
        /// </summary>
        public override bool ValidateFields()
        {
            // Called first so the base checks add their errors before this one. Its return value
            // is discarded because only the collection is checked at the end.
            base.ValidateFields();
            if (DayFiltersMode == ReportDayFiltersMode.IncludeSome && DayFilters == DayFilters.None)
            {
                // The error is keyed by the property name so it can be linked to DayFilters. The
                // whole-object error in DbSpreadsheet uses a null key instead.
                KnownValidationErrors.Add(nameof(DayFilters), ReportValidationErrorReason.MissingData);
            }
            // Returns true only when neither the base checks nor this method added an error.
            return !KnownValidationErrors.Any();
        }
    }
}

/*
 * Turns attendance reports into a sorted list of payroll export values, and holds each employee's
 * payroll settings, which decide which values are exported and under what code. The static
 * constructor collects every public Payroll property marked with XmlAttribute. The concrete
 * subclass's PayrollTypeAttribute then picks which per-format attribute on those properties
 * applies. Load walks the rewards reports and then the main reports, and adds a value only when
 * the employee's settings object for this payroll type has that item configured. Before per-day
 * values are emitted, overtime, absences, partial absence and delay from days outside the export
 * interval are moved onto days inside it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.PayrollExport
{
    /// <summary>
    /// Each concrete subclass must declare a PayrollTypeAttribute, which the instance constructor
    /// reads.
    /// </summary>
    public abstract class Payroll : ICloneable
    {
        /// <summary>
        /// Keyed by property name, it holds the public instance properties declared on Payroll that
        /// carry XmlAttribute. A new setting must carry that attribute for Load, Reset and
        /// GetConfigOfProperty to find it, and an unknown name makes the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        public static readonly Dictionary<string, PropertyInfo> EmployeeConfigProperties;
        /// <summary>
        /// The attribute class, taken from the subclass's PayrollTypeAttribute, that
        /// GetConfigOfProperty looks for on each property. This is how one set of properties serves
        /// several payroll formats.
        /// </summary>
        private readonly Type ConfigType;

        /// <summary>
        /// A mutable copy of one ReportDay's time figures, so the redistribution helpers can move
        /// overtime, balance and delay between days without changing the reports. Date is the day
        /// the value is exported under, which can differ from the ReportDay that produced it.
        /// SourceDays records those ReportDays and is handed to the ExportValue in Load.
        /// </summary>
        [DebuggerDisplay("{Date}")]
        private class DayAttendanceInfo
        {
            public DayAttendanceInfo(ReportDay day)
            {
                // Starts with the copied day as its only source; the move helpers later clear this
                // set or add to it.
                this.SourceDays = new HashSet<ReportDay> { day };

                this.BalanceTime = day.BalanceTime;
                this.Date = day.Date;
                this.DelayTime = day.DelayTime;
                this.Overtime = day.Overtime;
                this.Overtime2 = day.Overtime2;
                this.Overtime3 = day.Overtime3;
                this.WorkableTime = day.WorkableTime;
                this.WorkedTime = day.WorkedTime;
            }

            // This constructor is needed when the Date property must set to something other than the date of the day
            public DayAttendanceInfo(ReportDay day, DateTime date)
                : this(day)
            {
                this.Date = date;
            }

            public TimeSpan BalanceTime { get; set; }
            public DateTime Date { get; set; }
            public TimeSpan DelayTime { get; set; }
            public TimeSpan Overtime { get; set; }
            public TimeSpan Overtime2 { get; set; }
            public TimeSpan Overtime3 { get; set; }
            public ISet<ReportDay> SourceDays { get; }
            public TimeSpan WorkableTime { get; set; }
            public TimeSpan WorkedTime { get; set; }
        }

        /// <summary>
        /// Filled and sorted by Load. It is hidden from property grids and from XML, and because it
        /// has no XmlAttribute it is not part of EmployeeConfigProperties.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public BindingList<ExportValue> ExportValues { get; private set; }

        /// <summary>
        /// Both are set only by Load and are protected so derived classes can read them.
        /// ExportSettings.Interval bounds IsInPayrollInterval, so day filtering needs Load to have
        /// assigned it first.
        /// </summary>
        protected ExportSettings ExportSettings { get; private set; }
        protected Interval MainReportsInterval { get; private set; }

        /// <summary>
        /// Each setting carries one attribute per payroll format it applies to. GetConfigOfProperty
        /// picks the one matching ConfigType, and that attribute's ValidationMask and DefaultValue
        /// feed IsValueValid and Reset. A setting for which isConfigured in Load is false produces
        /// no export value.
        /// </summary>
        [Category("Premios")]
        [DisplayName("Premio de asistencia y puntualidad")]
        [NOI(@"P\d\d\d")]
        [CONTPAQiNominas(@"^[\p{L}0-9\(\) ]{1,45}(:(0|[1-9]\d*)?(\.\d+)?(?<=\d))?$")]
        [ZalleRexNomina(@"[\p{L}0-9\(\) ]{1,5}", "P009")]
        [XmlAttribute]
        public string AttendanceAndPunctualityReward { get; set; }

        [Category("Premios")]
        [DisplayName("Premio de asistencia")]
        [NOI(@"P\d\d\d", "P015")]
        [CONTPAQiNominas(@"^[\p{L}0-9\(\) ]{1,45}(:(0|[1-9]\d*)?(\.\d+)?(?<=\d))?$")]
        [ZalleRexNomina(@"[\p{L}0-9\(\) ]{1,5}", "P007")]
        [XmlAttribute]
        public string AttendanceReward { get; set; }

        [Category("Asistencia")]
        [DisplayName("Falta")]
        [NOI(@"[12]?\d", "2")]
        [CONTPAQiNominas(@"^[\p{L}0-9\(\) ]{1,45}$", "FINJ")]
        [ZalleRexNomina(@"[\p{L}0-9\(\) ]{1,5}", "DSC20")]
        [XmlAttribute]
        public string DayAbsence { get; set; }

        /// <summary>
        /// This setting has only a CONTPAQiNominas attribute, so GetConfigOfProperty returns null
        /// for it under any other ConfigType.
        /// </summary>
        [Category("Puntualidad")]
        [DisplayName("Tiempo de retardo")]
        [CONTPAQiNominas(@"^[\p{L}0-9\(\) ]{1,45}$", "RET")]
        [XmlAttribute]
        public string DayDelayTime { get; set; }

        [Category("Asistencia")]
        [DisplayName("Incapacidad")]
        [NOI(@"[12]?\d", "1")]
        [CONTPAQiNominas(@"^[\p{L}0-9\(\) ]{1,45}$", "INC")]
        [ZalleRexNomina(@"[\p{L}0-9\(\) ]{1,5}", "DSC06")]
        [XmlAttribute]
        public string DayDisabilityLeavePermissionApplied { get; set; }

        [Category("Tiempo extra")]
        [DisplayName("Tiempo extra general por día")]
        [CONTPAQiNominas(@"^[\p{L}0-9\(\) ]{1,45}$", "HE1")]
        [XmlAttribute]
        public string DayOvertime { get; set; }

        [Category("Tiempo extra")]
        [DisplayName("Tiempo extra doble por día")]
        [CONTPAQiNominas(@"^[\p{L}0-9\(\) ]{1,45}$", "HE2")]
        [XmlAttribute]
        public string DayOvertime2 { get; set; }

        [Category("Tiempo extra")]
        [DisplayName("Tiempo extra triple por día")]
        [CONTPAQiNominas(@"^[\p{L}0-9\(\) ]{1,45}$", "HE3")]
        [XmlAttribute]
        public string DayOvertime3 { get; set; }

        [Category("Asistencia")]
        [DisplayName("Falta parcial")]
        [NOI(@"[12]?\d", "2")]
        [XmlAttribute]
        public string DayPartialAbsence { get; set; }

        [Category("Asistencia")]
        [DisplayName("Tiempo en contra")]
        [CONTPAQiNominas(@"^[\p{L}0-9\(\) ]{1,45}$")]
        [XmlAttribute]
        public string LackingBalanceTime { get; set; }

        [Category("Asistencia")]
        [DisplayName("Falta parcial")]
        [ZalleRexNomina(@"[\p{L}0-9\(\) ]{1,5}", "DSC04")]
        [XmlAttribute]
        public string DayPartialAbsenceTime { get; set; }

        [Category("Puntualidad")]
        [DisplayName("Número de retardos")]
        [NOI(@"[PD]\d\d\d")]
        [CONTPAQiNominas(@"^[\p{L}0-9\(\) ]{1,45}$")]
        [ZalleRexNomina(@"[\p{L}0-9\(\) ]{1,5}", "DSC12")]
        [XmlAttribute]
        public string DelayCount { get; set; }

        [Category("Puntualidad")]
        [DisplayName("Salidas antes de tiempo")]
        [NOI(@"[PD]\d\d\d")]
        [CONTPAQiNominas(@"^[\p{L}0-9\(\) ]{1,45}$")]
        [XmlAttribute]
        public string EarlyLeaveCount { get; set; }

        [DisplayName("Clave de trabajador")]
        [NOI(@"\w{1,10}")]
        [CONTPAQiNominas(@"^[\p{L}0-9\(\) #]{1,7}$")]
        [ZalleRexNomina(@"\d{1,9}")]
        [XmlAttribute]
        public string EmployeeIdentifier { get; set; }

        [Category("Puntualidad")]
        [DisplayName("Retardos en regreso de comida")]
        [NOI(@"[PD]\d\d\d")]
        [CONTPAQiNominas(@"^[\p{L}0-9\(\) ]{1,45}$")]
        [XmlAttribute]
        public string LateMealEndCount { get; set; }

        [Category("Tiempo extra")]
        [DisplayName("Tiempo extra doble")]
        [NOI(@"P\d\d\d", "P003")]
        [ZalleRexNomina(@"[\p{L}0-9\(\) ]{1,5}", "P002")]
        [XmlAttribute]
        public string Overtime2 { get; set; }

        [Category("Tiempo extra")]
        [DisplayName("Tiempo extra triple")]
        [NOI(@"P\d\d\d", "P005")]
        [ZalleRexNomina(@"[\p{L}0-9\(\) ]{1,5}", "P003")]
        [XmlAttribute]
        public string Overtime3 { get; set; }

        [Category("Premios")]
        [DisplayName("Premio de puntualidad")]
        [NOI(@"P\d\d\d", "P016")]
        [CONTPAQiNominas(@"^[\p{L}0-9\(\) ]{1,45}(:(0|[1-9]\d*)?(\.\d+)?(?<=\d))?$", "Bono puntualidad (Valor)")]
        [ZalleRexNomina(@"[\p{L}0-9\(\) ]{1,5}", "P008")]
        [XmlAttribute]
        public string PunctualityReward { get; set; }

        [Category("Asistencia")]
        [DisplayName("Primas dominicales")]
        [NOI(@"P\d\d\d", "P019")]
        [CONTPAQiNominas(@"^[\p{L}0-9\(\) ]{1,45}$", "Prima dominical (Valor)")]
        [ZalleRexNomina(@"[\p{L}0-9\(\) ]{1,5}", "P010")]
        [XmlAttribute]
        public string SundayPremium { get; set; }

        [Category("Vacaciones")]
        [DisplayName("Vacaciones")]
        [NOI(@"P\d\d\d", "P010")]
        [CONTPAQiNominas(@"^[\p{L}0-9\(\) ]{1,45}$")]
        [ZalleRexNomina(@"[\p{L}0-9\(\) ]{1,5}", "P004")]
        [XmlAttribute]
        public string VacationsPermissionAppliedCount { get; set; }

        [Category("Vacaciones")]
        [DisplayName("Factor de prima vacacional")]
        [NOI(@"^\d{0,2}[\.]?\d{0,4}$", 0.25)]
        [XmlAttribute]
        public double VacationsPremiumFactor { get; set; }

        /// <summary>
        /// Text holding a name followed by a colon and a factor. Load splits it on the colon and
        /// multiplies the factor by the employee's vacation days.
        /// </summary>
        [Category("Vacaciones")]
        [DisplayName("Factor de prima vacacional")]
        [CONTPAQiNominas(@"^[\p{L}0-9\(\) ]{1,45}(:(0|[1-9]\d*)?(\.\d+)?(?<=\d))?$", "Prima de vacaciones a tiempo (Valor):0.25")]
        [XmlAttribute]
        public string CONTPAQiNominasVacationsPremiumFactor { get; set; }

        /// <summary>
        /// Reads the concrete type's PayrollTypeAttribute, so every subclass must declare one;
        /// without it, reading ConfigType from the null result throws.
        /// </summary>
        protected Payroll()
        {
            ConfigType = GetType().GetCustomAttribute<PayrollTypeAttribute>().ConfigType;
        }

        /// <summary>
        /// Runs once, before the first use of Payroll. It reflects over typeof(Payroll), not the
        /// subclass, so properties declared only on subclasses are never included.
        /// </summary>
        static Payroll()
        {
            EmployeeConfigProperties = new Dictionary<string, PropertyInfo>();

            BindingFlags bindingFlags = BindingFlags.Public | BindingFlags.Instance;
            foreach (PropertyInfo prop in typeof(Payroll).GetProperties(bindingFlags))
            {
                if (prop.IsAttributeDefined<XmlAttributeAttribute>())
                {
                    EmployeeConfigProperties.Add(prop.Name, prop);
                }
            }
        }

        public abstract string Export(FilePath outputDirectory, bool overwrite);

        public static string GetSoftwareName(Type payrollType)
        {
            // Returns null for a null type; a non-null type must carry DisplayNameAttribute.
            return payrollType?.GetCustomAttribute<DisplayNameAttribute>().DisplayName;
        }

        /// <summary>
        /// Creates a throwaway instance only to resolve the attribute for that payroll type, so
        /// payrollType needs a public parameterless constructor for Activator.CreateInstance. Its
        /// EmployeeIdentifier property must also carry an attribute of that type's ConfigType, or
        /// configAttribute is null.
        /// </summary>
        public static bool IsEmployeeIdentifierValid(Type payrollType, string employeeIdentifier)
        {
            Payroll payroll = (Payroll)Activator.CreateInstance(payrollType);
            payroll.EmployeeIdentifier = employeeIdentifier;

            PayrollAttribute configAttribute = payroll.GetConfigOfProperty(nameof(EmployeeIdentifier));

            return employeeIdentifier.IsMatch(configAttribute.ValidationMask);
        }

        /// <summary>
        /// Shallow copy: reference members such as ExportValues and ExportSettings are shared with
        /// the original. The string and double settings can be reassigned on the copy
        /// independently.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Returns the ConfigType attribute on the named property, or null when that property has
        /// no setting for this payroll format. An unknown name throws from the dictionary lookup.
        /// </summary>
        public PayrollAttribute GetConfigOfProperty(string employeeConfigPropertyName)
        {
            PayrollAttribute config = null;

            Attribute attribute = EmployeeConfigProperties[employeeConfigPropertyName].GetCustomAttribute(ConfigType);
            if (attribute != null)
            {
                config = (PayrollAttribute)attribute;
            }

            return config;
        }

        /// <summary>
        /// Filters by the runtime type rather than by ConfigType: a property is kept when any of
        /// its PayrollAttributes has a PayrollType equal to GetType().
        /// </summary>
        public IEnumerable<PropertyInfo> GetRelevantEmployeeConfigProperties()
        {
            return EmployeeConfigProperties.Values
                .Where(
                    o =>
                        o.GetCustomAttributes<PayrollAttribute>()
                            .OfType<PayrollAttribute>()
                            .Any(config => config.PayrollType == GetType()));
        }

        /// <summary>
        /// Null is rejected, but an empty string always passes so a setting can be cleared. A
        /// property with no attribute, or no mask, for this format accepts any value.
        /// </summary>
        public bool IsValueValid(string propertyName, string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            PayrollAttribute attribute = GetConfigOfProperty(propertyName);

            return attribute?.ValidationMask == null || (value.Length == 0 || value.IsMatch(attribute.ValidationMask));
        }

        /// <summary>
        /// Rebuilds ExportValues from scratch on each call. mainReports is required, while
        /// rewardsReports may be null, in which case no reward values are produced.
        /// </summary>
        public void Load(ExportSettings exportSettings, ReportCollection mainReports, ReportCollection rewardsReports)
        {
            this.ExportSettings = exportSettings;

            // A null collection and a collection with no interval both end up as
            // ArgumentNullException.
            Interval mainReportsInterval = mainReports?.ReportRange.Interval;
            if (mainReportsInterval == null)
            {
                throw new ArgumentNullException(nameof(mainReports));
            }
            MainReportsInterval = mainReportsInterval;

            List<ExportValue> sortableResult = new List<ExportValue>();

            // Shared by the lambdas below through closure capture. Each loop assigns the current
            // report's employee before calling them, so each value is read from, and tied to, that
            // employee's settings.
            DbEmployee employee = null;

            // Reads the named Payroll property from the employee's settings object for this
            // runtime type, that is, the code or name configured for that item.
            Func<string, object> getConfigValue =
                propertyName => EmployeeConfigProperties[propertyName].GetValue(
                    employee.PayrollSettings.GetOfType(GetType()));

            Func<string, bool> isConfigured =
                propertyName => !(getConfigValue(propertyName) as string).IsEmptyOrNull();

            // Adds an ExportValue only when the predicate accepts the value and the setting is
            // configured; otherwise it returns null. Callers that set SourceDays on the result
            // pass a predicate that returns true and have already checked isConfigured for the
            // same employee, so the result is non-null there.
            Func<string, object, Func<object, bool>, DateTime, ExportValue> addToResult =
                (propertyName, value, shouldBeAddedFunc, dateTime) =>
                    {
                        if (!shouldBeAddedFunc(value) || !isConfigured(propertyName))
                        {
                            return null;
                        }
                        ExportValue exportValue = new ExportValue(
                            employee,
                            EmployeeConfigProperties[propertyName],
                            getConfigValue(propertyName),
                            dateTime,
                            value);
                        sortableResult.Add(exportValue);
                        return exportValue;
                    };

            // Get and assign attendance and punctuality rewards
            if (rewardsReports != null)
            {
                // Reward flags are booleans; only true flags that have a configured code produce
                // values.
                foreach (Report report in rewardsReports)
                {
                    employee = report.Employee;

                    addToResult(nameof(AttendanceAndPunctualityReward), report.IsAttendanceAndPunctualityReward, o => (bool)o, default(DateTime));
                    addToResult(nameof(AttendanceReward), report.IsAttendanceReward, o => (bool)o, default(DateTime));
                    addToResult(nameof(PunctualityReward), report.IsPunctualityReward, o => (bool)o, default(DateTime));
                }
            }

            // Get and assign other data
            foreach (Report report in mainReports)
            {
                employee = report.Employee;

                // Both sequences are lazy and are filtered again on each enumeration. Each query
                // below that selects DayAttendanceInfo therefore builds new objects, so every
                // block works on its own copies.
                IEnumerable<ReportDay> daysInPayrollInterval = report.Days.Where(IsInPayrollInterval);
                IEnumerable<ReportDay> daysOutsidePayrollInterval = report.Days.Where(o => !IsInPayrollInterval(o));

                // Period totals use default(DateTime), which is DateTime.MinValue. This makes them
                // sort before each employee's per-day values.
                addToResult(nameof(DelayCount), report.DelayCount, o => (int)o > 0, default(DateTime));
                addToResult(nameof(EarlyLeaveCount), report.EarlyLeaveCount, o => (int)o > 0, default(DateTime));
                addToResult(nameof(LateMealEndCount), report.LateMealEndCount, o => (int)o > 0, default(DateTime));
                addToResult(nameof(Overtime2), report.Overtime2, o => ((TimeSpan)o > TimeSpan.Zero), default(DateTime));
                addToResult(nameof(Overtime3), report.Overtime3, o => ((TimeSpan)o > TimeSpan.Zero), default(DateTime));
                // Counts attended Sundays over all of the report's days, not only those inside the
                // payroll interval.
                addToResult(
                    nameof(SundayPremium),
                    report.Days.Count(o => o.IsAttended && o.Date.DayOfWeek == DayOfWeek.Sunday),
                    o => (int)o > 0,
                    default(DateTime));
                addToResult(
                    nameof(VacationsPermissionAppliedCount),
                    report.VacationsPermissionAppliedCount,
                    o => (int)o > 0,
                    default(DateTime));

                // Applies only to the PayrollCONTPAQiNominas subclass, by exact type match.
                if (GetType() == typeof(PayrollCONTPAQiNominas))
                {
                    double vacationsPremiumFactor;
                    string vacationsPremiumFactorText = employee.PayrollSettings.CONTPAQiNominas.CONTPAQiNominasVacationsPremiumFactor;

                    // Falls back to 0.25 when the text is blank, has no colon, or the part after
                    // the first colon (up to any second colon) does not parse under the current
                    // culture. Example: "Premium:0.5" with 3 vacation days gives 1.5, while
                    // "Premium" alone gives 0.75.
                    if (string.IsNullOrWhiteSpace(vacationsPremiumFactorText)
                        || !vacationsPremiumFactorText.Contains(':')
                        || !double.TryParse(vacationsPremiumFactorText.Split(':')[1], out vacationsPremiumFactor))
                    {
                        vacationsPremiumFactor = 0.25;
                    }

                    double vacationsPremiumSum = vacationsPremiumFactor * report.VacationsPermissionAppliedCount;

                    // Exports the computed sum, not the factor, and only when the sum is positive.
                    addToResult(nameof(CONTPAQiNominasVacationsPremiumFactor), vacationsPremiumSum, o => (double)o > 0, default(DateTime));
                }

                // Assign {report}.Overtime if its relevant config property is not empty, similarly for Overtime2 and Overtime3
                if (isConfigured(nameof(DayOvertime)))
                {
                    // The pool is attended days inside the interval without this overtime kind;
                    // the destinations are inside days that have it. Each outside overtime day
                    // takes over the earliest remaining pool day, so its overtime is reported
                    // under an inside date.
                    List<DayAttendanceInfo> daysInPayrollIntervalWithoutOvertime = (from o in daysInPayrollInterval
                                                                                    where o.IsAttended && !o.IsOvertime
                                                                                    select new DayAttendanceInfo(o)).ToList();

                    List<DayAttendanceInfo> daysInPayrollIntervalWithOvertime = (from o in daysInPayrollInterval
                                                                                 where o.IsOvertime
                                                                                 select new DayAttendanceInfo(o)).ToList();

                    MoveOvertimeDays(daysOutsidePayrollInterval.Where(o => o.IsOvertime), daysInPayrollIntervalWithOvertime, daysInPayrollIntervalWithoutOvertime);

                    // Emits one dated value per destination; its SourceDays names the ReportDay
                    // the overtime actually came from.
                    foreach (DayAttendanceInfo dayAttendanceInfo in daysInPayrollIntervalWithOvertime)
                    {
                        addToResult(nameof(DayOvertime), dayAttendanceInfo.Overtime, _ => true, dayAttendanceInfo.Date)
                            .SourceDays = dayAttendanceInfo.SourceDays;
                    }
                }

                // Same scheme as the block above, applied to the second overtime kind.
                if (isConfigured(nameof(DayOvertime2)))
                {
                    List<DayAttendanceInfo> daysInPayrollIntervalWithoutOvertime2 = (from o in daysInPayrollInterval
                                                                                     where o.IsAttended && !o.IsOvertime2
                                                                                     select new DayAttendanceInfo(o)).ToList();

                    List<DayAttendanceInfo> daysInPayrollIntervalWithOvertime2 = (from o in daysInPayrollInterval
                                                                                  where o.IsOvertime2
                                                                                  select new DayAttendanceInfo(o)).ToList();

                    MoveOvertimeDays(daysOutsidePayrollInterval.Where(o => o.IsOvertime2), daysInPayrollIntervalWithOvertime2, daysInPayrollIntervalWithoutOvertime2);

                    foreach (DayAttendanceInfo dayAttendanceInfo in daysInPayrollIntervalWithOvertime2)
                    {
                        addToResult(nameof(DayOvertime2), dayAttendanceInfo.Overtime2, _ => true, dayAttendanceInfo.Date)
                            .SourceDays = dayAttendanceInfo.SourceDays;
                    }
                }

                // Same scheme again, applied to the third overtime kind.
                if (isConfigured(nameof(DayOvertime3)))
                {
                    List<DayAttendanceInfo> daysInPayrollIntervalWithoutOvertime3 = (from o in daysInPayrollInterval
                                                                                     where o.IsAttended && !o.IsOvertime3
                                                                                     select new DayAttendanceInfo(o)).ToList();

                    List<DayAttendanceInfo> daysInPayrollIntervalWithOvertime3 = (from o in daysInPayrollInterval
                                                                                  where o.IsOvertime3
                                                                                  select new DayAttendanceInfo(o)).ToList();

                    MoveOvertimeDays(daysOutsidePayrollInterval.Where(o => o.IsOvertime3), daysInPayrollIntervalWithOvertime3, daysInPayrollIntervalWithoutOvertime3);

                    foreach (DayAttendanceInfo dayAttendanceInfo in daysInPayrollIntervalWithOvertime3)
                    {
                        addToResult(nameof(DayOvertime3), dayAttendanceInfo.Overtime3, _ => true, dayAttendanceInfo.Date)
                            .SourceDays = dayAttendanceInfo.SourceDays;
                    }
                }

                // One pool is shared by the absence and disability blocks. MoveAbsenceDays removes
                // each day it uses, so a pool day hosts at most one moved absence or leave across
                // both blocks.
                List<DayAttendanceInfo> daysInPayrollIntervalWithWorkableTime =
                    (from o in daysInPayrollInterval
                     where o.IsAttended
                     && o.IsWorkable
                     select new DayAttendanceInfo(o)).ToList();

                // Assign {report}.DayAbsence if its relevant config property is not empty
                if (isConfigured(nameof(DayAbsence)))
                {
                    List<DayAttendanceInfo> daysInPayrollIntervalWithAbsence =
                        (from o in daysInPayrollInterval
                         where o.IsAbsence
                         select new DayAttendanceInfo(o)).ToList();

                    // Inside absence days keep their own dates, and each outside absence day
                    // borrows a pool day's date. If the pool runs out, the remaining outside days
                    // are not exported.
                    MoveAbsenceDays(daysOutsidePayrollInterval.Where(o => o.IsAbsence), daysInPayrollIntervalWithAbsence, daysInPayrollIntervalWithWorkableTime);

                    foreach (DayAttendanceInfo dayAttendanceInfo in daysInPayrollIntervalWithAbsence)
                    {
                        // Each absent day is exported as a Rate of 1.
                        addToResult(nameof(DayAbsence), new Rate(1), _ => true, dayAttendanceInfo.Date)
                            .SourceDays = dayAttendanceInfo.SourceDays;
                    }
                }

                // Assign {report}.DayDisabilityLeavePermissionApplied if its relevant config property is not empty
                if (isConfigured(nameof(DayDisabilityLeavePermissionApplied)))
                {
                    List<DayAttendanceInfo> daysInPayrollIntervalWithDisabilityLeavePermissionApplied =
                        (from o in daysInPayrollInterval
                         where o.IsDisabilityLeavePermissionApplied
                         select new DayAttendanceInfo(o)).ToList();

                    MoveAbsenceDays(daysOutsidePayrollInterval.Where(o => o.IsDisabilityLeavePermissionApplied), daysInPayrollIntervalWithDisabilityLeavePermissionApplied, daysInPayrollIntervalWithWorkableTime);

                    foreach (DayAttendanceInfo dayAttendanceInfo in daysInPayrollIntervalWithDisabilityLeavePermissionApplied)
                    {
                        // The value is just true; the date and SourceDays carry the information.
                        addToResult(nameof(DayDisabilityLeavePermissionApplied), true, _ => true, dayAttendanceInfo.Date)
                            .SourceDays = dayAttendanceInfo.SourceDays;
                    }
                }

                // Assign {report}.DayPartialAbsence if its relevant config property is not empty
                if (isConfigured(nameof(DayPartialAbsence)))
                {
                    // Only days whose balance is still negative after redistribution become
                    // partial absences.
                    foreach (DayAttendanceInfo dayAttendanceInfo in GetPartialAbsenceDays(daysOutsidePayrollInterval, daysInPayrollInterval))
                    {
                        if (dayAttendanceInfo.BalanceTime < TimeSpan.Zero)
                        {
                            // Built from missing ticks over workable ticks. Example: a balance of
                            // -2h on a day with 8h workable gives Rate(2h ticks, 8h ticks).
                            Rate partialAbsence = new Rate(dayAttendanceInfo.BalanceTime.Duration().Ticks, dayAttendanceInfo.WorkableTime.Ticks);
                            addToResult(nameof(DayPartialAbsence), partialAbsence, _ => true, dayAttendanceInfo.Date)
                                .SourceDays = dayAttendanceInfo.SourceDays;
                        }
                    }
                }

                // Assign {report}.DayPartialAbsenceTime if its relevant config property is not empty
                if (isConfigured(nameof(DayPartialAbsenceTime)))
                {
                    // Recomputed with fresh copies, independently of the partial-absence block
                    // above, and exports the missing time as a TimeSpan.
                    foreach (DayAttendanceInfo dayAttendanceInfo in GetPartialAbsenceDays(daysOutsidePayrollInterval, daysInPayrollInterval))
                    {
                        if (dayAttendanceInfo.BalanceTime < TimeSpan.Zero)
                        {
                            TimeSpan partialAbsenceTime = dayAttendanceInfo.BalanceTime.Duration();
                            addToResult(nameof(DayPartialAbsenceTime), partialAbsenceTime, _ => true, dayAttendanceInfo.Date)
                                .SourceDays = dayAttendanceInfo.SourceDays;
                        }
                    }
                }

                // A report-wide total, exported only when it is positive.
                addToResult(nameof(LackingBalanceTime), report.LackingBalanceTime, o => (TimeSpan)o > TimeSpan.Zero, default(DateTime));

                // Assign {report}.DayDelayTime if its relevant config property is not empty
                if (isConfigured(nameof(DayDelayTime)))
                {
                    // Delay from outside days is added onto inside days, and only inside days left
                    // with positive delay are exported.
                    foreach (DayAttendanceInfo dayAttendanceInfo in GetDelayTimeDays(daysOutsidePayrollInterval, daysInPayrollInterval))
                    {
                        if (dayAttendanceInfo.DelayTime > TimeSpan.Zero)
                        {
                            addToResult(nameof(DayDelayTime), dayAttendanceInfo.DelayTime, _ => true, dayAttendanceInfo.Date)
                                .SourceDays = dayAttendanceInfo.SourceDays;
                        }
                    }
                }
            }

            // Keeps an existing BindingList instance so bound views stay attached.
            this.ExportValues = this.ExportValues ?? new BindingList<ExportValue>();
            // Notifications are suspended while the list is cleared and refilled, so views do not
            // react to each single change.
            ExportValues.RaiseListChangedEvents = false;
            ExportValues.Clear();

            // Sorted by the identifier in each employee's settings for this payroll type, then by
            // date, then by display name. OrderBy is stable, so values with equal keys keep their
            // insertion order.
            foreach (ExportValue exportValue in sortableResult.OrderBy(o => o.Employee.PayrollSettings.GetOfType(GetType()).EmployeeIdentifier).ThenBy(o => o.Date).ThenBy(o => o.ConfigPropertyDisplayName))
            {
                ExportValues.Add(exportValue);
            }

            // Turns notifications back on and raises a single reset so views reload the whole
            // list.
            ExportValues.RaiseListChangedEvents = true;
            ExportValues.ResetBindings();
        }

        /// <summary>
        /// Sets every setting to the DefaultValue of its attribute for this payroll format, or to
        /// null where there is none, while keeping the employee identifier.
        /// </summary>
        public void Reset()
        {
            string employeeIdentifier = EmployeeIdentifier;

            foreach (PropertyInfo property in EmployeeConfigProperties.Values)
            {
                object defaultValue = GetConfigOfProperty(property.Name)?.DefaultValue;
                property.SetValue(this, defaultValue);
            }

            EmployeeIdentifier = employeeIdentifier;
        }

        /// <summary>
        /// Moves each outside day's whole delay onto one inside day and returns the inside days
        /// that end with positive delay. Destinations are ranked attended first, then workable,
        /// then least delay so far, then earliest date, which spreads moved delays across days.
        /// Example: outside delays of 10m and 5m with two attended, workable inside days at 0m put
        /// 10m on the earlier day, then 5m on the other, which is now the lowest.
        /// </summary>
        private static IEnumerable<DayAttendanceInfo> GetDelayTimeDays(IEnumerable<ReportDay> daysOutsidePayrollInterval, IEnumerable<ReportDay> daysInPayrollInterval)
        {
            // Finds the ReportDay by date, so each date must occur exactly once across both
            // sequences; otherwise Single throws.
            Func<DayAttendanceInfo, ReportDay> getReportDay =
                dayAttendanceInfo => daysOutsidePayrollInterval
                    .Concat(daysInPayrollInterval)
                    .Single(o => o.Date == dayAttendanceInfo.Date);

            // Materialised once so the same objects are mutated in place. The two lazy filters
            // below run again over this array and see every change, which is what lets the loop
            // end.
            DayAttendanceInfo[] daysSortedByDate = daysOutsidePayrollInterval
                .Concat(daysInPayrollInterval)
                .OrderBy(o => o.Date)
                .Select(o => new DayAttendanceInfo(o)).ToArray();

            IEnumerable<DayAttendanceInfo> daysInInterval = daysSortedByDate.Where(o => daysInPayrollInterval.Select(oo => oo.Date).Contains(o.Date));
            IEnumerable<DayAttendanceInfo> daysOutsideInterval = daysSortedByDate.Where(o => !daysInPayrollInterval.Select(oo => oo.Date).Contains(o.Date));

            // Each pass zeroes one outside day's delay, so the loop runs once per delayed outside
            // day. At least one inside day must exist, or First throws.
            while (daysOutsideInterval.Any(o => o.DelayTime > TimeSpan.Zero))
            {
                DayAttendanceInfo dayAttendanceInfoSource = daysOutsideInterval.First(o => o.DelayTime > TimeSpan.Zero);

                DayAttendanceInfo dayAttendanceInfoDestination =
                    daysInInterval
                        .OrderBy(o => !getReportDay(o).IsAttended ? 1 : 0)
                        .ThenBy(o => !getReportDay(o).IsWorkable ? 1 : 0)
                        .ThenBy(o => o.DelayTime)
                        .ThenBy(o => o.Date)
                        .First();

                // If day pool is new, ignore delay time from days outside the payroll interval
                if (dayAttendanceInfoDestination.SourceDays.Count == 1
                    && dayAttendanceInfoDestination.SourceDays.Single().Date == dayAttendanceInfoDestination.Date
                    && dayAttendanceInfoDestination.DelayTime >= TimeSpan.Zero)
                {
                    // Drops the destination's own day so that SourceDays lists only the moved-in
                    // days. After the first move the set no longer holds the destination's own
                    // date, so this happens at most once per destination.
                    dayAttendanceInfoDestination.SourceDays.Clear();
                }

                TimeSpan amount = dayAttendanceInfoSource.DelayTime;

                dayAttendanceInfoSource.DelayTime -= amount;
                dayAttendanceInfoDestination.DelayTime += amount;

                // Records the outside ReportDay as a source of the destination's value.
                dayAttendanceInfoDestination.SourceDays.Add(getReportDay(dayAttendanceInfoSource));
            }

            // Returned lazily over the mutated array.
            return daysInInterval.Where(o => o.DelayTime > TimeSpan.Zero);
        }

        /// <summary>
        /// Nets positive and negative balances across all days, then pushes any deficit remaining
        /// outside the interval onto inside days, and returns the inside days left negative.
        /// WorkedTime moves with BalanceTime in both phases.
        /// </summary>
        private static IEnumerable<DayAttendanceInfo> GetPartialAbsenceDays(IEnumerable<ReportDay> daysOutsidePayrollInterval, IEnumerable<ReportDay> daysInPayrollInterval)
        {
            Func<DayAttendanceInfo, ReportDay> getReportDay =
                dayAttendanceInfo => daysOutsidePayrollInterval
                    .Concat(daysInPayrollInterval)
                    .Single(o => o.Date == dayAttendanceInfo.Date);

            DayAttendanceInfo[] daysSortedByDate = daysOutsidePayrollInterval
                .Concat(daysInPayrollInterval)
                .OrderBy(o => o.Date)
                .Select(o => new DayAttendanceInfo(o)).ToArray();

            IEnumerable<DayAttendanceInfo> daysInInterval = daysSortedByDate.Where(o => daysInPayrollInterval.Select(oo => oo.Date).Contains(o.Date));
            IEnumerable<DayAttendanceInfo> daysOutsideInterval = daysSortedByDate.Where(o => !daysInPayrollInterval.Select(oo => oo.Date).Contains(o.Date));

            // First phase: pairs a surplus day with a deficit day, taking outside days first for
            // both roles. The destination is the largest surplus and the source is the smallest
            // deficit. Each pass brings at least one of the pair to zero, so the loop ends when
            // either side runs out. Example: +30m and -45m give an amount of 30m, leaving 0 and
            // -15m.
            while (daysSortedByDate.Any(o => o.BalanceTime > TimeSpan.Zero) && daysSortedByDate.Any(o => o.BalanceTime < TimeSpan.Zero))
            {
                DayAttendanceInfo dayAttendanceInfoDestination =
                    daysSortedByDate.Where(o => o.BalanceTime > TimeSpan.Zero)
                        .OrderBy(o => daysInPayrollInterval.Select(oo => oo.Date).Contains(o.Date) ? 1 : 0)
                        .ThenByDescending(o => o.BalanceTime)
                        .ThenBy(o => o.Date)
                        .First();

                DayAttendanceInfo dayAttendanceInfoSource =
                    daysSortedByDate.Where(o => o.BalanceTime < TimeSpan.Zero)
                        .OrderBy(o => daysInPayrollInterval.Select(oo => oo.Date).Contains(o.Date) ? 1 : 0)
                        .ThenByDescending(o => o.BalanceTime)
                        .ThenBy(o => o.Date)
                        .First();

                TimeSpan amount = Time.Min(dayAttendanceInfoDestination.BalanceTime.Duration(),
                    dayAttendanceInfoSource.BalanceTime.Duration());

                dayAttendanceInfoDestination.BalanceTime -= amount;
                dayAttendanceInfoDestination.WorkedTime -= amount;

                dayAttendanceInfoSource.BalanceTime += amount;
                dayAttendanceInfoSource.WorkedTime += amount;
            }

            // Second phase: each deficit still outside is moved whole onto one inside day, ranked
            // attended first, then workable, then largest balance, then earliest date.
            while (daysOutsideInterval.Any(o => o.BalanceTime < TimeSpan.Zero))
            {
                DayAttendanceInfo dayAttendanceInfoSource =
                    daysOutsideInterval.First(o => o.BalanceTime < TimeSpan.Zero);

                DayAttendanceInfo dayAttendanceInfoDestination =
                    daysInInterval
                        .OrderBy(o => !getReportDay(o).IsAttended ? 1 : 0)
                        .ThenBy(o => !getReportDay(o).IsWorkable ? 1 : 0)
                        .ThenByDescending(o => o.BalanceTime)
                        .ThenBy(o => o.Date)
                        .First();

                // If day pool is new, ignore partial absence from days outside the payroll interval
                if (dayAttendanceInfoDestination.SourceDays.Count == 1
                    && dayAttendanceInfoDestination.SourceDays.Single().Date == dayAttendanceInfoDestination.Date
                    && dayAttendanceInfoDestination.BalanceTime >= TimeSpan.Zero)
                {
                    // Drops the destination's own day so that SourceDays lists only the outside
                    // days whose deficit it took over.
                    dayAttendanceInfoDestination.SourceDays.Clear();
                }

                // Zeroes the outside day and lowers the inside day by the same amount, which can
                // make the inside day negative.
                TimeSpan amount = dayAttendanceInfoSource.BalanceTime.Duration();

                dayAttendanceInfoSource.BalanceTime += amount;
                dayAttendanceInfoSource.WorkedTime += amount;

                dayAttendanceInfoDestination.BalanceTime -= amount;
                dayAttendanceInfoDestination.WorkedTime -= amount;

                // Records the outside ReportDay as a source of the destination's value.
                dayAttendanceInfoDestination.SourceDays.Add(getReportDay(dayAttendanceInfoSource));
            }

            // Returned lazily over the mutated array; it holds the days that Load reports as
            // partial absences.
            return daysInInterval.Where(o => o.BalanceTime < TimeSpan.Zero);
        }

        /// <summary>
        /// For each source day, takes the pool day whose worked time is closest to the source's
        /// workable time and removes it from the pool. That pool day's SourceDays becomes only the
        /// source day and its balance and worked time are zeroed, while its Date stays inside the
        /// interval. Example: a source with 8h workable and pool days with 7h and 9h30 worked gives
        /// differences of 1h and 1h30, so the 7h day is taken. Sources beyond the pool size are
        /// skipped.
        /// </summary>
        private static void MoveAbsenceDays(IEnumerable<ReportDay> sourceDays, IList<DayAttendanceInfo> destinationDays, IList<DayAttendanceInfo> dayPool)
        {
            foreach (ReportDay day in sourceDays)
            {
                DayAttendanceInfo dayAttendanceInfo = dayPool.OrderBy(o => (o.WorkedTime.Subtract(day.WorkableTime)).Duration()).FirstOrDefault();
                if (dayAttendanceInfo != null)
                {
                    dayPool.Remove(dayAttendanceInfo);

                    dayAttendanceInfo.SourceDays.Clear();
                    dayAttendanceInfo.SourceDays.Add(day);

                    dayAttendanceInfo.BalanceTime = TimeSpan.Zero;
                    dayAttendanceInfo.WorkedTime = TimeSpan.Zero;

                    destinationDays.Add(dayAttendanceInfo);
                }
            }
        }

        /// <summary>
        /// Same pattern as MoveAbsenceDays, but it takes the earliest-dated pool day and copies the
        /// source day's three overtime amounts onto it. Used pool days are removed, and sources
        /// beyond the pool size are skipped.
        /// </summary>
        private static void MoveOvertimeDays(IEnumerable<ReportDay> sourceDays, IList<DayAttendanceInfo> destinationDays, IList<DayAttendanceInfo> dayPool)
        {
            foreach (ReportDay day in sourceDays)
            {
                DayAttendanceInfo dayAttendanceInfo = dayPool.OrderBy(o => o.Date).FirstOrDefault();
                if (dayAttendanceInfo != null)
                {
                    dayPool.Remove(dayAttendanceInfo);

                    dayAttendanceInfo.SourceDays.Clear();
                    dayAttendanceInfo.SourceDays.Add(day);

                    dayAttendanceInfo.Overtime = day.Overtime;
                    dayAttendanceInfo.Overtime2 = day.Overtime2;
                    dayAttendanceInfo.Overtime3 = day.Overtime3;

                    destinationDays.Add(dayAttendanceInfo);
                }
            }
        }

        /// <summary>
        /// Compares the day's date with ExportSettings.Interval, passing the end through
        /// LastSecondOfDay. It needs ExportSettings to be set, which Load does before any
        /// filtering.
        /// </summary>
        private bool IsInPayrollInterval(ReportDay day)
        {
            return day.Date.IsBetween(this.ExportSettings.Interval.Start,
                this.ExportSettings.Interval.End.LastSecondOfDay());
        }
    }
}

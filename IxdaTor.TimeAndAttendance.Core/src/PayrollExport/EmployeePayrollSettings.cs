/*
 * Holds an employee's settings for each supported payroll export, one property per payroll class,
 * and answers questions about them through reflection. AllPayrollTypes is discovered once from
 * this class's properties. Every other method loops over it and fetches the matching instance with
 * GetOfType, so a new payroll needs only a new property of its type. A type counts as configured
 * when it has a non-empty employee identifier plus at least one other non-empty string setting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using DevExpress.Xpo;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.PayrollExport {
    [XmlType("PayrollSettings")]
    public class EmployeePayrollSettings {
        public EmployeePayrollSettings(bool initialize)
            : this() {
            if (initialize) {
                Reset();
            }
        }
        /// <summary>
        /// Creates the three payroll objects without resetting them; defaults come from the bool
        /// overload or from Reset.
        /// </summary>
        public EmployeePayrollSettings() {
            CONTPAQiNominas = new PayrollCONTPAQiNominas();
            NOI = new PayrollNOI();
            ZalleRexNomina = new PayrollZalleRexNomina();
        }

        public PayrollCONTPAQiNominas CONTPAQiNominas { get; set; }
        public PayrollNOI NOI { get; set; }
        public PayrollZalleRexNomina ZalleRexNomina { get; set; }

        /// <summary>
        /// Any public property whose type passes the Payroll check counts, in the order reflection
        /// returns it.
        /// </summary>
        public static readonly IEnumerable<Type> AllPayrollTypes = typeof(EmployeePayrollSettings).GetProperties().Where(o => o.PropertyType.Is(typeof(Payroll))).Select(o => o.PropertyType);
        public static EmployeePayrollSettings GetDefault(string employeeIdentifier) {
            var it = new EmployeePayrollSettings();
            foreach (var type in EmployeePayrollSettings.AllPayrollTypes) {
                var prop = it.GetType().GetPropertiesOfType(type).Single();
                var payroll = (Payroll)prop.GetValue(it);
                payroll.Reset();
                payroll.EmployeeIdentifier = employeeIdentifier;
            }
            return it;
        }

        public static Type GetMostUsedType(Session session) {
            var payrollSettingsArr = session.Where<DbEmployee>(o => o.TimeClockStatus == EmployeeTimeClockStatuses.Enabled).Select(o => o.PayrollSettings).ToArray();
            var dict = new Dictionary<Type, int>();
            foreach (var type in AllPayrollTypes) {
                dict.Add(type, payrollSettingsArr.Count(o => o.IsTypeConfigured(type)));
            }
            // The highest count of enabled employees wins. Ties go to the DisplayName that sorts
            // first: with counts 3, 3 and 1, the tied type with the smaller name is picked.
            return dict.OrderByDescending(o => o.Value).ThenBy(o => ((DisplayNameAttribute)o.Key.GetAttribute(typeof(DisplayNameAttribute))).DisplayName).First().Key;
        }

        public bool AreThereAnyRewardsConfigured(Type payrollType) {
            Payroll p = this.GetOfType(payrollType);
            // Rewards are the config properties in category Premios; one non-empty value is
            // enough.
            return Payroll.EmployeeConfigProperties.Values.Where(o => o.GetCustomAttribute<CategoryAttribute>()?.Category == "Premios").Any(o => !((string)o.GetValue(p)).IsEmptyOrNull());
        }

        public Payroll GetOfType(Type type) {
            // Single throws if this class has zero or several properties of that type.
            var p = this.GetType().GetPropertiesOfType(type).Single();
            return (Payroll)p.GetValue(this);
        }
        
        public bool IsAnyTypeConfigured() {
            return AllPayrollTypes.Any(o => IsTypeConfigured(o));
        }

        public bool IsSameEmployeeIdentifier(EmployeePayrollSettings other) {
            if (other == null) throw new ArgumentNullException(nameof(other));
            foreach (var type in AllPayrollTypes) {
                Payroll oPayroll = this.GetOfType(type);
                Payroll payroll = other.GetOfType(type);
                // Returns true as soon as one payroll type has the same non-empty identifier in
                // both objects.
                if (!payroll.EmployeeIdentifier.IsEmptyOrNull() && payroll.EmployeeIdentifier == oPayroll.EmployeeIdentifier) {
                    return true;
                }
            }
            return false;
        }

        public bool IsTypeConfigured(Type payrollType) {
            Payroll payroll = this.GetOfType(payrollType);
            if (payroll.EmployeeIdentifier.IsEmptyOrNull()) return false;
            return Payroll.EmployeeConfigProperties.Where(o => o.Key != nameof(Payroll.EmployeeIdentifier) && o.Value.PropertyType == typeof(string)).Any(o => ((string)o.Value.GetValue(payroll)).IsEmptyOrNull() == false);
        }

        public void Reset() {
            foreach (var type in EmployeePayrollSettings.AllPayrollTypes) {
                this.GetOfType(type).Reset();
            }
        }
    }
}

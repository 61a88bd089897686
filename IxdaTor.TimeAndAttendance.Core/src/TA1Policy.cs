/*
 * Builds a fixed set of attendance policy settings from two TA1Row records, an employee row and a
 * schedule row, by reading named columns and casting each to int or bool in the constructor.
 * Minute counts become TimeSpan values, and a zero count switches the paired flag off. Equality
 * and hashing both compare the ToString text, which joins every public instance property value in
 * name order. ToPolicy copies the settings into a new DbPolicy bound to the given XPO Session.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using DevExpress.Xpo;

namespace IxdaTor.TimeAndAttendance.Core
{
    public class TA1Policy: IEquatable<TA1Policy>
    {
        public TA1Policy(TA1Row oldEmployee, TA1Row oldSchedule)
        {
            // Null rows throw here, before any column is read.
            OldEmployee = oldEmployee ?? throw new ArgumentNullException(nameof(oldEmployee));
            OldSchedule = oldSchedule ?? throw new ArgumentNullException(nameof(oldSchedule));

            // The column must hold an int, or the cast throws. For example, 10 gives a 10-minute
            // tolerance with AllowDelayTolerance true, and 0 turns tolerance off.
            var delayTolerance = TimeSpan.FromMinutes((int)oldSchedule["MinsToleranciaRetardo"]);
            AllowDelayTolerance = delayTolerance != TimeSpan.Zero;
            DelayToleranceTime = delayTolerance;

            var allowOverTime = (bool)oldEmployee["AcumularTiempoAFavor"];
            EarlyEnterTimePolicy = (bool)oldEmployee["TEAntesEntrada"] ? PositiveBalanceTimePolicy.Overtime : (allowOverTime ? PositiveBalanceTimePolicy.FutureTimeCompensation : PositiveBalanceTimePolicy.None); 
            AttendedMealTimePolicy = (bool)oldEmployee["TEBreak"] ? PositiveBalanceTimePolicy.Overtime : (allowOverTime ? PositiveBalanceTimePolicy.FutureTimeCompensation : PositiveBalanceTimePolicy.None);
            LateLeaveTimePolicy = (bool)oldEmployee["TEDespuesSalida"] ? PositiveBalanceTimePolicy.Overtime : (allowOverTime ? PositiveBalanceTimePolicy.FutureTimeCompensation : PositiveBalanceTimePolicy.None);
            AttendanceInDayShouldNotWorkPolicy = (bool)oldEmployee["TEDescansoYFestivos"] ? AttendanceInDayShouldNotWorkPolicy.Overtime 
                : (allowOverTime ? AttendanceInDayShouldNotWorkPolicy.FutureTimeCompensation : AttendanceInDayShouldNotWorkPolicy.None);
            // This reads the same column as allowOverTime, so it always matches that flag.
            AllowOvertimeToReduceNegativeBalanceTime = (bool)oldEmployee["AcumularTiempoAFavor"];

            // The span is stored even when zero, but then ConvertDelayInAbsence is false.
            var absenceLimitTime = TimeSpan.FromMinutes((int)oldEmployee["NoAutorizadoDespuesDe"]);
            ConvertDelayInAbsenceMinDelayTime = absenceLimitTime;
            ConvertDelayInAbsence = absenceLimitTime != TimeSpan.Zero;

            // With 15, overtime settings hold 15 minutes and the discard flag is on; with 0 the
            // flag is off.
            var minOvertimeTime = TimeSpan.FromMinutes((int)oldEmployee["TEMinimo"]);
            DiscardOvertimeIfLittlePreserveTime = minOvertimeTime;
            DiscardOvertimeIfLittle = minOvertimeTime != TimeSpan.Zero;

            RegisterUnregisteredMeal = (bool)oldEmployee["DescontarBreak"];
        }

        public bool AllowDelayTolerance { get; }

        public bool AllowOvertimeToReduceNegativeBalanceTime { get; }

        public AttendanceInDayShouldNotWorkPolicy AttendanceInDayShouldNotWorkPolicy { get; }

        public PositiveBalanceTimePolicy AttendedMealTimePolicy { get; }

        public bool ConvertDelayInAbsence { get; }

        public TimeSpan ConvertDelayInAbsenceMinDelayTime { get; }

        public TimeSpan DelayToleranceTime { get; }
        public bool DiscardOvertimeIfLittle { get; }

        public TimeSpan DiscardOvertimeIfLittlePreserveTime { get; }

        public PositiveBalanceTimePolicy EarlyEnterTimePolicy { get; }

        public PositiveBalanceTimePolicy LateLeaveTimePolicy { get; }

        public TA1Row OldEmployee { get; }

        public TA1Row OldSchedule { get; }

        public bool RegisterUnregisteredMeal { get; }

        /// <summary>
        /// A null other gives a null string, which never equals this non-null text, so the result
        /// is false.
        /// </summary>
        public bool Equals(TA1Policy other) => ToString() == other?.ToString();

        public override bool Equals(object obj) => Equals(obj as TA1Policy);

        /// <summary>
        /// Hashes the same text that Equals compares, so equal policies hash alike.
        /// </summary>
        public override int GetHashCode() => ToString().GetHashCode();

        public override string ToString()
        {
            var textBuilder = new StringBuilder();

            // Sorting by name keeps the text stable, because GetProperties returns no guaranteed
            // order. The list also includes OldEmployee and OldSchedule, so equality depends on
            // how those rows print.
            foreach (var propertyInfo in GetType()
                .GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .OrderBy(o => o.Name))
            {
                // A tab goes before every value after the first one, so the values come out
                // tab-separated.
                textBuilder.Append((textBuilder.Length > 0 ? "\t" : string.Empty) + propertyInfo.GetValue(this));
            }

            return textBuilder.ToString();
        }

        /// <summary>
        /// Each setting is copied one to one. The two source rows are not carried over.
        /// </summary>
        internal DbPolicy ToPolicy(Session session, string name) =>
            new DbPolicy(session)
            {
                Name = name,
                AllowDelayTolerance = AllowDelayTolerance,
                DelayToleranceTime = DelayToleranceTime,
                EarlyEnterTimePolicy = EarlyEnterTimePolicy,
                AttendedMealTimePolicy = AttendedMealTimePolicy,
                LateLeaveTimePolicy = LateLeaveTimePolicy,
                AttendanceInDayShouldNotWorkPolicy = AttendanceInDayShouldNotWorkPolicy,
                AllowOvertimeToReduceNegativeBalanceTime = AllowOvertimeToReduceNegativeBalanceTime,
                ConvertDelayInAbsenceMinDelayTime = ConvertDelayInAbsenceMinDelayTime,
                ConvertDelayInAbsence = ConvertDelayInAbsence,
                DiscardOvertimeIfLittlePreserveTime = DiscardOvertimeIfLittlePreserveTime,
                DiscardOvertimeIfLittle = DiscardOvertimeIfLittle,
                RegisterUnregisteredMeal = RegisterUnregisteredMeal,
            };
    }
}

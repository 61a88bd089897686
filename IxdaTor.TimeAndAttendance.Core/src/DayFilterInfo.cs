/*
 * Wraps a DayFilters flag combination so it can be split into single flags and shown as a list of
 * localized labels. GetIndividualDayFilters with no argument lists every declared enum value
 * except None and All; with an argument it keeps only those that are set in the given combination.
 * ToString checks each known flag in a fixed order and joins the labels of the flags that are set.
 */
using System.Linq;

namespace IxdaTor.TimeAndAttendance.Core
{
    public class DayFilterInfo
    {
        /// <summary>
        /// The field has the same name as its type: in ToString, DayFilters.X names the enum
        /// member, while DayFilters.HasFlag is called on this field.
        /// </summary>
        private readonly DayFilters DayFilters;

        public DayFilterInfo(DayFilters dayFilters)
        {
            this.DayFilters = dayFilters;
        }

        public static explicit operator DayFilterInfo(DayFilters dayFilters)
        {
            return new DayFilterInfo(dayFilters);
        }

        /// <summary>
        /// Results follow the ascending unsigned order of Enum.GetValues, and HasFlag counts a
        /// value as set when all of its bits are present. Example: AbsenceWithPermission |
        /// Vacations yields just those two.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<DayFilters> GetIndividualDayFilters(DayFilters dayFilters) { foreach (var o in GetIndividualDayFilters()) if (dayFilters.HasFlag(o)) yield return o; }

        /// <summary>
        /// None is left out because HasFlag(None) is true for every value.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<DayFilters> GetIndividualDayFilters() { return System.Enum.GetValues(typeof(DayFilters)).Cast<DayFilters>().Where(o => o != DayFilters.None && o != DayFilters.All); }

        public override string ToString()
        {
            var strings = new System.Collections.Generic.List<string>();
            // Labels are Spanish lookup keys passed to Local.GetString; the order of these checks,
            // not the enum order, sets the output order.
            if (DayFilters.HasFlag(DayFilters.AbsenceWithoutPermission)) strings.Add(Local.GetString("Faltas sin permiso"));
            if (DayFilters.HasFlag(DayFilters.AbsenceWithPermission)) strings.Add(Local.GetString("Faltas con permiso"));
            if (DayFilters.HasFlag(DayFilters.AttendanceInNonWorkingDay)) strings.Add(Local.GetString("Asistencias en días no laborables"));
            if (DayFilters.HasFlag(DayFilters.DelayAbsence)) strings.Add(Local.GetString("Faltas por retardo"));
            if (DayFilters.HasFlag(DayFilters.DelayWithoutPermission)) strings.Add(Local.GetString("Retardos sin permiso"));
            if (DayFilters.HasFlag(DayFilters.DelayWithPermission)) strings.Add(Local.GetString("Retardos con permiso"));
            if (DayFilters.HasFlag(DayFilters.Disabilty)) strings.Add(Local.GetString("Incapacidades"));
            if (DayFilters.HasFlag(DayFilters.EarlyLeaveWithoutPermission)) strings.Add(Local.GetString("Salidas antes de tiempo sin permiso"));
            if (DayFilters.HasFlag(DayFilters.EarlyLeaveWithPermission)) strings.Add(Local.GetString("Salidas antes de tiempo con permiso"));
            if (DayFilters.HasFlag(DayFilters.EarlyMealStart)) strings.Add(Local.GetString("Salidas a comer antes de tiempo"));
            if (DayFilters.HasFlag(DayFilters.LateMealEnd)) strings.Add(Local.GetString("Retardos en regreso de comida"));
            if (DayFilters.HasFlag(DayFilters.LeaveMissing)) strings.Add(Local.GetString("Salidas no registradas"));
            if (DayFilters.HasFlag(DayFilters.MealMissing)) strings.Add(Local.GetString("Salidas a comer no registradas"));
            if (DayFilters.HasFlag(DayFilters.NegativeBalanceTime)) strings.Add(Local.GetString("Tiempos no completados"));
            if (DayFilters.HasFlag(DayFilters.Overtime)) strings.Add(Local.GetString("Tiempos extras"));
            if (DayFilters.HasFlag(DayFilters.PenaltyAbsence)) strings.Add(Local.GetString("Faltas por sanción"));
            if (DayFilters.HasFlag(DayFilters.PositiveBalanceTime)) strings.Add(Local.GetString("Saldos de tiempo positivo"));
            if (DayFilters.HasFlag(DayFilters.Vacations)) strings.Add(Local.GetString("Vacaciones"));
            if (DayFilters.HasFlag(DayFilters.WorkedEarlyEnterTime)) strings.Add(Local.GetString("Entradas antes de hora de entrada"));
            if (DayFilters.HasFlag(DayFilters.WorkedLateLeaveTime)) strings.Add(Local.GetString("Salidas después de hora de salida"));

            // With no flag set, the result is an empty string.
            return string.Join(" | ", strings);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using IxdaTor.Util;
using DevExpress.Xpo;
using static IxdaTor.TimeAndAttendance.Core.EventStatuses;

namespace IxdaTor.TimeAndAttendance.Core
{
    [DebuggerDisplay("Date = {Date}, DayStart = {ScheduleForTheDay.DayStart}, DayEnd = {ScheduleForTheDay.DayEnd}")]
    public class ReportDay
    {
        #region Public Properties

        #region Analyzed properties

        /// <summary>
        /// Indica si existe algún evento que haya sido eliminado debido a permiso con acción: Eliminar y registrar atención.
        /// </summary>
        public bool AnyDeletedBecauseDisabilityLeavePermission => Events.Any(o => o.Status.HasFlag(EventStatuses.DeletedBecauseDisabilityLeavePermission));

        /// <summary>
        /// Indica si existe algún evento que haya sido eliminado debido a permiso con acción: Eliminar y aplicar.
        /// </summary>
        public bool AnyDeletedBecauseVacationPermission => Events.Any(o => o.Status.HasFlag(EventStatuses.DeletedBecauseVacationPermission));

        /// <summary>
        /// Indica si existe algún evento que haya sido eliminado debido a que la política: eliminar eventos en lugar desconocido.
        /// </summary>
        public bool AnyDeletedEventFromUnknownPlace => Events.Any(o => o.Status.HasFlag(EventStatuses.DeletedBecauseDeleteEventsFromUnknownPlacesPolicy));

        /// <summary>
        /// Indica si existe algún evento que haya sido eliminado debido a la política: eliminar eventos extra.
        /// </summary>
        public bool AnyRemovedExtraEvent => Events.Any(o => o.Status.HasFlag(EventStatuses.DeletedBecauseDeleteExtraEventsPolicy));

        /// <summary>
        /// Si el empleado registró entrada en este día entonces retorna el evento de entrada, de lo contrario el objeto intercambiable es null. Nótese que la entrada es determinada como el evento mas temprano registrado.
        /// </summary>
        public ReportEvent EnterEvent => RelevantEvents.OrderBy(o => o.DateTime).ThenBy(o => o.CorrespondingEventInDatabase?.ID ?? 0).FirstOrDefault();

        /// <summary>
        /// Si el empleado registró entrada en este día entonces retorna la hora de entrada, de lo contrario retorna default(DateTime). Nótese que la entrada es determinada como el evento mas temprano registrado.
        /// </summary>
        public DateTime EnterTime => EnterEvent?.DateTime ?? default(DateTime);

        /// <summary>
        /// Indica si este día se considera falta.
        /// </summary>
        public bool IsAbsence => ((IsAbsenceAccordingToAbsencePolicy || IsAbsenceAccordingToConvertDelayInAbsencePolicy || IsAbsenceAccordingToConvertDelaysInAbsencePolicy) && !IsIgnoredAbsence) || IsPenaltyPermissionApplied;

        /// <summary>
        /// Indica si se consideró ausencia debido a política de ausencia.
        /// </summary>
        public bool IsAbsenceAccordingToAbsencePolicy => ShouldWork && !IsAttended && Policy.AbsencePolicy == AbsencePolicy.Absence;

        /// <summary>
        /// Indica si se consideró ausencia debido a política: convertir retardos en ausencias.
        /// </summary>
        public bool IsAbsenceAccordingToConvertDelayInAbsencePolicy => Events.AnyStatus(DeletedBecauseConvertDelayInAbsencePolicy);


        /// <summary>
        /// Indica si se consideró ausencia debido a política: convertir retardos en ausencias o política: convertir retardos en ausencias.
        /// </summary>
        public bool IsAbsenceAccordingToConvertDelayOrDelaysInAbsencePolicy => IsAbsenceAccordingToConvertDelayInAbsencePolicy || IsAbsenceAccordingToConvertDelaysInAbsencePolicy;

        /// <summary>
        /// Indica si se consideró ausencia debido a política: convertir retardos en ausencias.
        /// </summary>
        public bool IsAbsenceAccordingToConvertDelaysInAbsencePolicy => Events.AnyStatus(DeletedBecauseConvertDelaysInAbsencePolicy);

        /// <summary>
        /// Indica si la falta está injustificada.
        /// </summary>
        public bool IsAbsenceNoPermission => IsAbsence && !IsAbsencePermissionApplied && !IsPenaltyPermissionApplied;

        /// <summary>
        /// Indica si se aplicó el permiso de ausencia.
        /// </summary>
        public bool IsAbsencePermissionApplied
        {
            get
            {
                if (Schedule.IsVariable)
                {
                    return IsAbsencePermissionAssigned;
                }

                // For regular or rotary schedules, the permission only counts on a day that should
                // be worked and was not attended. A day attended only because the permission
                // filled it also counts.
                return IsAbsencePermissionAssigned && ShouldWork && !IsIgnoredAbsenceAccordingToAbsencePolicy && (!IsAttended || WasAttendanceFilledAccordingToFillAttendancePermission);
            }
        }

        /// <summary>
        /// Indica si se le ha asignado permiso de ausencia.
        /// </summary>
        public bool IsAbsencePermissionAssigned => AssignedPermission != null && AssignedPermission.IsAbsenceType;

        /// <summary>
        /// Indica si la asistencia se estableció en cero porque asistencia en un día que no debe laborar es ignorada.
        /// </summary>
        public bool IsAttendanceDeletedAccordingToAttendanceInDayShouldNotWorkPolicy => Events.Any(e => e.Status.HasFlag(DeletedBecauseAttendanceInDayShouldNotWorkDeletePolicy));

        /// <summary>
        /// Indica si el empleado registró entrada en este día.
        /// </summary>
        public bool IsAttended => RelevantEvents.Any();

        /// <summary>
        /// Indica si este día es retardo (no considerando el efecto del permiso de retardo.)
        /// </summary>
        public bool IsDelay => IsDelayAccordingToDelayPolicy && !IsDelayIgnoredAccordingToDelayIgnorePermission;

        /// <summary>
        /// Indica si este día es retardo y se ha permitido tolerancia y además se se ha rebasado el tiempo de tolerancia.
        /// </summary>
        public bool IsDelayAccordingToDelayAndAllowDelayTolerancePolicy => IsDelayAccordingToDelayPolicy && Policy.AllowDelayTolerance;

        /// <summary>
        /// Indica si, en este día, se creo retardo según la política de retardo.
        /// </summary>
        public bool IsDelayAccordingToDelayPolicy => Policy.DelayPolicy == DelayPolicy.Delay && !IsDelayIgnoredAccordingToAllowDelayTolerancePolicy && LateEnterTime > TimeSpan.Zero;

        /// <summary>
        /// Indica si, en este día, el retardo fue ignorado debido a la política de ignorar retardos mínimos.
        /// </summary>
        public bool IsDelayIgnoredAccordingToAllowDelayTolerancePolicy => Policy.DelayPolicy == DelayPolicy.Delay && Policy.AllowDelayTolerance && LateEnterTime > TimeSpan.Zero && LateEnterTime <= Policy.DelayToleranceTime;

        /// <summary>
        /// Indica si, en este día, el retardo fue ignorado debido a permiso con acción: Ignorar.
        /// </summary>
        public bool IsDelayIgnoredAccordingToDelayIgnorePermission => IsDelayPermissionAssigned && IsDelayAccordingToDelayPolicy && AssignedPermission.DelayAction == PermissionDelayAction.NoDelay && LateEnterTime > TimeSpan.Zero;

        /// <summary>
        /// Indica si este día es retardo tomando en cuenta de que cuando la política de retardos es Ignorar retardos también ignora retardos extremos.
        /// </summary>
        public bool IsDelayIgnoredAccordingToDelayIgnorePolicy => Policy.DelayPolicy == DelayPolicy.IgnoreDelay && OriginalDelayTime > TimeSpan.Zero;

        /// <summary>
        /// Indica si este día es retardo (considerando el efecto del permiso de retardo.)
        /// </summary>
        public bool IsDelayNoPermissionApplied => IsDelay && !IsDelayPermissionApplied;

        /// <summary>
        /// Indica si el permiso de retardo se aplicó. NOTA este metodo debería de llamarse después de Analyze()
        /// </summary>
        /// <returns>
        /// true == Si se aplicó el permiso.
        /// false == No se le ha asignado permiso o dicho permiso no se aplicó.
        /// </returns>
        public bool IsDelayPermissionApplied => IsDelayPermissionAssigned && ((IsDelayAccordingToDelayPolicy || WasDelayFixedAccordingToDelayFixPermission || IsDelayIgnoredAccordingToDelayIgnorePermission));

        /// <summary>
        /// Indica si se ha asignado el permiso.
        /// </summary>
        public bool IsDelayPermissionAssigned => AssignedPermission != null && AssignedPermission.IsDelayType;

        /// <summary>
        /// Indica si este día es retardo y está dentro del tiempo de tolerancia o se fijó a tiempo.
        /// </summary>
        public bool IsDelayTolerated => IsDelayIgnoredAccordingToAllowDelayTolerancePolicy || WasDelayFixedAccordingToEnterTimeInTolerancePolicy;

        /// <summary>
        /// Indica si el permiso de incapacidad se aplicó.
        /// </summary>
        public bool IsDisabilityLeavePermissionApplied
        {
            get
            {
                if (Schedule.IsVariable)
                {
                    return DisabilityLeavePermissionAssigned;
                }

                return DisabilityLeavePermissionAssigned && ShouldWork && !IsAttended;
            }
        }

        /// <summary>
        /// Indica si se le ha asignado permiso de incapacidad.
        /// </summary>
        public bool DisabilityLeavePermissionAssigned => AssignedPermission != null && AssignedPermission.IsDisabilityLeaveType;

        /// <summary>
        /// Indica si se registró entrada temprana según la política de entradas tempranas.
        /// </summary>
        public bool IsEarlyEnter => Policy.EarlyEnterTimePolicy != PositiveBalanceTimePolicy.Ignore && EarlyEnterAttendedTime > TimeSpan.Zero;

        /// <summary>
        /// Indica si se registró salida temprana según la política de salidas tempranas.
        /// </summary>
        public bool IsEarlyLeave => IsEarlyLeaveAccordingToEarlyLeavePolicy && !IsEarlyLeaveIgnoredAccordingToEarlyLeaveIgnorePermission;

        /// <summary>
        /// Indica si se creó salida temprana, salida registrada al menor a la normal, dependiendo de las políticas aplicadas.
        /// </summary>
        public bool IsEarlyLeaveAccordingToEarlyLeavePolicy => Policy.EarlyLeavePolicy == EarlyLeavePolicy.EarlyLeave && IsLeaveRegistered && PrematureLeaveTime > TimeSpan.Zero;

        /// <summary>
        /// Indica si la salida temprana fue ignorada debido a permiso con acción: Ignorar salida temprana.
        /// </summary>
        public bool IsEarlyLeaveIgnoredAccordingToEarlyLeaveIgnorePermission => IsEarlyLeavePermissionAssigned && IsEarlyLeaveAccordingToEarlyLeavePolicy && AssignedPermission.EarlyLeaveAction == PermissionEarlyLeaveAction.NoEarlyLeave && PrematureLeaveTime > TimeSpan.Zero;

        /// <summary>
        /// Indica si la salida temprana fue ignorada debido a la política de ignorar salidas tempranas.
        /// </summary>
        public bool IsEarlyLeaveIgnoredAccordingToEarlyLeaveIgnorePolicy => Policy.EarlyLeavePolicy == EarlyLeavePolicy.Ignore && IsLeaveRegistered && OriginalEarlyLeaveTime > TimeSpan.Zero;

        /// <summary>
        /// Indica si la salida temprana está injustificada.
        /// </summary>
        public bool IsEarlyLeaveNoPermissionApplied => IsEarlyLeave && !IsEarlyLeavePermissionApplied;

        /// <summary>
        /// Indica si se aplicó el permiso de salida temprana.
        /// </summary>
        public bool IsEarlyLeavePermissionApplied => IsEarlyLeavePermissionAssigned && (IsEarlyLeaveAccordingToEarlyLeavePolicy || WasEarlyLeaveFixedAccordingToEarlyLeaveFixPermission || IsEarlyLeaveIgnoredAccordingToEarlyLeaveIgnorePermission);

        /// <summary>
        /// Indica si se le ha asignado permiso de salida temprana.
        /// </summary>
        public bool IsEarlyLeavePermissionAssigned => AssignedPermission != null && AssignedPermission.IsEarlyLeaveType;

        /// <summary>
        /// Indica si se calcula salida temprana para la comida.
        /// </summary>
        public bool IsEarlyMealStart => Policy.CalculateEarlyMealStart && EarlyMealStartTime > TimeSpan.Zero;

        /// <summary>
        /// Indica si el tiempo de entrada se fijó (en debido a dentro de tolerancia.)
        /// </summary>
        public bool IsEnterTimeFixedBecauseEnterTimeBeforeTolerance => Policy.DelayPolicy == DelayPolicy.Delay && Policy.AllowDelayTolerance && LateEnterTime > TimeSpan.Zero && LateEnterTime <= Policy.DelayToleranceTime;

        /// <summary>
        /// Indica si la ausencia fue ignorada.
        /// </summary>
        public bool IsIgnoredAbsence => IsIgnoredAbsenceAccordingToAbsencePolicy || IsIgnoredAbsenceAccordingToAbsencePermission || IsDisabilityLeavePermissionApplied || IsVacationPermissionApplied;

        /// <summary>
        /// Indica si la ausencia fue ignorada debido a permiso con acción: ignorar ausencia.
        /// </summary>
        public bool IsIgnoredAbsenceAccordingToAbsencePermission => ShouldWork && !IsAttended && AssignedPermission != null && AssignedPermission.IsAbsenceType && AssignedPermission.AbsenceAction == PermissionAbsenceActions.Ignore;

        /// <summary>
        /// Indica si la ausencia fue ignorada debido a política de ausencia.
        /// </summary>
        public bool IsIgnoredAbsenceAccordingToAbsencePolicy => ShouldWork && !IsAttended && Policy.AbsencePolicy == AbsencePolicy.Ignore;

        /// <summary>
        /// Indica si la asistencia se ignoró en un día que no debe laborar. EJ. sábado en el horario de lunes a viernes.
        /// </summary>
        public bool IsIgnoredAttendanceInNonWorkableDay => ((Schedule.IsRegularOrRotary && !ShouldWork) || (Schedule.IsVariable && IsNonWorkingDay)) && IsAttended ? Policy.AttendanceInDayShouldNotWorkPolicy == AttendanceInDayShouldNotWorkPolicy.Ignore : false;

        /// <summary>
        /// Indica si la entrada temprana fue ignorada debido a la política de ignorar entradas tempranas.
        /// </summary>
        public bool IsIgnoredEarlyEnterTime => Policy.EarlyEnterTimePolicy == PositiveBalanceTimePolicy.Ignore && EarlyEnterAttendedTime > TimeSpan.Zero;

        /// <summary>
        /// Indica si la salida tardía fue ignorada debido a la política de salidas tardías.
        /// </summary>
        public bool IsIgnoredLateLeaveTime => Policy.LateLeaveTimePolicy == PositiveBalanceTimePolicy.Ignore && LateLeaveAttendedTime > TimeSpan.Zero;

        /// <summary>
        /// Indica si el tiempo en la comida se ignoró.
        /// </summary>
        public bool IsIgnoredTimeInAttendedMeal => Policy.AttendedMealTimePolicy == PositiveBalanceTimePolicy.Ignore && MealBalanceTime > TimeSpan.Zero;

        /// <summary>
        /// Indica si se calcula tardanza en la comida.
        /// </summary>
        public bool IsLateMealEnd => Policy.CalculateLateMealEnd && LateMealEndTime > TimeSpan.Zero;

        /// <summary>
        /// Indica si se ha creado salida debido a registrar salida sin registro de salida.
        /// </summary>
        public bool IsLeaveArtificiallyCreated => RelevantEvents.Any(o => o.Status.HasFlag(CreatedBecauseRegisterUnregisteredLeavePolicy));

        /// <summary>
        /// Indica si no se ha registrado salida.
        /// </summary>
        public bool IsLeaveMissing => !IsLeaveRegistered;

        /// <summary>
        /// Indica si se ha registrado salida del empleado en este día.
        /// </summary>
        public bool IsLeaveRegistered => RelevantEvents.Length % 2 == 0;

        /// <summary>
        /// Indica si la comida se extendió debido a la política de: extender comidas cortas.
        /// </summary>
        public bool IsMealExtendedBecauseExtendShortMeal
        {
            get
            {
                if (Policy.ExtendShortMeal)
                {
                    return RelevantEvents.Any(e => e.Status.HasFlag(AlteredBecauseExtendShortMealPolicy));
                }

                return false;
            }
        }


        /// <summary>
        /// Indica si se aplicó la asistencia en todo el horario como permiso.
        /// </summary>
        public bool WasAttendanceFilledAccordingToFillAttendancePermission => Events.Any(e => e.Status.HasFlag(CreatedBecauseFillAttendancePermission));

        /// <summary>
        /// Indica si la comida no se ha registrado.
        /// </summary>
        public bool IsMealMissing => IsMealRequired && RelevantEvents.Any() && RelevantEvents.Length <= 2;

        /// <summary>
        /// Indica si se ha registrado comida en este día.
        /// </summary>
        public bool IsMealRegistered => IsMealRequired && RelevantEvents.Length > 2;

        /// <summary>
        /// Indica si se se creó comida debido a la política de registrar comidas no registradas.
        /// </summary>
        public bool IsMealRegisteredBecauseRegisterUnregisteredMeal => Policy.RegisterUnregisteredMeal ? Events.Any(e => e.Status.HasFlag(CreatedBecauseRegisterUnregisteredMealPolicy)) : false;

        /// <summary>
        /// Indica si el día requiere comida.
        /// </summary>
        public bool IsMealRequired => ShouldWork && ScheduleForTheDay.Meal;

        /// <summary>
        /// Indica si el tiempo saldo es negativo.
        /// </summary>
        public bool IsNegativeBalanceTime => BalanceTime < TimeSpan.Zero;

        /// <summary>
        /// Indica si el tiempo saldo negativo fue obtenido debido a política de ausencias: tiempo saldo negativo.
        /// </summary>
        public bool IsNegativeBalanceTimeAccordingToAbsencePolicy => Policy.AbsencePolicy == AbsencePolicy.NegativeBalanceTime && ShouldWork && !IsAttended & !IsVacationPermissionApplied;

        /// <summary>
        /// Indica si se trata de un día no laboral.
        /// </summary>
        public bool IsNonWorkingDay => Report.RawData.NonWorkingDays.Any(o => o.Date == Date);

        /// <summary>
        /// Indica si el tiempo extra es mayor a 0.
        /// </summary>
        public bool IsOvertime => Overtime > TimeSpan.Zero;

        /// <summary>
        /// Indica si el tiempo extra2 es mayor a 0.
        /// </summary>
        public bool IsOvertime2 => Overtime2 > TimeSpan.Zero;

        /// <summary>
        /// Indica si el tiempo extra3 es mayor a 0.
        /// </summary>
        public bool IsOvertime3 => Overtime3 > TimeSpan.Zero;

        /// <summary>
        /// Indica si se obtuvo tiempo extra según la política de asistencia en un día que no debe laborar.
        /// </summary>
        public bool IsOvertimeBecauseAttendanceInDayShouldNotWork => (((Schedule.IsRegularOrRotary && !ShouldWork) || (Schedule.IsVariable && IsNonWorkingDay)) && IsAttended) ? Policy.AttendanceInDayShouldNotWorkPolicy == AttendanceInDayShouldNotWorkPolicy.Overtime : false;

        /// <summary>
        /// Indica si se obtuvo tiempo extra según la política de tiempo trabajado en comida.
        /// </summary>
        public bool IsOvertimeBecauseAttendedMeal => Policy.AttendedMealTimePolicy == PositiveBalanceTimePolicy.Overtime && MealBalanceTime > TimeSpan.Zero;

        /// <summary>
        /// Indica si se obtuvo tiempo extra según la política de tiempo entrada temprana.
        /// </summary>
        public bool IsOvertimeBecauseEarlyEnter => Policy.EarlyEnterTimePolicy == PositiveBalanceTimePolicy.Overtime && EarlyEnterAttendedTime > TimeSpan.Zero;

        /// <summary>
        /// Indica si se obtuvo tiempo extra según la política de tiempo salida tardía.
        /// </summary>
        public bool IsOvertimeBecauseLateLeave => Policy.LateLeaveTimePolicy == PositiveBalanceTimePolicy.Overtime && LateLeaveAttendedTime > TimeSpan.Zero;

        /// <summary>
        /// Indica si el permiso con acción: Penalizar ausencia,descontar tiempo saldo se aplicó en este día.
        /// </summary>
        public bool IsPenaltyPermissionApplied
        {
            get
            {
                if (Schedule.IsVariable)
                {
                    return IsPenaltyPermissionAssigned;
                }

                // For regular or rotary schedules, the penalty counts as applied once it has
                // marked at least one event as deleted, so a day with no events never counts as
                // penalized.
                return Events.Any(e => e.Status.HasFlag(DeletedBecausePenaltyPermission));
            }
        }

        /// <summary>
        /// Indica si se le ha asignado permiso con acción: Penalizar ausencia,descontar tiempo saldo.
        /// </summary>
        public bool IsPenaltyPermissionAssigned => AssignedPermission != null && AssignedPermission.IsPenaltyType;

        /// <summary>
        /// Indica si se aplicó un permiso. NOTA: este metodo debería de llamarse después de Analyze()
        /// </summary>
        /// <returns>
        /// true == Si se aplicó el permiso.
        /// false == No se le ha asignado permiso.
        /// </returns>
        public bool IsPermissionApplied => IsDelayPermissionApplied || IsEarlyLeavePermissionApplied || IsAbsencePermissionApplied || IsDisabilityLeavePermissionApplied || IsVacationPermissionApplied || IsPenaltyPermissionApplied;

        /// <summary>
        /// Indica si se obtuvo tiempo saldo según la política de asistencia en un día que no debe laborar.
        /// </summary>
        public bool IsPositiveBalanceTimeBecauseAttendanceInDayShouldNotWork => (((Schedule.IsRegularOrRotary && !ShouldWork) || (Schedule.IsVariable && IsNonWorkingDay)) && IsAttended) ? Policy.AttendanceInDayShouldNotWorkPolicy == AttendanceInDayShouldNotWorkPolicy.BalanceTime : false;

        /// <summary>
        /// Indica si se obtuvo tiempo saldo según la política de tiempo trabajado en comida.
        /// </summary>
        public bool IsPositiveBalanceTimeBecauseAttendedMeal => Policy.AttendedMealTimePolicy == PositiveBalanceTimePolicy.BalanceTime && MealBalanceTime > TimeSpan.Zero;

        /// <summary>
        /// Indica si se obtuvo tiempo saldo según la política de tiempo entrada temprana.
        /// </summary>
        public bool IsPositiveBalanceTimeBecauseEarlyEnter => Policy.EarlyEnterTimePolicy == PositiveBalanceTimePolicy.BalanceTime && EarlyEnterAttendedTime > TimeSpan.Zero;

        /// <summary>
        /// Indica si se obtuvo tiempo saldo según la política de tiempo salida tardía.
        /// </summary>
        public bool IsPositiveBalanceTimeBecauseLateLeave => Policy.LateLeaveTimePolicy == PositiveBalanceTimePolicy.BalanceTime && LateLeaveAttendedTime > TimeSpan.Zero;

        /// <summary>
        /// Indica si se trata de un día de descanso.
        /// </summary>
        public bool IsRest => Schedule.IsRegularOrRotary && !ScheduleForTheDay.Workable;

        /// <summary>
        /// Indica si el permiso con acción: Eliminar y aplicar se aplicó en este día.
        /// </summary>
        public bool IsVacationPermissionApplied
        {
            get
            {
                // A vacation permission only counts when the day has no relevant events. Its
                // RemoveAttendanceAndApply action removes them, so the attended days it covers
                // still qualify.
                if ((AssignedPermission != null && AssignedPermission.IsVacationType) && (ShouldWork || Schedule.IsVariable))
                {
                    return !IsAttended;
                }

                return false;
            }
        }

        /// <summary>
        /// Indica si existe la posibilidad de que el empleado registre asistencia en este día según su horario asignado.
        /// </summary>
        public bool IsWorkable => !ScheduleForTheDay.IsCoveredByPreviousDays && ScheduleForTheDay.Workable;

        /// <summary>
        /// Si el empleado registró salida en este día entonces retorna el evento de salida, de lo contrario el objeto intercambiable es null. Nótese que la salida es determinada como el evento mas tardío registrado.
        /// </summary>
        public ReportEvent LeaveEvent => RelevantEvents.Where(o => o.IsLeave && o.IsOut).OrderBy(o => o.DateTime).ThenBy(o => o.CorrespondingEventInDatabase?.ID ?? 0).LastOrDefault();

        /// <summary>
        /// Si el empleado registró salida en este día entonces retorna la hora de salida, de lo contrario retorna default(DateTime). Nótese que la salida es determinada como el evento mas tardío registrado.
        /// </summary>
        public DateTime LeaveTime => LeaveEvent?.DateTime ?? default(DateTime);

        /// <summary>
        /// Si hay comida entonces corresponde a cualquiera de los eventos de la comida correspondiente a la hora de fin de comida, de lo contrario retorna null.
        /// </summary>
        public ReportEvent MealEndEvent
        {
            get
            {
                GetMealEvents(out _, out ReportEvent mealEnd);
                return mealEnd;
            }
        }

        /// <summary>
        /// Si hubo comida entonces corresponde a cualquiera de los eventos de la comida correspondiente a la hora de inicio de comida, de lo contrario retorna null.
        /// </summary>
        public ReportEvent MealStartEvent
        {
            get
            {
                GetMealEvents(out ReportEvent mealStart, out _);
                return mealStart;
            }
        }

        /// <summary>
        /// Indica si el empleado debe trabajar. Este método omite permiso de ausencias y vacaciones.
        /// </summary>
        public bool MustWork => ShouldWork && !IsVacationPermissionApplied && !IsAbsencePermissionApplied;

        /// <summary>
        /// Si el empleado registró entrada en este día entonces retorna el evento de entrada, de lo contrario el objeto intercambiable es null. Nótese que la entrada es determinada como el evento mas temprano registrado.
        /// </summary>
        public ReportEvent OriginalEnterEvent => RelevantEvents.Any() ? RelevantEvents.Aggregate((current, next) => current.OriginalRealDateTime < next.OriginalRealDateTime ? current : next) : null;

        /// <summary>
        /// Si el empleado registró entrada en este día entonces retorna la hora de entrada, de lo contrario retorna default(DateTime). Nótese que la entrada es determinada como el evento mas temprano registrado.
        /// </summary>
        public DateTime OriginalEnterTime => IsAttended ? OriginalEnterEvent.OriginalDateTime : default(DateTime);

        /// <summary>
        /// Si el empleado registró salida en este día entonces retorna el evento de salida, de lo contrario el objeto intercambiable es null. Nótese que la salida es determinada como el evento mas tardío registrado.
        /// </summary>
        public ReportEvent OriginalLeaveEvent => RelevantEvents.Any() ? RelevantEvents.Aggregate((current, next) => current.OriginalRealDateTime > next.OriginalRealDateTime ? current : next) : null;

        /// <summary>
        /// Si el empleado registró salida en este día entonces retorna la hora de salida, de lo contrario retorna default(DateTime). Nótese que la salida es determinada como el evento mas tardío registrado.
        /// </summary>
        public DateTime OriginalLeaveTime => IsAttended ? OriginalLeaveEvent.OriginalDateTime : default(DateTime);

        /// <summary>
        /// Indica si el empleado debe o no trabajar en un día determinado acorde con su horario. Nótese que son considerados dias de descanso que requieren ser trabajados y que los días no laborales son aquellos que se definen en esta tabla.
        /// </summary>
        public bool ShouldWork => IsWorkable && !IsNonWorkingDay;

        /// <summary>
        /// Indica el tiempo de retardo que se ignoró debido a tolerancia. Si no se considera retardo entonces es 0.
        /// </summary>
        public TimeSpan ToleratedDelayTime
        {
            get
            {
                if (!IsDelayTolerated)
                {
                    return TimeSpan.Zero;
                }

                return OriginalDelayTime;
            }
        }

        /// <summary>
        /// Indica si la asistencia se llenó en este día por: permiso o política.
        /// </summary>
        public bool WasAttendanceFilled => WasAttendanceFilledAccordingToFillAttendancePermission || WasAttendanceFilledAccordingToFillAttendancePolicy;

        /// <summary>
        /// Indica si la asistencia se llenó en este día según la política de asistencia.
        /// </summary>
        public bool WasAttendanceFilledAccordingToFillAttendancePolicy => Events.Any(e => e.Status.HasFlag(CreatedBecauseFillAttendancePolicy));

        /// <summary>
        /// Indica si se corrigió el tiempo de un retardo por fijar entrada por: permiso o política.
        /// </summary>
        public bool WasDelayFixed => WasDelayFixedAccordingToDelayFixPermission || WasDelayFixedAccordingToDelayFixPolicy || WasDelayFixedAccordingToEnterTimeInTolerancePolicy;

        /// <summary>
        /// Indica si se corrigió el tiempo de un retardo por fijar entrada por permiso.
        /// </summary>
        public bool WasDelayFixedAccordingToDelayFixPermission => Events.AnyStatus(AlteredBecauseDelayFixPermission);

        /// <summary>
        /// Indica si se corrigió el tiempo de un retardo por fijar entrada.
        /// </summary>
        public bool WasDelayFixedAccordingToDelayFixPolicy => Events.AnyStatus(AlteredBecauseDelayFixPolicy);

        /// <summary>
        /// Indica si se corrigió el tiempo de un retardo por fijar entrada en tolerancia.
        /// </summary>
        public bool WasDelayFixedAccordingToEnterTimeInTolerancePolicy => Events.AnyStatus(AlteredBecauseDelayFixIfInTolerancePolicy);

        /// <summary>
        /// Indica si se corrigió el tiempo de salida temprana por fijar salida con permiso.
        /// </summary>
        public bool WasEarlyLeaveFixedAccordingToEarlyLeaveFixPermission => Events.AnyStatus(AlteredBecauseEarlyLeaveFixPermission);

        /// <summary>
        /// Indica si se corrigió el tiempo de salida temprana por fijar salida.
        /// </summary>
        public bool WasEarlyLeaveFixedAccordingToEarlyLeaveFixPolicy => Events.AnyStatus(AlteredBecauseEarlyLeaveFixPolicy);

        #endregion

        #region Input properties

        /// <summary>
        /// El permiso asignado si se aplicó en este día, de lo contrario null.
        /// </summary>
        public DbPermission AppliedPermission => IsPermissionApplied ? AssignedPermission : null;

        /// <summary>
        /// El permiso asignado para este día.
        /// </summary>
        public DbPermission AssignedPermission { get; private set; }

        /// <summary>
        /// Obtiene la política no temporal asignada vigente en este día.
        /// </summary>
        public DbPolicy AssignedPolicy
        {
            // This relies on the assignments being ordered by key, so that the last match is the
            // one in force on this date.
            get => RawData.AllPolicyAssignments.Where(o => !o.Value.Temporary && o.Key <= Date).LastOrDefault().Value;
        }

        /// <summary>
        /// Obtiene el horario no temporal asignado vigente en este día.
        /// </summary>
        public DbSchedule AssignedSchedule
        {
            get => RawData.AllScheduleAssignments.Where(o => !o.Value.Schedule.Temporary && o.Key <= Date).LastOrDefault().Value.Schedule;
        }

        /// <summary>
        /// Obtiene el estado de asistencia de este día.
        /// </summary>
        public DayAttendanceStatus AttendanceStatus
        {
            get
            {
                // The order of these checks sets precedence: attendance wins over penalty, then
                // absence, then non-working day, vacation, rest and disability.
                if (ScheduleForTheDay.IsCoveredByPreviousDays)
                {
                    return DayAttendanceStatus.Null;
                }

                if (IsAttended)
                {
                    return DayAttendanceStatus.Attended;
                }

                if (IsPenaltyPermissionApplied)
                {
                    return DayAttendanceStatus.PenaltyPermission;
                }

                if (IsAbsence)
                {
                    return DayAttendanceStatus.Absence;
                }

                if (IsNonWorkingDay)
                {
                    return DayAttendanceStatus.NonWorkingDay;
                }

                if (IsVacationPermissionApplied)
                {
                    return DayAttendanceStatus.VacationPermission;
                }

                if (IsRest)
                {
                    return DayAttendanceStatus.Rest;
                }

                if (IsDisabilityLeavePermissionApplied)
                {
                    return DayAttendanceStatus.DisabilityPermission;
                }

                return DayAttendanceStatus.Unattended;
            }
        }

        /// <summary>
        /// La fecha de este día y tipo indentificador de día órdinal.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Colección de eventos de este día, puede ser declarada mediante este objeto o asignada.
        /// </summary>
        public ReportEvents Events { get; private set; }

        /// <summary>
        /// Obtiene la política aplicada en este día.
        /// </summary>
        public DbPolicy Policy { get; private set; }

        private ReportRawData RawData => Report.RawData;

        /// <summary>
        /// Colección de eventos que ocurrierón en el día. Estos eventos pueden haber sido descartados por relevancia.
        /// </summary>
        public IEnumerable<DbEvent> RawEvents { get; set; }

        /// <summary>
        /// Colección de eventos relevantes que ocurrierón en el día.
        /// </summary>
        public ReportEvent[] RelevantEvents => Events.Relevant.ToArray();

        /// <summary>
        /// Devuelve las entradas y salidas de los eventos relevantes.
        /// </summary>
        public EventsPairs RelevantEventsPairs
        {
            get
            {
                EventsPairs result = new EventsPairs(this);

                // Relevant events are paired by position, as entry then exit. An odd count leaves
                // the last pair without ClockOut.
                for (int i = 0; i < RelevantEvents.Length; i += 2)
                {
                    EventsPair temp = new EventsPair
                    {
                        ClockIn = RelevantEvents[i]
                    };

                    if (i + 1 < RelevantEvents.Length)
                    {
                        temp.ClockOut = RelevantEvents[i + 1];
                    }

                    result.Add(temp);
                }

                return result;
            }
        }

        /// <summary>
        /// Devuelve el pares de eventos entre eventos relevantes atípicos, por ejemplo todos los pares excepto los de entrada/salida y/o comida. 
        /// </summary>
        public EventsPairs RelevantOutsideEventsPairs
        {
            get
            {
                EventsPairs result = new EventsPairs(this);

                if (RelevantEvents.Length > 2)
                {
                    // Each outside pair is built with the later event first, which matches the
                    // constructor order used by GetMealEvents. The consumers read ClockOut as the
                    // start of the gap and ClockIn as its end.
                    for (int i = 1; i < RelevantEvents.Length - 1; i += 2)
                    {
                        result.Add(new EventsPair(RelevantEvents[i + 1], RelevantEvents[i]));
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// El reporte propietario.
        /// </summary>
        public Report Report { get; }

        /// <summary>
        /// Obtiene el horario asignado para el empleado.
        /// </summary>
        public DbSchedule Schedule { get; private set; }

        /// <summary>
        /// La información del horario para este día.
        /// </summary>
        public ScheduleDay ScheduleForTheDay { get; private set; }

        /// <summary>
        /// El número de semana del empleado a la que pertenece este día. Es el número de semana correspondiente a la programación del horario del empleado. La primer semana corresponde al número 1. NOTA: necesita que se haya llamado a SetupSchedule() previamente.
        /// </summary>
        public int ScheduleWeek { get; private set; }

        /// <summary>
        /// Obtiene la política temporal aplicada en este día, teóricamente el sistema no debería permitir que se asignen dos o más políticas temporales para un dia específico.
        /// </summary>
        public DbPolicy TemporaryPolicy
        {
            get => RawData.AllPolicyAssignments.Where(o => o.Value.Temporary && o.Key == Date).LastOrDefault().Value;
        }
        #endregion

        #region Output properties

        public bool CompliesWithFilters(DayFilters dayFilters)
        {
            bool hasFlag(DayFilters flag) => dayFilters.HasFlag(flag);

            // A value of All short-circuits to true. Any other value matches a day that meets at
            // least one selected flag.
            if (dayFilters != DayFilters.All)
            {
                if (hasFlag(DayFilters.AbsenceWithoutPermission) && IsAbsence && !IsAbsencePermissionApplied)
                {
                    return true;
                }

                if (hasFlag(DayFilters.AbsenceWithPermission) && IsAbsence && IsAbsencePermissionApplied)
                {
                    return true;
                }

                if (hasFlag(DayFilters.AttendanceInNonWorkingDay) && IsAttended && !ShouldWork)
                {
                    return true;
                }

                if (hasFlag(DayFilters.DelayAbsence) && IsAbsence && IsAbsenceAccordingToConvertDelayOrDelaysInAbsencePolicy)
                {
                    return true;
                }

                if (hasFlag(DayFilters.DelayWithoutPermission) && IsDelay && !IsDelayPermissionApplied)
                {
                    return true;
                }

                if (hasFlag(DayFilters.DelayWithPermission) && IsDelay && IsDelayPermissionApplied)
                {
                    return true;
                }

                if (hasFlag(DayFilters.Disabilty) && IsDisabilityLeavePermissionApplied)
                {
                    return true;
                }

                if (hasFlag(DayFilters.EarlyLeaveWithoutPermission) && IsEarlyLeave && !IsEarlyLeavePermissionApplied)
                {
                    return true;
                }

                if (hasFlag(DayFilters.EarlyLeaveWithPermission) && IsEarlyLeave && IsEarlyLeavePermissionApplied)
                {
                    return true;
                }

                if (hasFlag(DayFilters.EarlyMealStart) && IsEarlyMealStart)
                {
                    return true;
                }

                if (hasFlag(DayFilters.LateMealEnd) && IsLateMealEnd)
                {
                    return true;
                }

                if (hasFlag(DayFilters.LeaveMissing) && IsLeaveMissing)
                {
                    return true;
                }

                if (hasFlag(DayFilters.MealMissing) && IsMealMissing)
                {
                    return true;
                }

                if (hasFlag(DayFilters.NegativeBalanceTime) && BalanceTime < TimeSpan.Zero)
                {
                    return true;
                }

                if (hasFlag(DayFilters.Overtime) && Overtime > TimeSpan.Zero)
                {
                    return true;
                }

                if (hasFlag(DayFilters.PenaltyAbsence) && IsAbsence && IsPenaltyPermissionApplied)
                {
                    return true;
                }

                if (hasFlag(DayFilters.PositiveBalanceTime) && BalanceTime > TimeSpan.Zero)
                {
                    return true;
                }

                if (hasFlag(DayFilters.Vacations) && IsVacationPermissionApplied)
                {
                    return true;
                }

                if (hasFlag(DayFilters.WorkedEarlyEnterTime) && EarlyEnterAttendedTime > TimeSpan.Zero)
                {
                    return true;
                }

                if (hasFlag(DayFilters.WorkedLateLeaveTime) && LateLeaveAttendedTime > TimeSpan.Zero)
                {
                    return true;
                }

                return false;
            }

            return true;
        }

        #endregion

        #endregion

        #region Constructors

        public ReportDay(Report report)
		{
            Report = report;
		}

        #endregion

        #region Public Methods

        #region Analyze

        /// <summary>
        /// Este método es el núcleo de el motor de calculo. Depende de la correcta inicialización de las propiedades de entrada para que devuelva los resultados correctos.
        /// </summary>
        public void Analize()
        {
            // Analysis starts from a fresh event collection, so calling Analize again discards
            // every alteration, creation and deletion status from the previous run instead of
            // stacking on top of it.
            Events = new ReportEvents(this);

            // Step order matters: each step reads derived properties such as EnterTime,
            // LateEnterTime, IsAttended and RelevantEvents, which reflect the effects of the steps
            // before it. Delay fixes run before the delay-to-absence conversions, so a fixed entry
            // no longer counts as a delay. Fill-attendance runs after the deletions that can empty
            // the day, and the leave, meal and late-leave adjustments run only after the final set
            // of relevant events is known.
            RemoveEventsIfDeleteEventsFromUnknownPlaces();
            AlterEventsIfDelayFixPermission();
            AlterEventsIfDelayFixPolicy();
            AlterEventsIfDelayFixIfInTolerancePolicy();
            RemoveEventsIfConvertDelayInAbsencePolicy();
            RemoveEventsIfConvertDelaysInAbsencePolicy();
            RemoveEventsIfDeleteExtraEventsPolicy();
            CreateEventsIfAbsenceFillAttendancePolicy();
            CreateEventsIfAbsenceFillAttendancePermission();
            RemoveEventsIfDisabilityLeavePermission();
            RemoveEventsIfPenaltyPermission();
            RemoveEventsIfVacationPermission();
            RemoveEventsIfAttendanceInDayShouldNotWorkDeletePolicy();
            CreateLeaveIfRegisterUnregisteredLeavePolicy();
            AlterEventsIfEarlyEnterPolicy();
            CreateMealEventsIfFillMealNotRegisteredPolicy();
            AlterEventsIfLateLeavePolicy();
            AlterEventsIfEarlyLeaveFixPermission();
            AlterEventsIfEarlyLeaveFixPolicy();
            ExtendShortMeal();
        }

        protected void AlterEventsIfDelayFixIfInTolerancePolicy()
        {
            if (Schedule.IsRegularOrRotary && ShouldWork && IsAttended && Policy.DelayPolicy == DelayPolicy.Delay && Policy.AllowDelayTolerance && Policy.DelayFixIfInTolerance && LateEnterTime > TimeSpan.Zero && LateEnterTime <= Policy.DelayToleranceTime)
            {
                ReportEvent enterTimeEvent = EnterEvent;

                enterTimeEvent.AlterDateTimeButBackupOriginal(ScheduleForTheDay.WorkStart, AlteredBecauseDelayFixIfInTolerancePolicy);
                enterTimeEvent.AddStatus(AlteredBecauseDelayFixIfInTolerancePolicy);
            }
        }

        protected void AlterEventsIfDelayFixPermission()
        {
            if (IsDelayPermissionAssigned && AssignedPermission.DelayAction == PermissionDelayAction.Fix && Schedule.IsRegularOrRotary && ShouldWork && IsAttended && IsDelayAccordingToDelayPolicy)
            {
                ReportEvent enterTimeEvent = EnterEvent;

                enterTimeEvent.AlterDateTimeButBackupOriginal(ScheduleForTheDay.WorkStart, AlteredBecauseDelayFixPermission);
                enterTimeEvent.AddStatus(AlteredBecauseDelayFixPermission);
            }
        }

        protected void AlterEventsIfDelayFixPolicy()
        {
            if (Policy.DelayPolicy == DelayPolicy.Fix && Schedule.IsRegularOrRotary && ShouldWork && IsAttended && EnterTime > ScheduleForTheDay.WorkStart)
            {
                ReportEvent enterTimeEvent = EnterEvent;

                enterTimeEvent.AlterDateTimeButBackupOriginal(ScheduleForTheDay.WorkStart, AlteredBecauseDelayFixPolicy);
                enterTimeEvent.AddStatus(AlteredBecauseDelayFixPolicy);
            }
        }

        protected void AlterEventsIfEarlyEnterPolicy()
        {
            if (Schedule.IsRegularOrRotary && ShouldWork && IsAttended && Policy.EarlyEnterPolicy != EarlyEnterPolicy.Preserve)
            {
                DateTime earlyEnterDateTime;
                EventStatuses newStatus;

                if (Policy.EarlyEnterPolicy == EarlyEnterPolicy.Fix)
                {
                    earlyEnterDateTime = DateTime.MinValue;
                }
                else if (Policy.EarlyEnterPolicy == EarlyEnterPolicy.PreserveOnlyIfBeforeCertainTime)
                {
                    earlyEnterDateTime = ScheduleForTheDay.WorkStart.Add(Policy.EarlyEnterPreserveTime.Negate());
                }
                else
                {
                    throw new InvalidOperationException();
                }

                DateTime minDateTime = ScheduleForTheDay.WorkStart;

                foreach (ReportEvent relevantEvent in RelevantEvents)
                {
                    // Events between the early-entry limit and WorkStart are moved to WorkStart.
                    // Under Fix the limit is DateTime.MinValue, so every earlier event is moved.
                    // Under the preserve policy, entries earlier than WorkStart minus the preserve
                    // time keep their time.
                    if (relevantEvent.DateTime.IsInside(earlyEnterDateTime, minDateTime))
                    {
                        if (Policy.EarlyEnterPolicy == EarlyEnterPolicy.Fix)
                        {
                            newStatus = AlteredBecauseEarlyEnterFixPolicy;
                        }
                        else if (Policy.EarlyEnterPolicy == EarlyEnterPolicy.PreserveOnlyIfBeforeCertainTime)
                        {
                            newStatus = AlteredBecauseEarlyEnterPreserveOnlyIfBeforeCertainTimePolicy;
                        }
                        else
                        {
                            throw new InvalidOperationException("Undetermined newStatus");
                        }

                        relevantEvent.AlterDateTimeButBackupOriginal(ScheduleForTheDay.WorkStart, newStatus);
                        relevantEvent.AddStatus(newStatus);
                    }
                }
            }
        }

        protected void AlterEventsIfEarlyLeaveFixPermission()
        {
            if (IsEarlyLeavePermissionAssigned && AssignedPermission.EarlyLeaveAction == PermissionEarlyLeaveAction.Fix && Schedule.IsRegularOrRotary && ShouldWork && IsAttended && IsEarlyLeaveAccordingToEarlyLeavePolicy && LeaveTime != default(DateTime))
            {
                // The leave event is found again by its time rather than taken from LeaveEvent,
                // which picks the latest matching event when several share that time.
                ReportEvent leaveTimeEvent = RelevantEvents.Last(e => e.DateTime == LeaveTime);

                leaveTimeEvent.AlterDateTimeButBackupOriginal(ScheduleForTheDay.WorkEnd, AlteredBecauseEarlyLeaveFixPermission);
                leaveTimeEvent.AddStatus(AlteredBecauseEarlyLeaveFixPermission);
            }
        }

        protected void AlterEventsIfEarlyLeaveFixPolicy()
        {
            if (Policy.EarlyLeavePolicy == EarlyLeavePolicy.Fix && Schedule.IsRegularOrRotary && ShouldWork && IsAttended && PrematureLeaveTime > TimeSpan.Zero)
            {
                // LeaveTime is default when no relevant event counts as a leave, and no event is
                // then altered.
                if (LeaveTime != default(DateTime))
                {
                    ReportEvent leaveTimeEvent = RelevantEvents.Last(e => e.DateTime == LeaveTime);

                    leaveTimeEvent.AlterDateTimeButBackupOriginal(ScheduleForTheDay.WorkEnd, AlteredBecauseEarlyLeaveFixPolicy);
                    leaveTimeEvent.AddStatus(AlteredBecauseEarlyLeaveFixPolicy);
                }
            }
        }

        protected void AlterEventsIfLateLeavePolicy()
        {
            if (Schedule.IsRegularOrRotary && ShouldWork && IsAttended && Policy.LateLeavePolicy != LateLeavePolicy.Preserve)
            {
                DateTime lateLeaveDateTime;

                if (Policy.LateLeavePolicy == LateLeavePolicy.Fix)
                {
                    lateLeaveDateTime = DateTime.MaxValue;
                }
                else if (Policy.LateLeavePolicy == LateLeavePolicy.PreserveOnlyIfAfterCertainTime)
                {
                    lateLeaveDateTime = ScheduleForTheDay.WorkEnd.Add(Policy.LateLeavePreserveTime);
                }
                else
                {
                    throw new InvalidOperationException();
                }

                DateTime maxDateTime = ScheduleForTheDay.WorkEnd;
                EventStatuses newStatus;

                foreach (ReportEvent relevantEvent in RelevantEvents)
                {
                    // An event counts as a late leave when it falls between WorkEnd and the
                    // preserve limit; it is then moved back to WorkEnd. Under Fix the limit is
                    // DateTime.MaxValue, so every later event is moved.
                    if (relevantEvent.DateTime.IsInside(maxDateTime, lateLeaveDateTime))
                    {
                        if (Policy.LateLeavePolicy == LateLeavePolicy.Fix)
                        {
                            newStatus = AlteredBecauseLateLeaveFixPolicy;
                        }
                        else if (Policy.LateLeavePolicy == LateLeavePolicy.PreserveOnlyIfAfterCertainTime)
                        {
                            newStatus = AlteredBecauseLateLeavePreserveOnlyIfAfterCertainTimePolicy;
                        }
                        else
                        {
                            throw new InvalidOperationException("Undetermined newStatus");
                        }

                        relevantEvent.AlterDateTimeButBackupOriginal(ScheduleForTheDay.WorkEnd, newStatus);
                        relevantEvent.AddStatus(newStatus);
                    }
                }
            }
        }

        protected void CreateEventsIfAbsenceFillAttendancePermission()
        {
            if (Schedule.IsRegularOrRotary && ShouldWork && !IsAttended && (AssignedPermission != null && AssignedPermission.IsAbsenceType && AssignedPermission.AbsenceAction == PermissionAbsenceActions.FillAttendance) && (Policy.AbsencePolicy == AbsencePolicy.Absence || Policy.AbsencePolicy == AbsencePolicy.NegativeBalanceTime))
            {
                EventStatuses status = CreatedBecauseFillAttendancePermission;

                Events.Add(this, ScheduleForTheDay.WorkStart, status);
                Events.Add(this, ScheduleForTheDay.WorkEnd, status);

                if (GetDefinedMealTime(out var definedMealStart, out var definedMealEnd))
                {
                    Events.Add(this, definedMealStart, status);
                    Events.Add(this, definedMealEnd, status);
                }
            }
        }

        protected void CreateEventsIfAbsenceFillAttendancePolicy()
        {
            if (Schedule.IsRegularOrRotary && ShouldWork && !IsAttended && !IsAbsencePermissionApplied && !IsVacationPermissionApplied && !IsDisabilityLeavePermissionApplied && Policy.AbsencePolicy == AbsencePolicy.FillAttendance)
            {
                EventStatuses status = CreatedBecauseFillAttendancePolicy;

                Events.Add(this, ScheduleForTheDay.WorkStart, status);
                Events.Add(this, ScheduleForTheDay.WorkEnd, status);

                if (GetDefinedMealTime(out var definedMealStart, out var definedMealEnd))
                {
                    Events.Add(this, definedMealStart, status);
                    Events.Add(this, definedMealEnd, status);
                }
            }
        }

        protected void CreateLeaveIfRegisterUnregisteredLeavePolicy()
        {
            if (Schedule.IsRegularOrRotary && Policy.RegisterUnregisteredLeave && !IsLeaveRegistered)
            {
                DateTime created;

                // Without a registered leave, the artificial leave is put at WorkEnd when the last
                // leave is not after it. Otherwise it takes the last leave time, which is default
                // when there is none.
                if (Schedule.IsRegularOrRotary && ScheduleForTheDay.Workable && LeaveTime <= ScheduleForTheDay.WorkEnd)
                {
                    created = ScheduleForTheDay.WorkEnd;
                }
                else
                {
                    created = LeaveTime;
                }

                Events.Add(this, created, CreatedBecauseRegisterUnregisteredLeavePolicy);
            }
        }

        protected void RemoveEventsIfAttendanceInDayShouldNotWorkDeletePolicy()
        {
            if (((Schedule.IsRegularOrRotary && !ShouldWork) || (Schedule.IsVariable && IsNonWorkingDay)) && IsAttended && Policy.AttendanceInDayShouldNotWorkPolicy == AttendanceInDayShouldNotWorkPolicy.Delete)
            {
                foreach (ReportEvent relevantEvent in RelevantEvents)
                {
                    relevantEvent.AddStatus(DeletedBecauseAttendanceInDayShouldNotWorkDeletePolicy);
                }
            }
        }

        protected void RemoveEventsIfConvertDelayInAbsencePolicy()
        {
            if (Policy.ConvertDelayInAbsence && IsDelay && LateEnterTime >= Policy.ConvertDelayInAbsenceMinDelayTime)
            {
                foreach (ReportEvent relevantEvent in RelevantEvents)
                {
                    relevantEvent.AddStatus(DeletedBecauseConvertDelayInAbsencePolicy);
                }
            }
        }

        protected void RemoveEventsIfConvertDelaysInAbsencePolicy()
        {
            if (Policy.ConvertDelaysInAbsence && IsDelay)
            {
                // The current day counts as the first delay of the streak. For example, with a
                // minimum of 3, two earlier delay days in a row plus today make 3 and turn today
                // into an absence.
                int delaysInRow = 1;
                // Only earlier days whose policy also converts delays, with the same minimum
                // count, take part in the streak. Those days must already have been analyzed,
                // because their IsDelay and deletion statuses are read here.
                ReportDay[] analyzedDays = Report.Days.Where(o => o.Date < Date && o.Policy.ConvertDelaysInAbsence && o.Policy.ConvertDelaysInAbsenceMinDelays == Policy.ConvertDelaysInAbsenceMinDelays).OrderBy(o => o.Date).ToArray();

                // The walk goes backwards from the nearest earlier day. It stops at the last day
                // already converted by this policy, so delays counted for one conversion are never
                // reused for the next. Non-delay days in between are skipped rather than breaking
                // the streak.
                for (int i = analyzedDays.Length - 1; i >= 0; i--)
                {
                    if (analyzedDays[i].IsAbsenceAccordingToConvertDelaysInAbsencePolicy)
                    {
                        break;
                    }
                    else if (analyzedDays[i].IsDelay)
                    {
                        delaysInRow++;

                        // When the minimum is 1 or less the loop still needs at least one earlier
                        // delay day before it converts, because the check only runs after an
                        // increment.
                        if (delaysInRow >= Policy.ConvertDelaysInAbsenceMinDelays)
                        {
                            foreach (ReportEvent relevantEvent in RelevantEvents)
                            {
                                relevantEvent.AddStatus(DeletedBecauseConvertDelaysInAbsencePolicy);
                            }

                            break;
                        }
                    }
                }
            }
        }

        protected void RemoveEventsIfDeleteEventsFromUnknownPlaces()
        {
            if (Policy.DeleteEventsFromUnknownPlaces)
            {
                foreach (ReportEvent geoEvent in RelevantEvents.Where(e => e.GeoEvent != null))
                {
                    if (geoEvent.Place.KnownPlace == null)
                    {
                        geoEvent.AddStatus(DeletedBecauseDeleteEventsFromUnknownPlacesPolicy);
                    }
                }
            }
        }

        protected void RemoveEventsIfDeleteExtraEventsPolicy()
        {
            if (Policy.DeleteExtraEvents)
            {
                List<ReportEvent> eventsToPreserve = new List<ReportEvent>();

                // Events.Count includes events already marked as deleted by earlier steps, while
                // the preserved events are taken from RelevantEvents. When no rule matches,
                // eventsToPreserve stays empty and no event is deleted.
                if (Schedule.IsRegularOrRotary && ScheduleForTheDay.Workable && !IsMealRequired && Events.Count > 2)
                {
                    if (RelevantEvents.Any())
                    {
                        eventsToPreserve.AddRange(new[] { RelevantEvents.First(), RelevantEvents.Last() });
                    }
                }
                else if (Schedule.IsRegularOrRotary && ScheduleForTheDay.Workable && IsMealRequired && Schedule.MealType == ScheduleMealType.Fixed && Events.Count > 4)
                {
                    if (RelevantEvents.Any())
                    {
                        eventsToPreserve.AddRange(new[] { RelevantEvents.First(), RelevantEvents.Last() });
                    }

                    // The meal events are chosen as the relevant events nearest to the scheduled
                    // meal start and end. Events already preserved are excluded, so the same event
                    // is never kept twice. For example, with entry 09:00, events at 13:55 and
                    // 15:10, leave 18:00, and a 14:00 to 15:00 meal, 13:55 and 15:10 are kept.
                    ReportEvent nearestToMealStart = GetNearestRelevantEvent(ScheduleForTheDay.MealStart, eventsToPreserve);

                    eventsToPreserve.Add(nearestToMealStart);

                    ReportEvent nearestToMealEnd = GetNearestRelevantEvent(ScheduleForTheDay.MealEnd, eventsToPreserve);

                    eventsToPreserve.Add(nearestToMealEnd);
                }

                if (eventsToPreserve.Any())
                {
                    foreach (ReportEvent relevantEvent in RelevantEvents.Where(e => !eventsToPreserve.Contains(e)))
                    {
                        relevantEvent.AddStatus(DeletedBecauseDeleteExtraEventsPolicy);
                    }
                }
            }
        }

        protected void RemoveEventsIfDisabilityLeavePermission()
        {
            if (AssignedPermission != null && AssignedPermission.IsDisabilityLeaveType && AssignedPermission.DisabilityLeaveAction == PermissionDisabilityLeaveAction.RemoveAttendance)
            {
                RelevantEvents.ForEach(o => o.AddStatus(DeletedBecauseDisabilityLeavePermission));
            }
        }

        protected void RemoveEventsIfPenaltyPermission()
        {
            if (AssignedPermission != null && AssignedPermission.IsPenaltyType)
            {
                RelevantEvents.ForEach(o => o.AddStatus(DeletedBecausePenaltyPermission));
            }
        }

        protected void RemoveEventsIfVacationPermission()
        {
            if (AssignedPermission != null && AssignedPermission.IsVacationType && AssignedPermission.VacationAction == PermissionVacationAction.RemoveAttendanceAndApply)
            {
                RelevantEvents.ForEach(o => o.AddStatus(DeletedBecauseVacationPermission));
            }
        }

        private void CreateMealEventsIfFillMealNotRegisteredPolicy()
        {
            // Exactly two relevant events means an entry and a leave with no meal in between. The
            // meal is clipped to the attended span: if only its end falls inside, its start is
            // moved to EnterTime, and the other way round. If neither end falls inside, no meal is
            // created.
            if (Policy.RegisterUnregisteredMeal && IsMealRequired && RelevantEvents.Length == 2)
            {
                if (GetDefinedMealTime(out var definedMealStart, out var definedMealEnd))
                {
                    bool isBetweenStart = definedMealStart.IsBetween(EnterTime, LeaveTime);
                    bool isBetweenEnd = definedMealEnd.IsBetween(EnterTime, LeaveTime);

                    if (isBetweenStart || isBetweenEnd)
                    {
                        if (!isBetweenStart)
                        {
                            definedMealStart = EnterTime;
                        }

                        if (!isBetweenEnd)
                        {
                            definedMealEnd = LeaveTime;
                        }

                        if (definedMealStart < definedMealEnd)
                        {
                            Events.Add(this, definedMealStart, CreatedBecauseRegisterUnregisteredMealPolicy);
                            Events.Add(this, definedMealEnd, CreatedBecauseRegisterUnregisteredMealPolicy);

                            ReportEvent firstMealEvent = Events[Events.Count - 2];
                            ReportEvent secondMealEvent = Events[Events.Count - 1];

                            // The first operand of the last equality is compared with itself, so
                            // this test reduces to the kind checks.
                            if (firstMealEvent.StatusKind == EventStatusKind.In && secondMealEvent.StatusKind.HasFlag(EventStatusKind.Created) && firstMealEvent.DateTime == firstMealEvent.DateTime)
                            {
                                Events.MoveItem(Events.Count - 2, Events.Count - 1);
                            }
                        }
                    }
                }
            }
        }

        private void ExtendShortMeal()
        {
            // The meal is lengthened first on the side that lies beyond the scheduled meal. If the
            // meal starts later than scheduled, the start is moved earlier first. If it ends
            // earlier than scheduled, the end is moved later first.
            bool inverseSecondAnalyzis = false;

            if (Policy.ExtendShortMeal && IsMealRequired && RelevantEvents.Length > 2)
            {
                if (GetDefinedMealTime(out var definedMealStart, out var definedMealEnd))
                {
                    if (GetMealEvents(out var relMealStart, out var relMealEnd))
                    {
                        if (ScheduleForTheDay.MealDuration > MealDuration)
                        {
                            var origMealStart = relMealStart.DateTime;
                            var origMealEnd = relMealEnd.DateTime;

                            if (relMealStart.DateTime > definedMealStart)
                            {
                                inverseSecondAnalyzis = false;
                            }
                            else if (relMealEnd.DateTime < definedMealEnd)
                            {
                                inverseSecondAnalyzis = true;
                            }

                            TimeSpan mealDuration = relMealEnd.DateTime.Subtract(relMealStart.DateTime).Duration();
                            // The shortfall is the scheduled meal duration minus the registered
                            // one. For example, a 60 minute scheduled meal with a 40 minute
                            // registered break gives 20 pending minutes.
                            TimeSpan pendingTime = ScheduleForTheDay.MealDuration.Subtract(mealDuration);
                            DateTime newMealStart = relMealStart.DateTime;
                            DateTime newMealEnd = relMealEnd.DateTime;
                            var orderedEvents = Events.OrderBy(o => o.DateTime);

                            // The loop makes at most two passes, alternating sides. Each pass
                            // moves one boundary by the pending time, but never past the
                            // neighbouring event, so the meal cannot overtake another clock event.
                            // The loop stops early once the shortfall is covered or both
                            // boundaries reach entry and leave.
                            for (int i = 0; ((i < 2) && (pendingTime > TimeSpan.Zero) && ((newMealStart > EnterTime) || (newMealEnd < LeaveTime))); i++)
                            {
                                if (inverseSecondAnalyzis)
                                {
                                    // When no event lies beyond the boundary, the first or last
                                    // event is used as the limit, which bounds the move to the
                                    // day's events.
                                    var minDateTime = orderedEvents.LastOrDefault(o => o.DateTime < newMealEnd)?.DateTime ?? Events.First().DateTime;
                                    var maxDateTime = orderedEvents.FirstOrDefault(o => o.DateTime > newMealEnd)?.DateTime ?? Events.Last().DateTime;

                                    newMealEnd = (newMealEnd.Add(pendingTime)).Constrain(minDateTime, maxDateTime);
                                }
                                else
                                {
                                    var minDateTime = orderedEvents.LastOrDefault(o => o.DateTime < newMealStart)?.DateTime ?? Events.First().DateTime;
                                    var maxDateTime = orderedEvents.FirstOrDefault(o => o.DateTime > newMealStart)?.DateTime ?? Events.Last().DateTime;

                                    newMealStart = (newMealStart.Add(pendingTime.Negate())).Constrain(minDateTime, maxDateTime);
                                }

                                mealDuration = newMealEnd.Subtract(newMealStart).Duration();
                                pendingTime = ScheduleForTheDay.MealDuration.Subtract(mealDuration);

                                inverseSecondAnalyzis = !inverseSecondAnalyzis;
                            }

                            if (newMealStart != relMealStart.DateTime)
                            {
                                relMealStart.AlterDateTimeButBackupOriginal(newMealStart, AlteredBecauseExtendShortMealPolicy);
                                relMealStart.AddStatus(AlteredBecauseExtendShortMealPolicy);
                            }

                            if (newMealEnd != relMealEnd.DateTime)
                            {
                                relMealEnd.AlterDateTimeButBackupOriginal(newMealEnd, AlteredBecauseExtendShortMealPolicy);
                                relMealEnd.AddStatus(AlteredBecauseExtendShortMealPolicy);
                            }

                            // Any relevant event that lay between a meal boundary's new and
                            // original position is pulled onto the new boundary. This keeps the
                            // events in their relative order after the meal is widened.
                            foreach (var e in RelevantEvents)
                            {
                                if (e.DateTime > relMealStart.DateTime && e.DateTime <= origMealStart)
                                {
                                    e.AlterDateTimeButBackupOriginal(relMealStart.DateTime, AlteredBecauseExtendShortMealPolicy);
                                    e.AddStatus(AlteredBecauseExtendShortMealPolicy);
                                }
                                else if (e.DateTime < relMealEnd.DateTime && e.DateTime >= origMealEnd)
                                {
                                    e.AlterDateTimeButBackupOriginal(relMealEnd.DateTime, AlteredBecauseExtendShortMealPolicy);
                                    e.AddStatus(AlteredBecauseExtendShortMealPolicy);
                                }
                            }
                        }
                    }
                }
            }
        }

        private ReportEvent GetNearestRelevantEvent(DateTime dateTime, IEnumerable<ReportEvent> excludedEvents)
        {
            ReportEvent result = null;
            TimeSpan timeSpan = TimeSpan.MaxValue;

            foreach (ReportEvent relevantEvent in RelevantEvents.Where(e => !excludedEvents.Contains(e)))
            {
                var differenceTimeSpan = relevantEvent.DateTime.Subtract(dateTime).Duration();

                if (differenceTimeSpan < timeSpan)
                {
                    result = relevantEvent;
                    timeSpan = differenceTimeSpan;
                }
            }

            return result;
        }

        #endregion

        #region Setup methods

        /// <summary>
        /// Inicializa la propiedad: AssignedPermission. Este método sólo es necesario llamarlo cuando no es necesario inicializar toda la informacion correspondiente a permisos. Nótese que este método establece null o el primer permiso que cubre la fecha de este día.
        /// </summary>
        public void SetupPermission()
        {
            // When several permissions cover the date, the first one in RawData.Permissions is
            // used.
            AssignedPermission = RawData.Permissions.Where(o => Date.IsBetween(o.Start, o.End)).FirstOrDefault();
        }

        /// <summary>
        /// Inicializa la propiedad: Policy la cual es la política del día para el empleado asignada explícitamente. En caso de no estar asignada se usa la política por default.
        /// </summary>
        public void SetupPolicy()
        {
            // A temporary policy for this exact date wins. Otherwise the latest non-temporary
            // policy assigned up to the date is used, and when there is none a new default
            // DbPolicy is created in the employee's session.
            if (TemporaryPolicy != null)
            {
                Policy = TemporaryPolicy;
            }
            else if (AssignedPolicy == null)
            {
                Policy = new DbPolicy(Report.Employee.Session);
            }
            else
            {
                Policy = AssignedPolicy;
            }
        }

        /// <summary>
        /// Inicializa la propiedad: RawEvents
        /// </summary>
        public void SetupRawEvents()
        {
            // A day covered by previous days gets no events. Otherwise it takes the events between
            // DayStart and DayEnd, ordered by time.
            RawEvents = ScheduleForTheDay.IsCoveredByPreviousDays
                ? Enumerable.Empty<DbEvent>()
                : RawData.Events.Where(o => o.DateTime.IsBetween(ScheduleForTheDay.DayStart, ScheduleForTheDay.DayEnd)).OrderBy(o => o.DateTime);
        }

        /// <summary>
        /// Inicializa la propiedad: Schedule, ScheduleForTheDay y ScheduleWeek.
        /// </summary>
        public void SetupSchedule()
        {
            var currentAssignment = RawData.AllScheduleAssignments.First();

            foreach (var o in RawData.AllScheduleAssignments)
            {
                // The last assignment that starts on or before the end of this day is used.
                // Assignments are walked in order, so this relies on AllScheduleAssignments being
                // sorted by key.
                if (o.Key > Date.LastSecondOfDay())
                    break;

                currentAssignment = o;
            }

            Schedule = currentAssignment.Value.Schedule;

            var tempSchedule = Schedule.GetNormalized(currentAssignment.Value.AssignmentDate, Date.LastMinuteOfDay());
            // The day's index is counted from the first normalized day. ScheduleWeek is zero-based
            // by this floor division: days 0 to 6 give week 0.
            var indexDay = (int)Date.Subtract(tempSchedule.Days.First().Date).TotalDays;

            ScheduleForTheDay = tempSchedule.Days[indexDay];
            // Despite the property comment that calls the first week 1, this value starts at 0.
            ScheduleWeek = (int)Math.Floor(indexDay / 7d);
        }

        #endregion

        #region Tiempos formateados

        /// <summary>
        /// Proporciona el tiempo extra de todos los tipos de tiempo extra no considerando los topes.
        /// </summary>
        public TimeSpan AllOvertime
        {
            get
            {
                TotalTime tempTime = TotalTime.Calculate(this);

                return tempTime.Overtime + tempTime.Overtime2 + tempTime.Overtime3;
            }
        }

        /// <summary>
        /// Proporciona el tiempo calculado en tiempo saldo. A diferencia de IsAttended que depende de la presencia de eventos, este valor depende de la calculación del tiempo saldo lo cual es analizado: retardos, tiempo extras, tiempo sin salida registrada asignada, etc.
        /// </summary>
        public virtual TimeSpan BalanceTime => TotalTime.Calculate(this).BalanceTime;

        /// <summary>
        /// Indica el retardo sin permiso de retardo aplicado.
        /// </summary>
        public TimeSpan DelayNoPermissionTime => IsDelayPermissionApplied ? TimeSpan.Zero : DelayTime;

        /// <summary>
        /// Indica el retardo que el empleado trabajó pero lo saltó debido a permiso de retardo aplicado.
        /// </summary>
        public TimeSpan DelayPermissionTime => IsDelayPermissionApplied ? DelayTime : TimeSpan.Zero;

        /// <summary>
        /// Indica el retardo, de lo contrario es 0.
        /// </summary>
        public TimeSpan DelayTime => IsDelay ? LateEnterTime : TimeSpan.Zero;

        /// <summary>
        /// Proporciona el tiempo saldo que sobro debido a un tope de tiempo saldo.
        /// </summary>
        public TimeSpan DiscardedBalanceTime => TotalTime.Calculate(this).DiscardedBalanceTime;

        /// <summary>
        /// Proporciona el tiempo de sobretiempo que se ha calculado debido a un tope de tiempo extra.
        /// </summary>
        public TimeSpan DiscardedOvertime => TotalTime.Calculate(this).DiscardedOvertime;

        /// <summary>
        /// Retorna, sumando u ordenando ascendientemente los eventos, el tiempo de todos los periodos de entrada anteriores a la entrada al trabajo.
        /// </summary>
        public TimeSpan EarlyEnterAttendedTime
        {
            get
            {
                if (!Schedule.IsRegularOrRotary || !ShouldWork || !IsAttended)
                {
                    return TimeSpan.Zero;
                }

                // The times are clamped to WorkStart and then summed pairwise as in/out periods.
                // Only the parts of in-periods before WorkStart survive. For example, in at 07:30,
                // out at 12:00 and WorkStart at 08:00 give 30 minutes.
                return SumTime(RelevantEvents.Select(o => Time.Min(o.DateTime, ScheduleForTheDay.WorkStart)).ToArray());
            }
        }

        /// <summary>
        /// La entrada temprana, de lo contrario es 0.
        /// </summary>
        public TimeSpan EarlyEnterTime => Time.Min(RelativeEnterTime, TimeSpan.Zero).Duration();

        /// <summary>
        /// Indica el tiempo de salida temprana sin permiso de salida temprana aplicado.
        /// </summary>
        public TimeSpan EarlyLeaveNoPermissionAppliedTime => IsEarlyLeavePermissionApplied ? TimeSpan.Zero : EarlyLeaveTime;

        /// <summary>
        /// Indica el tiempo de salida temprana cubierto por un permiso de salida temprana aplicado.
        /// </summary>
        public TimeSpan EarlyLeavePermissionAppliedTime => IsEarlyLeavePermissionApplied ? EarlyLeaveTime : TimeSpan.Zero;

        /// <summary>
        /// Indica el tiempo de salida temprana, de lo contrario es 0. En caso de que se use permiso con acción: ignorar salida temprana entonces se considerará éste valor igual a 0.
        /// </summary>
        public TimeSpan EarlyLeaveTime => IsEarlyLeave ? PrematureLeaveTime : TimeSpan.Zero;

        /// <summary>
        /// Indica el tiempo que el empleado salio de la comida antes de lo debido. En caso de que no haya comida entonces el resultado es cero.
        /// </summary>
        public TimeSpan EarlyMealStartTime
        {
            get
            {
                TimeSpan result = TimeSpan.Zero;

                if (Policy.CalculateEarlyMealStart && Schedule.MealType == ScheduleMealType.Fixed && ScheduleForTheDay.Meal)
                {
                    if (GetDefinedMealTime(out var definedMealStart, out var definedMealEnd))
                    {
                        if (GetMealEvents(out ReportEvent mealStart, out ReportEvent mealEnd))
                        {
                            result = definedMealStart.Subtract(mealStart.DateTime);
                            result = result.Max(TimeSpan.Zero);
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Proporciona el tiempo saldo que falta.
        /// </summary>
        public TimeSpan LackingBanceTime => BalanceTime < TimeSpan.Zero ? BalanceTime.Duration() : TimeSpan.Zero;

        /// <summary>
        /// Proporciona el tiempo saldo que faltó en la comida.
        /// </summary>
        public TimeSpan LackingMealBanceTime => Time.Min(MealBalanceTime, TimeSpan.Zero).Duration();

        /// <summary>
        /// La entrada tardía, de lo contrario es 0.
        /// </summary>
        public TimeSpan LateEnterTime => RelativeEnterTime.Max(TimeSpan.Zero);

        /// <summary>
        /// Calcula el tiempo trabajado considerando los tiempos en que el empleado salió posterior a su horario.
        /// </summary>
        public TimeSpan LateLeaveAttendedTime
        {
            get
            {
                if (!ShouldWork || !Schedule.IsRegularOrRotary || !IsAttended)
                {
                    return TimeSpan.Zero;
                }

                // The times are clamped up to WorkEnd, so only the parts of in-periods after
                // WorkEnd add time. For example, out at 19:00 with WorkEnd at 18:00 gives 60
                // minutes.
                return SumTime(RelevantEvents.Select(o => o.DateTime.Max(ScheduleForTheDay.WorkEnd)).ToArray().ToArray());
            }
        }

        /// <summary>
        /// Indica el tiempo que el empleado salio de la comida después de lo debido. En caso de que no haya comida entonces el resultado es cero.
        /// </summary>
        public TimeSpan LateMealEndTime
        {
            get
            {
                TimeSpan result = TimeSpan.Zero;

                if (ScheduleForTheDay.Meal && Policy.CalculateLateMealEnd)
                {
                    if (GetDefinedMealTime(out var definedMealStart, out var definedMealEnd))
                    {
                        if (GetMealEvents(out ReportEvent mealStart, out ReportEvent mealEnd))
                        {
                            if (Schedule.MealType == ScheduleMealType.Fixed)
                            {
                                result = mealEnd.DateTime.Subtract(definedMealEnd);
                            }
                            else
                            {
                                result = mealEnd.DateTime.Subtract(mealStart.DateTime).Duration().Subtract(definedMealEnd.Subtract(definedMealStart).Duration());
                            }
                        }
                    }
                }

                result = result.Max(TimeSpan.Zero);

                return result;
            }
        }

        /// <summary>
        /// Proporciona el tiempo extra tomando en cuenta los topes.
        /// </summary>
        public TimeSpan LimitedOvertime => TotalTime.Calculate(this).LimitedOvertime;

        /// <summary>
        /// Proporciona el tiempo saldo que sobró en la comida.
        /// </summary>
        public TimeSpan MealBalanceTime
        {
            get
            {
                TimeSpan result = TimeSpan.Zero;

                if (IsAttended && IsLeaveRegistered)
                {
                    if (GetDefinedMealTime(out var definedMealStart, out var definedMealEnd))
                    {
                        if (Schedule.MealType == ScheduleMealType.Variable)
                        {
                            result = ScheduleForTheDay.MealDuration.Subtract(OutsideDuration);
                        }
                        else
                        {
                            if (GetMealEvents(out ReportEvent mealStart, out ReportEvent mealEnd))
                            {
                                foreach (EventsPair pair in RelevantEventsPairs)
                                {
                                    // For a fixed meal, the surplus is the attended time inside
                                    // the scheduled meal. Time spent out between the scheduled and
                                    // actual meal boundaries is then subtracted.
                                    result += GetIntersectionDuration(definedMealStart, definedMealEnd, pair.ClockIn.DateTime, pair.ClockOut.DateTime);
                                }

                                foreach (EventsPair pair in RelevantOutsideEventsPairs)
                                {
                                    result -= GetIntersectionDuration(Time.Min(definedMealStart, mealStart.DateTime), definedMealStart.Max(mealStart.DateTime), pair.ClockOut.DateTime, pair.ClockIn.DateTime);
                                    result -= GetIntersectionDuration(Time.Min(definedMealEnd, mealEnd.DateTime), definedMealEnd.Max(mealEnd.DateTime), pair.ClockOut.DateTime, pair.ClockIn.DateTime);
                                }
                            }
                            else
                            {
                                result = GetIntersectionDuration(definedMealStart, definedMealEnd, EnterTime, LeaveTime);
                            }
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Indica el tiempo de la duración de la comida que asistió el empleado.
        /// </summary>
        public TimeSpan MealDuration
        {
            get
            {
                return GetMealEvents(out var start, out var end) ? end.DateTime.Subtract(start.DateTime).Duration() : TimeSpan.Zero;
            }
        }

        /// <summary>
        /// Proporciona el tiempo entrada temprana o tardía, de lo contrario es 0. Nótese que no hay tolerancia.
        /// </summary>
        public TimeSpan OriginalDelayTime
        {
            get
            {
                TimeSpan result = TimeSpan.Zero;

                if (Schedule.IsRegularOrRotary && ShouldWork && IsAttended)
                {
                    result = OriginalEnterTime.Subtract(ScheduleForTheDay.WorkStart);
                    result = result.Max(TimeSpan.Zero);
                }

                return result;
            }
        }

        /// <summary>
        /// Proporciona el tiempo salida temprana, de lo contrario es 0.
        /// </summary>
        public TimeSpan OriginalEarlyLeaveTime
        {
            get
            {
                TimeSpan result = TimeSpan.Zero;

                if (Schedule.IsRegularOrRotary && ShouldWork && IsAttended)
                {
                    result = ScheduleForTheDay.WorkEnd.Subtract(OriginalLeaveTime);
                    result = result.Max(TimeSpan.Zero);
                }

                return result;
            }
        }

        /// <summary>
        /// Obtiene el tiempo atípico fuera de entrada y salida y/o comida.
        /// </summary>
        public TimeSpan OutsideDuration
        {
            get
            {
                TimeSpan result = TimeSpan.Zero;

                // The outside time is the sum of every gap between an out event and the next in
                // event, which includes the meal break.
                for (int i = 1; i < RelevantEvents.Length - 1; i += 2)
                {
                    result += RelevantEvents[i + 1].DateTime.Subtract(RelevantEvents[i].DateTime);
                }

                return result;
            }
        }

        /// <summary>
        /// Proporciona el tiempo extra.
        /// </summary>
        public virtual TimeSpan Overtime => TotalTime.Calculate(this).Overtime;

        /// <summary>
        /// Proporciona el tiempo extra2.
        /// </summary>
        public virtual TimeSpan Overtime2 => TotalTime.Calculate(this).Overtime2;

        /// <summary>
        /// Proporciona el tiempo extra3.
        /// </summary>
        public virtual TimeSpan Overtime3 => TotalTime.Calculate(this).Overtime3;

        /// <summary>
        /// Proporciona el tiempo salida temprana, de lo contrario es 0.
        /// </summary>
        public TimeSpan PrematureLeaveTime
        {
            get
            {
                TimeSpan result = TimeSpan.Zero;

                if (Schedule.IsRegularOrRotary && ShouldWork && IsAttended && IsLeaveRegistered && LeaveTime != default(DateTime))
                {
                    result = ScheduleForTheDay.WorkEnd.Subtract(LeaveTime);
                    result = result.Max(TimeSpan.Zero);
                }

                return result;
            }
        }

        /// <summary>
        /// Proporciona el tiempo entrada temprana o tardía, de lo contrario es 0. El valor positivo corresponde al tiempo de entrada tardía y el negativo a entrada temprana.
        /// </summary>
        public TimeSpan RelativeEnterTime
        {
            get
            {
                TimeSpan result = TimeSpan.Zero;

                if (Schedule.IsRegularOrRotary && ShouldWork && IsAttended)
                {
                    result = EnterTime.Subtract(ScheduleForTheDay.WorkStart);
                }

                return result;
            }
        }

        /// <summary>
        /// Proporciona el tiempo saldo, de lo contrario es 0.
        /// </summary>
        public TimeSpan SurplusBalanceTime => BalanceTime > TimeSpan.Zero ? BalanceTime : TimeSpan.Zero;

        /// <summary>
        /// Indica el tiempo de sobra en la comida.
        /// </summary>
        public TimeSpan SurplusMealBalanceTime => MealBalanceTime.Max(TimeSpan.Zero);

        /// <summary>
        /// Proporciona el tiempo que el empleado debe trabajar según su horario.
        /// </summary>
        public TimeSpan WorkableTime
        {
            get
            {
                if(IsNonWorkingDay)
                {
                    return TimeSpan.Zero;
                }

                if (IsDisabilityLeavePermissionApplied)
                {
                    return TimeSpan.Zero;
                }

                if (IsVacationPermissionApplied)
                {
                    return TimeSpan.Zero;
                }

                if (ScheduleForTheDay.IsCoveredByPreviousDays)
                {
                    return TimeSpan.Zero;
                }

                return ScheduleForTheDay.WorkDuration;
            }
        }

        /// <summary>
        /// Proporciona el tiempo trabajado, este se calcula sumando el tiempo de entrada hasta el tiempo de salida de cada periodo de entrada y salida.
        /// </summary>
        public TimeSpan WorkedTime => TotalTime.Calculate(this).WorkedTime;

        /// <summary>
        /// Proporciona la tasa del tiempo trabajado comparado con el requerido según el horario.
        /// </summary>
        public Rate WorkedTimeRate => new Rate(WorkedTime.Ticks, WorkableTime.Ticks);

        #endregion

        #region Auxiliar Instance Methods for Analyze

        /// <summary>
        /// Obtiene el intervalo de comida definido para este día. Si la comida es variable se centra en la jornada registrada o, en su defecto, en la del horario. Devuelve null si el día no requiere comida o el intervalo es inválido.
        /// </summary>
        public Interval GetDefinedMealTime()
        {
            DateTime definedMealStart = default(DateTime);
            DateTime definedMealEnd = default(DateTime);
            int startOverflowMinutes = 0;
            Interval result = null;

            if (IsMealRequired)
            {
                if (Schedule.MealType == ScheduleMealType.Fixed)
                {
                    definedMealStart = ScheduleForTheDay.MealStart;
                    definedMealEnd = ScheduleForTheDay.MealEnd;
                }
                else if (Schedule.MealType == ScheduleMealType.Variable)
                {
                    DateTime middle;

                    if (IsAttended && IsLeaveRegistered)
                    {
                        // For a variable meal, the middle is the midpoint of the attended span in
                        // whole minutes. For example, entry 09:00 and leave 18:00 give 13:30, and
                        // a 60 minute meal becomes 13:00 to 14:00.
                        middle = EnterTime.AddMinutes((long)LeaveTime.Subtract(EnterTime).TotalMinutes / 2L);
                    }
                    else
                    {
                        middle = ScheduleForTheDay.WorkStart.AddMinutes((long)ScheduleForTheDay.WorkEnd.Subtract(ScheduleForTheDay.WorkStart).TotalMinutes / 2L);
                    }

                    // Odd meal durations lose half a minute on each side. For example, 45 minutes
                    // becomes 22 minutes before and after the middle.
                    int halfMealMinutes = (int)Math.Floor(ScheduleForTheDay.MealDuration.TotalMinutes / 2d);

                    definedMealStart = middle.AddMinutes(-halfMealMinutes);

                    // If the centred meal would start at or before WorkStart, it is moved to one
                    // minute after WorkStart and the overflow is added to its end, which keeps the
                    // full duration. The end is then capped at one minute before WorkEnd.
                    if (definedMealStart <= ScheduleForTheDay.WorkStart)
                    {
                        startOverflowMinutes = (int)ScheduleForTheDay.WorkStart.Subtract(definedMealStart).TotalMinutes;
                        definedMealStart = ScheduleForTheDay.WorkStart.AddMinutes(1);
                    }

                    definedMealEnd = middle.AddMinutes(halfMealMinutes);
                    definedMealEnd = definedMealEnd.AddMinutes(startOverflowMinutes);

                    if (definedMealEnd >= ScheduleForTheDay.WorkEnd)
                    {
                        definedMealEnd = ScheduleForTheDay.WorkEnd.AddMinutes(-1);
                    }
                }

                // An empty or inverted interval yields null, and every caller then treats the day
                // as having no defined meal.
                if (definedMealStart < definedMealEnd)
                {
                    result = new Interval(definedMealStart, definedMealEnd);
                }
            }

            return result;
        }

        public bool GetDefinedMealTime(out DateTime outDefinedMealStart, out DateTime outDefinedMealEnd)
        {
            var result = GetDefinedMealTime();

            if (result == null)
            {
                outDefinedMealStart = default(DateTime);
                outDefinedMealEnd = default(DateTime);
            }
            else
            {
                outDefinedMealStart = result.Start;
                outDefinedMealEnd = result.End;
            }

            return result != null;
        }

        public EventsPair GetMealEvents()
        {
            return GetMealEvents(out var mealStart, out var mealEnd) ? new EventsPair(mealStart, mealEnd) : null;
        }

        public bool GetMealEvents(out ReportEvent mealStart, out ReportEvent mealEnd)
        {
            List<(ReportEvent start, ReportEvent end)> breaks = new List<(ReportEvent start, ReportEvent end)>();

            mealStart = null;
            mealEnd = null;

            // Breaks are the gaps between an odd-indexed event and the following event, meaning
            // the periods out between two attended periods. At least three events are needed for
            // one such gap.
            if (RelevantEvents.Length >= 3 && GetDefinedMealTime(out var definedMealStart, out var definedMealEnd))
            {
                for (int i = 1; i < RelevantEvents.Length; i += 2)
                {
                    if (i + 1 < RelevantEvents.Length)
                    {
                        (ReportEvent start, ReportEvent end) pair = (RelevantEvents[i], RelevantEvents[i + 1]);

                        breaks.Add(pair);
                    }
                }

                double winnerDurationSoFar = double.MinValue;
                double mealHalfDuration = definedMealEnd.Subtract(definedMealStart).TotalMinutes / 2;
                // The midpoint is truncated to whole minutes.
                DateTime definedMealHalf = definedMealStart.AddMinutes((int)mealHalfDuration);

                for (int i = 0; i < breaks.Count; i++)
                {
                    TimeSpan intersectionDuration = GetIntersectionDuration(definedMealStart, definedMealEnd, breaks[i].start.DateTime, breaks[i].end.DateTime);
                    double currentDurationSoFar = intersectionDuration.TotalMinutes;

                    // The break overlapping the scheduled meal the most wins. A break with no
                    // overlap scores minus its distance in minutes to the meal midpoint, so it can
                    // still win when no break overlaps. Ties go to the later break because of the
                    // >= comparison.
                    if (currentDurationSoFar == 0)
                    {
                        double distanceToStart = definedMealHalf.Subtract(breaks[i].start.DateTime).Duration().TotalMinutes;
                        double distanceToEnd = definedMealHalf.Subtract(breaks[i].end.DateTime).Duration().TotalMinutes;
                        currentDurationSoFar = Math.Min(distanceToStart, distanceToEnd) * -1;
                    }

                    if (currentDurationSoFar >= winnerDurationSoFar)
                    {
                        winnerDurationSoFar = currentDurationSoFar;
                        mealStart = breaks[i].start;
                        mealEnd = breaks[i].end;
                    }
                }
            }

            return mealStart != null && mealEnd != null;
        }

        #endregion

        #endregion

        #region Public Static Methods

        /// <summary>
        /// Proporciona el tiempo de la intersección del intervalo [<paramref name="start1"/>, <paramref name="end1"/>] y el intervalo [<paramref name="start2"/>, <paramref name="end2"/>]. En caso de que alguno de los pares de extremos sea inválido entonces devuelve 0.
        /// </summary>
        public static TimeSpan GetIntersectionDuration(DateTime start1, DateTime end1, DateTime start2, DateTime end2)
        {
            // Intervals are treated as closed. Containment is tested in both directions before
            // partial overlap. Touching intervals give zero.
            if (start1 > end1 || start2 > end2)
            {
                return TimeSpan.Zero;
            }

            if (start1.IsBetween(start2, end2) && end1.IsBetween(start2, end2))
            {
                return end1.Subtract(start1);
            }
            else if (start2.IsBetween(start1, end1) && end2.IsBetween(start1, end1))
            {
                return end2.Subtract(start2);
            }
            else if (start2.IsBetween(start1, end1))
            {
                return end1.Subtract(start2);
            }
            else if (start1.IsBetween(start2, end2))
            {
                return end2.Subtract(start1);
            }

            return TimeSpan.Zero;
        }

        #endregion

        #region Useful Static Methods

        private static TimeSpan SumTime(DateTime[] sortedDateTimes)
        {
            TimeSpan result = TimeSpan.Zero;

            // Events are paired as in/out by position. A trailing unpaired event adds nothing. The
            // caller must pass the times in chronological order.
            for (int i = 0; i < sortedDateTimes.Length; i += 2)
            {
                if (i < sortedDateTimes.Length - 1)
                {
                    result += sortedDateTimes[i + 1].Subtract(sortedDateTimes[i]);
                }
            }

            return result;
        }

        #endregion
    }
}

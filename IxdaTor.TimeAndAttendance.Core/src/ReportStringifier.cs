/*
 * Turns attendance, event-direction, event-source and permission enum values into display text.
 * The text comes either from Local.GetString on fixed source strings or from the captions of
 * DayReportField and EventReportField. EnumToString picks the matching converter from the runtime
 * type of the value and throws for any other enum type. Values that no converter handles give null
 * rather than an exception. GetDateTimeColumnTitle uses EventDirectionToString to title a
 * date-time column after a single event kind when the direction column is hidden.
 */
using System;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    public static class ReportStringifier
    {
        public static string AttendanceStatusToString(DayAttendanceStatus attendanceStatus)
        {
            switch (attendanceStatus)
            {
                // Absence and PenaltyPermission share one label, so the text cannot tell them
                // apart.
                case DayAttendanceStatus.Absence:
                case DayAttendanceStatus.PenaltyPermission:
                    return Local.GetString("Falta");
                case DayAttendanceStatus.Attended:
                    return Local.GetString("Asistido");
                case DayAttendanceStatus.DisabilityPermission:
                    return Local.GetString("Incapacidad");
                case DayAttendanceStatus.NonWorkingDay:
                    return Local.GetString("Inhábil");
                case DayAttendanceStatus.Rest:
                    return Local.GetString("Descanso");
                case DayAttendanceStatus.VacationPermission:
                    return Local.GetString("Vacaciones");
                case DayAttendanceStatus.Unattended:
                    return Local.GetString("No asistido");
                // Any value not listed above returns null, so callers must handle a null label.
                default:
                    return null;
            }
        }

        /// <summary>
        /// The check matches the exact runtime type, so enum types other than these four throw
        /// ArgumentException instead of falling back to ToString; a null argument fails at GetType
        /// with NullReferenceException.
        /// </summary>
        public static string EnumToString(Enum @enum)
        {
            if (@enum.GetType() == typeof(EventDirections))
            {
                return EventDirectionToString((EventDirections)@enum);
            }
            else if (@enum.GetType() == typeof(EventSourceTypes))
            {
                return EventSourceTypeToString((EventSourceTypes)@enum);
            }
            else if (@enum.GetType() == typeof(PermissionTypes))
            {
                return PermissionTypeToString((PermissionTypes)@enum);
            }
            else if (@enum.GetType() == typeof(DayAttendanceStatus))
            {
                return AttendanceStatusToString((DayAttendanceStatus)@enum);
            }
            else
            {
                throw new System.ArgumentException("No string conversion available for type " + @enum.GetType().Name);
            }
        }

        public static string EventDirectionToString(EventDirections eventDirection)
        {
            // Short form: directions that have field captions return their ShortCaption.
            return EventDirectionToString(eventDirection, false);
        }

        public static string EventDirectionToString(EventDirections eventDirection, bool @long)
        {
            // Flags are tested in a fixed order and the first match wins, so a value carrying both
            // the Enter and Leave flags returns the Enter text.
            if (eventDirection.HasFlag(EventDirections.Enter))
            {
                if (@long)
                {
                    return DayReportField.EnterEvent.Caption;
                }
                else
                {
                    return DayReportField.EnterEvent.ShortCaption;
                }
            }
            else if (eventDirection.HasFlag(EventDirections.MealEnd))
            {
                if (@long)
                {
                    return DayReportField.MealEndEvent.Caption;
                }
                else
                {
                    return DayReportField.MealEndEvent.ShortCaption;
                }
            }
            else if (eventDirection.HasFlag(EventDirections.In))
            {
                return Local.GetString("Entrada");
            }
            else if (eventDirection.HasFlag(EventDirections.Leave))
            {
                if (@long)
                {
                    return DayReportField.LeaveEvent.Caption;
                }
                else
                {
                    return DayReportField.LeaveEvent.ShortCaption;
                }
            }
            else if (eventDirection.HasFlag(EventDirections.MealStart))
            {
                if (@long)
                {
                    return DayReportField.MealStartEvent.Caption;
                }
                else
                {
                    return DayReportField.MealStartEvent.ShortCaption;
                }
            }
            else if (eventDirection.HasFlag(EventDirections.Out))
            {
                return Local.GetString("Salida");
            }
            else if (eventDirection.HasFlag(EventDirections.Informative))
            {
                return Local.GetString("Informativo");
            }
            else
            {
                return null;
            }
        }

        public static string EventSourceTypeToString(EventSourceTypes eventSourceType)
        {
            switch (eventSourceType)
            {
                case EventSourceTypes.Administrator:
                    return Local.GetString("Administrador");
                case EventSourceTypes.PC:
                    return Local.GetString("Software");
                case EventSourceTypes.PCBranch:
                    return Local.GetString("Software sucursal");
                case EventSourceTypes.Demo:
                // Demo shares the Standalone label, and MobileDemo shares the Mobile label, so
                // demo sources look like real ones in text.
                case EventSourceTypes.Standalone:
                    return Local.GetString("Reloj checador");
                case EventSourceTypes.StandaloneFile:
                    return Local.GetString("Archivo");
                case EventSourceTypes.Mobile:
                case EventSourceTypes.MobileDemo:
                    return Local.GetString("Móvil");
                default:
                    return null;
            }
        }

        /// <summary>
        /// A hidden direction column with a visibility naming one event kind gives that kind's
        /// short caption; for example, Leave gives DayReportField.LeaveEvent.ShortCaption.
        /// </summary>
        public static string GetDateTimeColumnTitle(bool directionVisible, SpreadsheetEventVisibilities eventVisibility)
        {
            if (!directionVisible)
            {
                switch (eventVisibility)
                {
                    case SpreadsheetEventVisibilities.Enter:
                        // The one-argument overload is used, so these titles are always the short
                        // captions.
                        return EventDirectionToString(EventDirections.Enter);
                    case SpreadsheetEventVisibilities.In:
                        return EventDirectionToString(EventDirections.In);
                    case SpreadsheetEventVisibilities.Leave:
                        return EventDirectionToString(EventDirections.Leave);
                    case SpreadsheetEventVisibilities.MealEnd:
                        return EventDirectionToString(EventDirections.MealEnd);
                    case SpreadsheetEventVisibilities.MealStart:
                        return EventDirectionToString(EventDirections.MealStart);
                    case SpreadsheetEventVisibilities.Out:
                        return EventDirectionToString(EventDirections.Out);
                }
            }
            // Reached when directionVisible is true or when the visibility matches none of the six
            // cases above.
            return EventReportField.DateTime.ShortCaption;
        }

        public static string PermissionTypeToString(PermissionTypes permissionType)
        {
            switch (permissionType)
            {
                case PermissionTypes.Absence:
                    return Local.GetString("Faltar");
                case PermissionTypes.Delay:
                    return Local.GetString("Llegar tarde");
                case PermissionTypes.DelayAndEarlyLeave:
                    return Local.GetString("Llegar tarde y salir temprano");
                case PermissionTypes.DisabilityLeave:
                    return Local.GetString("Incapacidad");
                case PermissionTypes.EarlyLeave:
                    return Local.GetString("Salir temprano");
                case PermissionTypes.Penalty:
                    return Local.GetString("Sanción");
                case PermissionTypes.Vacation:
                    return Local.GetString("Vacaciones");
                // PermissionTypes values not listed above return null.
                default:
                    return null;
            }
        }
    }
}

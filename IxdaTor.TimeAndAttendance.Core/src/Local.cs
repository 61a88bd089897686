/*
 * Supplies the program's user-facing texts. Fixed Spanish source strings pass through GetString
 * each time they are read, so the current language applies at every call. An enum value's display
 * name comes from a table of source texts, then from a Description attribute, then from the member
 * name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    /// <summary>
    /// Texts of the program. GetString and the culture come from LocalBase; a text with no
    /// translation is returned as given, formatted with its arguments.
    /// </summary>
    public class Local : LocalBase
    {
        /// <summary>
        /// Keys are boxed enum values, whose equality includes the enum type, so Gender.Unspecified
        /// and BodyType.Unspecified are separate entries even when they share an underlying number.
        /// </summary>
        private static readonly Dictionary<Enum, string> Names = new Dictionary<Enum, string>
        {
            { Gender.Unspecified, "No especificado" },
            { Gender.Male, "Masculino" },
            { Gender.Female, "Femenino" },
            { BloodType.Unspecified, "No especificado" },
            { BodyType.Unspecified, "No especificado" },
            { BodyType.Ectomorph, "Ectomorfo" },
            { BodyType.Mesomorph, "Mesomorfo" },
            { BodyType.Endomorph, "Endomorfo" },
            { LogErrorLevels.Information, "Información" },
            { LogErrorLevels.Warning, "Advertencia" },
            { LogErrorLevels.Error, "Error" },
            { LogErrorLevels.FatalError, "Error fatal" },
            { Fingers.None, "Ninguno" },
            { Fingers.LeftPinky, "Meñique izquierdo" },
            { Fingers.LeftRing, "Anular izquierdo" },
            { Fingers.LeftMiddle, "Medio izquierdo" },
            { Fingers.LeftIndex, "Índice izquierdo" },
            { Fingers.LeftThumb, "Pulgar izquierdo" },
            { Fingers.RightPinky, "Meñique derecho" },
            { Fingers.RightRing, "Anular derecho" },
            { Fingers.RightMiddle, "Medio derecho" },
            { Fingers.RightIndex, "Índice derecho" },
            { Fingers.RightThumb, "Pulgar derecho" },
            { PermissionTypes.Delay, "Retardo" },
            { PermissionTypes.EarlyLeave, "Salida antes de tiempo" },
            { PermissionTypes.Absence, "Falta" },
            { PermissionTypes.Penalty, "Sanción" },
            { PermissionTypes.Vacation, "Vacaciones" },
            { PermissionTypes.DisabilityLeave, "Incapacidad" },
            { PermissionTypes.DelayAndEarlyLeave, "Retardo y salida antes de tiempo" }
        };

        public static string CannotLoadObjectsExceptionMessage => GetString("No fue posible cargar los datos solicitados; es posible que otro usuario los haya modificado o eliminado.");

        public static string ClientServerSetupAppName => GetString("Configuración cliente-servidor");

        /// <summary>
        /// Exactly one of EmployeeHasTaxID and EmployeeHasOtherID is true, chosen by country: only
        /// Mexico uses the tax ID.
        /// </summary>
        public static bool EmployeeHasOtherID => !EmployeeHasTaxID;

        public static bool EmployeeHasTaxID => Country == Country.Mexico;

        public static string MobileAdminAppName => GetString("Asistencia móvil ADMIN");

        public static string MobileAppName => GetString("Asistencia móvil");

        public static string MobileServiceName => GetString("Asistencia móvil");

        public static string NoEmployeesFoundString => GetString("No se encontraron empleados.");

        /// <summary>
        /// After the text is looked up, the product short name fills its {0} placeholder.
        /// </summary>
        public static string ServiceAppName => GetString("Servicio de {0}", Product.ShortName);

        /// <summary>
        /// Name of an enum value: its text, else its Description, else the member name.
        /// </summary>
        public static string GetName(Enum value)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            // Only a text from the table is translated; a Description text or a member name is
            // returned as written.
            if (Names.TryGetValue(value, out var name))
                return GetString(name);

            // GetField finds nothing when ToString does not give a single member name, such as for
            // an undefined number or a combination of flags. In that case the plain ToString text
            // is returned.
            var description = value.GetType().GetField(value.ToString())?.GetCustomAttributes(typeof(DescriptionAttribute), false).OfType<DescriptionAttribute>().FirstOrDefault();

            return description?.Description ?? value.ToString();
        }
    }
}

/*
 * Keeps one localized description pair per DeviceResult value in a static table that Create builds
 * during type initialization. It hands those pairs out through an explicit conversion from
 * DeviceResult. Each text goes through Local.GetString once, when the table is built, and the
 * translated strings are reused for every later conversion. A value without an entry is not an
 * error: the conversion makes a new pair whose two texts are both the enum's name.
 */
using System.Collections.Generic;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    /// <summary>
    /// The texts shown for a DeviceResult: a short description and a longer explanation.
    /// </summary>
    public class DeviceResultInfo
    {
        /// <summary>
        /// Only read after Create fills it, so concurrent conversions never write to the
        /// dictionary. An exception inside Create would surface as a TypeInitializationException on
        /// the first use of the class.
        /// </summary>
        private static readonly Dictionary<DeviceResult, DeviceResultInfo> All = Create();

        /// <summary>
        /// Private so that instances come only from Create or from the conversion's fallback.
        /// </summary>
        private DeviceResultInfo(string description, string longDescription)
        {
            Description = description;
            LongDescription = longDescription;
        }

        public string Description { get; }

        public string LongDescription { get; }

        public static explicit operator DeviceResultInfo(DeviceResult deviceResult)
        {
            // Example: a value with no entry, such as an integer cast to DeviceResult that names
            // no member, gives its number as text for both properties. The fallback object is
            // built anew on each call and is never added to All.
            return All.TryGetValue(deviceResult, out var result) ? result : new DeviceResultInfo(deviceResult.ToString(), deviceResult.ToString());
        }

        private static Dictionary<DeviceResult, DeviceResultInfo> Create()
        {
            var result = new Dictionary<DeviceResult, DeviceResultInfo>();
            // Uses indexer assignment rather than Add, so a value listed twice keeps its last
            // texts instead of throwing. The Spanish literals are what Local.GetString receives.
            void add(DeviceResult deviceResult, string description, string longDescription) => result[deviceResult] = new DeviceResultInfo(Local.GetString(description), Local.GetString(longDescription));

            add(DeviceResult.Success, "Éxito", "La operación se realizó con éxito.");
            add(DeviceResult.AdminVerificationFailed, "Verificación fallida", "No fue posible verificar al administrador del reloj checador.");
            add(DeviceResult.CommandFailed, "Comando fallido", "El reloj checador no pudo ejecutar el comando.");
            add(DeviceResult.ConnectionFailed, "Sin conexión", "No fue posible conectarse con el reloj checador. Verifique que esté encendido y conectado, y que los datos de conexión sean correctos.");
            add(DeviceResult.CouldNotRemoveAdminUsers, "Administradores no eliminados", "No fue posible eliminar a los administradores del reloj checador.");
            add(DeviceResult.DecryptionFailed, "Descifrado fallido", "No fue posible descifrar los datos recibidos del reloj checador.");
            add(DeviceResult.Error, "Error", "Ocurrió un error al comunicarse con el reloj checador.");
            add(DeviceResult.InvalidParameter, "Parámetro no válido", "El reloj checador rechazó uno de los datos enviados.");
            add(DeviceResult.LicenseError, "Error de licencia", "El componente de comunicación con el reloj checador no tiene una licencia válida.");
            add(DeviceResult.MemoryError, "Error de memoria", "El reloj checador reportó un error de memoria.");
            add(DeviceResult.NoData, "Sin datos", "El reloj checador no contiene datos.");
            add(DeviceResult.NoSpaceAvailable, "Sin espacio", "El reloj checador no tiene espacio disponible.");
            add(DeviceResult.NotSupported, "No soportado", "El reloj checador no soporta esta operación.");
            add(DeviceResult.ReadError, "Error de lectura", "No fue posible leer los datos del reloj checador.");
            add(DeviceResult.RecordCountMismatch, "Número de registros incorrecto", "El número de registros reportado por el reloj checador no coincide con el número de registros descargados.");
            add(DeviceResult.UnexpectedEndOfData, "Datos incompletos", "Los datos recibidos del reloj checador terminaron antes de lo esperado.");
            add(DeviceResult.UserAlreadyExists, "Usuario existente", "El usuario ya existe en el reloj checador.");
            add(DeviceResult.VersionMismatch, "Versión incompatible", "La versión del reloj checador no es compatible.");
            add(DeviceResult.WriteError, "Error de escritura", "No fue posible escribir los datos en el reloj checador.");
            add(DeviceResult.WrongAdminPassword, "Contraseña incorrecta", "La contraseña del reloj checador es incorrecta.");
            add(DeviceResult.DataAlreadyPresentOnDevice, "Datos ya existentes", "Los datos ya se encontraban en el reloj checador; no se realizaron cambios.");
            add(DeviceResult.NotAllDataTransferred, "Transferencia incompleta", "No todos los datos pudieron transferirse al reloj checador.");
            add(DeviceResult.Undefined, "Resultado indefinido", "El reloj checador no informó el resultado de la operación.");
            // A DeviceResult member missing from this list still converts, through the fallback,
            // to its bare name.
            add(DeviceResult.Warning, "Advertencia", "La operación terminó, pero no fue posible obtener todos los datos.");

            return result;
        }
    }
}

/*
 * Records time-clock and mobile-upload events through DbLog, and turns stored entries back into
 * Spanish messages for display. Each Log method passes its event, a fixed error level and
 * positional parameters to DbLog.Log, along with the session given to the constructor. Format
 * reads those parameters back by position, so the order each Log method uses must match the
 * indexes in the matching case of Format. Any failure while building a message, such as a missing
 * parameter or a number that does not parse, falls back to FormatRaw, which lists the event, the
 * level and the raw parameters.
 */
using DevExpress.Xpo;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    public class Logger
    {
        #region Constructors

        public Logger(Session session)
        {
            this.Session = session;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Builds the display text for one entry by switching on its event; an event with no case
        /// and any exception both end in FormatRaw. A null log matches no case and reaches
        /// FormatRaw, which throws ArgumentNullException.
        /// </summary>
        public static string Format(DbLog log)
        {
            // Splits on commas and parses each trimmed piece as an invariant-culture integer. A
            // piece that does not parse throws, and the catch below turns that into the raw
            // format.
            int[] toIntArray(string text) => text.Split(",".ToCharArray()).Select(o => int.Parse(o.Trim(), CultureInfo.InvariantCulture)).ToArray();

            // Built up front and used as the first part of four upload-failure messages.
            var mobileAppDocumentUploadErrorBaseMessage = LocalBase.GetString("Se rechazó el envío de reporte de asistencia a la aplicación {0}",
                    Local.MobileAdminAppName);

            try
            {
                var parameters = log?.Parameters;

                switch (log?.Event)
                {
                    case LogEvent.SATCGetEventsOperationFailed:

                        // The parameters are the device name and then the error text. A period is
                        // added to the error text when it lacks one.
                        return LocalBase.GetString("Falló la recolección del dispositivo \"{0}\": {1}", parameters[0],
                                parameters[1].AppendAtTheEndIfMissing('.'));

                    case LogEvent.SATCCollectRecordCountMismatch:

                        return LocalBase.GetString(
                                "El conteo de registros reportado por el dispositivo \"{0}\" y el número de registros descargado no coincide.", parameters[0]);

                    case LogEvent.SATCImportCompleted:

                        // Counts and the time are parsed with defaults, so a bad value shows as -1
                        // or as minus one minute instead of dropping to the raw format. The order
                        // is imported records, elapsed time, successful, failed and mismatched
                        // collections, then successful and failed deletions, matching
                        // LogSATCImportCompleted.
                        return LocalBase.GetString(
                                LocalBase.GetString(
                                        "Se recolectó e importó {0:N0} registros en {1:c}. {2:N0} recolecciones exitosas, {3:N0} con error y {4:N0} con conteo de registros erróneo. Eliminación de registros exitosa en {5:N0} dispositivos y fallida en {6:N0}."), ParseInt32OrDefault(parameters[0]), ParseTimeSpanOrDefault(parameters[1]), ParseInt32OrDefault(parameters[2]), ParseInt32OrDefault(parameters[3]), ParseInt32OrDefault(parameters[4]), ParseInt32OrDefault(parameters[5]),
                                        ParseInt32OrDefault(parameters[6]));

                    case LogEvent.SATCDeletionFailed:

                        return LocalBase.GetString("Falló la eliminación de registros importados del dispositivo \"{0}\": {1}", parameters[0],
                                parameters[1].AppendAtTheEndIfMissing('.'));

                    case LogEvent.SATCServerStartFailed:

                        // Shows only the error text; the server type name in parameters[0] is left
                        // out.
                        return parameters[1];

                    case LogEvent.SATCUnknownEmployeesFound:

                        // The second parameter is read back as a comma-separated list of numbers
                        // and joined again with ", ".
                        return LocalBase.GetString("Se encontraron empleados desconocidos en el dispositivo \"{0}\". Números: {1}.", parameters[0],
                                string.Join(", ", toIntArray(parameters[1])));

                    case LogEvent.MobileAppDocumentUploadSucceeded:

                        return LocalBase.GetString("El reporte de asistencia se envió exitosamente a la aplicación {0}.", Local.MobileAdminAppName);

                    case LogEvent.MobileAppDocumentUploadDailyLimitReached:

                        return LocalBase.GetString("{0}; se ha excedido el límite diario.", mobileAppDocumentUploadErrorBaseMessage);

                    case LogEvent.MobileAppDocumentUploadError:

                        return LocalBase.GetString("Falló envió reporte de asistencia a la aplicación {0}: {1}", Local.MobileAdminAppName,
                                parameters[0].AppendAtTheEndIfMissing('.'));

                    case LogEvent.MobileAppDocumentUploadInvalidDataSize:

                        return LocalBase.GetString("{0}; se ha excedido el tamaño máximo de documento.", mobileAppDocumentUploadErrorBaseMessage);

                    case LogEvent.MobileAppDocumentUploadInvalidProductKey:

                        return LocalBase.GetString("{0}; este producto no ha sido activado de forma satisfactoria.",
                                mobileAppDocumentUploadErrorBaseMessage);

                    case LogEvent.MobileAppDocumentUploadInvalidRequest:

                        return LocalBase.GetString("{0}; la solicitud es inválida. Actualice este software e intente de nuevo.",
                                mobileAppDocumentUploadErrorBaseMessage);

                    case LogEvent.MobileAppDocumentUploadConnectionError:

                        return LocalBase.GetString("{0}; error en la conexión. Verifique que el servicio {1}.exe tenga acceso a internet.",
                                mobileAppDocumentUploadErrorBaseMessage, "TimeAndAttendanceService");
                }
            }
            catch
            {
                // ignored
            }

            // Reached after a caught exception or when no case matches the event.
            return FormatRaw(log);
        }

        /// <summary>
        /// An entry with event SATCDeletionFailed, level Error and parameters "A" and "B" gives
        /// "LogEvent: SATCDeletionFailed, LogErrorLevels: Error [A, B]". The bracketed part is left
        /// out when there are no parameters.
        /// </summary>
        public static string FormatRaw(DbLog log)
        {
            if (log == null)
            {
                throw new ArgumentNullException(nameof(log));
            }

            var logMessage = $"{nameof(LogEvent)}: {log.Event}, {nameof(LogErrorLevels)}: {log.ErrorLevel}";

            if (log.Parameters != null && log.Parameters.Length > 0)
            {
                logMessage += " [" + string.Join(", ", log.Parameters) + "]";
            }

            return logMessage;
        }

        public DbLog LogMobileAppDocumentUploadDailyLimitReached()
        {
            return this.Log(LogEvent.MobileAppDocumentUploadDailyLimitReached, LogErrorLevels.Warning);
        }

        public DbLog LogMobileAppDocumentUploadError(string errorMessage)
        {
            return this.Log(LogEvent.MobileAppDocumentUploadError, LogErrorLevels.Error, errorMessage);
        }

        /// <summary>
        /// Unlike the other Log methods, this one is internal and discards the entry it creates.
        /// </summary>
        internal void LogMobileAppDocumentUploadConnectionError()
        {
            this.Log(LogEvent.MobileAppDocumentUploadConnectionError, LogErrorLevels.Error);
        }

        public DbLog LogMobileAppDocumentUploadInvalidDataSize()
        {
            return this.Log(LogEvent.MobileAppDocumentUploadInvalidDataSize, LogErrorLevels.Error);
        }

        public DbLog LogMobileAppDocumentUploadInvalidProductKey()
        {
            return this.Log(LogEvent.MobileAppDocumentUploadInvalidProductKey, LogErrorLevels.Warning);
        }

        public DbLog LogMobileAppDocumentUploadInvalidRequest()
        {
            return this.Log(LogEvent.MobileAppDocumentUploadInvalidRequest, LogErrorLevels.Warning);
        }

        public DbLog LogMobileAppDocumentUploadSucceeded()
        {
            return this.Log(LogEvent.MobileAppDocumentUploadSucceeded, LogErrorLevels.Information);
        }

        public DbLog LogSATCCollectRecordCountMismatch(string timeClockName)
        {
            return this.Log(LogEvent.SATCCollectRecordCountMismatch, LogErrorLevels.Warning, timeClockName);
        }

        public DbLog LogSATCDeletionFailed(string timeClockName, string errorMessage)
        {
            return this.Log(LogEvent.SATCDeletionFailed, LogErrorLevels.Error, timeClockName, errorMessage);
        }

        public DbLog LogSATCGetEventsOperationFailed(string timeClockName, string errorMessage)
        {
            return this.Log(LogEvent.SATCGetEventsOperationFailed, LogErrorLevels.Error, timeClockName, errorMessage);
        }

        public DbLog LogSATCImportCompleted(int importedEventCount, TimeSpan importTime, int getEventsSuccessfulDeviceCount,
                int getEventsErrorCount, int getEventsRecordCountMismatchCount, int deleteEventsSuccessCount, int deleteEventsErrorCount)
        {
            // The argument order here fixes the parameter indexes that Format reads in its
            // SATCImportCompleted case.
            return this.Log(LogEvent.SATCImportCompleted, LogErrorLevels.Information, importedEventCount, importTime, getEventsSuccessfulDeviceCount, getEventsErrorCount,
                    getEventsRecordCountMismatchCount, deleteEventsSuccessCount, deleteEventsErrorCount);
        }

        public DbLog LogSATCServerStartFailed(string serverTypeName, string errorMessage)
        {
            return this.Log(LogEvent.SATCServerStartFailed, LogErrorLevels.Warning, serverTypeName, errorMessage);
        }

        public DbLog LogSATCUnknownEmployeesFound(string timeClockName, IEnumerable<int> employeeNumbers)
        {
            // Employee numbers are sorted ascending before they are passed on, so Format lists
            // them in order.
            return this.Log(LogEvent.SATCUnknownEmployeesFound, LogErrorLevels.Warning, timeClockName, employeeNumbers.OrderBy(o => o).ToArray());
        }

        #endregion

        #region Private methods

        private DbLog Log(LogEvent @event, LogErrorLevels errorLevel, params object[] parameters)
        {
            // DbLog.Log takes the error level before the event, the reverse of this method's
            // parameters.
            return Core.DbLog.Log(this.Session, errorLevel, @event, parameters);
        }

        #endregion

        #region Methods for null to default handling stuff
        /// <summary>
        /// Parses an invariant-culture integer with an optional sign. Null, empty or non-numeric
        /// text gives the default, which is -1 unless one is passed.
        /// </summary>
        internal static int ParseInt32OrDefault(string text, int @default = -1)
        {
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var result))
            {
                return result;
            }

            return @default;
        }

        internal static TimeSpan ParseTimeSpanOrDefault(string text, int defaultSeconds = -60)
        {
            // Accepts only the constant "c" TimeSpan format, such as "01:02:03" or "1.01:02:03".
            // Anything else gives the default of -60 seconds, which {1:c} shows as "-00:01:00".
            if (TimeSpan.TryParseExact(text, "c", CultureInfo.InvariantCulture, out var result))
            {
                return result;
            }

            return TimeSpan.FromSeconds(defaultSeconds);
        }
        #endregion

        #region Private member variables

        /// <summary>
        /// Passed to DbLog.Log by every Log method.
        /// </summary>
        private readonly Session Session;

        #endregion
    }
}

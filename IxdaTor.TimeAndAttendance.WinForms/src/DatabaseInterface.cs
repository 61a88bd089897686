namespace IxdaTor.TimeAndAttendance.WinForms
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.Xpo;
    using DevExpress.Xpo.DB;
    using IxdaTor.TimeAndAttendance.Core;
    using IxdaTor.Util;
    using IxdaTor.WinForms;

    /// <summary>
    /// Utilidades para interfaz gráfica sobre capa de base de datos.
    /// </summary>
    public static class DatabaseInterface
    {
        /// <summary>
        /// Created on first use in AskForNewFile and then reused for every later call, so whatever
        /// state the saver keeps carries over from one dialog to the next.
        /// </summary>
        private static FileSaver FileSaver;

        /// <summary>
        /// Seleccionar una base de datos existente.
        /// </summary>
        /// <param name="owner">Formulario dueño.</param>
        /// <returns>Base de datos seleccionada o null si se cancela.</returns>
        public static ConnectionParameters AskForExistingFile(Form owner)
        {
            return AskForExistingFile(owner, false);
        }

        /// <summary>
        /// Seleccionar una base de datos existente.
        /// </summary>
        /// <param name="owner">Formulario dueño.</param>
        /// <param name="considerJetDatabases">Considerar todas las bases de datos tipo JET.</param>
        /// <returns>Base de datos seleccionada o null si se cancela.</returns>
        public static ConnectionParameters AskForExistingFile(Form owner, bool considerJetDatabases)
        {
            // Stays null when the user cancels the dialog, and callers read null as a cancel.
            ConnectionParameters result = null;
            using (FileOpener fileOpener = new FileOpener())
            {
                // Passing true also lists JET databases as well as SQLite files. The dialog opens
                // in the default data directory.
                string dbFilePath = fileOpener.OpenFile(
                       owner,
                       considerJetDatabases ?
                           CustomFileFilter.SQLiteOrJetDatabase :
                           CustomFileFilter.SQLiteDatabase,
                       CustomPath.DefaultDataDirectory);
                if (dbFilePath != null)
                    result = new ConnectionParameters(dbFilePath);
            }

            return result;
        }

        /// <summary>
        /// Mostrar diálogo de selección de nueva base de datos. Si el
        /// usuario escoge un archivo existente, este será correctamente eliminado.
        /// </summary>
        /// <param name="owner">Formulario dueño.</param>
        /// <returns>Base de datos seleccionada o null si se cancela.</returns>
        public static ConnectionParameters AskForNewFile(Form owner)
        {
            ConnectionParameters result = null;
            // Built lazily and kept for later calls, unlike the FileOpener above, which is created
            // and disposed on every call.
            FileSaver = FileSaver ?? new FileSaver(false);
            string dbFile = FileSaver.SaveFile(owner, CustomFileFilter.SQLiteDatabase,
                CustomPath.DefaultDataDirectory);
            if (dbFile != null) {
                // Delete if file exists.
                try {
                    // The save dialog can return a file that already exists. Deleting it first
                    // lets the AutoCreateOption below build a fresh database and schema. If the
                    // delete fails, the user sees the error and the method returns null.
                    File.Delete(dbFile);
                    result = new ConnectionParameters(dbFile, AutoCreateOption.DatabaseAndSchema);
                }
                catch (Exception ex) {
                    MsgBox.Alert(owner, ex);
                }
            }

            return result;
        }

        /// <summary>
        /// Conectar con el backend actual según la base de datos actual con progreso.
        /// </summary>
        /// <param name="backgroundProcessor">El BackgroundProcessor usado.</param>
        /// <param name="connectionParameters">Parámetros iniciales de conexión.</param>
        /// <returns>Mensaje de error (o null si conecta exitosamente).</returns>
        public static string Connect(
            BackgroundProcessor backgroundProcessor,
            ConnectionParameters connectionParameters)
        {
            if (backgroundProcessor == null)
                throw new ArgumentNullException(nameof(backgroundProcessor));

            if (connectionParameters == null)
                throw new ArgumentNullException(nameof(connectionParameters));

            string msg;
            // An invalid reference is reported before anything touches the caption or the
            // connection. The message uses invariant culture, while the later messages use the
            // current culture.
            if (!connectionParameters.IsValid) {
                msg = LocalBase.GetString("La referencia a la base de datos \"{0}\" no es válida.");
                return string.Format(CultureInfo.InvariantCulture, msg, connectionParameters.Database);
            }

            msg = Local.GetString("Conectando con la base de datos \"{0}\"...");
            backgroundProcessor.Caption = string.Format(CultureInfo.CurrentCulture, msg, connectionParameters.Database);

            // Each catch below sets msg. If it is still null or empty after the try, the
            // connection counts as successful.
            msg = null;
            try {
                // The processor's synchronization context and the next-idle scheduler are handed
                // over so that work the connection needs on the UI thread can be posted there from
                // the background worker.
                Ws.Connect(backgroundProcessor.SynchronizationContext, connectionParameters, Idle.ExecuteOnNextIdle);
            }
            catch (InvalidDatabaseFormatException) {
                msg = Local.GetString("El recurso especificado no tiene el formato correcto.");
            }
            catch (InvalidDatabaseVersionException ex) {
                msg = Local.GetString("La base de datos tiene versión {0} y este programa solo puede abrir bases de datos con versión {1}.\n\nDescargue e instale la última actualización de este programa e intente de nuevo.");
                msg = string.Format(CultureInfo.CurrentCulture, msg, ex.FoundVersion, ex.ExpectedVersion);
            }
            catch (DatabaseNotFoundException) {
                msg = Local.GetString("No se encontró el recurso especificado.");
            }
            catch (InvalidDatabaseApplicationIdException) {
                msg = Local.GetString("La base de datos fue creada por una aplicación diferente.");
            }
            catch (Exception ex) {
                // Only non-empty lines are kept, so blank lines don't affect the check for a
                // duplicated message.
                string[] lines = ex.Message.SplitInLines(StringSplitOptions.RemoveEmptyEntries);

                // Excepciones de XPO que en el mensaje están repetidas, devolviendo solo una vez el mensaje.
                if (lines.Length > 1 && lines.First() == lines.Last()) {
                    msg = lines.First();
                }
                else
                {
                    msg = ex.GetInnermostException().Message;
                }
            }

            if (StringExtensions.IsEmptyOrNull(msg)) {
                return null;
            }
            else {
                string header = Local.GetString("Error al abrir la base de datos \"{0}\".");

                // On failure the result is a header naming the database, a blank line, and then
                // the specific reason.
                return string.Format(CultureInfo.CurrentCulture, header, connectionParameters.Database) + "\n\n" + msg;
            }
        }

        /// <summary>
        /// Conectar con la base de datos actual con progreso.
        /// </summary>
        /// <param name="owner">Ventana propietaria.</param>
        /// <param name="connectionParameters">Parámetros de conexión.</param>
        /// <returns>Resultado de conexión.</returns>
        public static ConnectToDatabaseResult ConnectToDatabase(
            IWin32Window owner,
            ConnectionParameters connectionParameters)
        {
            return ConnectToDatabase(owner, connectionParameters, true);
        }

        /// <summary>
        /// Conectar con la base de datos actual con progreso.
        /// </summary>
        /// <param name="owner">Ventana propietaria.</param>
        /// <param name="connectionParameters">Parámetros de conexión.</param>
        /// <param name="showErrorMessage">Indica si se debe mostrar mensaje de error.</param>
        /// <returns>Resultado de conexión.</returns>
        public static ConnectToDatabaseResult ConnectToDatabase(
            IWin32Window owner,
            ConnectionParameters connectionParameters,
            bool showErrorMessage)
        {
            var result = ConnectToDatabaseResult.Fail;
            // Connect runs on the background processor, and this line blocks until it returns. A
            // null message means success.
            string msg = BackgroundProcessor.Start<ConnectionParameters, string>(owner, Connect, connectionParameters);
            bool success = msg == null;

            // Validar que la sucursal sea de la nueva base de datos posiblemente diferente donde había sido definida antes
            if (success) {
                // An IDBranch of 0 means no branch has been set up, so no check is made. A
                // non-zero ID must still exist in the newly opened database. If it doesn't, the
                // message is shown even when the caller asked for silence.
                if (Ws.ConnectionParameters.IDBranch != 0 && !Ws.Session.Any<DbBranch>(o => o.ID == Ws.ConnectionParameters.IDBranch)) {
                    msg = LocalBase.GetString("La sucursal previamente configurada para esta estación de trabajo ya no existe en la base de datos \"{0}\".\n\nDeberá configurar una nueva conexión usando el programa {1}.");
                    msg = string.Format(CultureInfo.InvariantCulture, msg, Ws.ConnectionParameters.Database, Local.ClientServerSetupAppName);
                    result = ConnectToDatabaseResult.FailBecauseBranchDoesNotExists;
                    showErrorMessage = true;
                    success = false;
                }
            }

            if (success) {
                // Si es una nueva base de datos de demo, poblar de datos de prueba
                if (connectionParameters?.IsFileDatabase == true && connectionParameters != null
                    && connectionParameters.AutoCreateOption == AutoCreateOption.DatabaseAndSchema
                    && Path.GetFileName(connectionParameters.Database).EqualsIgnoreCase("Demo.ta2")) {
                    // Demo seeding runs on the background processor, using the connected session
                    // and the built-in male and female photo sets.
                    BackgroundProcessor.Start<Session, IEnumerable<Bitmap>, IEnumerable<Bitmap>>(owner, false, false, DemoMaker.CreateDemo, Ws.Session, BitmapPerson.Males, BitmapPerson.Females);
                }

                // A connection can succeed and still end as Canceled if the licences for this
                // database are not available after the key dialog closes.
                result = EnsureEnoughProductKeys(owner) ?
                    ConnectToDatabaseResult.Success :
                    ConnectToDatabaseResult.Canceled;
            }
            else if (showErrorMessage)
                MsgBox.Alert(owner, msg);

            return result;
        }

        /// <summary>
        /// Desconectar.
        /// </summary>
        public static void Disconnect()
        {
            Ws.Disconnect();
        }

        /// <summary>
        /// Grabar los datos de conexión en el archivo de configuración de la aplicación.
        /// </summary>
        /// <param name="owner">Formulario propietario o null para ninguno.</param>
        /// <param name="connectionParameters">Datos de conexión a grabar.</param>
        /// <param name="silent">Si en forma silenciosa.</param>
        public static void SaveConnectionParametersInConfigIni(
            Form owner, ConnectionParameters connectionParameters, bool silent)
        {
            if (connectionParameters == null)
                throw new ArgumentNullException(nameof(connectionParameters));

            // The question is asked only when the current default is a file database and differs
            // from the chosen one. When the current default is not a file database, nothing is
            // saved, even in silent mode.
            if (ConnectionParameters.Default.IsFileDatabase && !connectionParameters.Equals(ConnectionParameters.Default))
            {
                string msg = Local.GetString("¿Desea establecer la base de datos \"{0}\" como predeterminada de ahora en adelante?");
                msg = string.Format(CultureInfo.CurrentCulture, msg, connectionParameters);

                // In silent mode the parameters are saved without asking.
                if (silent || MsgBox.AskNoOrYes(owner, msg)) {
                    connectionParameters.Save();
                }
            }
        }

        /// <summary>
        /// Asegurar que haya licencias suficientes para la base de datos actual.
        /// </summary>
        /// <param name="owner">Ventana propietaria.</param>
        /// <returns>True/false.</returns>
        private static bool EnsureEnoughProductKeys(IWin32Window owner)
        {
            // Pedir claves si es necesario
            if (!Licensing.CurrentDatabaseAllowed)
            {
                // The explanatory alert appears only if the database already holds schedules.
                // Otherwise the key dialog opens with no message first.
                if (Ws.Session.Any<DbSchedule>())
                {
                    string msg = Local.GetString("No se encontraron licencias para abrir la base de datos \"{0}\"\n\nPor favor ingrese a continuación las licencias requeridas.");
                    MsgBox.Alert(owner, msg, Ws.ConnectionParameters.Database);
                }

                ProductKeys.ShowModal(owner);
            }

            // Licensing is checked again after the dialog, so closing the dialog without entering
            // keys returns false.
            return Licensing.CurrentDatabaseAllowed;
        }
    }
}

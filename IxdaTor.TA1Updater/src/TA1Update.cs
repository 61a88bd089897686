/*
 * Produces an upgraded copy of a TA1 Access database. The source file is compacted into a new
 * temporary .mdb, and only that copy is migrated, step by step through DAO, to schema version
 * 1.43. GetUpdatedTA1DatabaseTemporaryPath drives the sequence in order. It makes sure DAO can be
 * created, then compacts the source with each known password until one works. Update then reads
 * VersionBD, rejects unsupported versions, EsDemo databases and databases with a positive
 * IDThisSucursal, and runs one Update1_x step for each hundredth above the current version,
 * stamping VersionBD after each step. The static fields DatabasePath, Db and IsTimeOffice carry
 * state between these calls, so calls must not overlap; PostRepair runs last and the caller
 * receives, and owns, the temporary file.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using IxdaTor.Util;

namespace IxdaTor.TA1Updater
{
    public static class TA1Update
    {
        /// <summary>
        /// Path of the temporary copy being migrated; it is set once per call before compacting and
        /// is the value returned to the caller.
        /// </summary>
        private static FilePath DatabasePath;
        /// <summary>
        /// Open connection to the temporary copy, shared by every Update1_x step,
        /// TimeOfficeToZalleRex and PostRepair. It is assigned in Update and closed in Update's
        /// finally block.
        /// </summary>
        private static Database Db;
        /// <summary>
        /// True when the stored VersionBD is 2 or more. Such databases are migrated as if they were
        /// version 1.38, get the RelojExterno model remap after every step, and pass this flag as
        /// notSupported to some CreateField calls.
        /// </summary>
        private static bool IsTimeOffice;

        /// <summary>
        /// Returns the path of a new temporary .mdb holding the upgraded copy; the source is only
        /// read by the compaction. The caller owns the returned file and is responsible for
        /// deleting it. If Update throws, a deletion of the copy is attempted before the exception
        /// is rethrown.
        /// </summary>
        public static FilePath GetUpdatedTA1DatabaseTemporaryPath(FilePath ta1SourceDatabase)
        {
            // DAO has to be creatable before Database.DBEngine is used by the compaction below.
            RegisterDAO();
            // A GUID file name gives each call its own file in the temp folder, so results of
            // earlier calls are never overwritten.
            DatabasePath = (FilePath)Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".mdb");
            // Compacting writes a fresh copy at DatabasePath; every later step edits only this
            // copy.
            CompactDatabase(ta1SourceDatabase, DatabasePath);
            try
            {
                Update();
            }
            catch
            {
                // The delete goes through Tryer.Try before the bare throw, which rethrows the
                // original exception with its stack trace.
                Tryer.Try(() => File.Delete(DatabasePath));
                throw;
            }
            return DatabasePath;
        }

        /// <summary>
        /// Tries each entry of Database.PossiblePasswords in order and returns after the first
        /// compaction that succeeds. A COMException with error code -2146825257 moves on to the
        /// next password, and only the first such exception is kept. Any other exception, or a
        /// COMException with another code, leaves the loop at once and reaches the caller
        /// unchanged. When every password fails with that code, the first recorded exception is
        /// thrown, so the caller sees the failure of the first attempt rather than the last.
        /// </summary>
        private static void CompactDatabase(FilePath source, FilePath destination)
        {
            System.Runtime.InteropServices.COMException exception = null;
            foreach (string pwd in Database.PossiblePasswords)
            {
                try
                {
                    // The last argument is a connect string of the form ;pwd=...; built from the
                    // candidate password, used to open the source.
                    Database.DBEngine.CompactDatabase(source, destination, null, null, ";pwd=" + pwd + ";");
                    return;
                }
                catch (COMException comException) when (comException.ErrorCode == -2146825257)
                {
                    // The ?? keeps the first failure; the exceptions of later attempts are
                    // dropped.
                    exception = exception ?? comException;
                }
            }
            // Reached only when no attempt returned.
            throw exception;
        }

        /// <summary>
        /// Constructs a throwaway DAO.DBEngine as a probe. If construction throws for any reason,
        /// dao360.dll from the application's Include folder is registered through COM.RegSvr32. The
        /// outcome of the registration is not checked here.
        /// </summary>
        private static void RegisterDAO()
        {
            try
            {
                // The instance is discarded; only whether it could be created matters.
                var _ = new DAO.DBEngine();
            }
            catch
            {
                COM.RegSvr32(Dir.GetFullPathInAppFolder("Include").Append("dao360.dll"));
            }
        }

        /// <summary>
        /// Runs once after all version steps, on the copy that is already stamped as migrated. It
        /// first fills an empty Empleado.Clave with the text of Numero. It then removes duplicate
        /// payroll codes. Rows of EmpleadoNominaMX are read ordered by SistemaNomina and
        /// CodigoEmpleado, so equal codes of one payroll system sit next to each other. Every row
        /// whose system and code equal those of the previous row gets an empty CodigoEmpleado,
        /// while the first row of each run keeps its code.
        /// </summary>
        private static void PostRepair()
        {
            // CStr turns the numeric Numero into text; only rows whose Clave is exactly the empty
            // string match, so NULL values are left as they are.
            Db.ExecuteNonQuery("UPDATE Empleado SET Clave = CStr(Numero) WHERE Clave = '';");
            RecordsetWrapper r = Db.OpenRecordset("SELECT IDEmpleado, SistemaNomina, CodigoEmpleado FROM EmpleadoNominaMX ORDER BY SistemaNomina, CodigoEmpleado;");
            // Starting values for the remembered pair are int.MinValue and a freshly generated
            // GUID string, so the first row is compared against values it will not hold and is not
            // blanked.
            int sistemaNomina = int.MinValue;
            string codigoEmpleado = Guid.NewGuid().ToString();
            while (!r.EOF)
            {
                // Rows with a NULL system are only logged and skipped; they do not change the
                // remembered pair.
                if (r["SistemaNomina"] is DBNull)
                    DebugEx.Print($"Employee of TWD database with ID {r["IDEmpleado"]} has field 'SistemaNomina' == {nameof(DBNull)}");
                else
                {
                    // The as cast yields null for a NULL code, so two adjacent NULL codes in one
                    // system compare equal and the second is set to empty.
                    string codigoActual = r["CodigoEmpleado"] as string;
                    // Example: three rows of system 1 with code 12 in a row. The first is kept,
                    // and the second and third are blanked, because the remembered code is set
                    // below from the value read, 12, not from the blanked value.
                    if ((int)r["SistemaNomina"] == sistemaNomina && codigoActual == codigoEmpleado)
                    {
                        r.Edit();
                        r["CodigoEmpleado"] = string.Empty;
                        r.Update();
                    }
                    sistemaNomina = (int)r["SistemaNomina"];
                    codigoEmpleado = codigoActual;
                }
                r.MoveNext();
            }
        }

        /// <summary>
        /// Opens the temporary copy and reads System.VersionBD from row ID 1 to decide which steps
        /// apply. It runs those steps in ascending order and then calls PostRepair. The connection
        /// is closed in finally whether the migration succeeds or throws.
        /// </summary>
        private static void Update()
        {
            try
            {
                Db = new Database(DatabasePath);
                string version = Db.ExecuteScalar<string>("SELECT VersionBD FROM System WHERE ID = 1;");
                // VersionBD is stored as text. Commas become dots because Conversion.Val parses
                // the leading number with a dot as decimal separator, so "1,35" and "1.35" both
                // give 1.35.
                var currentVersion = Conversion.Val(version.Replace(',', '.'));
                // Any value of 2 or more marks the TimeOffice variant, whose schema is migrated
                // from here on as if it were 1.38.
                IsTimeOffice = currentVersion >= 2;
                if (IsTimeOffice)
                    currentVersion = 1.38;
                // The supported range is 1 to 1.43 inclusive; for example 0.9 or 1.5 throws, with
                // the message passed through LocalBase.GetString.
                if (currentVersion < 1 || currentVersion > 1.43)
                    throw new Exception(LocalBase.GetString($"Versión {currentVersion} no soportada."));
                // EsDemo is created by step 1.17, so older databases skip this query instead of
                // reading a missing column.
                if (currentVersion >= 1.17 && Db.ExecuteScalar<bool>("SELECT EsDemo FROM System;"))
                    throw new Exception(LocalBase.GetString("No es posible acctualizar una base de datos de demostración."));
                // IDThisSucursal is created by step 1.35 with a negative default; only a value
                // above zero is rejected.
                if (currentVersion >= 1.35 && Db.ExecuteScalar<int>("SELECT IDThisSucursal FROM System;") > 0)
                    throw new Exception(LocalBase.GetString("No es posible acctualizar una base de datos de sucursal."));
                // Range(110, 34) yields 110 to 143, which divided by 100.0 become 1.10 to 1.43 in
                // hundredths. Only values above the current version are kept, in ascending order.
                // Example: 1.38, which also covers every TimeOffice database, gives 1.39, 1.40,
                // 1.41, 1.42 and 1.43. A database already at 1.43 skips the loop and only gets
                // PostRepair.
                if (currentVersion != 1.43)
                    foreach (var uv in Enumerable.Range(110, 34).Select(o => o / 100.0).Where(o => o > currentVersion).OrderBy(o => o))
                    {
                        // Each step's changes run before VersionBD is stamped. If a step throws,
                        // the stored version stays at the last completed step, and
                        // GetUpdatedTA1DatabaseTemporaryPath then attempts to delete the file.
                        Update(uv);
                        // FormattableString.Invariant writes the double with a dot whatever the
                        // current culture, e.g. 1.4 for step 1.40, which the Val-based read above
                        // parses back to the same value.
                        Db.ExecuteNonQuery(FormattableString.Invariant($"UPDATE System SET VersionBD = {uv} WHERE ID = 1;"));
                    }
                PostRepair();
            }
            finally
            {
                Tryer.Try(() => { Db.Close(); });
            }
        }

        /// <summary>
        /// Maps a step value to its migration method by exact double equality. Each value from the
        /// loop is an integer from 110 to 143 divided by 100.0, the correctly rounded quotient, so
        /// it equals the matching literal, e.g. 120/100.0 == 1.2. Steps 1.18, 1.21, 1.26, 1.29,
        /// 1.33, 1.38 and 1.42 have no branch and only get their version stamped.
        /// TimeOfficeToZalleRex runs after every step, whether a branch matched or not.
        /// </summary>
        private static void Update(double version)
        {
            if (version == 1.1) Update1_1();
            else if (version == 1.11) Update1_11();
            else if (version == 1.12) Update1_12();
            else if (version == 1.13) Update1_13();
            else if (version == 1.14) Update1_14();
            else if (version == 1.15) Update1_15();
            else if (version == 1.16) Update1_16();
            else if (version == 1.17) Update1_17();
            else if (version == 1.19) Update1_19();
            else if (version == 1.2) Update1_2();
            else if (version == 1.22) Update1_22();
            else if (version == 1.23) Update1_23();
            else if (version == 1.24) Update1_24();
            else if (version == 1.25) Update1_25();
            else if (version == 1.27) Update1_27();
            else if (version == 1.28) Update1_28();
            else if (version == 1.3) Update1_3();
            else if (version == 1.31) Update1_31();
            else if (version == 1.32) Update1_32();
            else if (version == 1.34) Update1_34();
            else if (version == 1.35) Update1_35();
            else if (version == 1.36) Update1_36();
            else if (version == 1.37) Update1_37();
            else if (version == 1.39) Update1_39();
            else if (version == 1.4) Update1_4();
            else if (version == 1.41) Update1_41();
            else if (version == 1.43) Update1_43();
            TimeOfficeToZalleRex();
        }

        /// <summary>
        /// Applies only to TimeOffice databases and rewrites external clock model 3 to model 7.
        /// RelojExterno is created in step 1.23 and TimeOffice databases start at 1.38, so the
        /// table exists whenever this runs. After the first step no model 3 rows remain, because
        /// later steps add no rows to RelojExterno, so later runs change nothing.
        /// </summary>
        private static void TimeOfficeToZalleRex()
        {
            if (!IsTimeOffice)
                return;
            Db.ExecuteNonQuery("UPDATE RelojExterno SET Modelo = 7 WHERE Modelo = 3;");
        }

        /// <summary>
        /// Reshapes Horario from fields named with parentheses, such as Entrada(0), into numbered
        /// fields such as Entrada0, and computes a start and end time for each day. It also moves
        /// schedule assignment from Evento into the new EmpleadoHorario table, adjusts
        /// Configuracion and changes the database password. New columns are created before the row
        /// loop and old ones are dropped after it, so both sets exist while rows are converted.
        /// </summary>
        private static void Update1_1()
        {
            Db.CreateField("Horario", "TipoHorario", DAO.DataTypeEnum.dbByte);
            Db.CreateField("Horario", "CountHorarios", DAO.DataTypeEnum.dbByte);
            const int minHorarios = 4;
            // 4 × 7 = 28 numbered slots get six date fields each, 168 columns in all, but the
            // loops below fill only slots 0 to 6.
            const int horarios = minHorarios * 7;
            for (int i = 0; i < horarios; i++)
            {
                Db.CreateField("Horario", $"Inicio{i}", DAO.DataTypeEnum.dbDate);
                Db.CreateField("Horario", $"Fin{i}", DAO.DataTypeEnum.dbDate);
                Db.CreateField("Horario", $"Entrada{i}", DAO.DataTypeEnum.dbDate);
                Db.CreateField("Horario", $"Salida{i}", DAO.DataTypeEnum.dbDate);
                Db.CreateField("Horario", $"SalidaBreak{i}", DAO.DataTypeEnum.dbDate);
                Db.CreateField("Horario", $"RegresoBreak{i}", DAO.DataTypeEnum.dbDate);
            }

            RecordsetWrapper Horario = Db.OpenRecordset("SELECT * FROM Horario;");
            while (!Horario.EOF)
            {
                // The cast needs a non-NULL date. A month other than 1 aborts the whole upgrade,
                // and the caller then attempts to delete the copy.
                DateTime beginTime = (DateTime)Horario["Comienza(0)"];
                if (beginTime.Month != 1) // Esto verifica que el formato de fecha es compatible con este software.
                    throw new Exception("La base de datos fuente tiene un formato de fecha incompatible con este software.");
                Horario.Edit();

                Horario["CountHorarios"] = 1;
                // TipoHorario is 0 when Tipo is "Fijo" and 1 for any other text; CountHorarios is
                // 1 for every schedule.
                Horario["TipoHorario"] = (string)Horario["Tipo"] == "Fijo" ? 0 : 1;
                for (int i = 0; i < 7; i++)
                    if ((string)Horario["Tipo"] == "Fijo")
                    {
                        Horario[$"Entrada{i}"] = Horario[$"Entrada({i})"];
                        Horario[$"Salida{i}"] = Horario[$"Salida({i})"];
                        Horario[$"SalidaBreak{i}"] = Horario[$"SalidaBreak({i})"];
                        Horario[$"RegresoBreak{i}"] = Horario[$"RegresoBreak({i})"];
                    }
                    else if (Horario[$"Tiempo({i})"] != DBNull.Value)
                    {
                        // For schedules that are not "Fijo", a day's Tiempo in minutes becomes a
                        // time on OLE Automation day zero; e.g. 90 gives 01:30 on 30 December
                        // 1899. Days whose Tiempo is NULL leave the new Entrada field unset.
                        int TiempoEnMinutos = (int)Horario[$"Tiempo({i})"];
                        Horario[$"Entrada{i}"] = DateTime.FromOADate(0).AddMinutes(TiempoEnMinutos);
                    }

                for (int i = 0; i < 7; i++)
                {
                    // Day 6 has no following day, so it uses its own Comienza as the next start.
                    int siguienteDiaIndex = (i + 1 >= 7) ? i : i + 1;
                    DateTime horario = (DateTime)Horario[$"Comienza({i})"];
                    DateTime siguienteHorario = (DateTime)Horario[$"Comienza({siguienteDiaIndex})"];
                    DateTime fin;
                    // Fin falls one second before the next day's start time, placed on the day
                    // after this day's date. Example: this day's date is a Monday and the next
                    // start is 07:00, which gives Tuesday 06:59:59. A next start of exactly
                    // midnight gives Monday 23:59:59.
                    if (siguienteHorario.TimeOfDay != TimeSpan.Zero)
                        fin = horario.Date.AddDays(1).Add(siguienteHorario.TimeOfDay).AddSeconds(-1);
                    else
                        fin = horario.Date.AddDays(1).AddSeconds(-1);
                    // Inicio keeps the whole Comienza value, both date and time.
                    Horario[$"Inicio{i}"] = horario;
                    Horario[$"Fin{i}"] = fin;
                }
                Horario.Update();
                Horario.MoveNext();
            }
            Horario.Close();

            // Field names are copied into an array first because deleting from Fields while
            // enumerating it would change the collection being read. Matching ignores case, and
            // every prefix ends in an opening parenthesis, so the new numbered fields and
            // TipoHorario survive.
            foreach (var oldFieldName in Db.Connection.TableDefs["Horario"].Fields.Cast<DAO.Field>().Select(o => o.Name).ToArray())
                if (oldFieldName.EqualsIgnoreCase("Tipo") ||
                    oldFieldName.StartsWithIgnoreCase("Entrada(") ||
                    oldFieldName.StartsWithIgnoreCase("Salida(") ||
                    oldFieldName.StartsWithIgnoreCase("SalidaBreak(") ||
                    oldFieldName.StartsWithIgnoreCase("Regresobreak(") ||
                    oldFieldName.StartsWithIgnoreCase("Tiempo(") ||
                    oldFieldName.StartsWithIgnoreCase("Comienza("))
                    Db.Connection.TableDefs["Horario"].Fields.Delete(oldFieldName);

            // EmpleadoHorario records which schedule each employee had from which date. It is
            // filled from Evento here because step 1.11 deletes Evento.IDHorario.
            Db.CreateTable("EmpleadoHorario", "ID", DAO.DataTypeEnum.dbLong, DAO.FieldAttributeEnum.dbAutoIncrField);
            Db.CreateField("EmpleadoHorario", "IDEmpleado", DAO.DataTypeEnum.dbLong);
            Db.CreateField("EmpleadoHorario", "IDHorario", DAO.DataTypeEnum.dbLong);
            Db.CreateField("EmpleadoHorario", "FechaAsignacion", DAO.DataTypeEnum.dbDate);

            //For security's sake we'll create the relationship incrementally
            RecordsetWrapper Empleado = Db.OpenRecordset("SELECT ID, IDHorario, FechaIngreso FROM Empleado;");
            while (!Empleado.EOF)
            {
                // Events are read per employee in ascending Entrada, so schedule changes are found
                // in time order.
                RecordsetWrapper Evento = Db.OpenRecordset($"SELECT IDHorario, Entrada FROM Evento WHERE IDEmpleado = {Empleado["ID"]} ORDER BY Entrada;");
                RecordsetWrapper EmpleadoHorario = Db.OpenRecordset($"SELECT * FROM EmpleadoHorario WHERE IDEmpleado = {Empleado["ID"]};");
                int IDHorarioTemp = 0;
                // Employees that already have EmpleadoHorario rows are left as they are, and the
                // counts are only compared with zero. A row is added each time an event's
                // IDHorario differs from the previous one, dated with that event's day. Example:
                // events with schedules 5, 5, 8, 5 give rows for 5, 8 and 5. IDHorarioTemp starts
                // at 0, so the first event adds a row unless its IDHorario is 0.
                if (Evento.RecordCount != 0 && EmpleadoHorario.RecordCount == 0) // Guardamos cambios de horario de eventos
                    while (!Evento.EOF)
                    {
                        if ((int)Evento["IDHorario"] != IDHorarioTemp)
                        {
                            EmpleadoHorario.AddNew();
                            EmpleadoHorario["IDEmpleado"] = Empleado["ID"];
                            EmpleadoHorario["FechaAsignacion"] = ((DateTime)Evento["Entrada"]).Date;
                            EmpleadoHorario["IDHorario"] = Evento["IDHorario"];
                            EmpleadoHorario.Update();
                            IDHorarioTemp = (int)Evento["IDHorario"];
                        }
                        Evento.MoveNext();
                    }
                else
                    if (Evento.RecordCount == 0 && EmpleadoHorario.RecordCount == 0) // Guardamos el horario que tiene asignado actualmente si no hay ningún evento registrado del empleado
                {
                    EmpleadoHorario.AddNew();
                    EmpleadoHorario["IDEmpleado"] = Empleado["ID"];
                    EmpleadoHorario["FechaAsignacion"] = Empleado["FechaIngreso"];
                    EmpleadoHorario["IDHorario"] = Empleado["IDHorario"];
                    EmpleadoHorario.Update();
                }
                EmpleadoHorario.Close();
                Evento.Close();
                Empleado.MoveNext();
            }
            Empleado.Close();

            Db.CreateField("Configuracion", "MostrarFotoAlChecar", DAO.DataTypeEnum.dbBoolean);

            Db.CreateField("Configuracion", "ChecadorSoporteTecladoNumerico", DAO.DataTypeEnum.dbBoolean);

            Db.Connection.TableDefs["Configuracion"].Fields.Delete("Clave");

            // Changes the password of the copy from this step on.
            Db.SetNewPassword("DATABASE_PASSWORD_PLACEHOLDER");
        }

        /// <summary>
        /// Evento.IDHorario is dropped only here, after step 1.1 has copied schedule history into
        /// EmpleadoHorario. The remaining calls add configuration, summary, history and report
        /// fields.
        /// </summary>
        private static void Update1_11()
        {
            Db.Connection.TableDefs["Evento"].Fields.Delete("IDHorario");

            Db.CreateField("Configuracion", "MinutosToleranciaSalidaComida", DAO.DataTypeEnum.dbByte);

            Db.CreateField("Configuracion", "VerRetardosDeComidaEnChecador", DAO.DataTypeEnum.dbBoolean);

            Db.CreateField("Concentrado", "RetardosComida", DAO.DataTypeEnum.dbInteger);

            Db.CreateField("Concentrado", "TiempoRetardosComida", DAO.DataTypeEnum.dbInteger);

            Db.CreateField("Concentrado", "SalidasPreComida", DAO.DataTypeEnum.dbInteger);

            Db.CreateField("Concentrado", "TiempoSalidasPreComida", DAO.DataTypeEnum.dbInteger);

            Db.CreateField("Empleado", "CorregirEventosIncompletos", DAO.DataTypeEnum.dbBoolean);

            Db.CreateField("Historial", "RetardoComida", DAO.DataTypeEnum.dbInteger);

            Db.CreateField("Reporte", "RetardosComida", DAO.DataTypeEnum.dbBoolean);

            Db.CreateField("Reporte", "TiempoRetardosComida", DAO.DataTypeEnum.dbBoolean);

            Db.CreateField("Reporte", "SalidasPreComida", DAO.DataTypeEnum.dbBoolean);

            Db.CreateField("Reporte", "TiempoSalidasPreComida", DAO.DataTypeEnum.dbBoolean);

            Db.CreateField("Reporte", "IncluirDetalleDeIncidenciasComida", DAO.DataTypeEnum.dbBoolean);
        }

        /// <summary>
        /// StaticsSnt is created here, and step 1.14 resets it on System row 1.
        /// </summary>
        private static void Update1_12()
        {
            Db.CreateField("System", "ExCount", DAO.DataTypeEnum.dbLong);
            Db.CreateField("System", "StaticsSnt", DAO.DataTypeEnum.dbBoolean);
        }

        private static void Update1_13()
        {
            Db.Connection.TableDefs["Configuracion"].Fields.Delete("MinutosDiferencia");
        }

        /// <summary>
        /// Depends on StaticsSnt from step 1.12; only System row ID 1 is reset to 0.
        /// </summary>
        private static void Update1_14()
        {
            Db.ExecuteNonQuery("UPDATE System SET StaticsSnt = 0 WHERE ID = 1;");

            Db.CreateField("Reporte", "OcultarTiempoAFavorPositivo", DAO.DataTypeEnum.dbBoolean);
        }

        private static void Update1_15()
        {
            Db.CreateField("Empleado", "LimitarNumeroDeEyS", DAO.DataTypeEnum.dbBoolean);
        }

        private static void Update1_16()
        {
            Db.CreateField("Horario", "MinsToleranciaRetardo", DAO.DataTypeEnum.dbByte);
        }

        /// <summary>
        /// EsDemo is created here, which is why Update queries it only for versions 1.17 and above.
        /// </summary>
        private static void Update1_17()
        {
            Db.CreateField("System", "EsDemo", DAO.DataTypeEnum.dbBoolean);
        }

        /// <summary>
        /// Both new fingerprint columns start as copies of HuellaDigital, and HuellaDigital itself
        /// stays in place.
        /// </summary>
        private static void Update1_19()
        {
            Db.CreateField("Empleado", "HuellaDigital3X00", DAO.DataTypeEnum.dbMemo, setNull: true);
            Db.CreateField("Empleado", "HuellaDigital4000", DAO.DataTypeEnum.dbMemo, setNull: true);
            Db.ExecuteNonQuery("UPDATE Empleado SET HuellaDigital3X00 = HuellaDigital;");
            Db.ExecuteNonQuery("UPDATE Empleado SET HuellaDigital4000 = HuellaDigital;");
        }

        private static void Update1_2()
        {
            Db.CreateField("Permiso", "TipoFaltaNOI", DAO.DataTypeEnum.dbText, 1, false, string.Empty, true, "I");
        }

        private static void Update1_22()
        {
            Db.CreateField("Empleado", "TEPrimeroCompensaTiempoEnContra", DAO.DataTypeEnum.dbBoolean, 0, false, true, false, true);
            Db.CreateField("Empleado", "AcumularTiempoAFavor", DAO.DataTypeEnum.dbBoolean, 0, false, true, false, true);
        }

        /// <summary>
        /// Creates the tables for external clocks and their records. RelojExterno.Modelo is the
        /// value that TimeOfficeToZalleRex later rewrites.
        /// </summary>
        private static void Update1_23()
        {
            Db.CreateTable("RelojExterno", "ID", DAO.DataTypeEnum.dbLong, DAO.FieldAttributeEnum.dbAutoIncrField);
            Db.CreateField("RelojExterno", "Nombre", DAO.DataTypeEnum.dbText, 32);
            Db.CreateField("RelojExterno", "Modelo", DAO.DataTypeEnum.dbInteger);
            Db.CreateField("RelojExterno", "TipoConexion", DAO.DataTypeEnum.dbByte);
            Db.CreateField("RelojExterno", "ParametrosConexion", DAO.DataTypeEnum.dbText, 64, setNull: true);
            Db.CreateField("RelojExterno", "URI", DAO.DataTypeEnum.dbText, 64, setNull: true);

            Db.CreateTable("RegistroRelojExterno", "ID", DAO.DataTypeEnum.dbLong, DAO.FieldAttributeEnum.dbAutoIncrField);
            Db.CreateField("RegistroRelojExterno", "IDEmpleado", DAO.DataTypeEnum.dbLong);
            Db.CreateField("RegistroRelojExterno", "Hora", DAO.DataTypeEnum.dbDate);
            Db.CreateField("RegistroRelojExterno", "Flags", DAO.DataTypeEnum.dbByte);
        }

        private static void Update1_24()
        {
            Db.CreateField("Configuracion", "ChecadorSolicitaDescargaRegistrosExternos", DAO.DataTypeEnum.dbBoolean);
        }

        private static void Update1_25()
        {
            Db.CreateField("Empleado", "EvitarRegistrosEnChecador", DAO.DataTypeEnum.dbBoolean);
        }

        private static void Update1_27()
        {
            Db.CreateField("Empleado", "HuellaDigitalOA99", DAO.DataTypeEnum.dbMemo, 0, false, null, setNull: true, setDefaultValue: string.Empty);
        }

        /// <summary>
        /// Creates EmpleadoNominaMX and seeds it with two rows per employee, for SistemaNomina 1
        /// and 2, each with that system's fixed codes and limits. Step 1.34 adds a third row per
        /// employee for system 3. The same Empleado recordset is walked twice, rewound with
        /// MoveFirst in between.
        /// </summary>
        private static void Update1_28()
        {
            Db.CreateTable("EmpleadoNominaMX", "ID", DAO.DataTypeEnum.dbLong, DAO.FieldAttributeEnum.dbAutoIncrField);
            Db.CreateField("EmpleadoNominaMX", "CodigoEmpleado", DAO.DataTypeEnum.dbText, 16, setNull: true);
            Db.CreateField("EmpleadoNominaMX", "IDEmpleado", DAO.DataTypeEnum.dbLong);
            Db.CreateField("EmpleadoNominaMX", "SistemaNomina", DAO.DataTypeEnum.dbLong);
            Db.CreateField("EmpleadoNominaMX", "ClaveFaltaPorAusentismo", DAO.DataTypeEnum.dbText, 64);
            Db.CreateField("EmpleadoNominaMX", "ClaveInasistenciaPorIncapacidad", DAO.DataTypeEnum.dbText, 64);
            Db.CreateField("EmpleadoNominaMX", "ClavePremioPorAsistencia", DAO.DataTypeEnum.dbText, 64);
            Db.CreateField("EmpleadoNominaMX", "ClavePremioPorAsistenciaYPuntualidad", DAO.DataTypeEnum.dbText, 64);
            Db.CreateField("EmpleadoNominaMX", "ClavePremioPorPuntualidad", DAO.DataTypeEnum.dbText, 64);
            Db.CreateField("EmpleadoNominaMX", "ClavePrimaDominical", DAO.DataTypeEnum.dbText, 64);
            Db.CreateField("EmpleadoNominaMX", "ClavePrimaVacacional", DAO.DataTypeEnum.dbText, 64);
            Db.CreateField("EmpleadoNominaMX", "ClaveTEDoble", DAO.DataTypeEnum.dbText, 64);
            Db.CreateField("EmpleadoNominaMX", "ClaveTETriple", DAO.DataTypeEnum.dbText, 64);
            Db.CreateField("EmpleadoNominaMX", "DiaCorteSemanalTE", DAO.DataTypeEnum.dbByte);
            Db.CreateField("EmpleadoNominaMX", "FaltasPierdePremioAsistencia", DAO.DataTypeEnum.dbInteger);
            Db.CreateField("EmpleadoNominaMX", "IgnorarFaltasConPermisoParaPremioAsistencia", DAO.DataTypeEnum.dbBoolean);
            Db.CreateField("EmpleadoNominaMX", "IgnorarRetardosConPermisoParaPremioPuntualidad", DAO.DataTypeEnum.dbBoolean);
            Db.CreateField("EmpleadoNominaMX", "LimiteDiasPremioPuntualidad", DAO.DataTypeEnum.dbInteger);
            Db.CreateField("EmpleadoNominaMX", "LimiteMinutosPremioPuntualidad", DAO.DataTypeEnum.dbInteger);
            Db.CreateField("EmpleadoNominaMX", "MaximoMinutosTEAReportar", DAO.DataTypeEnum.dbInteger);
            Db.CreateField("EmpleadoNominaMX", "MinutosMinimoTETriple", DAO.DataTypeEnum.dbInteger);
            Db.CreateField("EmpleadoNominaMX", "ModoPremioAsistenciaYPuntualidad", DAO.DataTypeEnum.dbByte);
            Db.CreateField("EmpleadoNominaMX", "ModoProcesamientoTE", DAO.DataTypeEnum.dbByte);
            Db.CreateField("EmpleadoNominaMX", "OpcionTiempoAFavorNegativoTE", DAO.DataTypeEnum.dbByte);
            Db.CreateField("EmpleadoNominaMX", "ReportarFaltasConPermisoConSueldo", DAO.DataTypeEnum.dbBoolean);
            Db.CreateField("EmpleadoNominaMX", "ReportarFaltasPorAusentismo", DAO.DataTypeEnum.dbBoolean);
            Db.CreateField("EmpleadoNominaMX", "ReportarInasistenciasPorIncapacidad", DAO.DataTypeEnum.dbBoolean);
            Db.CreateField("EmpleadoNominaMX", "ReportarPrimaDominical", DAO.DataTypeEnum.dbBoolean);
            Db.CreateField("EmpleadoNominaMX", "ReportarPrimaVacacional", DAO.DataTypeEnum.dbBoolean);
            Db.CreateField("EmpleadoNominaMX", "ReportarTiempoNoCompletadoComoFaltaParcial", DAO.DataTypeEnum.dbBoolean);
            Db.CreateField("EmpleadoNominaMX", "UsarTiempoAFavorParaCompensarFaltas", DAO.DataTypeEnum.dbBoolean);

            RecordsetWrapper Empleado = Db.OpenRecordset("SELECT ID, Numero FROM Empleado;");
            // Opened on the whole table rather than a query, so rows are appended with AddNew.
            RecordsetWrapper EmpleadoNominaMX = Db.OpenRecordset("EmpleadoNominaMX");
            while (!Empleado.EOF)
            {
                EmpleadoNominaMX.AddNew();
                // Numero becomes the code only if its text has at most 5 characters. For example
                // 12345 is kept and 123456 gives an empty code; PostRepair then treats adjacent
                // empty codes of one system as duplicates, which leaves them empty.
                EmpleadoNominaMX["CodigoEmpleado"] = Empleado["Numero"].ToString().Length <= 5 ? Empleado["Numero"].ToString() : string.Empty;
                EmpleadoNominaMX["IDEmpleado"] = Empleado["ID"];
                EmpleadoNominaMX["SistemaNomina"] = 1;
                EmpleadoNominaMX["ClaveFaltaPorAusentismo"] = "Faltas injustificadas";
                EmpleadoNominaMX["ClaveInasistenciaPorIncapacidad"] = "Incapacidad pagada por la empresa";
                EmpleadoNominaMX["ClavePremioPorAsistencia"] = "12";
                EmpleadoNominaMX["ClavePremioPorAsistenciaYPuntualidad"] = "15";
                EmpleadoNominaMX["ClavePremioPorPuntualidad"] = "15";
                EmpleadoNominaMX["ClavePrimaDominical"] = "10";
                EmpleadoNominaMX["ClavePrimaVacacional"] = "22";
                EmpleadoNominaMX["ClaveTEDoble"] = "Horas extras 2";
                EmpleadoNominaMX["ClaveTETriple"] = "Horas extras 3";
                EmpleadoNominaMX["DiaCorteSemanalTE"] = 0;
                EmpleadoNominaMX["FaltasPierdePremioAsistencia"] = 0;
                EmpleadoNominaMX["IgnorarFaltasConPermisoParaPremioAsistencia"] = false;
                EmpleadoNominaMX["IgnorarRetardosConPermisoParaPremioPuntualidad"] = false;
                EmpleadoNominaMX["LimiteDiasPremioPuntualidad"] = 0;
                EmpleadoNominaMX["LimiteMinutosPremioPuntualidad"] = 0;
                EmpleadoNominaMX["MaximoMinutosTEAReportar"] = 9999;
                EmpleadoNominaMX["MinutosMinimoTETriple"] = 181;
                EmpleadoNominaMX["ModoPremioAsistenciaYPuntualidad"] = 0;
                EmpleadoNominaMX["ModoProcesamientoTE"] = 0;
                EmpleadoNominaMX["OpcionTiempoAFavorNegativoTE"] = 0;
                EmpleadoNominaMX["ReportarFaltasConPermisoConSueldo"] = false;
                EmpleadoNominaMX["ReportarFaltasPorAusentismo"] = true;
                EmpleadoNominaMX["ReportarInasistenciasPorIncapacidad"] = false;
                EmpleadoNominaMX["ReportarPrimaDominical"] = false;
                EmpleadoNominaMX["ReportarPrimaVacacional"] = false;
                EmpleadoNominaMX["ReportarTiempoNoCompletadoComoFaltaParcial"] = false;
                EmpleadoNominaMX["UsarTiempoAFavorParaCompensarFaltas"] = false;
                EmpleadoNominaMX.Update();
                Empleado.MoveNext();
            }
            // MoveFirst rewinds the employee list for the second payroll system.
            Empleado.MoveFirst();
            while (!Empleado.EOF)
            {
                EmpleadoNominaMX.AddNew();
                EmpleadoNominaMX["CodigoEmpleado"] = Empleado["Numero"].ToString().Length <= 5 ? Empleado["Numero"].ToString() : string.Empty;
                EmpleadoNominaMX["IDEmpleado"] = Empleado["ID"];
                EmpleadoNominaMX["SistemaNomina"] = 2;
                EmpleadoNominaMX["ClaveFaltaPorAusentismo"] = "A";
                EmpleadoNominaMX["ClaveInasistenciaPorIncapacidad"] = "I";
                EmpleadoNominaMX["ClavePremioPorAsistencia"] = "P015";
                EmpleadoNominaMX["ClavePremioPorAsistenciaYPuntualidad"] = "P015";
                EmpleadoNominaMX["ClavePremioPorPuntualidad"] = "P016";
                EmpleadoNominaMX["ClavePrimaDominical"] = "P019";
                EmpleadoNominaMX["ClavePrimaVacacional"] = "P010";
                EmpleadoNominaMX["ClaveTEDoble"] = "P003";
                EmpleadoNominaMX["ClaveTETriple"] = "P005";
                EmpleadoNominaMX["DiaCorteSemanalTE"] = 0;
                EmpleadoNominaMX["FaltasPierdePremioAsistencia"] = 0;
                EmpleadoNominaMX["IgnorarFaltasConPermisoParaPremioAsistencia"] = false;
                EmpleadoNominaMX["IgnorarRetardosConPermisoParaPremioPuntualidad"] = false;
                // System 2 uses -1 for both punctuality limits where system 1 uses 0, and 541
                // instead of 181 for MinutosMinimoTETriple.
                EmpleadoNominaMX["LimiteDiasPremioPuntualidad"] = -1;
                EmpleadoNominaMX["LimiteMinutosPremioPuntualidad"] = -1;
                EmpleadoNominaMX["MaximoMinutosTEAReportar"] = 9999;
                EmpleadoNominaMX["MinutosMinimoTETriple"] = 541;
                EmpleadoNominaMX["ModoPremioAsistenciaYPuntualidad"] = 0;
                EmpleadoNominaMX["ModoProcesamientoTE"] = 0;
                EmpleadoNominaMX["OpcionTiempoAFavorNegativoTE"] = 0;
                EmpleadoNominaMX["ReportarFaltasConPermisoConSueldo"] = false;
                EmpleadoNominaMX["ReportarFaltasPorAusentismo"] = true;
                EmpleadoNominaMX["ReportarInasistenciasPorIncapacidad"] = false;
                EmpleadoNominaMX["ReportarPrimaDominical"] = false;
                EmpleadoNominaMX["ReportarPrimaVacacional"] = false;
                EmpleadoNominaMX["ReportarTiempoNoCompletadoComoFaltaParcial"] = false;
                EmpleadoNominaMX["UsarTiempoAFavorParaCompensarFaltas"] = false;
                EmpleadoNominaMX.Update();
                Empleado.MoveNext();
            }
            Empleado.Close();
            EmpleadoNominaMX.Close();
        }

        private static void Update1_3()
        {
            Db.CreateField("Reporte", "TiempoRetardoBreak", DAO.DataTypeEnum.dbBoolean);
        }

        private static void Update1_31()
        {
            // Rows added by step 1.28 get no values for these three fields here; step 1.34 sets
            // them for its system 3 rows.
            Db.CreateField("EmpleadoNominaMX", "TipoNomina", DAO.DataTypeEnum.dbByte);
            Db.CreateField("EmpleadoNominaMX", "Sueldo", DAO.DataTypeEnum.dbDouble);
            Db.CreateField("EmpleadoNominaMX", "Zona", DAO.DataTypeEnum.dbText, 1, false, "A");

            Db.CreateField("Configuracion", "UsuarioTWNomina", DAO.DataTypeEnum.dbText, 50);
            Db.CreateField("Configuracion", "ClaveTWNomina", DAO.DataTypeEnum.dbText, 20);
        }

        private static void Update1_32()
        {
            // ClaveRetardosSinPermiso is given a value for system 3 rows in step 1.34.
            Db.CreateField("EmpleadoNominaMX", "ReportarRetardosSinPermiso", DAO.DataTypeEnum.dbBoolean, setDefaultValue: false);
            Db.CreateField("EmpleadoNominaMX", "ClaveRetardosSinPermiso", DAO.DataTypeEnum.dbText, 64, setNull: true, setDefaultValue: string.Empty);
        }

        /// <summary>
        /// Adds ZalleRex payroll settings and a third EmpleadoNominaMX row per employee, with
        /// SistemaNomina 3. The rows set ClaveRetardosSinPermiso, Sueldo, TipoNomina and Zona, so
        /// this step must run after steps 1.31 and 1.32 create those fields.
        /// </summary>
        private static void Update1_34()
        {
            Db.CreateField("Configuracion", "ZalleRexNominaPath", DAO.DataTypeEnum.dbText, 255, setNull: true, setDefaultValue: string.Empty);
            Db.CreateField("Configuracion", "ZalleRexNominaUsuario", DAO.DataTypeEnum.dbText, 40, setNull: true, setDefaultValue: string.Empty);
            Db.CreateField("Configuracion", "ZalleRexNominaPassword", DAO.DataTypeEnum.dbText, 40, setNull: true, setDefaultValue: string.Empty);

            RecordsetWrapper Empleado = Db.OpenRecordset("SELECT ID, Numero FROM Empleado;");
            RecordsetWrapper EmpleadoNominaMX = Db.OpenRecordset("EmpleadoNominaMX");
            while (!Empleado.EOF)
            {
                EmpleadoNominaMX.AddNew();
                // Unlike the rows for systems 1 and 2, the whole Numero text is used, with no 5
                // character limit.
                EmpleadoNominaMX["CodigoEmpleado"] = Empleado["Numero"].ToString();
                EmpleadoNominaMX["IDEmpleado"] = Empleado["ID"];
                EmpleadoNominaMX["SistemaNomina"] = 3;
                EmpleadoNominaMX["ClaveFaltaPorAusentismo"] = "DSC20";
                EmpleadoNominaMX["ClaveInasistenciaPorIncapacidad"] = "DSC06";
                EmpleadoNominaMX["ClavePremioPorAsistencia"] = "P007";
                EmpleadoNominaMX["ClavePremioPorAsistenciaYPuntualidad"] = "P009";
                EmpleadoNominaMX["ClavePremioPorPuntualidad"] = "P008";
                EmpleadoNominaMX["ClavePrimaDominical"] = "P010";
                EmpleadoNominaMX["ClavePrimaVacacional"] = "P004";
                EmpleadoNominaMX["ClaveRetardosSinPermiso"] = "P012";
                EmpleadoNominaMX["ClaveTEDoble"] = "P002";
                EmpleadoNominaMX["ClaveTETriple"] = "P003";
                EmpleadoNominaMX["DiaCorteSemanalTE"] = 0;
                EmpleadoNominaMX["FaltasPierdePremioAsistencia"] = 0;
                EmpleadoNominaMX["IgnorarFaltasConPermisoParaPremioAsistencia"] = false;
                EmpleadoNominaMX["IgnorarRetardosConPermisoParaPremioPuntualidad"] = false;
                EmpleadoNominaMX["LimiteDiasPremioPuntualidad"] = 0;
                EmpleadoNominaMX["LimiteMinutosPremioPuntualidad"] = 0;
                EmpleadoNominaMX["MaximoMinutosTEAReportar"] = 9999;
                EmpleadoNominaMX["MinutosMinimoTETriple"] = 541;
                EmpleadoNominaMX["ModoPremioAsistenciaYPuntualidad"] = 0;
                EmpleadoNominaMX["ModoProcesamientoTE"] = 0;
                EmpleadoNominaMX["OpcionTiempoAFavorNegativoTE"] = 0;
                EmpleadoNominaMX["ReportarFaltasConPermisoConSueldo"] = false;
                EmpleadoNominaMX["ReportarFaltasPorAusentismo"] = true;
                EmpleadoNominaMX["ReportarInasistenciasPorIncapacidad"] = false;
                EmpleadoNominaMX["ReportarPrimaDominical"] = false;
                EmpleadoNominaMX["ReportarPrimaVacacional"] = false;
                EmpleadoNominaMX["ReportarTiempoNoCompletadoComoFaltaParcial"] = false;
                EmpleadoNominaMX["Sueldo"] = 0;
                EmpleadoNominaMX["TipoNomina"] = 2;
                EmpleadoNominaMX["UsarTiempoAFavorParaCompensarFaltas"] = false;
                EmpleadoNominaMX["Zona"] = "A";
                EmpleadoNominaMX.Update();
                Empleado.MoveNext();
            }
            Empleado.Close();
            EmpleadoNominaMX.Close();
        }

        /// <summary>
        /// Adds the Sucursal and Borrado tables and source-tracking fields. One random ID is drawn
        /// per migration and used as the default of every new ID field below, so all of them share
        /// the same value.
        /// </summary>
        private static void Update1_35()
        {
            // Random.Next excludes its upper bound, so the value lies between -2147483647 and -1
            // and is always negative; the check in Update rejects only values above zero.
            int emptySucursalID = new Random().Next(-int.MaxValue, 0);
            Db.CreateField("Configuracion", "ModoSucursal", DAO.DataTypeEnum.dbByte, 0, false, 0, false, 0);
            Db.CreateField("Configuracion", "ClaveSucursalPrincipal", DAO.DataTypeEnum.dbText, 32, setNull: true, setDefaultValue: string.Empty);
            Db.CreateField("Configuracion", "PuertoSucursalPrincipal", DAO.DataTypeEnum.dbLong, setDefaultValue: 2600);
            Db.CreateField("System", "IDThisSucursal", DAO.DataTypeEnum.dbLong, setDefaultValue: emptySucursalID);
            Db.CreateField("System", "IDSucursalPrincipal", DAO.DataTypeEnum.dbLong, setDefaultValue: emptySucursalID);

            Db.CreateTable("Sucursal", "ID", DAO.DataTypeEnum.dbLong);
            Db.CreateField("Sucursal", "Nombre", DAO.DataTypeEnum.dbText, 64);
            Db.CreateField("Sucursal", "Comentario", DAO.DataTypeEnum.dbText, 100, setNull: true, setDefaultValue: string.Empty);

            Db.CreateField("Empleado", "IDSucursal", DAO.DataTypeEnum.dbLong, setDefaultValue: emptySucursalID);

            // In each of these five tables, IDRowEnSucursalFuente starts as a copy of the row's
            // own ID and ActualizadoAqui defaults to false.
            foreach (string table in new[] { "Evento", "Historial", "Mensaje", "MensajeLeido", "Permiso" })
            {
                Db.CreateField(table, "IDSucursalFuente", DAO.DataTypeEnum.dbLong, setDefaultValue: emptySucursalID);
                Db.CreateField(table, "IDRowEnSucursalFuente", DAO.DataTypeEnum.dbLong);
                Db.CreateField(table, "ActualizadoAqui", DAO.DataTypeEnum.dbBoolean, setDefaultValue: false);
                // The table name comes only from the fixed array above.
                Db.ExecuteNonQuery($"UPDATE {table} SET IDRowEnSucursalFuente = ID;");
            }

            Db.CreateTable("Borrado", "ID", DAO.DataTypeEnum.dbLong, DAO.FieldAttributeEnum.dbAutoIncrField);
            Db.CreateField("Borrado", "IDTabla", DAO.DataTypeEnum.dbByte);
            Db.CreateField("Borrado", "IDSucursalFuente", DAO.DataTypeEnum.dbLong);
            Db.CreateField("Borrado", "IDRowEnSucursalFuente", DAO.DataTypeEnum.dbLong);
        }

        private static void Update1_36()
        {
            Db.CreateField("Configuracion", "URLSucursalPrincipal", DAO.DataTypeEnum.dbText, 128, setNull: true, setDefaultValue: string.Empty);
        }

        private static void Update1_37()
        {
            Db.CreateField("Aviso", "URL", DAO.DataTypeEnum.dbText, 255, setNull: true, setDefaultValue: string.Empty);
            Db.CreateField("Configuracion", "PermitirReporteEnChecador", DAO.DataTypeEnum.dbBoolean, setDefaultValue: true);
            Db.CreateField("Configuracion", "PermitirGraficasEnChecador", DAO.DataTypeEnum.dbBoolean, setDefaultValue: true);
        }

        /// <summary>
        /// Only rows of SistemaNomina 3, the rows added in step 1.34, get 'DSC04'. The column is
        /// created with IsTimeOffice passed as notSupported.
        /// </summary>
        private static void Update1_39()
        {
            Db.CreateField("EmpleadoNominaMX", "ClaveHorasNoLaboradas", DAO.DataTypeEnum.dbText, 64, setNull: true, setDefaultValue: string.Empty, notSupported: IsTimeOffice);
            Db.ExecuteNonQuery("UPDATE EmpleadoNominaMX SET ClaveHorasNoLaboradas = 'DSC04' WHERE SistemaNomina = 3;");
        }

        private static void Update1_4()
        {
            Db.CreateField("EmpleadoNominaMX", "UsarTiempoAFavorParaCompensarFaltasParciales", DAO.DataTypeEnum.dbBoolean, setDefaultValue: false, notSupported: IsTimeOffice);
        }

        /// <summary>
        /// Adds an auto-increment ID field to the existing PermisoUsuarioEmpleado table;
        /// IsTimeOffice is again passed as notSupported.
        /// </summary>
        private static void Update1_41()
        {
            Db.CreateField("PermisoUsuarioEmpleado", "ID", DAO.DataTypeEnum.dbLong, dao: DAO.FieldAttributeEnum.dbAutoIncrField, notSupported: IsTimeOffice);
        }

        /// <summary>
        /// Adds four more fingerprint memo columns to Empleado. 1.43 is the last step, matching the
        /// upper bound checked in Update.
        /// </summary>
        private static void Update1_43()
        {
            Db.CreateField("Empleado", "HuellaDigitalBR8223", DAO.DataTypeEnum.dbMemo, setNull: true, setDefaultValue: string.Empty);
            Db.CreateField("Empleado", "HuellaDigitalGenericA", DAO.DataTypeEnum.dbMemo, setNull: true, setDefaultValue: string.Empty);
            Db.CreateField("Empleado", "HuellaDigitalGenericB", DAO.DataTypeEnum.dbMemo, setNull: true, setDefaultValue: string.Empty);
            Db.CreateField("Empleado", "HuellaDigitalGenericC", DAO.DataTypeEnum.dbMemo, setNull: true, setDefaultValue: string.Empty);
        }
    }
}

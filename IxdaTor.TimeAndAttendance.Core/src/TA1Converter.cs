/*
 * Converts a TA1 database into a new SQLite database that is written through XPO. The old file is
 * first brought up to date in a temporary copy and all of its tables are loaded into OldDb. A new
 * database is then created in another temporary file, and a fixed sequence of Convert* and Create*
 * steps fills it inside one transaction. Each step saves its objects through Save, which validates
 * them and records how old primary keys match the new objects in ConversionMaps. Later steps use
 * those maps to link rows to objects that were converted earlier. After the commit the temporary
 * file is moved to the target path, and any failure is returned as an Exception instead of being
 * thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using IxdaTor.TimeAndAttendance.Core.PayrollExport;
using IxdaTor.TimeAndAttendance.Core.SATC;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using FirebirdSql.Data.FirebirdClient;
using IxdaTor.TA1Updater;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
	/// <summary>
	/// One instance carries the state that the steps pass to each other, so the static Convert
	/// builds a new instance for each run.
	/// </summary>
	public class TA1Converter
	{
		/// <summary>
		/// Receives the progress captions; its SynchronizationContext is also handed to report
		/// generation in ConvertEvents.
		/// </summary>
		private readonly IProcessor Processor;

		/// <summary>
		/// Target session, opened in Convert and used by every step; Disconnect sets it back to
		/// null.
		/// </summary>
		private Session NewDb;

		/// <summary>
		/// Old tables by name, such as "Empleado"; their rows are indexed by column name or by
		/// column position.
		/// </summary>
		private IDictionary<string, TA1Table> OldDb;

		/// <summary>
		/// For each new persistent type, links old primary keys with new objects. Indexing by an
		/// old int id gives the object, and indexing by the object gives the old id back, as
		/// ConvertEvents does. Save fills it, and ConvertBranches seeds its own map first.
		/// </summary>
		private readonly IDictionary<Type, TA1ConversionMap> ConversionMaps;

		/// <summary>
		/// An employee whose IDSucursal equals this value gets AllowClockInAnyBranch.
		/// ConvertBranches maps this value and the next one to no branch.
		/// </summary>
		private const int ANY_BRANCH_ID = 2147483001;

		/// <summary>
		/// Filled by CreatePolicies for every old (employee, schedule) pair in EmpleadoHorario;
		/// ConvertEmployees reads it for each schedule assignment.
		/// </summary>
		private IDictionary<(int idEmpleado, int idSchedule), DbPolicy> CreatedPoliciesCache;

		/// <summary>
		/// Grouping values with ids below 7 are built-in defaults that are not carried over.
		/// ConvertSorters and ConvertEmployees apply this threshold.
		/// </summary>
		private const int FIRST_REAL_SORTER_DEF_ID = 7;

		/// <summary>
		/// ConversionMaps starts empty; NewDb, OldDb and the policy cache are set later during
		/// Convert.
		/// </summary>
		public TA1Converter(IProcessor processor)
		{
			this.Processor = processor ?? throw new ArgumentNullException(nameof(processor));
			this.ConversionMaps = new Dictionary<Type, TA1ConversionMap>();
		}

		/// <summary>
		/// Returns null on success or the exception that stopped the run. Only a null oldDbPath, or
		/// a null processor through the constructor, is thrown directly to the caller.
		/// </summary>
		public static Exception Convert(IProcessor processor, FilePath oldDbPath, FilePath newDbPath)
		{
			if (oldDbPath == null)
			{
				throw new ArgumentNullException(nameof(oldDbPath));
			}

			return (new TA1Converter(processor)).Convert(oldDbPath, newDbPath);
		}

		private void InformTableConversion(Type tableType)
		{
			this.InformTableConversion(tableType, 0, 0);
		}

		/// <summary>
		/// A percentage is appended only when total is at least 1000. For example, current 250 of
		/// total 1000 gives 0.25, shown with one decimal in the current culture. Smaller tables
		/// show only the table name.
		/// </summary>
		private void InformTableConversion(Type tableType, int current, int total)
		{
			string exactness = total >= 1000 ? " " + (((double)current) / total).ToString("P1", CultureInfo.CurrentCulture) : string.Empty;

			this.Processor.Caption = Local.GetString("Generando tabla {0}{1}...", DatabaseDescription.GetMapTo(tableType), exactness);
		}

		private Exception Convert(FilePath oldDbPath, FilePath newDbPath)
		{
			// Both temporary paths are declared outside the try so the finally block can delete
			// whatever was created before a failure.
			FilePath temporaryNewDbPath = null, temporaryOldDbPath = null;

			try
			{
				this.Processor.Caption = Local.GetString("Actualizando archivo...");
				temporaryOldDbPath = TA1Update.GetUpdatedTA1DatabaseTemporaryPath(oldDbPath);

				// Old data is read from the updated temporary copy, not from oldDbPath itself.
				this.OldDb = TA1Table.GetAll(this.Processor, sourcePath: temporaryOldDbPath);

				// GetTempFileName creates an empty file. The database is built there and only
				// moved to newDbPath after the commit, so the target path never receives a
				// half-filled database.
				temporaryNewDbPath = (FilePath)Path.GetTempFileName();
				this.NewDb = this.CreateNewDatabase(temporaryNewDbPath);

				// If any step throws, the using block ends without Commit, and the finally block
				// rolls back the transaction if it is still open.
				using (ExplicitTransaction mainTransaction = new ExplicitTransaction(this.NewDb))
				{
					// The order matters. Sorters, schedules and branches must exist before
					// employees look them up in ConversionMaps, and CreatePolicies must fill its
					// cache before ConvertEmployees reads it. Employees must exist before
					// permissions and events, and the event source must exist before any event is
					// created.
					this.ConvertSettings();
					this.ConvertSorters();
					this.ConvertNonWorkingDays();
					this.ConvertCompany();
					this.ConvertSchedules();
					this.ConvertBranches();

					this.CreatePolicies();

					this.ConvertEmployees();
					this.ConvertPermissions();

					this.CreateEventSources(identifier: oldDbPath.FileName);

					this.ConvertEvents();
					this.ConvertImportedEvents();

					this.ConvertStandaloneTimeClocks();

					mainTransaction.Commit();
				}

				// Closes the connection before File.Move. The second call in finally then does
				// nothing, because NewDb is already null.
				this.Disconnect();
				this.Processor.Caption = Local.GetString("Finalizando...");

				// File.Move throws if newDbPath already exists; that exception is returned like
				// any other.
				File.Move(temporaryNewDbPath, newDbPath);
			}
			catch (Exception e)
			{
				// The exception is returned rather than rethrown; the finally block still runs
				// first.
				return e;
			}
			finally
			{
				if (this.NewDb?.InTransaction ?? false)
				{
					this.NewDb.RollbackTransaction();
				}

				this.Disconnect();

				// Both deletes are attempted on every path. After a successful move, the temporary
				// new path no longer holds the file.
				Tryer.Try(() => File.Delete(temporaryNewDbPath));
				Tryer.Try(() => File.Delete(temporaryOldDbPath));
			}

			return null;
		}

		private void ConvertStandaloneTimeClocks()
		{
			// Old model codes 4, 5 and 7 are the only ones carried over; rows with any other
			// Modelo are skipped by the filter below.
			var supportedOldModels = new[] {
				(SATC.Model.MD60, 4),
                (SATC.Model.EY360, 5),
                (SATC.Model.A7, 7)
			}.Select(o => o.Item2);

			this.InformTableConversion(typeof(DbStandaloneTimeClock));

			foreach (TA1Row oldStandaloneTimeClock in this.OldDb["RelojExterno"].Where(o => supportedOldModels.Contains((int)o["Modelo"])))
			{
				// A TipoConexion of 2 gives a network clock, and any other value gives a serial
				// clock. The model is chosen from the same three code pairs as the filter.
				var newStandaloneTimeClock = new DbStandaloneTimeClock(this.NewDb)
				{
					Identifier = (string)oldStandaloneTimeClock["ParametrosConexion"],
					Model = new[] {
						(SATC.Model.MD60, 4),
						(SATC.Model.EY360, 5),
						(SATC.Model.A7, 7)
					}.Single(o => o.Item2 == (int)oldStandaloneTimeClock["Modelo"]).Item1,
					Name = (string)oldStandaloneTimeClock["Nombre"],
					Password = string.Empty,
					PCInterface = ((int)oldStandaloneTimeClock["TipoConexion"] == 2 ? PCInterface.Network : PCInterface.Serial)
				};

				// El PCInterface de serie se determina con el Identifier.
				newStandaloneTimeClock.Identifier = newStandaloneTimeClock.Identifier.Replace(Environment.NewLine, string.Empty);

				// The pattern is not anchored and .* is greedy, so the last ":digits" group is
				// taken as the port. For example, "host:4370" gives address "host" and port 4370.
				// A port outside 1–65535, such as ":99999", leaves NetworkPort at 0 so the default
				// below fills it. A URI with no ":digits" part is kept whole as the address.
				if (newStandaloneTimeClock.PCInterface == PCInterface.Network)
				{
					// El identificador de la red guarda en la URI, en formato IP:PUERTO.
					var match = Regex.Match((string)oldStandaloneTimeClock["URI"], @"(.*)?(:\d{1,5})");

					if (match.Success)
					{
						newStandaloneTimeClock.NetworkAddress = match.Groups[1].Value;

						int parsedPort;

						if (int.TryParse(match.Groups[2].Value.Substring(1), out parsedPort) && parsedPort.IsBetween(1, 65535))
						{
							newStandaloneTimeClock.NetworkPort = parsedPort;
						}
					}
					else
					{
						newStandaloneTimeClock.NetworkAddress = (string)oldStandaloneTimeClock["URI"];
					}
				}

				// En caso de que algún campo de red esté vacío, se asigna el campo predeterminado.
				var networkModel = SATC.Device.CreateInstance(newStandaloneTimeClock.Model) as INetworkInterfaceable;

				// This also runs for serial clocks whenever the model's device class implements
				// INetworkInterfaceable, so their empty network fields get defaults as well.
				if (networkModel != null)
				{
					if (newStandaloneTimeClock.NetworkAddress.IsEmptyOrNull())
					{
						newStandaloneTimeClock.NetworkAddress = networkModel.GetDefaultNetworkAddress();
					}

					if (newStandaloneTimeClock.NetworkPort == 0)
					{
						newStandaloneTimeClock.NetworkPort = networkModel.GetDefaultNetworkPort();
					}
				}

				Tryer.Try(() => this.Save(newStandaloneTimeClock));
			}
		}

		/// <summary>
		/// Copies RegistroRelojExterno punches in time order as imported events. Rows whose
		/// employee was not converted are skipped.
		/// </summary>
		private void ConvertImportedEvents()
		{
			var currentIndex = 0;
			var oldTable = this.OldDb["RegistroRelojExterno"].OrderBy(o => o["Hora"]);

			// An empty table returns before the event source and the employee map are looked up.
			if (oldTable.IsEmpty())
			{
				return;
			}

			var targetCount = oldTable.Count();

			// Single requires exactly one DbEventSource, which is the one CreateEventSources made.
			var eventSource = this.NewDb.Single<DbEventSource>();

			var oldEmployeeIds = this.ConversionMaps[typeof(DbEmployee)];

			foreach (TA1Row oldImportedEvent in oldTable)
			{
				this.InformTableConversion(typeof(DbImportedEvent), ++currentIndex, targetCount);

				var oldEmployeeId = (int)oldImportedEvent["IDEmpleado"];

				if (oldEmployeeIds.ContainsKey(oldEmployeeId))
				{
					var newImportedEvent = new DbImportedEvent(this.NewDb)
					{
						DateTime = (DateTime)oldImportedEvent["Hora"],
						Employee = (DbEmployee)oldEmployeeIds[oldEmployeeId],
						Source = eventSource
					};

					this.Save(newImportedEvent);
				}
			}
		}

		/// <summary>
		/// Creates the single ExternalSystem source named after the old file. ConvertEvents and
		/// ConvertImportedEvents fetch it with Single, so this must run once and before them.
		/// </summary>
		private void CreateEventSources(string identifier)
		{
			this.InformTableConversion(typeof(DbEventSource));

			var eventSource = new DbEventSource(this.NewDb)
			{
				Identifier = identifier,
				Type = EventSourceTypes.ExternalSystem
			};

			this.Save(eventSource);
		}

		/// <summary>
		/// Packs the id into the high 32 bits and the day's yyyyMMdd number into the low 32 bits.
		/// For example, employee 5 on a day whose yyyyMMdd form is N gives 5·2^32 + N. An
		/// eight-digit date fits in 32 bits, so each (employee, day) pair gives a distinct key. A
		/// negative id throws.
		/// </summary>
		private long IntAndDateToLong(int value, DateTime date)
		{
			if (value < 0 || value > int.MaxValue)
			{
				throw new ArgumentOutOfRangeException(nameof(value), "Value must be a positive 32-bit integer.");
			}

			var validDate = int.Parse(date.ToString("yyyyMMdd"));

			return ((long)value << 32) | (uint)validDate;
		}

		/// <summary>
		/// Works in two passes. First, for each employee, it generates a report over the span of
		/// that employee's old rows and caches the policy of each day. Then it creates a DbEvent
		/// for each old row. Where the old row's overtime flags differ from that day's cached
		/// policy, it adds a temporary policy for the day.
		/// </summary>
		private void ConvertEvents()
		{
			int currentIndex = 0;

			var indexEventEmployeeId = this.OldDb["Evento"].ColumnValueMap["IDEmpleado"];
			var indexEventIn = this.OldDb["Evento"].ColumnValueMap["Entrada"];
			var indexEventOut = this.OldDb["Evento"].ColumnValueMap["Salida"];

			var indexHistoryHour = this.OldDb["Historial"].ColumnValueMap["Hora"];
			var indexHistoryInformativeRecord = this.OldDb["Historial"].ColumnValueMap["RegistroInformativo"];

			var oldHistoryTable = this.OldDb["Historial"];

			var eventSource = this.NewDb.Single<DbEventSource>();

			// Rows whose time falls outside 2000–2099 are dropped from both tables.
			var absoluteMinDate = new DateTime(2000, 01, 01);
			var absoluteMaxDate = new DateTime(2099, 12, 31);

			// This LINQ query is lazy, so it is evaluated again at each use: the per-employee
			// filter, Min, Max, Count and the final loop. It merges Evento rows with a non-null
			// Entrada and Historial rows flagged RegistroInformativo.
			var oldRows = this.OldDb["Evento"].Where(o => !o[indexEventIn].IsNull && ((DateTime)o[indexEventIn]).IsBetween(absoluteMinDate, absoluteMaxDate)).Concat(oldHistoryTable.Where(o => (bool)o[indexHistoryInformativeRecord] && ((DateTime)o[indexHistoryHour]).IsBetween(absoluteMinDate, absoluteMaxDate)));

			// Historial rows are told apart by their owning table; they become informative events.
			bool rowIsHistory(TA1Row row) => row.Table == oldHistoryTable;
			DateTime getDateTime(TA1Row row) => (DateTime)(rowIsHistory(row) ? row[indexHistoryHour] : row[indexEventIn]);

			oldRows = oldRows.OrderBy(o => getDateTime(o));

			var cachedPolicies = new Dictionary<long, DbPolicy>();

			long getCachedPolicyKey(DbEmployee employee, DateTime date) => this.IntAndDateToLong(employee.ID, date);

			DbEvent createNewEvent(DbEmployee employee, DateTime dateTime, bool isInformative)
			{
				var newEvent = new DbEvent(this.NewDb)
				{
					DateTime = dateTime,
					Employee = employee,
					Informative = isInformative,
					Source = eventSource
				};
				this.Save(newEvent);

				return newEvent;
			}

			using (var employees = new XPCollection<DbEmployee>(this.NewDb))
			{
				// The order only decides which employee's report runs first, because every cache
				// key includes the employee id.
				foreach (DbEmployee employee in employees.OrderBy(o => o.FullName.ToUpperInvariant()))
				{
					// Reverse lookup: gives the old employee id for an already converted employee.
					var oldIdEmployee = this.ConversionMaps[typeof(DbEmployee)][employee];
					var oldRowsForEmployee = oldRows.Where(o => (int)o[indexEventEmployeeId] == oldIdEmployee);

					if (oldRowsForEmployee.IsEmpty())
					{
						continue;
					}

					var minDate = oldRowsForEmployee.Min(row => getDateTime(row)).Date;
					var maxDate = oldRowsForEmployee.Max(row => getDateTime(row)).Date;

					this.Processor.Caption = Local.GetString("Analizando políticas de {0}...", employee.FullName);

					// The report covers the whole days from the first to the last old row of this
					// employee. Each ReportDay's policy is stored under the employee/day key, and
					// Add throws if a key repeats.
					var generator = Report.CreateReport(this.Processor.SynchronizationContext, new Interval(minDate, maxDate), employee);
					generator.Generate(minDate, maxDate, false);

					foreach (ReportDay reportDay in generator.Days)
					{
						cachedPolicies.Add(getCachedPolicyKey(employee, reportDay.Date), reportDay.Policy);
					}

					GC.Collect();
				}
			}

			var targetCount = oldRows.Count();

			foreach (TA1Row oldRow in oldRows)
			{
				this.InformTableConversion(typeof(DbEvent), ++currentIndex, targetCount);

				// Rows of employees missing from the map produce no events.
				if (this.ConversionMaps[typeof(DbEmployee)].ContainsKey((int)oldRow[indexEventEmployeeId]))
				{
					var newEmployee = (DbEmployee)this.ConversionMaps[typeof(DbEmployee)][(int)oldRow[indexEventEmployeeId]];

					if (rowIsHistory(oldRow)) // Historial
					{
						createNewEvent(newEmployee, (DateTime)oldRow[indexHistoryHour], isInformative: true);
					}
					else
					{
						// Entrada and Salida each become an event, and a default DateTime is
						// dropped. For example, a row with no Salida yields one event.
						var dates = new[] {
							(DateTime)oldRow[indexEventIn],
							(DateTime)oldRow[indexEventOut]
						}.Where(o => o != default(DateTime));

						bool informative = false;

						foreach (DateTime dateTime in dates)
						{
							createNewEvent(newEmployee, dateTime, informative);

							// The check runs for each created event's date, so one old row may be
							// compared twice. AssignTemporaryPolicy adds at most one assignment
							// per employee and day.
							if (cachedPolicies.TryGetValue(getCachedPolicyKey(newEmployee, dateTime.Date), out var newPolicy))
							{
								if (!ArePoliciesEqual(oldRow, newPolicy))
								{
									this.AssignTemporaryPolicy(newEmployee, newPolicy, oldRow);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Clones the day's policy, gives it a unique GUID name, marks it temporary and overwrites
		/// its overtime settings from the old row. The assignment's day always comes from Entrada,
		/// even when called for the Salida date. The method returns early if the employee already
		/// has an assignment for that day.
		/// </summary>
		private void AssignTemporaryPolicy(DbEmployee employee, DbPolicy currentPolicy, TA1Row oldEvent)
		{
			DateTime day = ((DateTime)oldEvent["Entrada"]).Date;

			if (this.NewDb.Any<DbTemporaryPolicyAssignment>(o => o.Employee == employee && o.Day == day))
			{
				return; // Si ya tenía una asignación temporal para ese día, no asignar más.
			}

			var clone = (DbPolicy)currentPolicy.Clone(false);

			clone.Name = Guid.NewGuid().ToString(); // Esto para no batallar buscando un nombre único.
			clone.Temporary = true;

			// Each old flag is written as enum value 2 when true and 1 when false.
			clone.EarlyEnterTimePolicy = (PositiveBalanceTimePolicy)((bool)oldEvent["TEAntesEntrada"] ? 2 : 1);
			clone.AttendedMealTimePolicy = (PositiveBalanceTimePolicy)((bool)oldEvent["TEBreak"] ? 2 : 1);
			clone.LateLeaveTimePolicy = (PositiveBalanceTimePolicy)((bool)oldEvent["TEDespuesSalida"] ? 2 : 1);
			clone.AttendanceInDayShouldNotWorkPolicy = (AttendanceInDayShouldNotWorkPolicy)((bool)oldEvent["TEDescansoYFestivos"] ? 2 : 1);

			// A positive TEMinimo turns discarding on with that many minutes; for example, 15
			// gives 15 minutes. Zero or a negative value leaves it off.
			clone.DiscardOvertimeIfLittle = (int)oldEvent["TEMinimo"] > 0;

			if (clone.DiscardOvertimeIfLittle)
			{
				clone.DiscardOvertimeIfLittlePreserveTime = TimeSpan.FromMinutes((int)oldEvent["TEMinimo"]);
			}

			clone.RegisterUnregisteredMeal = (bool)oldEvent["DescontarBreak"];

			this.Save(clone);

			// Hay que asignar los días.
			var temporal = new DbTemporaryPolicyAssignment(this.NewDb)
			{
				Day = day,
				Employee = employee,
				Policy = clone
			};

			this.Save(temporal);
		}

		private static bool ArePoliciesEqual(TA1Row oldEvent, DbPolicy newPolicy)
		{
			// Each old flag matches when it is true exactly where the policy field is Overtime.
			// TEMinimo is compared with the preserved minutes when discarding is on, and with 0
			// otherwise. For example, TEMinimo 0 matches a policy with discarding off.
			return true
					&& (bool)oldEvent["TEAntesEntrada"] == (newPolicy.EarlyEnterTimePolicy == PositiveBalanceTimePolicy.Overtime)
					&& (bool)oldEvent["TEBreak"] == (newPolicy.AttendedMealTimePolicy == PositiveBalanceTimePolicy.Overtime)
					&& (bool)oldEvent["TEDespuesSalida"] == (newPolicy.LateLeaveTimePolicy == PositiveBalanceTimePolicy.Overtime)
					&& (bool)oldEvent["TEDescansoYFestivos"] == (newPolicy.AttendanceInDayShouldNotWorkPolicy == AttendanceInDayShouldNotWorkPolicy.Overtime)
					&& (int)oldEvent["TEMinimo"] == (newPolicy.DiscardOvertimeIfLittle ? (int)newPolicy.DiscardOvertimeIfLittlePreserveTime.TotalMinutes : 0)
					&& (bool)oldEvent["DescontarBreak"] == newPolicy.RegisterUnregisteredMeal;
		}

		private void ConvertPermissions()
		{
			var currentIndex = 0;
			var oldTable = this.OldDb["Permiso"];

			// Permissions are converted in order of FechaInicio.
			foreach (TA1Row oldPermission in oldTable.OrderBy(o => o["FechaInicio"]))
			{
				this.InformTableConversion(typeof(DbPermission), ++currentIndex, oldTable.Count);

				DbPermission newPermission;

				try
				{
					// If the old employee was not converted, the map throws KeyNotFoundException
					// and that permission is skipped.
					newPermission = new DbPermission(this.NewDb)
					{
						AuthorizingPerson = (string)oldPermission["Autoriza"],
						Comments = (string)oldPermission["Motivo"],
						Employee = (DbEmployee)this.ConversionMaps[typeof(DbEmployee)][(int)oldPermission["IDEmpleado"]],
						End = (DateTime)oldPermission["FechaFin"],
						Start = (DateTime)oldPermission["FechaInicio"],
						DelayAction = PermissionDelayAction.InformOnly,
						EarlyLeaveAction = PermissionEarlyLeaveAction.InformOnly
					};
				}
				catch (KeyNotFoundException)
				{
					continue;
				}

				// Later lines override earlier ones. The priority is Vacation, then Penalty,
				// EarlyLeave, Absence, Delay and DisabilityLeave. A row with no flag set keeps the
				// Type that DbPermission starts with.
				newPermission.Type = (bool)oldPermission["Incapacidad"] ? PermissionTypes.DisabilityLeave : newPermission.Type;
				newPermission.Type = (bool)oldPermission["LlegarTarde"] ? PermissionTypes.Delay : newPermission.Type;
				newPermission.Type = ((bool)oldPermission["NoAsistirSinSueldo"] || (bool)oldPermission["NoAsistirConSueldo"]) ? PermissionTypes.Absence : newPermission.Type;
				newPermission.Type = (bool)oldPermission["SalirTemprano"] ? PermissionTypes.EarlyLeave : newPermission.Type;
				newPermission.Type = (bool)oldPermission["Sancion"] ? PermissionTypes.Penalty : newPermission.Type;
				newPermission.Type = (bool)oldPermission["Vacaciones"] ? PermissionTypes.Vacation : newPermission.Type;

				if (newPermission.Type == PermissionTypes.Absence)
				{
					// A paid absence (NoAsistirConSueldo) is written as action value 4, and an
					// unpaid one as value 1.
					newPermission.AbsenceAction = (PermissionAbsenceActions)((bool)oldPermission["NoAsistirConSueldo"] ? 4 : 1);
				}
				else if (newPermission.Type == PermissionTypes.Vacation)
				{
					newPermission.VacationAction = PermissionVacationAction.RemoveAttendanceAndApply;
				}

				try
				{
					// Only a RequiresNewInstance validation error is skipped. Any other error
					// reaches Convert's catch and aborts the whole conversion.
					this.Save(newPermission);
				}
				catch (TA1ValidationException ex) when (Equals(ex.ValidationError?.Reason, StandardValidationErrorReason.RequiresNewInstance))
				{
					// Si una de las reglas se incumple, seguir adelante con los demás permisos. No es importante y como esta excepción viene de fuera, no se pudo prever de antemano que ocurriera.
				}
			}
		}

		private void ConvertBranches()
		{
			var currentIndex = 0;
			var mapping = new TA1ConversionMap();
			// The main branch id from the single System row, plus ANY_BRANCH_ID and the value
			// after it, are mapped to null. An employee pointing at them therefore gets no branch.
			mapping.Add((int)this.OldDb["System"].Single()["IDSucursalPrincipal"], null);

			foreach (int defaultEmployeeBranch in new[] { ANY_BRANCH_ID, ANY_BRANCH_ID + 1 })
			{
				mapping.Add(defaultEmployeeBranch, null);
			}

			// The map is registered before the loop, so Save adds each new branch to this same
			// map.
			this.ConversionMaps.Add(typeof(DbBranch), mapping);

			var oldTable = this.OldDb["Sucursal"];

			foreach (TA1Row oldBranch in oldTable)
			{
				this.InformTableConversion(typeof(DbBranch), ++currentIndex, oldTable.Count);

				var newBranch = new DbBranch(this.NewDb)
				{
					Name = (string)oldBranch["Nombre"],
					AdditionalInfo = (string)oldBranch["Comentario"]
				};

				this.Save(newBranch, oldBranch.PrimaryKey);
			}
		}

		private void ConvertEmployees()
		{
			var currentIndex = 0;
			var oldTable = this.OldDb["Empleado"];
			var newCompany = this.NewDb.SingleOrDefault<DbCompany>();

			foreach (TA1Row oldEmployee in oldTable)
			{
				this.InformTableConversion(typeof(DbEmployee), ++currentIndex, oldTable.Count);

				// Complexion must be 0–3, or GetEnum throws. Sexo true is written as Gender 1 and
				// false as 2. EmergencyContact joins the old name and phone with a space.
				var newEmployee = new DbEmployee(this.NewDb)
				{
					Abilities = (string)oldEmployee["Habilidades"],
					Address2 = (string)oldEmployee["Colonia"],
					AllowClockInAnyBranch = ((int)oldEmployee["IDSucursal"] == ANY_BRANCH_ID),
					BirthDate = (DateTime)oldEmployee["FechaNacimiento"],
					BloodType = BloodType.Unspecified,
					BodyType = this.GetEnum(map: new[]{
						(0, BodyType.Unspecified),
						(1, BodyType.Ectomorph),
						(2, BodyType.Mesomorph),
						(3, BodyType.Endomorph)
					}, value: (int)oldEmployee["Complexion"]),
					City = (string)oldEmployee["Municipio"],
					Comments = (string)oldEmployee["Notas"],
					Company = newCompany,
					Country = string.Empty,
					Demo = false,
					Education = string.Empty,
					EMail = (string)oldEmployee["email"],
					EmergencyContact = $"{oldEmployee["EmergenciaNombre"]} {oldEmployee["EmergenciaTelefono"]}",
					EmploymentBeginDate = (DateTime)oldEmployee["FechaIngreso"],
					EmploymentEnded = !(bool)oldEmployee["Activo"],
					Gender = (Gender)((bool)oldEmployee["Sexo"] ? 1 : 2),
					HealthIssues = (string)oldEmployee["EnfermedadesYDiscapacidades"],
					Height = (int)oldEmployee["Estatura"],
					LastName = (string)oldEmployee["Apellidos"],
					MobilePhone = (string)oldEmployee["TelCelular"],
					Name = (string)oldEmployee["Nombre"],
					Nationality = (string)oldEmployee["Nacionalidad"],
					Number = (int)oldEmployee["Numero"],
					OfficePhone = (string)oldEmployee["TelOficina"],
					Password = (string)oldEmployee["Clave"],
					Phone = (string)oldEmployee["TelDomicilio"],
					PhoneExtension1 = (string)oldEmployee["ExtOficina1"],
					PhoneExtension2 = (string)oldEmployee["ExtOficina2"],
					PostalCode = (string)oldEmployee["CP"],
					SocialSecurityNumber = (string)oldEmployee["Seguro"],
					State = (string)oldEmployee["Estado"],
					Street = (string)oldEmployee["CalleYNumero"],
					TaxID = string.Empty,
					TimeClockMode = EmployeeTimeClockModes.SoftwareOrDevice,
					TimeClockStartDate = (DateTime)oldEmployee["FechaInicioRegistros"],
					TimeClockStatus = ((bool)oldEmployee["Activo"] ? EmployeeTimeClockStatuses.Accepted : EmployeeTimeClockStatuses.Rejected),
					VisibleInTimeClock = (bool)oldEmployee["RegistrosVisibles"],
					Weight = (int)oldEmployee["Peso"]
				};

				// Huella.
				{
					var enrollData = (string)oldEmployee["HuellaDigitalBR8223"];

					// CreateValidEnrollData may rewrite enrollData through ref. A fingerprint is
					// only attached when it returns true.
					if (BR8223.CreateValidEnrollData(ref enrollData))
					{
						// TA1 solo tiene un registro de huella por empleado.
						var fingerprintTemplate = new FingerprintTemplate(FingerprintReaderModel.BR8223, Fingers.RightIndex, enrollData);

						newEmployee.Fingerprints = new List<FingerprintTemplate>() { fingerprintTemplate };
					}
				}

				// Vacaciones.
				{
					newEmployee.Vacations = new VacationAssignments();

					// Fills 35 entries, for years 0 to 34, each computed by GetVacationDays.
					for (int index = 0; index < 35; index++)
					{
						var newVacationDays = this.GetVacationDays(oldEmployee, index);

						newEmployee.Vacations.Add(new VacationAssignment(index, newVacationDays));
					}
				}

				// Campos libres.
				{
					int numberEmployee = 0;
					for (int c = 1; c <= 4; c++)
					{
						// Old slots CampoEspecialVal(0) to (3) fill new custom fields 1 to 4.
						newEmployee.SetCustomField(c, (string)oldEmployee[string.Format("CampoEspecialVal({0})", numberEmployee++)]);
					}
				}

				// Agrupadores
				{
					var oldCountEmployee = 0;
					for (int c = 1; c <= 4; c++)
					{
						// Old slots IDParametroVal(0) to (3) fill new sorters 1 to 4. Values below
						// FIRST_REAL_SORTER_DEF_ID leave the sorter unset, matching the rows that
						// ConvertSorters skipped.
						var oldIDParametroVal = (int)oldEmployee[string.Format("IDParametroVal({0})", oldCountEmployee++)];

						if (oldIDParametroVal >= FIRST_REAL_SORTER_DEF_ID) // Descartar los primeros parámetros predeterminados.
						{
							newEmployee.SetSorter(c, (DbSorter)this.ConversionMaps[typeof(DbSorter)][oldIDParametroVal]);
						}
					}
				}

				// La sucursal en donde el empleado debe registrar.
				{
					var oldIdBranch = (int)oldEmployee["IDSucursal"];

					// Branch 0, or an id missing from the branch map, leaves Branch unset. Seeded
					// ids resolve to null.
					if ((oldIdBranch != 0) && this.ConversionMaps[typeof(DbBranch)].ContainsKey(oldIdBranch))
					{
						newEmployee.Branch = (DbBranch)this.ConversionMaps[typeof(DbBranch)][oldIdBranch];
					}
				}

				// Fecha de fin.
				if (newEmployee.EmploymentEnded)
				{
					newEmployee.EmploymentEndDate = (DateTime)oldEmployee["FechaBaja"];
				}

				// Ya se agregan las asignaciones de horario y políticas, ya que se necesita el empleado primero antes de poder agregarlas.
				{
					// The old assignments of this employee are sorted by FechaAsignacion. Each
					// schedule assignment gets a policy assignment with the same start.
					var scheduleAssignmentsToConvert = this.OldDb["EmpleadoHorario"].Where(o => (int)o["IDEmpleado"] == oldEmployee.PrimaryKey).OrderBy(o => o["FechaAsignacion"]);

					newEmployee.ScheduleAssignments = new AssignmentsWithSession<ScheduleAssignment>
					{
						Session = this.NewDb
					};

					newEmployee.PolicyAssignments = new AssignmentsWithSession<PolicyAssignment>
					{
						Session = this.NewDb
					};

					foreach (TA1Row scheduleAssignmentToConvert in scheduleAssignmentsToConvert)
					{
						var scheduleAssignmentOldIdEmployee = (int)scheduleAssignmentToConvert["IDEmpleado"];
						var scheduleAssignmentOldIdSchedule = (int)scheduleAssignmentToConvert["IDHorario"];

						var newScheduleAssignment = new ScheduleAssignment
						{
							Start = (DateTime)scheduleAssignmentToConvert["FechaAsignacion"],
							Schedule = (DbSchedule)this.ConversionMaps[typeof(DbSchedule)][scheduleAssignmentOldIdSchedule]
						};
						newEmployee.ScheduleAssignments.Add(newScheduleAssignment);

						// This lookup succeeds because CreatePolicies cached every (IDEmpleado,
						// IDHorario) pair in EmpleadoHorario.
						var cachedPolicy = this.CreatedPoliciesCache[(scheduleAssignmentOldIdEmployee, scheduleAssignmentOldIdSchedule)];
						var newPolicyAssignment = new PolicyAssignment
						{
							Start = newScheduleAssignment.Start,
							Policy = cachedPolicy
						};
						newEmployee.PolicyAssignments.Add(newPolicyAssignment);
					}
				}

				newEmployee.PayrollSettings = this.GetPayrollSettings(oldEmployee);

				// Registers the employee under its old primary key, which permissions and both
				// event steps look up later.
				this.Save(newEmployee, oldEmployee.PrimaryKey);
			}
		}

		/// <summary>
		/// Fills the NOI and CONTPAQi Nóminas settings of one employee from their EmpleadoNominaMX
		/// rows. A payroll with no row keeps the values GetOfType returns.
		/// </summary>
		private EmployeePayrollSettings GetPayrollSettings(TA1Row oldEmployee)
		{
			var payroll = new EmployeePayrollSettings();

			// Estas son las únicas dos clases de payroll disponibles para TA1 (no existe un CSV o ASCII en esta versión).
			Type[] payrollTypes = new Type[]
			{
				typeof(PayrollNOI),
				typeof(PayrollCONTPAQiNominas),
			};

			for (int payrollTypeIndex = 0; payrollTypeIndex < payrollTypes.Length; payrollTypeIndex++)
			{
				Payroll payrollMetadatas = payroll.GetOfType(payrollTypes[payrollTypeIndex]);

				int oldPayrollIdentifier;

				// In the old table, CONTPAQi is system 1 and NOI is system 2.
				if (payrollMetadatas is PayrollCONTPAQiNominas)
				{
					oldPayrollIdentifier = 1;
				}
				else if (payrollMetadatas is PayrollNOI)
				{
					oldPayrollIdentifier = 2;
				}
				else
				{
					throw new NotSupportedException();
				}

				// SingleOrDefault gives null when the employee has no row for this system, and
				// throws if there is more than one.
				var payrollCondition = this.OldDb["EmpleadoNominaMX"].SingleOrDefault(o => ((int)o["IDEmpleado"] == oldEmployee.PrimaryKey) && ((int)o["SistemaNomina"] == oldPayrollIdentifier));

				if (payrollCondition != null)
				{
					// Does nothing when condition is false. Otherwise it unwraps a TA1ValueBase,
					// trims strings and sets the named member.
					void trySetMember(string newPropertyName, bool condition, object rawValue)
                    {
						if (!condition)
						{
							return;
						}

						object value = rawValue as TA1ValueBase;

						if (value != null)
						{
							value = ((TA1ValueBase)value).Value;
						}
						else
						{
							value = rawValue;
						}

						// Validar que la opción exista en el catálogo usado por este payroll.
						if (value is string stringValue)
						{
							value = stringValue.Trim();

							// A string that is not valid for this payroll's catalog is stored as
							// null instead.
							if (!payrollMetadatas.IsValueValid(newPropertyName, (string)value))
							{
								value = null;
							}
						}

						ObjectExtensions.SetMemberValue(payrollMetadatas, newPropertyName, value);
					}

					object getDefaultValue(string propertyName)
					{
						var config = payrollMetadatas.GetConfigOfProperty(propertyName);

						return config?.DefaultValue;
					}

					// ModoPremioAsistenciaYPuntualidad: 4 sets the combined reward, 1 or 3 sets
					// the attendance reward, and 2 or 3 sets the punctuality reward. So mode 3
					// fills both separate rewards.
					trySetMember(nameof(Payroll.AttendanceAndPunctualityReward), (int)payrollCondition["ModoPremioAsistenciaYPuntualidad"] == 4, payrollCondition["ClavePremioPorAsistenciaYPuntualidad"]);
					trySetMember(nameof(Payroll.AttendanceReward), (int)payrollCondition["ModoPremioAsistenciaYPuntualidad"] == 1 || ((int)payrollCondition["ModoPremioAsistenciaYPuntualidad"] == 3), payrollCondition["ClavePremioPorAsistencia"]);
					// Where no old code exists, the flag only decides whether the property's
					// configured default value is written.
					trySetMember(nameof(Payroll.DayAbsence), (bool)payrollCondition["ReportarFaltasPorAusentismo"], getDefaultValue(nameof(Payroll.DayAbsence)));
					trySetMember(nameof(Payroll.DayDisabilityLeavePermissionApplied), (bool)payrollCondition["ReportarInasistenciasPorIncapacidad"], getDefaultValue(nameof(Payroll.DayDisabilityLeavePermissionApplied)));
					// Any ModoProcesamientoTE other than 0 enables the double and triple overtime
					// fields.
					trySetMember(nameof(Payroll.DayOvertime2), (int)payrollCondition["ModoProcesamientoTE"] != 0, getDefaultValue(nameof(Payroll.DayOvertime2)));
					trySetMember(nameof(Payroll.DayOvertime3), (int)payrollCondition["ModoProcesamientoTE"] != 0, getDefaultValue(nameof(Payroll.DayOvertime3)));
					trySetMember(nameof(Payroll.DayPartialAbsence), (bool)payrollCondition["ReportarTiempoNoCompletadoComoFaltaParcial"], getDefaultValue(nameof(Payroll.DayPartialAbsence)));
					trySetMember(nameof(Payroll.DelayCount), (bool)payrollCondition["ReportarRetardosSinPermiso"], payrollCondition["ClaveRetardosSinPermiso"]);
					trySetMember(nameof(Payroll.EmployeeIdentifier), !payrollCondition["CodigoEmpleado"].IsNull && payrollCondition["CodigoEmpleado"].ToString().Trim().Length > 0, payrollCondition["CodigoEmpleado"]);
					trySetMember(nameof(Payroll.Overtime2), (int)payrollCondition["ModoProcesamientoTE"] != 0, payrollCondition["ClaveTEDoble"]);
					trySetMember(nameof(Payroll.Overtime3), (int)payrollCondition["ModoProcesamientoTE"] != 0, payrollCondition["ClaveTETriple"]);

					trySetMember(nameof(Payroll.PunctualityReward), (int)payrollCondition["ModoPremioAsistenciaYPuntualidad"] == 2 || ((int)payrollCondition["ModoPremioAsistenciaYPuntualidad"] == 3), payrollCondition["ClavePremioPorPuntualidad"]);
					trySetMember(nameof(Payroll.SundayPremium), (bool)payrollCondition["ReportarPrimaDominical"], payrollCondition["ClavePrimaDominical"]);
					trySetMember(nameof(Payroll.VacationsPermissionAppliedCount), (bool)payrollCondition["ReportarPrimaVacacional"], payrollCondition["ClavePrimaVacacional"]);
					trySetMember(nameof(Payroll.VacationsPremiumFactor), (bool)payrollCondition["ReportarPrimaVacacional"], getDefaultValue(nameof(Payroll.VacationsPremiumFactor)));
				}
			}

			return payroll;
		}

		/// <summary>
		/// Builds a TA1Policy for every old employee/schedule assignment. Identical ones are
		/// merged, one DbPolicy is saved per group, and each pair is recorded in
		/// CreatedPoliciesCache.
		/// </summary>
		private void CreatePolicies()
		{
			var currentIndex = 0;
			this.CreatedPoliciesCache = new Dictionary<(int idEmpleado, int idSchedule), DbPolicy>();

			List<TA1Policy> countarPolíticas = new List<TA1Policy>();

			foreach (TA1Row oldEmployee in this.OldDb["Empleado"])
			{
				var oldIdsSchedules = this.OldDb["EmpleadoHorario"].Where(o => (int)o["IDEmpleado"] == oldEmployee.PrimaryKey).Select(o => o["IDHorario"]);

				foreach (int oldIdSchedule in oldIdsSchedules)
				{
					// The total is the current employee's assignment count, so a percentage
					// appears only for an employee with at least 1000 assignments.
					this.InformTableConversion(typeof(DbPolicy), ++currentIndex, oldIdsSchedules.Count());

					// Single throws if the assigned schedule is missing from Horario.
					var oldSchedule = this.OldDb["Horario"].Single(o => o.PrimaryKey.Equals(oldIdSchedule));

					var policy = new TA1Policy(oldEmployee, oldSchedule);
					countarPolíticas.Add(policy);
				}
			}

			// Policies are grouped by their ToString text, and the largest group comes first, so
			// the most common policy is named "1".
			foreach (var group in countarPolíticas.GroupBy(o => o.ToString()).OrderByDescending(o => o.Count()))
			{
				var baseForClones = group.First();

				// The name is the current policy count plus one; before the first save the count
				// is 0, giving "1".
				var newName = Local.GetString("{0}", this.NewDb.Count<DbPolicy>() + 1);

				var newPolicy = baseForClones.ToPolicy(this.NewDb, newName);

				this.Save(newPolicy);

				foreach (var item in group)
				{
					// A pair that is already cached keeps its first policy.
					if (!this.CreatedPoliciesCache.ContainsKey((item.OldEmployee.PrimaryKey, item.OldSchedule.PrimaryKey)))
					{
						this.CreatedPoliciesCache.Add((item.OldEmployee.PrimaryKey, item.OldSchedule.PrimaryKey), newPolicy);
					}
				}
			}
		}

		private void ConvertNonWorkingDays()
		{
			var currentIndex = 0;
			var oldTable = this.OldDb["DiaInhabil"];

			foreach (TA1Row oldNonWorkingDay in oldTable)
			{
				this.InformTableConversion(typeof(DbNonWorkingDay), ++currentIndex, oldTable.Count);

				// Each DiaInhabil row becomes one non-working day with its date and comment.
				var newNonWorking = new DbNonWorkingDay(this.NewDb)
				{
					Date = (DateTime)oldNonWorkingDay["Fecha"],
					Comment = (string)oldNonWorkingDay["Comentario"]
				};

				this.Save(newNonWorking);
			}
		}

		private void ConvertSorters()
		{
			var currentIndex = 0;
			var oldTable = this.OldDb["ParametroVal"];

			// Rows with a key below FIRST_REAL_SORTER_DEF_ID are skipped. The rest are saved
			// ordered by IDParametroDef, then by name.
			foreach (TA1Row oldSorter in oldTable.Where(o => o.PrimaryKey >= FIRST_REAL_SORTER_DEF_ID).OrderBy(o => (int)o["IDParametroDef"]).ThenBy(o => (string)o["Nombre"]))
			{
				// The progress total counts all rows, including the skipped ones.
				this.InformTableConversion(typeof(DbSorter), ++currentIndex, oldTable.Count);

				var newSorter = new DbSorter(this.NewDb)
				{
					Name = (string)oldSorter["Nombre"],
					SorterIndex = (int)oldSorter["IDParametroDef"] + 1
				};

				this.Save(newSorter, oldSorter.PrimaryKey);
			}
		}

		private void ConvertSettings()
		{
			this.InformTableConversion(typeof(DbSettings));

			var oldTable = this.OldDb["Configuracion"].Single();
			var oldGroupingParameters = this.OldDb["ParametroDef"];
			// The settings row is read by key; it comes from the initial data that
			// CreateNewDatabase writes.
			var settings = this.NewDb.GetByKey<DbSettings>(DatabaseFormat.IDSingle);

			int oldIndex = 0;

			for (int c = 1; c <= 5; c++)
			{
				// ParametroDef keys 0 to 4 give sorter names 1 to 5. A missing key makes Single
				// throw.
				settings.SorterName(c, (string)oldGroupingParameters.Single(o => o.PrimaryKey.Equals(oldIndex))["Nombre"]);
				oldIndex++;
			}

			oldIndex = 0;

			for (int c = 1; c <= 5; c++)
			{
				// CampoEspecialDef(0) to (4) give custom field names 1 to 5.
				settings.CustomFieldName(c, (string)oldTable[string.Format("CampoEspecialDef({0})", oldIndex++)]);
			}

			settings.AcivateVacationAccumulationByDefault = true;

			this.Save(settings);
		}

		/// <summary>
		/// Reads the Size of the SizeAttribute on the member; it is used to cut a value to the
		/// column's length.
		/// </summary>
		private static int GetSize(Type tableType, string memberName)
		{
			return tableType.GetAttributeOfMember<SizeAttribute>(memberName).Size;
		}

		private void ConvertCompany()
		{
			this.InformTableConversion(typeof(DbCompany));

			var oldTable = this.OldDb["Empresa"].Single();

			// Non-string values count as empty through "as string". The company is only created
			// when some string field has text; otherwise ConvertEmployees finds no company and
			// assigns null.
			if (oldTable.Data.All(o => string.IsNullOrEmpty(o.Item2 as string)))
			{
				return; // Si está vacía, no intentar crear la compañía.
			}

			// ShortName is the company name cut to the ShortName column size.
			var admin = new DbCompany(this.NewDb)
			{
				Address2 = (string)oldTable["Colonia"],
				City = (string)oldTable["Municipio"],
				Country = string.Empty,
				EMail = (string)oldTable["email"],
				Name = (string)oldTable["Nombre"],
				NumberIn = string.Empty,
				NumberOut = string.Empty,
				Phone = (string)oldTable["Telefono1"],
				PostalCode = (string)oldTable["CP"],
				ShortName = oldTable["Nombre"].ToString().Truncate(GetSize(typeof(DbCompany), nameof(DbCompany.ShortName))),
				State = (string)oldTable["Estado"],
				Street = (string)oldTable["CalleYNumero"],
				TaxId = (string)oldTable["RFC"],
				Web = (string)oldTable["SitioWeb"]
			};

			Tryer.Try(() => this.Save(admin));
		}

		/// <summary>
		/// Computes the vacation days for one service year. Year 0 gives 0, and year 1 gives
		/// DiasVacacionesAno1. The first increment applies until SegundoIncrementoAPartirDelAno, or
		/// forever when that field is 0. From that year on, the second increment builds on the
		/// value of the year before, and integer division drops partial periods.
		/// </summary>
		private int GetVacationDays(TA1Row oldEmployee, int year)
		{
			int computedVacationDays;

			if (year == 0)
			{
				computedVacationDays = 0;
			}
			else if (year == 1)
			{
				computedVacationDays = (int)oldEmployee["DiasVacacionesAno1"];
			}
			else if (((year > 1) && (((int)oldEmployee["SegundoIncrementoAPartirDelAno"] == 0) || (year < (int)oldEmployee["SegundoIncrementoAPartirDelAno"]))))
			{
				// A zero increment or a zero period keeps the year-1 amount, which also keeps the
				// division below from dividing by zero.
				if ((int)oldEmployee["DiasVacacionesIncremento1"] == 0 || (int)oldEmployee["AplicarIncremento1Cada"] == 0)
				{
					computedVacationDays = (int)oldEmployee["DiasVacacionesAno1"];
				}
				else
				{
					// For example, year-1 days 6, increment 2 and period 1 give 6 + 2·((3−1)/1) =
					// 10 for year 3.
					computedVacationDays = (int)oldEmployee["DiasVacacionesAno1"] + ((int)oldEmployee["DiasVacacionesIncremento1"] * ((year - 1) / (int)oldEmployee["AplicarIncremento1Cada"]));
				}
			}
			else
			{
				int actualIncrement2Start = 0;

				if ((int)oldEmployee["SegundoIncrementoAPartirDelAno"] != 0)
				{
					actualIncrement2Start = (int)oldEmployee["SegundoIncrementoAPartirDelAno"];
				}

				// This branch is only reached when the second start is nonzero and the year is at
				// least that start. The start is kept at 2 or more so that the recursive call
				// below uses year 1 or later.
				actualIncrement2Start = Math.Max(2, actualIncrement2Start);

				if ((int)oldEmployee["DiasVacacionesIncremento2"] == 0 || (int)oldEmployee["AplicarIncremento2Cada"] == 0)
				{
					computedVacationDays = this.GetVacationDays(oldEmployee, actualIncrement2Start - 1);
				}
				else
				{
					computedVacationDays = this.GetVacationDays(oldEmployee, actualIncrement2Start - 1);
					// For example, with year-1 days 6, increment 2, period 1, second start 5,
					// increment 2 and period 5, year 4 gives 12. Year 5 gives 12 + 2·(1/5) = 12,
					// and year 9 gives 12 + 2·(5/5) = 14.
					computedVacationDays += (int)oldEmployee["DiasVacacionesIncremento2"] * ((year - ((int)oldEmployee["SegundoIncrementoAPartirDelAno"]) + 1) / (int)oldEmployee["AplicarIncremento2Cada"]);
				}
			}

			return computedVacationDays;
		}

		private TEnum GetEnum<TEnum>(int value, params (int, TEnum)[] map) where TEnum : Enum
		{
			// First throws InvalidOperationException when no pair matches the value.
			return map.First(o => value.Equals(o.Item1)).Item2;
		}

		private void Save(PersistentObject persistentObject)
		{
			Save(persistentObject, null);
		}

		/// <summary>
		/// Clamps, validates and stores one object. When oldId is given, it also records the old id
		/// against the object in ConversionMaps for its runtime type.
		/// </summary>
		private void Save(PersistentObject persistentObject, int? oldId)
		{
			// Ranges are clamped before validation, so only errors that remain after clamping are
			// reported.
			AllowedRangeEnforcer.DelimitAllowedRange(persistentObject);

			// Esto verifica el persistentObject y si estaba en marcha una transacción, hacer el rollback. Evitamos así que el objeto falte por completar y se guarde en confabulación con lo
			// posterior y se intente actualizar.
			persistentObject.ValidateFields();

			// Only the first known error is thrown. For a schedule, its name is added to the
			// message.
			if (persistentObject.KnownValidationErrors.Any())
			{
				var error = persistentObject.KnownValidationErrors.First();

				if (persistentObject.GetType() == typeof(DbSchedule))
				{
					throw new TA1ValidationException($"{TA1ValidationException.Create(persistentObject, error).Message}{Environment.NewLine}DbSchedule.Name: {((DbSchedule)persistentObject).Name}");
				}
				else
				{
					throw TA1ValidationException.Create(persistentObject, error);
				}
			}

			persistentObject.Store();

			// The map for a type is created on first use, except for branches, which
			// ConvertBranches registers beforehand.
			if (oldId != null)
			{
				var type = persistentObject.GetType();

				if (!this.ConversionMaps.ContainsKey(type))
				{
					this.ConversionMaps.Add(type, new TA1ConversionMap());
				}

				this.ConversionMaps[type].Add(oldId.Value, persistentObject);
			}
		}

		private void ConvertSchedules()
		{
			var currentIndex = 0;
			// This shift is −1463 days, exactly 209 weeks. It moves the old time values by whole
			// weeks, so each keeps its day of the week.
			int modifyDays = (int)new DateTime(1996, 01, 01).Subtract(new DateTime(2000, 01, 03)).TotalDays;
			var oldTable = this.OldDb["Horario"];

			foreach (TA1Row oldSchedule in oldTable)
			{
				this.InformTableConversion(typeof(DbSchedule), ++currentIndex, oldTable.Count);

				// TipoHorario 0, 1 and 2 give regular, variable and rotary schedules; any other
				// value makes GetEnum throw.
				var newSchedule = new DbSchedule(this.NewDb)
				{
					Days = new List<ScheduleDay>(),
					Name = (string)oldSchedule["Nombre"],
					ScheduleType = this.GetEnum(map: new[]   {
						(0, ScheduleTypes.Regular),
						(1, ScheduleTypes.Variable),
						(2, ScheduleTypes.Rotary)
					}, value: (int)oldSchedule["TipoHorario"])
				};

				// CountHorarios is the number of weeks; seven days are created for each week.
				for (int index = 0; index < (int)oldSchedule["CountHorarios"]; index++)
				{
					for (WeekDay w = WeekDay.Sunday; w <= WeekDay.Saturday; w++)
					{
						// The old per-day arrays hold seven slots per week, so week 1 starts its
						// slots at 7, offset by the WeekDay value.
						int dayIndex = (index * 7) + (int)w;

						var newOne = new ScheduleDay
						{
							Week = index,
							WeekDay = w,
							DayStart = ((DateTime)oldSchedule["Inicio", dayIndex]).AddDays(modifyDays),
							DayEnd = ((DateTime)oldSchedule["Fin", dayIndex]).AddDays(modifyDays).RemoveSeconds()
						};

						// Variable schedules keep only DayStart and DayEnd. Regular and rotary
						// days are workable when Entrada is non-null.
						if (newSchedule.IsRegularOrRotary)
						{
							newOne.Workable = !oldSchedule["Entrada", dayIndex].IsNull;

							if (newOne.Workable)
							{
								newOne.WorkStart = ((DateTime)oldSchedule["Entrada", dayIndex]).AddDays(modifyDays);
								newOne.WorkEnd = ((DateTime)oldSchedule["Salida", dayIndex]).AddDays(modifyDays);

								newOne.Meal = !oldSchedule["SalidaBreak", dayIndex].IsNull;

								if (newOne.Meal)
								{
									// Any day with a meal sets MealType to Fixed for the whole
									// schedule. The duration is taken from the meal's start and
									// end.
									newSchedule.MealType = ScheduleMealType.Fixed;
									newOne.MealStart = ((DateTime)oldSchedule["SalidaBreak", dayIndex]).AddDays(modifyDays);
									newOne.MealEnd = ((DateTime)oldSchedule["RegresoBreak", dayIndex]).AddDays(modifyDays);
									newOne.MealDuration = newOne.MealEnd.Subtract(newOne.MealStart);
								}
							}
						}

						newSchedule.Days.Add(newOne);
					}
				}

				// Hacer conversión. Este procedimiento funcionaba con los horarios al final de la semana. Ahora se hace anticipado.
				if (newSchedule.IsRegularOrRotary)
				{
					var lastWorkable = newSchedule.Days.Last(o => o.Workable);

					// When the last workable day is Saturday and its DayEnd does not fall on
					// Sunday, and the first workable day is Sunday, that Sunday's DayStart is
					// recomputed with GetRequiredStart.
					if (lastWorkable.WeekDay == WeekDay.Saturday)
					{
						if (lastWorkable.DayEnd.DayOfWeek != DayOfWeek.Sunday)
						{
							var firstWorkable = newSchedule.Days.First(o => o.Workable);

							if (firstWorkable.WeekDay == WeekDay.Sunday)
							{
								firstWorkable.DayStart = firstWorkable.GetRequiredStart(newSchedule.Days);
							}
						}
					}
				}

				this.Save(newSchedule, oldSchedule.PrimaryKey);
			}
		}

		/// <summary>
		/// Disposes the connection and then the session, and clears NewDb. A second call does
		/// nothing.
		/// </summary>
		private void Disconnect()
		{
			if (this.NewDb != null)
			{
				this.NewDb.DataLayer.Connection.Dispose();
				this.NewDb.Dispose();
				this.NewDb = null;
			}
		}

		private Session CreateNewDatabase(string path)
		{
			this.Processor.Caption = Local.GetString("Creando base de datos destino...");

			// The SQLite file is opened with FailIfMissing=False and protected with the default
			// password. XPO then creates the schema on it.
			var connection = new System.Data.SQLite.SQLiteConnection($"Data Source={path};FailIfMissing=False;", true);
			connection.SetPassword(SQLiteConnector.GetDefaultPassword());
			var session = new Session(XpoDefault.GetDataLayer(connection, AutoCreateOption.SchemaOnly));

			// Writes the initial rows, including the settings row that ConvertSettings loads by
			// key.
			DatabaseFormat.CreateInitialData(session, false);

			return session;
		}
	}
}

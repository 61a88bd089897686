using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using NPOI.SS.UserModel;
using IxdaTor.Util;
using static IxdaTor.TimeAndAttendance.Core.Ws;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.PayrollExport;
using Mirror = IxdaTor.Util.Mirror;

namespace IxdaTor.TimeAndAttendance.WinForms {
	/// <summary>
	/// Builds the import template and imports employees from a filled copy of it. One instance
	/// serves one call; the public static methods create it, and every check appends to Log instead
	/// of stopping.
	/// </summary>
	public class EmployeesImporter {

		#region Definitions

		// templates for importing employees

		// Every import is done using a template: an Excel file where a list of employees is presented.
		// 
		// The template is produced by the "CreateAndSaveTemplate" method. It contains an instructions sheet,
		// which lists the accepted values, and the data sheet, in which the employees are typed. When a file
		// is imported, it must contain the data sheet; otherwise it is rejected.

		// converting from Excel rows to import rows

		// "Column" (called "field" in some places) is an employee property value that must be imported.
		// Each property value occupies one spreadsheet cell in each employee row. The names of columns
		// are stored in the first row of the spreadsheet and must match the text of an EmployeeImporterProperty.
		// Unrecognized or duplicated column names and missing required columns are logged as errors.
		// 
		// Each row in the spreadsheet after the first one corresponds to a single employee. The rows end at
		// the first empty row. The number of rows must not be greater than the number of additional employees
		// the licence admits. These steps are carried out:
		// 
		// • The values in the rows are converted to the types defined in EmployeeImporterProperty.All and
		//   checked against their allowed ranges. Required values and the values the current user is
		//   permitted to set are checked. Missing passwords and last names are created.
		//   
		// • Within a transaction, the uniqueness of numbers, names and payroll identifiers is checked against
		//   the database and the other rows.
		//   
		// • Sorters that do not exist yet are created, and companies, schedules, policies and branches are
		//   looked up in the database by name. Names that are not found are logged as errors.
		//   
		// • Finally, the employees are created and stored. The changes are committed only if no error was
		//   logged.

		#endregion

		#region Fields

		private const int FIRST_DATA_ROW = 1;
		private const int MAX_MERGE_COLUMN = 13;

		IDictionary<string, int> ColumnsToImport;
		IList<IDictionary<string, object>> RowsToImport;
		EmployeeImporterLog Log { get; } = new EmployeeImporterLog();
		IList<DbEmployee> Employees;
		DateTime Today { get; } = DateTime.Today;
		ExcelWorkbook Workbook;

		#endregion

		#region Construction

		private EmployeesImporter(Session session) {
			Session = session;
		}

		#endregion

		#region Static constants

		private static string DataSheetName => Local.GetString("Datos");

		#endregion

		#region Computed constants

		private ICellStyle BigTitleStyle => Workbook.GetCellStyle(true, IndexedColors.Automatic, 16, IndexedColors.Automatic, false);
		private ICellStyle BoldHighlightStyle => Workbook.GetCellStyle(true, IndexedColors.Red, 0, IndexedColors.Automatic, false);
		private ICellStyle BoldStyle => Workbook.GetCellStyle(true, IndexedColors.Automatic, 0, IndexedColors.Automatic, false);
		private ICellStyle ColumnHeaderHighlightStyle => Workbook.GetCellStyle(true, IndexedColors.Red, 0, IndexedColors.Automatic, true);
		private ICellStyle ColumnHeaderStyle => Workbook.GetCellStyle(true, IndexedColors.Automatic, 0, IndexedColors.Automatic, true);
		private ICellStyle MainTitleStyle => Workbook.GetCellStyle(true, IndexedColors.White, 24, IndexedColors.RoyalBlue, false);
		private Session Session { get; }

		#endregion

		#region Public methods

		/// <summary>
		/// Only an ".xlsx" extension, in any letter case, produces the newer workbook format; any
		/// other extension gets the older format.
		/// </summary>
		public static void CreateAndSaveTemplate(Session session, string path) {
			var importer = new EmployeesImporter(session);
			importer.CreateTemplate(Path.GetExtension(path).ToUpperInvariant() == ".XLSX");
			importer.Workbook.Save(path);
		}

		/// <summary>
		/// Every exception thrown during the import is logged rather than rethrown. The result is
		/// true only when the log holds no errors, so callers read the details from log.
		/// </summary>
		public static bool TryImport(Session session, string path, out EmployeeImporterLog log) {
			var importer = new EmployeesImporter(session);
			try {
				importer.Import(path);
			}
			catch (Exception exc) {
				importer.Log.Add(exc);
			}
			log = importer.Log;
			return !log.HasErrors;
		}

		#endregion

		#region Methods

		/// <summary>
		/// A payroll employee identifier must be unique per payroll type. It is checked against
		/// every stored employee and against the rows above it in the file. An identifier is added
		/// to the known set the first time it is seen. A second row with the same value is then
		/// flagged, while the first one is not.
		/// </summary>
		void CheckPayrollData() {
			Dictionary<Type, List<string>> allPayrollIdentifiers = new Dictionary<Type, List<string>>();
			foreach (Type type in EmployeePayrollSettings.AllPayrollTypes) {
				allPayrollIdentifiers.Add(type, new List<string>());
			}
			foreach (EmployeePayrollSettings profile in Session.GetQuery<DbEmployee>().Select(o => o.PayrollSettings))
				foreach (Type type in EmployeePayrollSettings.AllPayrollTypes) {
					Payroll payroll = profile.GetOfType(type);
					allPayrollIdentifiers[type].Add(payroll.EmployeeIdentifier);
				}
			// Selects importer properties named like
			// "PayrollSettings.<member>.EmployeeIdentifier". The middle segment names the
			// EmployeePayrollSettings member whose type selects the payroll.
			var employeeIdentifierPropertyNameRegEx = @"^PayrollSettings\.\w*?\.EmployeeIdentifier";
			var employeeIdentifierEmployeeImporterProperties = EmployeeImporterProperty.All
				.Where(o => o.Name.IsMatch(employeeIdentifierPropertyNameRegEx))
				.Select(o => o.Name);
			for (int importerPropertyIndex = 0; importerPropertyIndex != RowsToImport.Count; ++importerPropertyIndex) {
				// Rows are reported in sheet terms: list index 0 is sheet row 1, just below the
				// header.
				var rowNumber = importerPropertyIndex + FIRST_DATA_ROW;
				foreach (var columnName in employeeIdentifierEmployeeImporterProperties) {
					if (RowsToImport[importerPropertyIndex].ContainsKey(columnName)) {
						var EmployeePayrollSettingsPropertyName = columnName.Split('.')[1];
						Type payrollToTest = Mirror.GetMemberType(typeof(EmployeePayrollSettings), EmployeePayrollSettingsPropertyName);
						var employeeIdentifierToTest = RowsToImport[importerPropertyIndex][columnName]?.ToString();
						if (allPayrollIdentifiers[payrollToTest].Contains(employeeIdentifierToTest)) {
							Log.Add(EmployeeImporterLogEntryCode.ValueNotUnique, rowNumber, ColumnsToImport[columnName]);
						}
						else {
							allPayrollIdentifiers[payrollToTest].Add(employeeIdentifierToTest);
						}
						if (!Payroll.IsEmployeeIdentifierValid(payrollToTest, employeeIdentifierToTest)) {
							Log.Add(EmployeeImporterLogEntryCode.InvalidValue, rowNumber, ColumnsToImport[columnName]);
						}
					}
				}
			}
		}

		/// <summary>
		/// Restricts values the current user may not choose freely. A fixed connection branch or a
		/// user limited to one branch admits only that branch's name. A user without sorter view
		/// rights may only use sorter names that already exist, or leave them blank. Comparison
		/// ignores case.
		/// </summary>
		void CheckPermittedValues() {
			// listing values currently in the database
			var addedCells = new HashSet<string>();
			void logNotPermitted(int row = 0, int column = 0) {
				var key = $"{row},{column}";
				if (!addedCells.Contains(key)) {
					Log.Add(EmployeeImporterLogEntryCode.InsufficientPermissions, row, column);
				}
			}
			// Lets an empty sorter cell pass when the user is restricted to existing sorters.
			var nothings = new[] { string.Empty };
			var permittedValues = new Dictionary<string, IEnumerable<string>>();
			if (IxdaTor.TimeAndAttendance.Core.Ws.ConnectionParameters.IDBranch != 0) {
				permittedValues.Add(nameof(DbEmployee.Branch), new[] { Ws.Session.GetByKey<DbBranch>(IxdaTor.TimeAndAttendance.Core.Ws.ConnectionParameters.IDBranch)?.Name });
			}
			else if (CurrentUser.AllowSpecificBranchOnly) {
				permittedValues.Add(nameof(DbEmployee.Branch), new[] { Ws.Session.GetByKey<DbBranch>(CurrentUser.AllowedBranch)?.Name });
			}
			if(!CurrentUser.SorterPermissions.HasFlag(UserPermissions.SorterView)) {
				var dbSorters = Ws.Session.GetCollection<DbSorter>().ToArray();
				permittedValues.Add(nameof(DbEmployee.Sorter1), dbSorters.Where(o => o.SorterIndex == 1).Select(o => o.Name).Concat(nothings));
				permittedValues.Add(nameof(DbEmployee.Sorter2), dbSorters.Where(o => o.SorterIndex == 2).Select(o => o.Name).Concat(nothings));
				permittedValues.Add(nameof(DbEmployee.Sorter3), dbSorters.Where(o => o.SorterIndex == 3).Select(o => o.Name).Concat(nothings));
				permittedValues.Add(nameof(DbEmployee.Sorter4), dbSorters.Where(o => o.SorterIndex == 4).Select(o => o.Name).Concat(nothings));
				permittedValues.Add(nameof(DbEmployee.Sorter5), dbSorters.Where(o => o.SorterIndex == 5).Select(o => o.Name).Concat(nothings));
			}

			// checking if the table contains a set of admitted data in rows
			foreach (var field in permittedValues.Keys) {
				var accepted = permittedValues[field];
				// This lookup throws when a restricted field's column is absent from the sheet.
				// The exception is then logged by TryImport.
				var column = ColumnsToImport[field];
				for (var row = 0; row != RowsToImport.Count; ++row) {
					var epe = row + FIRST_DATA_ROW; // external perspective of row number
					// A missing cell counts as an empty string, so an empty branch is rejected
					// unless the permitted name is empty too.
					var value = RowsToImport[row].ContainsKey(field) ? RowsToImport[row][field]?.ToString() : string.Empty;
					if (!accepted.Any(o => o.EqualsIgnoreCase(value))) {
						logNotPermitted(epe, column);
					}
				}
			}
		}

		/// <summary>
		/// Runs after LoadColumnsToImport has ensured every required column exists, so the column
		/// lookup below cannot fail for a missing column.
		/// </summary>
		void CheckRequiredValues() {
			var requiredProperties = EmployeeImporterProperty.All.Where(o => o.Required);
			foreach (var property in requiredProperties) {
				for (int row = 0; row < RowsToImport.Count; row++) {
					if (!RowsToImport[row].ContainsKey(property.Name)) {
						int column = ColumnsToImport[property.Name];
						Log.Add(EmployeeImporterLogEntryCode.RequiredValueNotFound, row + 1, column);
					}
				}
			}
		}

		/// <summary>
		/// Must run after CreateLastNames, because it reads LastName from every row. Employee
		/// numbers must be unique, and so must the name plus last name pair. Both are checked
		/// against the database and the earlier rows. The pair is joined with a tab so that "Ana" +
		/// "Luz Mar" cannot match "Ana Luz" + "Mar".
		/// </summary>
		void CheckUniqueness() {
			var existingEmployeeIds = new HashSet<int>();
			var existingEmployeeProperties = new HashSet<string>();
			var existingEmployees = Session.GetQuery<DbEmployee>()
				.Select(o => new { o.Number, o.Name, o.LastName });
			foreach (var existingEmployee in existingEmployees) {
				existingEmployeeIds.Add(existingEmployee.Number);
				existingEmployeeProperties.Add(existingEmployee.Name + CommonStrings.Tab + existingEmployee.LastName);
			}
			var employeeNumberFieldName = nameof(DbEmployee.Number);
			var employeeNameFieldName = nameof(DbEmployee.Name);
			var employeeLastNameFieldName = nameof(DbEmployee.LastName);
			for (int addedEmployeeIndex = 0; addedEmployeeIndex != RowsToImport.Count; ++addedEmployeeIndex) {
				var rowIndex = addedEmployeeIndex + FIRST_DATA_ROW;
				// The number was converted by its property definition and is required, so the cast
				// relies on that conversion having produced an int.
				if (!existingEmployeeIds.Add((int)RowsToImport[addedEmployeeIndex][employeeNumberFieldName])) {
					Log.Add(EmployeeImporterLogEntryCode.ValueNotUnique, rowIndex, ColumnsToImport[employeeNumberFieldName]);
				}
				if (!existingEmployeeProperties.Add(RowsToImport[addedEmployeeIndex][employeeNameFieldName].ToString() + CommonStrings.Tab + RowsToImport[addedEmployeeIndex][employeeLastNameFieldName].ToString())) {
					Log.Add(EmployeeImporterLogEntryCode.ValueNotUnique, rowIndex, ColumnsToImport[employeeNameFieldName]);
				}
			}
		}

		/// <summary>
		/// For each of the five sorter levels, collects the distinct names in the rows, ignoring
		/// case. It reuses the matching stored sorter or creates one. It then replaces the text in
		/// the rows with the sorter object. Later steps therefore see DbSorter instances, not
		/// names.
		/// </summary>
		void CreateAndLoadSorters() {
			// create sorters
			for (int sorterIndex = 1; sorterIndex <= 5; ++sorterIndex) {
				string sorterEmployeePropertyName = DbEmployee.GetSorterPropertyName(sorterIndex);
				List<string> names = new List<string>();
				foreach (var row in RowsToImport) {
					if (row.ContainsKey(sorterEmployeePropertyName)) {
						var name = row[sorterEmployeePropertyName].ToString();
						// Case-insensitive de-duplication. "Norte" and "NORTE" create one sorter,
						// named as first written.
						if (!names.Any(o => o.EqualsIgnoreCase(name))) {
							names.Add(name);
						}
					}
				}
				foreach (var name in names) {
					DbSorter sorter = Session.FirstOrDefault<DbSorter>(o => o.SorterIndex == sorterIndex && o.Name.ToLower() == name.ToLower());
					if (sorter == null) {
						sorter = new DbSorter(Session) { Name = name, SorterIndex = sorterIndex };
						if (sorter.ValidateFields()) {
							sorter.Store();
						}
						else {
							Log.Add(EmployeeImporterLogEntryCode.CannotCreateSorter);
							// A sorter that fails validation stops the whole step. The logged
							// error prevents the commit.
							return;
						}
					}
					// The "is string" test skips cells already replaced by a sorter object.
					foreach (var rowToImport in RowsToImport.Where(o => o.ContainsKey(sorterEmployeePropertyName) && o[sorterEmployeePropertyName] is string && o[sorterEmployeePropertyName].ToString().EqualsIgnoreCase(name))) {
						rowToImport[sorterEmployeePropertyName] = sorter;
					}
				}
			}
		}

		/// <summary>
		/// The data sheet name is what Import looks for, so a file without it is rejected as not
		/// being a template.
		/// </summary>
		void CreateDataSheet() {
			var currentColumnIndex = 0;
			// importer must know exactly that the named "data sheet" really belongs to this file
			Workbook.ActiveSheet = Workbook.CreateSheet(DataSheetName);

			// creating row headers
			foreach (var prop in EmployeeImporterProperty.All) {
				Workbook[0, currentColumnIndex] = prop.Text;
				Workbook.SetCellStyle(0, currentColumnIndex, prop.Required ? ColumnHeaderHighlightStyle : ColumnHeaderStyle);
				Workbook.AutoSizeColumn(currentColumnIndex, true);
				++currentColumnIndex;
			}

			// First row: headers. Always visible.
			Workbook.FreezeRow(1);

			// Go cell A2 to start typing the fist employee right away.
			Workbook.ActiveSheet.SetActiveCell(1, 0);
		}

		void CreateInstructionsSheet() {
			var currentPrintRow = 0; // 0-based row to print the next instructions
			// Leaves one blank row before each list's title. It then writes the values in column
			// 1, sorted, one per row.
			void printValues(string title, IEnumerable<string> values) {
				currentPrintRow += 2;
				Workbook[currentPrintRow, 0] = title;
				Workbook.SetCellStyle(currentPrintRow, 0, BigTitleStyle);
				Workbook.Merge(currentPrintRow, 0, currentPrintRow, MAX_MERGE_COLUMN);
				foreach (var value in values.OrderBy(o => o)) {
					Workbook[++currentPrintRow, 1] = value;
				}
			}

			// Creating the instructions sheet
			var instructions = Local.GetString("Indicaciones");
			Workbook.ActiveSheet = Workbook.CreateSheet(instructions);

			// Title
			Workbook.SetRowStyle(currentPrintRow, MainTitleStyle);
			Workbook.SetCellStyle(currentPrintRow, 0, MainTitleStyle);
			Workbook[currentPrintRow, 0] = Local.GetString("{0}, plantilla para importación de empleados", Product.Name);
			Workbook.Merge(currentPrintRow, 0, currentPrintRow, MAX_MERGE_COLUMN);
			currentPrintRow += 2;

			// How to use the template
			Workbook[currentPrintRow, 0] = instructions;
			Workbook.SetCellStyle(currentPrintRow, 0, BigTitleStyle);
			Workbook.Merge(currentPrintRow, 0, currentPrintRow, MAX_MERGE_COLUMN);
			var startOfUsageInstructions = currentPrintRow + 1;
			Workbook[++currentPrintRow, 1] = Local.GetString("• Utilice la hoja \"Datos\" de este libro para capturar la información de los trabajadores.");
			Workbook[++currentPrintRow, 1] = Local.GetString("• La primera fila contiene los nombres de los campos que pueden importarse. No modifique estos nombres ni agregue nombres nuevos.");
			Workbook[++currentPrintRow, 1] = Local.GetString("• Los campos requeridos están señalados con color rojo. Es necesario proveer valores de estos campos para todos los empleados.");
			Workbook[++currentPrintRow, 1] = Local.GetString("• Los campos que no están señalados con color son opcionales.");
			Workbook[++currentPrintRow, 1] = Local.GetString("• Si le es conveniente, puede modificar el orden de las columnas o eliminar aquellas que corresponden a campos opcionales.");
			Workbook[++currentPrintRow, 1] = Local.GetString("• No deje filas vacías entre dos filas que contengan información.");
			for (int n = startOfUsageInstructions; n <= currentPrintRow; ++n) {
				Workbook.Merge(n, 1, n, MAX_MERGE_COLUMN);
			}
			currentPrintRow += 2;

			// Creating table

			// cell range to be colored as table title
			Workbook[currentPrintRow, 0] = Local.GetString("Valores admitidos");
			Workbook.SetCellStyle(currentPrintRow, 0, BigTitleStyle);
			Workbook.Merge(currentPrintRow, 0, currentPrintRow, MAX_MERGE_COLUMN); // Merge first row in which the table is printed

			foreach (var prop in EmployeeImporterProperty.All.OrderBy(o => o.Text)) {
				Workbook[++currentPrintRow, 1] = prop.Text;
				Workbook.SetCellStyle(currentPrintRow, 1, prop.Required ? BoldHighlightStyle : BoldStyle);
				Workbook[currentPrintRow, 2] = prop.AcceptedData;
				Workbook.Merge(currentPrintRow, 2, currentPrintRow, MAX_MERGE_COLUMN);
			}

			Workbook.AutoSizeColumn(1, false);

			printValues(Local.GetString("Horario"), from schedule in Session.Where<DbSchedule>(o => !o.Temporary) select schedule.Name);
			printValues(Local.GetString("Políticas"), from policy in Session.Where<DbPolicy>(o => !o.Temporary) select policy.Name);
			printValues(Local.GetString("Empresa"), from company in Session.GetQuery<DbCompany>() select company.Name);
			// Sorter list titles come from the settings record with key 1, which holds the names
			// of the five sorter levels.
			for (int sorterIndex = 1; sorterIndex <= 5; ++sorterIndex) {
				printValues(Session.GetByKey<DbSettings>(DatabaseFormat.IDSingle).SorterName(sorterIndex), from sorter in Session.Where<DbSorter>(o => o.SorterIndex == sorterIndex) select sorter.Name);
			}
		}

		/// <summary>
		/// Splits a full name when no last name column was supplied. The last two words become the
		/// last name. For example, "Ana María López Pérez" gives the name "Ana María" and the last
		/// name "López Pérez". Two words give one of each. A single word keeps the name and gets
		/// "×" as its last name.
		/// </summary>
		void CreateLastNames() {
			var nameFieldName = nameof(DbEmployee.Name);
			var lastNameFieldName = nameof(DbEmployee.LastName);
			foreach (var row in RowsToImport) {
				if (!row.ContainsKey(lastNameFieldName)) {
					string lastName;
					// Double spaces are shortened first so that the split does not yield empty
					// words.
					string name = row[nameFieldName].ToString().ShortenDoubleSpaces();
					string[] nameComponents = name.Split(' ');
					// analyzing the components of the complete name
					int numberOfWords = nameComponents.Length;
					if ((numberOfWords >= 3)) { // the last two words are the last names, the rest is the first name
						name = string.Join(" ", nameComponents, 0, nameComponents.Length - 2);
						lastName = nameComponents[nameComponents.Length - 2] + " " + nameComponents.Last();
					}
					else if ((numberOfWords == 2)) { // first name and last name
						name = nameComponents.First();
						lastName = nameComponents.Last();
					}
					else { // a single word: the last name is unknown
						lastName = "×";
					}
					row[nameFieldName] = name;
					row.Add(lastNameFieldName, lastName);
				}
			}
		}

		/// <summary>
		/// A missing password defaults to the employee number as text; for example, number 42 gets
		/// the password "42".
		/// </summary>
		void CreatePasswords() {
			var passwordFieldName = nameof(DbEmployee.Password);
			var numberFieldName = nameof(DbEmployee.Number);
			foreach (var row in RowsToImport) {
				if (!row.ContainsKey(passwordFieldName)) {
					row.Add(passwordFieldName, row[numberFieldName].ToString());
				}
			}
		}

		void CreateTemplate(bool excel2007) {
			Workbook = new ExcelWorkbook(excel2007);
			CreateInstructionsSheet();
			CreateDataSheet();
		}

		/// <summary>
		/// The steps run in a fixed order, and each runs only if no error was logged before it.
		/// Everything up to the last names works on the spreadsheet alone. The database checks and
		/// writes then run inside one explicit transaction. It is committed only if no step logged
		/// an error; otherwise it is rolled back when disposed.
		/// </summary>
		void Import(string file) {
			Workbook = new ExcelWorkbook(file);
			Workbook.ActiveSheet = Workbook.GetSheet(DataSheetName);
			if (Workbook.ActiveSheet == null) { Log.Add(EmployeeImporterLogEntryCode.DataSheetNotFound); } // not our template file clearly
			if (!Log.HasErrors) {
				LoadColumnsToImport();
			}
			if (!Log.HasErrors) {
				LoadRowsToImport();
			}
			if (!Log.HasErrors) {
				CheckRequiredValues();
			}
			if (!Log.HasErrors) {
				CheckPermittedValues();
			}
			if (!Log.HasErrors) {
				CreatePasswords();
			}
			if (!Log.HasErrors) {
				CreateLastNames();
			}
			if (Log.HasErrors) {
				return;
			}
			using (var transaction = new ExplicitTransaction(Session)) {
				try {
					if (!Log.HasErrors) {
						CheckUniqueness();
					}
					if (!Log.HasErrors) {
						CheckPayrollData();
					}
					if (!Log.HasErrors) {
						CreateAndLoadSorters();
					}
					if (!Log.HasErrors) {
						LoadExternalObjects();
					}
					if (!Log.HasErrors) {
						PassValuesToEmployees();
					}
					if (!Log.HasErrors) {
						StoreEmployees();
					}
					if (!Log.HasErrors) {
						transaction.Commit();
					}
				}
				catch {
					// The changes to the database are rolled back, but the altered objects would stay in the identity map.
					transaction.Session.DropIdentityMap();
					// Rethrown so that TryImport logs the exception.
					throw;
				}
			}
		}

		/// <summary>
		/// Reads header cells in columns 0 to 255 of row 0. Each text must equal an importer
		/// property's Text exactly. Blank cells are skipped, so columns may be reordered or left
		/// out. Non-text cells, unknown texts and repeated texts are errors.
		/// </summary>
		void LoadColumnsToImport() {
			ColumnsToImport = new Dictionary<string, int>(); // empty properties will be unloaded
			for (int currentColumn = 0; currentColumn <= 255; ++currentColumn) {
				var cell = Workbook.GetCell(0, currentColumn);
				switch (cell.CellType) {
					case CellType.String:
						string columnText = cell.StringCellValue;
						var employeeImporterProperty = EmployeeImporterProperty.All.SingleOrDefault(o => o.Text == columnText);
						if (employeeImporterProperty != null) {
							if (!ColumnsToImport.ContainsKey(employeeImporterProperty.Name)) {
								ColumnsToImport.Add(employeeImporterProperty.Name, currentColumn);
							}
							else {
								Log.Add(EmployeeImporterLogEntryCode.ColumnDuplicated, columnText);
							}
						}
						else {
							Log.Add(EmployeeImporterLogEntryCode.ColumnUnrecognized, 0, currentColumn);
						}
						break;
					case CellType.Blank: // holes allowed
						break;
					default:
						Log.Add(EmployeeImporterLogEntryCode.ColumnUnrecognized, 0, currentColumn);
						break;
				}
			}
			// Required properties must have a column even when it would be empty in every row.
			var requiredProperties = EmployeeImporterProperty.All.Where(o => o.Required);
			foreach (var property in requiredProperties) {
				if (!ColumnsToImport.ContainsKey(property.Name)) {
					Log.Add(EmployeeImporterLogEntryCode.RequiredColumnNotFound, property.Text);
				}
			}
		}

		/// <summary>
		/// Replaces the company, schedule, policy and branch names in each row with the stored
		/// object whose name matches, ignoring case. Results are cached by name and type, so
		/// repeated names query the database once.
		/// </summary>
		void LoadExternalObjects() {
			var externalQueryResults = new List<(string name, PersistentObject summary)>();
			var propertyTypesToLoad = new[] {
				(ObjectType: typeof(DbCompany), Name: nameof(DbEmployee.Company), Path: nameof(DbCompany.Name)),
				(ObjectType: typeof(DbSchedule), Name: nameof(DbEmployee.ScheduleAssignments), Path: nameof(DbSchedule.Name)),
				(ObjectType: typeof(DbPolicy), Name: nameof(DbEmployee.PolicyAssignments), Path: nameof(DbPolicy.Name)),
				(ObjectType: typeof(DbBranch), Name: nameof(DbEmployee.Branch), Path: nameof(DbBranch.Name)),
			};
			for (int importedEmployeeIndex = 0; importedEmployeeIndex <= RowsToImport.Count - 1; ++importedEmployeeIndex) {
				var rowNumber1b = importedEmployeeIndex + 1;
				var importedEmployee = RowsToImport[importedEmployeeIndex];
				foreach (var (ObjectType, Name, Path) in propertyTypesToLoad) {
					if (importedEmployee.ContainsKey(Name)) {
						PersistentObject external = null;
						var name = importedEmployee[Name].ToString();
						if (externalQueryResults.Any(o => o.name.EqualsIgnoreCase(name) && o.summary.GetType() == ObjectType)) {
							external = externalQueryResults.Single(o => o.name.EqualsIgnoreCase(name) && o.summary.GetType() == ObjectType).summary;
						}
						else {
							var collection = new XPCollection(Session, ObjectType, new BinaryOperator(new FunctionOperator(FunctionOperatorType.Lower, new OperandProperty(Path)), name.ToLower()));
							// Only the first match is used when several stored objects share a
							// name in different cases.
							collection.TopReturnedObjects = 1;
							if (collection.Count > 0) {
								external = (PersistentObject)collection[0];
								externalQueryResults.Add((name, external));
							}
							collection.Dispose();
						}
						if (external != null) {
							importedEmployee[Name] = external;
						}
						else {
							var column = ColumnsToImport[Name];
							Log.Add(EmployeeImporterLogEntryCode.ValueNotFoundInDatabase, rowNumber1b, column);
						}
					}
				}
			}
		}

		/// <summary>
		/// Reads data rows from FIRST_DATA_ROW until a row where no imported column has a value. A
		/// record is opened at the first non-empty cell of a row, so partly filled rows are kept.
		/// Empty cells are left out of the dictionary, and ContainsKey means "a value was given".
		/// </summary>
		void LoadRowsToImport() {
			var next = true;
			object value = null;
			RowsToImport = new List<IDictionary<string, object>>();
			for (int row = FIRST_DATA_ROW; next; ++row) { // each run of this loop fills at maximum one record
				next = false;
				foreach (var columnName in ColumnsToImport.Keys) {
					var column = ColumnsToImport[columnName];
					var importerProperty = EmployeeImporterProperty.All.Single(o => o.Name == columnName);
					try {
						value = Workbook[row, column];
					}
					catch (InvalidOperationException) {
						Log.Add(EmployeeImporterLogEntryCode.CellError, importerProperty.Text, row, column);
					}
					if (value != null) {
						if (!next) {
							RowsToImport.Add(new Dictionary<string, object>());
							next = true;
						}
						object actual = null;
						try {
							// Properties with a translator map text to a value. Dates arrive as
							// OLE Automation numbers. Everything else is converted with the
							// current culture.
							if (importerProperty.Translator.Any()) {
								actual = importerProperty.TranslateValue(value.ToString());
							}
							else if (importerProperty.ExcelType == typeof(DateTime)) {
								actual = DateTime.FromOADate((double)value);
							}
							else {
								actual = Convert.ChangeType(value, importerProperty.ExcelType, System.Globalization.CultureInfo.CurrentCulture);
							}
						}
						catch {
							Log.Add(EmployeeImporterLogEntryCode.ValueOfInvalidType, importerProperty.Text, row, column);
						}
						if (actual != null && !importerProperty.IsValueInAllowedRange(actual)) {
							Log.Add(EmployeeImporterLogEntryCode.ValueOutsideLimitedRange, importerProperty.Text, row, column);
						}
						// After a conversion failure, the key is still added with a null value,
						// together with the logged error.
						RowsToImport.Last().Add(importerProperty.Name, actual);
					}
				}
			}
			// The licence limit applies to the whole file: importing more rows than additional
			// employees admitted fails the import.
			if (RowsToImport.Count > Licensing.AdditionalEmployeesAllowed) {
				Log.Add(EmployeeImporterLogEntryCode.NotEnoughProductKeys);
			}
			if (!Log.HasErrors && RowsToImport.Count == 0) {
				Log.Add(EmployeeImporterLogEntryCode.NothingToImport);
			}
		}

		/// <summary>
		/// Creates one employee per row and copies the values into it. The first schedule and
		/// policy assignments start today. Payroll keys set a member of the matching payroll object
		/// inside the employee's payroll settings.
		/// </summary>
		void PassValuesToEmployees() {
			Employees = new List<DbEmployee>();
			for (int rowIndex = 0; rowIndex < RowsToImport.Count; ++rowIndex) {
				var rowToImport = RowsToImport[rowIndex];
				var employeeToImport = new DbEmployee(Session);
				Employees.Add(employeeToImport);

				// avoiding exceptions thrown from employee profiles
				employeeToImport.PolicyAssignments = new AssignmentsWithSession<PolicyAssignment>();
				employeeToImport.ScheduleAssignments = new AssignmentsWithSession<ScheduleAssignment>();

				// preset the start dates of first assignments to today

				foreach (var key in rowToImport.Keys) {
					object value;
					// For "PayrollSettings.<member>.EmployeeIdentifier", the whole settings object
					// is assigned back under "PayrollSettings".
					var propertyName = key.Split('.')[0];
					switch (key) {
						case nameof(DbEmployee.ScheduleAssignments):
							var newAssignment = new ScheduleAssignment {
								Start = Today,
								Schedule = (DbSchedule)rowToImport[key],
							};
							employeeToImport.ScheduleAssignments.Add(newAssignment);
							value = employeeToImport.ScheduleAssignments; // instance in the profile
							break;
						case nameof(DbEmployee.PolicyAssignments):
							var newAssignment1 = new PolicyAssignment {
								Start = Today,
								Policy = (DbPolicy)rowToImport[key],
							};
							employeeToImport.PolicyAssignments.Add(newAssignment1);
							value = employeeToImport.PolicyAssignments; // instance in the profile
							break;
						default:
							var keyNameSegments = key.Split('.');
							if (keyNameSegments[0] == nameof(DbEmployee.PayrollSettings)) {
								value = employeeToImport.PayrollSettings ?? new EmployeePayrollSettings(); // instance in the profile or a new one
								var importerSubpropertyName = key;
								var employeePayrollSettingsMemberInfo = typeof(DbEmployee).GetMemberEx(importerSubpropertyName);
								var EmployeePayrollSettingsType = employeePayrollSettingsMemberInfo.ReflectedType;
								var strValue = (string)rowToImport[key];
								var retrievedPayrollObject = ((EmployeePayrollSettings)value).GetOfType(EmployeePayrollSettingsType);
								Mirror.SetValue(retrievedPayrollObject, employeePayrollSettingsMemberInfo, strValue);
							}
							else {
								value = rowToImport[key];
							}
							break;
					}
					employeeToImport.SetMemberValue(propertyName, value);
				}
			}
		}

		/// <summary>
		/// A validation failure throws, which rolls back the transaction in Import, so either every
		/// employee is stored or none is. One Success entry is logged for each stored employee.
		/// </summary>
		void StoreEmployees() {
			foreach (var employeeToStore in Employees) {
				if (!employeeToStore.ValidateFields()) {
					throw new Exception($"{employeeToStore.Number}. {employeeToStore.FullName} → {employeeToStore.KnownValidationErrors.First().Reason}");
				}
				employeeToStore.Store();
				Log.Add(EmployeeImporterLogEntryCode.Success);
			}
		}

		#endregion
	}
}

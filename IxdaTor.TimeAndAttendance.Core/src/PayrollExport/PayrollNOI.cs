using NPOI.HSSF.Util;
using NPOI.SS.Util;
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using NPOI.SS.UserModel;
using System.Globalization;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.PayrollExport {
	/// <summary>
	/// Representa lo exportado a la aplicación Aspel NOI.
	/// </summary>
	[DisplayName("Aspel NOI")]
	[PayrollType(typeof(NOIAttribute))]
	public class PayrollNOI : Payroll {
		#region Atributos públicos de solo lectura

		/// <summary>
		/// Máscara para representar los días de ausencia en la segunda hoja "Faltas".
		/// </summary>
		public const string MaskAbsence = @"[12]?\d";

		/// <summary>
		/// Máscara para representar las propiedades <see cref="NOISettings.WorkingDayDurationBeginControls"/> o <see cref="NOISettings.WorkingDayDurationEndControls"/> del empleado, por ejemplo: "D001", "D002", "D101", o "D999".
		/// Se usan en caso de que la definición de un reporte use alguno de los controles de jornada anteriores.
		/// </summary>
		public const string MaskDeduction = @"D\d\d\d";

		/// <summary>
		/// Máscara para representar la propiedad <see cref="Employee.IdentifierInPayroll"/> en el archivo generado, por ejemplo: "ABC", o "123".
		/// </summary>
		public const string MaskEmployeeIdentifier = @"\w{1,10}";

		/// <summary>
		/// Máscara para representar la propiedad <see cref="NOISettings.PercentilePerception"/> del empleado, por ejemplo: "P001", "P002", "P101", o "P999".
		/// Se usan en caso de que la definición de un reporte use alguno de los controles de regla de excepción sobre horas.
		/// </summary>
		public const string MaskPerception = @"P\d\d\d";

		/// <summary>
		/// Máscara para representar <see cref="MaskDeduction"/> y <see cref="MaskPerception"/> en conjunto.
		/// </summary>
		public const string MaskPerceptionDeduction = @"[PD]\d\d\d";

		// Inicialización estática ---------------------------------------------------------------

		/// <summary>
		/// Propiedades que representan faltas.
		/// </summary>
		private static readonly IEnumerable<PropertyInfo> AbsencesConfigProperties;

		/// <summary>
		/// Todas las propiedades menos las de faltas, <see cref="AbsencesConfigProperties"/>.
		/// </summary>
		private static readonly IEnumerable<PropertyInfo> MovementsConfigProperties;

		static PayrollNOI() {
			AbsencesConfigProperties = new[] {
				"DayAbsence",
				"DayDisabilityLeavePermissionApplied",
				"DayPartialAbsence"
			}
			.Select(o => EmployeeConfigProperties[o]);

			MovementsConfigProperties = EmployeeConfigProperties.Values.Where(o => !AbsencesConfigProperties.Contains(o));
		}

		#endregion

		#region Métodos públicos

		/// <summary>
		/// Genera el archivo de exportación Aspel NOI.
		/// En caso de error, retorna su descripción.
		/// </summary>
		public override string Export(FilePath outputDirectory, bool overwrite) {
			if(outputDirectory == null) {
				throw new ArgumentNullException(nameof(outputDirectory));
			}

			// The movements sheet is created before the absences sheet, so it becomes the first
			// sheet.
			var book = new ExcelWorkbook(false);
			SetMovementsSheet(book);
			SetAbscensesWorkbook(book);
			return SaveWorkbook(book, outputDirectory, overwrite);
		}

		/// <summary>
		/// Si hay faltas o incapacidades, las establece en la segunda hoja de <paramref name="book"/>. Si no las hay, retorna <c>false</c>.
		/// </summary>
		public bool SetAbscensesWorkbook(ExcelWorkbook book) {
			if(book == null) {
				throw new ArgumentNullException(nameof(book));
			}

			// AbsencesConfigProperties always holds three entries, so in practice this check does
			// not return false.
			if(AbsencesConfigProperties.IsEmpty()) {
				return false;
			}

			// Crea la hoja de las faltas.
			book.ActiveSheet = book.CreateSheet("Faltas");

			#region Cabeceras

			var headers = new[] {
				"CLAVE TRABAJADOR",
				"TIPO DE FALTA",
				"PORC. FALTA",
				"PAGAR EMPRESA",
				"PORC. A PAGAR",
				"CERTIFICADO IMSS",
				"PORC. IMSS",
				"FECHA INI FALTA",
				"FECHA FIN FALTA",
				"CLAVE TIPO DE INCAPACIDAD"
			};

			PrintHeader(book, headers);

			#endregion

			var absences = ExportValues
				.Where(o => AbsencesConfigProperties.Contains(o.ConfigProperty))
				.OrderBy(o => o.Employee.PayrollSettings.NOI.EmployeeIdentifier);

			// Row 0 holds the headers, so the counter is incremented before each write and data
			// starts at row 1.
			var row = 0;
			foreach(var absence in absences) {
				row++;
				book[row, 0] = absence.Employee.PayrollSettings.NOI.EmployeeIdentifier; // Clave del trabajador
				book[row, 1] = absence.ConfigPropertyValue; // Tipo de falta
				// A whole-day absence is written as 100 percent. A Rate is written as a percentage
				// rounded up, so 0.333 becomes 34.
				book[row, 2] = absence.Value is bool b
								   ? (object)(b ? 100 : 0)
								   : absence.Value is Rate rate
									   ? Math.Ceiling(rate.Value * 100)
									   : throw new NotImplementedException();
				book[row, 7] = absence.Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
				// Each absence covers a single day, so the start date and end date are the same.
				book[row, 8] = book[row, 7];
				// Only the disability-leave code gets incapacity type "01".
				if(absence.Employee.PayrollSettings.NOI.DayDisabilityLeavePermissionApplied == (string)absence.ConfigPropertyValue) {
					book[row, 9] = "01";
				}
			}

			return true;
		}
		#endregion

		#region Métodos privados estáticos
		private static void PrintHeader(ExcelWorkbook book, params object[] values) {
			for(var column = 0; column < values.Length; column++) {
				var value = values[column];
				book[0, column] = value;
				// Columns are auto-sized using only the header text, before any data rows exist.
				book.AutoSizeColumn(column);
			}
			book.SetRowStyle(0, book.GetCellStyle(true, IndexedColors.Automatic, 0, IndexedColors.Automatic, false));
		}
		#endregion

		#region Métodos privados
		/// <summary>
		/// Si se indicó <paramref name="overwrite"/> o el archivo NOI no existe, guarda <paramref name="workbook"/> en <paramref name="outputDirectory"/>.
		/// Si no, aborta y retorna el error.
		/// </summary>
		private string SaveWorkbook(ExcelWorkbook workbook, FilePath outputDirectory, bool overwrite) {
			var noiPath = (string)outputDirectory.Append($"NOI_{ExportSettings.Interval.End.ToInvariantDateString()}.xls");

			try {
				if(overwrite) {
					// File.Delete does nothing if the file does not exist, so overwriting works
					// for a new file too.
					System.IO.File.Delete(noiPath);
				} else if(System.IO.File.Exists(noiPath)) {
					return Local.GetString("El archivo \"{0}\" ya existe.", noiPath);
				}
				workbook.Save(noiPath);
				return null;
			} catch(Exception ex) {
				return ex.Message;
			}
		}

		/// <summary>
		/// Si hay movimientos, los establece en la primera hoja de <paramref name="book"/>. Si no los hay, retorna <c>false</c>.
		/// </summary>
		private bool SetMovementsSheet(ExcelWorkbook book) {
			if(MovementsConfigProperties.IsEmpty()) {
				return false;
			}

			// Crea la hoja de los movimientos.
			book.ActiveSheet = book.CreateSheet("Movimientos a la nómina");

			#region Cabeceras

			var headers = new[] {
				"CLAVE_TRAB",
				"PER/DED",
				"NUMPERDED",
				"NUM CREDITO",
				"APLICA DESTAJO",
				"APLICACIÓN",
				"FECHA INICIO",
				"FECHA FIN",
				"MONTO O FORMULA",
				"VALOR DESCUENTO",
				"MONTO LIMITE",
				"MONTO ACUMULADO",
				"CRITERIO INFONAVIT",
				"RET_MEN_FON"
			};

			PrintHeader(book, headers);

			#endregion

			var deductions = ExportValues.Where(o => MovementsConfigProperties.Contains(o.ConfigProperty));

			var row = 0;

			foreach(var deduction in deductions) {
				// The code is expected to look like "P001" or "D002". The first letter goes to
				// PER/DED and the rest goes to NUMPERDED. A value that is not a string becomes
				// null here.
				var exportedValue = deduction.ConfigPropertyValue as string;
				var exportedValueInValue = deduction.Value;

				if(deduction.ConfigProperty.Name == "VacationsPermissionAppliedCount") {
					// The vacation day count is multiplied by the employee's premium factor. For
					// example, 6 days × 0.25 gives 1.5.
					exportedValueInValue = Convert.ToDouble(exportedValueInValue, CultureInfo.InvariantCulture) * deduction.Employee.PayrollSettings.NOI.VacationsPremiumFactor;
				} else if(exportedValueInValue is bool b) {
					exportedValueInValue = b.To0or1();
				} else if(exportedValueInValue is TimeSpan t) {
					// Hours are rounded to two decimals, so 1 h 20 min becomes 1.33.
					exportedValueInValue = Math.Round(t.TotalHours, 2);
				}

				row++;
				book[row, 0] = deduction.Employee.PayrollSettings.NOI.EmployeeIdentifier; // Clave trab
				book[row, 1] = exportedValue.SafeSubstring(0, 1); // Per/Ded
				book[row, 2] = exportedValue.SafeSubstring(1); // NUMPERDED
				// Fixed values written on every movement row.
				book[row, 3] = '0'; // NUM CREDITO
				book[row, 4] = 'S'; // APLICA DESTAJO
				book[row, 5] = '4'; // APLICACIÓN
				book[row, 8] = exportedValueInValue;
			}

			return true;
		}
		#endregion
	}

	/// <summary>
	/// Marks a configuration property as belonging to the Aspel NOI export.
	/// </summary>
	public sealed class NOIAttribute : PayrollAttribute {
		public NOIAttribute(string validationMask, object defaultValue)
			: base(typeof(PayrollNOI), validationMask, defaultValue) {
		}

		public NOIAttribute(string validationMask)
			: this(validationMask, null) {
		}
	}
}

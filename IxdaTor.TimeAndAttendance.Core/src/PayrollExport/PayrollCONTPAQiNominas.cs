using NPOI.HSSF.Util;
using NPOI.SS.Util;
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.PayrollExport {
	/// <summary>
	/// Representa lo exportado a la aplicación CONTPAQi Nóminas.
	/// </summary>
	[DisplayName("CONTPAQi Nóminas")]
	[PayrollType(typeof(CONTPAQiNominasAttribute))]
	public class PayrollCONTPAQiNominas : Payroll {
		#region Atributos públicos de solo lectura

		private const string FLOAT_FORMAT = "0.00";

		/// <summary>
		/// Máscara para representar los conceptos, por ejemplo: "Horas extra" o "Prima dominical".
		/// </summary>
		public const string MaskConceptName = @"^[\p{L}0-9\(\) ]{1,45}$";

		/// <summary>
		/// Máscara para representar los conceptos que incluyen valor opcional, por ejemplo: "Horas extra:42.98" o "Prima dominical:1.42".
		/// </summary>
		public const string MaskConceptNameAndOptionalValue = @"^[\p{L}0-9\(\) ]{1,45}(:(0|[1-9]\d*)?(\.\d+)?(?<=\d))?$";

		/// <summary>
		/// Máscara para representar la propiedad <see cref="Employee.IdentifierInPayroll"/> del empleado.
		/// </summary>
		public const string MaskEmployeeIdentifier = @"^[\p{L}0-9\(\) #]{1,7}$";

		// Inicialización estática -----------------------------------------------------------------

		/// <summary>
		/// Propiedades que representan días o horas.
		/// </summary>
		private static readonly IEnumerable<PropertyInfo> DaysAndHoursConfigProperties;

		/// <summary>
		/// Propiedades que representan deducciones.
		/// </summary>
		private static readonly IEnumerable<PropertyInfo> DeductionsConfigProperties;

		/// <summary>
		/// Propiedades que representan percepciones o deducciones.
		/// </summary>
		private static readonly IEnumerable<PropertyInfo> PerceptionsDeductionsConfigProperties;

		/// <summary>
		/// Each set is a deferred LINQ query over EmployeeConfigProperties, so it is re-evaluated
		/// on every Contains call. An unknown name throws KeyNotFoundException on first use, not
		/// here.
		/// </summary>
		static PayrollCONTPAQiNominas() {
			DaysAndHoursConfigProperties = new[] {
				"DayAbsence",
				"DayDelayTime",
				"DayDisabilityLeavePermissionApplied",
				"DayOvertime",
				"DayOvertime2",
				"DayOvertime3"
			}
			.Select(o => EmployeeConfigProperties[o]);

			// Everything that is not a day or hour property counts as a perception or deduction,
			// so a new config property lands on the "ExportarPDO" sheet unless it is added to the
			// list above.
			PerceptionsDeductionsConfigProperties = EmployeeConfigProperties.Values.Where(o => !DaysAndHoursConfigProperties.Contains(o));

			DeductionsConfigProperties = new[] {
				"DelayCount",
				"EarlyLeaveCount",
				"LateMealEndCount"
			}
			.Select(o => EmployeeConfigProperties[o]);
		}

		#endregion

		#region Métodos públicos

		/// <summary>
		/// Genera el archivo de exportación CONTPAQi Nóminas y lo abre con el programa predeterminado.
		/// En caso de error, retorna su descripción.
		/// </summary>
		public override string Export(FilePath outputDirectory, bool overwrite) {
			if(outputDirectory == null) {
				throw new ArgumentNullException(nameof(outputDirectory));
			}

			// Declared outside the try so the finally block can delete the temporary copy even
			// when filling or saving fails.
			var tempPath = default(string);

			try {
				var (path, book) = GetExcelWorkbook();

				tempPath = path;

				AddDaysAndHours(book);
				AddPerceptionsDeductionsObligations(book);

				var filePath = outputDirectory.Append($"CONTPAQiNóminas_{ExportSettings.CONTPAQiNominasPeriodTypeName}_{ExportSettings.CONTPAQiNominasExercise}_{ExportSettings.CONTPAQiNominasPeriodNumber}.xls");

				if(!overwrite && System.IO.File.Exists((string)filePath)) {
					return $"El archivo \"{(string)filePath}\" ya existe.";
				}

				book.Save((string)filePath);

				// This runs after Save, so the active cell is set only in memory and is not part
				// of the saved file.
				foreach (var sheet in book.Sheets) {
					// Establece la celda activa en la primera celda.
					sheet.SetActiveCell(0, 0);
				}

				// A failure to open the file with the default program is swallowed, so the export
				// still reports success.
				Tryer.Try(() => {
					System.Diagnostics.Process.Start((string)filePath);
				});

				return null;
			} catch(Exception ex) {
				// Errors are returned as text rather than thrown; a null return means success.
				return ex.Message;
			} finally {
				if(tempPath != null) {
					Tryer.Try(() => System.IO.File.Delete(tempPath));
				}
			}
		}

		#endregion

		#region Métodos privados estáticos

		/// <summary>
		/// Convierte a 00.00 horas.
		/// </summary>
		private static string ToHoursDotMinutes(TimeSpan timeSpan) {
			// Formats as whole hours, a dot, then two-digit minutes, not a decimal fraction of an
			// hour. For example, 2 h 5 min gives "2.05" (5 / 100 = 0.05, so Substring(2) yields
			// "05"), and 2 h 30 min gives "2.30".
			return
				Math.Floor(timeSpan.TotalHours).ToString("0", CultureInfo.InvariantCulture) +
				"." +
				(((double)timeSpan.Duration().Minutes / 100).ToString(FLOAT_FORMAT, CultureInfo.InvariantCulture)).Substring(2);
		}

		/// <summary>
		/// Keeps only the text before the first '#', so "A12#x" is written as "A12". A null
		/// identifier is returned as null.
		/// </summary>
		private static string SanitizeEmployeeIdentifier(string employeeIdentifier) {
			if(employeeIdentifier == null) {
				return employeeIdentifier;
			}

			return employeeIdentifier.Split('#')[0];
		}

		#endregion

		#region Métodos privados

		private void AddDaysAndHours(ExcelWorkbook book) {
			book.ActiveSheet = book.GetSheet("ExportarDYH");
			book[3, 1] = ExportSettings.CONTPAQiNominasPeriodTypeName;
			book[4, 1] = ExportSettings.CONTPAQiNominasExercise;
			book[5, 1] = ExportSettings.CONTPAQiNominasPeriodNumber;

			// Sorting by identifier before GroupBy makes the employee rows come out in identifier
			// order, because GroupBy keeps first-seen order.
			var deductions = ExportValues
				.Where(o => DaysAndHoursConfigProperties.Contains(o.ConfigProperty))
				.OrderBy(o => o.Employee.PayrollSettings.CONTPAQiNominas.EmployeeIdentifier);

			var row = 9;
			const int FIRST_COLUMN = 1;
			// Limpia las fechas que estuvieran exportadas en una anterior ejecución.
			for(var column = 1; column <= 99; column++) {
				book[8, column] = string.Empty;
			}

			// The loop bound is inclusive, so an interval spanning N whole days writes N + 1 date
			// headers, the last being the end day.
			for(var date = 0; date <= (int)ExportSettings.Interval.Duration.TotalDays; date++) {
				// In the Mexican culture, "ddd" and "MMM" may contain dots; they are stripped,
				// then a single dot is put after the three-letter day name.
				book[8, FIRST_COLUMN + date] = ExportSettings.Interval.Start.AddDays(date).ToString(@"ddd, d/MMM/yyyy", LocalBase.MXCultureInfo).Replace(".", string.Empty).Insert(3, ".");
			}

			foreach(var employee in deductions.GroupBy(o => o.Employee)) {
				book[row, 0] = SanitizeEmployeeIdentifier(employee.Key.PayrollSettings.CONTPAQiNominas.EmployeeIdentifier);
				foreach(var deduction in employee) {
					var valueString = deduction.Value is Rate rate
										  ? rate.Value.ToString(FLOAT_FORMAT, LocalBase.MXCultureInfo)
										  : deduction.Value is TimeSpan timeSpan
												? ToHoursDotMinutes(timeSpan.Duration())
												: deduction.Value is bool b
													? b.To0or1().ToString(FLOAT_FORMAT, LocalBase.MXCultureInfo)
													: throw new NotImplementedException();

					// The column is the day offset from the interval start, so each value falls
					// under its matching date header.
					var column = FIRST_COLUMN + ((int)deduction.Date.Subtract(ExportSettings.Interval.Start).TotalDays);
					// When several concepts fall on the same employee and day, they are joined in
					// one cell with commas. Each item is the value followed by the concept code.
					book[row, column] = (string.IsNullOrEmpty(book[row, column]?.ToString()) ? string.Empty : book[row, column] + ",") + valueString + deduction.ConfigPropertyValue?.ToString();
				}
				row++;
			}
		}

		private void AddPerceptionsDeductionsObligations(ExcelWorkbook book) {
			book.ActiveSheet = book.GetSheet("ExportarPDO");
			book[3, 1] = ExportSettings.CONTPAQiNominasPeriodTypeName;
			book[4, 1] = ExportSettings.CONTPAQiNominasExercise;
			book[5, 1] = ExportSettings.CONTPAQiNominasPeriodNumber;

			var perceptionsDeductions = ExportValues
				.Where(o => PerceptionsDeductionsConfigProperties.Contains(o.ConfigProperty))
				.OrderBy(o => o.Employee.PayrollSettings.CONTPAQiNominas.EmployeeIdentifier);

			// Row 7 holds the concept headers and employee rows start at row 8. This matches the
			// "ExportarPDO" layout kept by GetExcelWorkbook.
			var row = 8;
			const int FIRST_COLUMN = 1;

			// Limpia las percepciones/deducciones que estuvieran exportadas en una anterior ejecución.
			for(var column = 1; column <= 99; column++) {
				book[7, column] = string.Empty;
			}

			foreach(var employee in perceptionsDeductions.GroupBy(o => o.Employee)) {
				book[row, 0] = SanitizeEmployeeIdentifier(employee.Key.PayrollSettings.CONTPAQiNominas.EmployeeIdentifier);
				foreach(var perceptionDeduction in employee) {
					var (perceptionDeductionName, value) = GetConceptValuePair(perceptionDeduction);
					// New concepts are appended to the header row on first use, so the column
					// order depends on the order the values are met.
					var column = GetColumnIndex(book, 7, perceptionDeductionName, FIRST_COLUMN);
					// For this property the raw value is written instead of the number from the
					// concept text or the converted value.
					if(perceptionDeduction.ConfigProperty.Name == "CONTPAQiNominasVacationsPremiumFactor") {
						value = (double)perceptionDeduction.Value;
					}
					// If one employee has two values for the same concept, the later one
					// overwrites the earlier one instead of adding to it.
					book[row, column] = value;
				}
				row++;
			}
		}

		/// <summary>
		/// Busca, recorriendo hacia la derecha desde <paramref name="startColumn"/>, una celda con <paramref name="textToFindOrInsert"/> o vacía.
		/// Al encontrar una celda vacía, inserta <paramref name="textToFindOrInsert"/> y retorna su número.
		/// </summary>
		private int GetColumnIndex(ExcelWorkbook book, int row, string textToFindOrInsert, int startColumn) {
			// The loop has no upper bound; it ends only at a matching or blank cell.
			for(var column = startColumn; ; column++) {
				if(string.IsNullOrWhiteSpace(book[row, column]?.ToString())) {
					book[row, column] = textToFindOrInsert;
					return column;
				}
				if(book[row, column].ToString().EqualsIgnoreCase(textToFindOrInsert)) {
					return column;
				}
			}
		}

		/// <summary>
		/// A partir de una propiedad que representa una percepción/deducción, determina el concepto a exportar y su valor.
		/// </summary>
		private (string name, double value) GetConceptValuePair(ExportValue exportValue) {
			// The text is "Concept" or "Concept:value", as allowed by
			// MaskConceptNameAndOptionalValue. An explicit value after ':' takes priority over the
			// recorded value.
			var pairStrings = ((string)exportValue.ConfigPropertyValue).Split(':');

			var name = pairStrings[0].Trim();

			// A TimeSpan is exported as decimal hours here (1 h 30 min gives 1.5), unlike the
			// hours.minutes text on the days-and-hours sheet.
			var value = pairStrings.Length > 1
				? double.Parse(pairStrings[1].Trim(), LocalBase.MXCultureInfo)
				: exportValue.Value is bool b
					? b.To0or1()
					: exportValue.Value is int || exportValue.Value is double
						? Convert.ToDouble(exportValue.Value, LocalBase.MXCultureInfo)
						: exportValue.Value is Rate rate
							? rate.Value
							: exportValue.Value is TimeSpan timeSpan
								? timeSpan.TotalHours
								: throw new NotImplementedException($"No se reconoce el valor '{exportValue.ConfigPropertyValue}' en el empleado '{exportValue.Employee}'.");

			return (name, value);
		}

		/// <summary>
		/// Obtiene el archivo de Excel a exportar.
		/// </summary>
		private (string path, ExcelWorkbook book) GetExcelWorkbook() {
			const string TEMPLATE_PATH = @"C:\Compac\Empresas\Reportes\NOMINAS\HojaCONTPAQ_i_NoMINAS_Prenomina.xls";

			if(!System.IO.File.Exists(TEMPLATE_PATH)) {
				throw new Exception($"No se encontró el archivo \"{TEMPLATE_PATH}\".");
			}

			// The work is done on a uniquely named copy so that the shared template is never
			// modified.
			var tempPath = CustomPath.GetPathInPrivateTemporaryFolder($"{Guid.NewGuid()}.xls");
			System.IO.File.Copy(TEMPLATE_PATH, tempPath);
			var excelWorkbook = new ExcelWorkbook(tempPath);

			excelWorkbook.ActiveSheet = excelWorkbook.GetSheet("ExportarPDO");
			// Rows left from earlier data are removed while keeping the header rows of each sheet.
			excelWorkbook.RemoveRows(9, 9_999);

			excelWorkbook.ActiveSheet = excelWorkbook.GetSheet("ExportarDYH");
			excelWorkbook.RemoveRows(10, 9_999);

			return (tempPath, excelWorkbook);
		}

		#endregion
	}

	/// <summary>
	/// Marks a configuration property as belonging to the CONTPAQi Nóminas export.
	/// </summary>
	public sealed class CONTPAQiNominasAttribute : PayrollAttribute {
		public CONTPAQiNominasAttribute(string validationMask, object defaultValue)
			: base(typeof(PayrollCONTPAQiNominas), validationMask, defaultValue) {
		}

		public CONTPAQiNominasAttribute(string validationMask)
			: this(validationMask, null) {
		}
	}
}

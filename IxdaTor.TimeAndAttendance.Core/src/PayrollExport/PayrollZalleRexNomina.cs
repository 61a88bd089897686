/*
 * Writes payroll values as a tab-separated text file: a header row, then one row per export value
 * that is not null. Each row holds the employee identifier, the perception or deduction key, the
 * amount and a Destajo flag. Amounts are converted by type and formatted with
 * LocalBase.MXCultureInfo, and the file name carries the start and end dates of
 * MainReportsInterval. Export returns null on success and the exception message when writing
 * fails.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using IxdaTor.Util;
using NPOIWorkbook = NPOI.SS.UserModel.IWorkbook;

namespace IxdaTor.TimeAndAttendance.Core.PayrollExport
{
    [DisplayName("ZalleRex Nómina")]
    [PayrollType(typeof(ZalleRexNominaAttribute))]
    public class PayrollZalleRexNomina : Payroll
    {
        /// <summary>
        /// Identifiers are one to nine digits; keys are one to five letters, digits, parentheses or
        /// spaces.
        /// </summary>
        public const string MaskEmployeeIdentifier = @"\d{1,9}";
        public const string MaskPerceptionDeduction = @"[\p{L}0-9\(\) ]{1,5}";

        public override string Export(FilePath outputDirectory, bool overwrite)
        {
            if (outputDirectory == null)
                throw new ArgumentNullException(nameof(outputDirectory));

            var stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("Empleado\tClave P/D\tMonto\tDestajo");

            var file = (string)outputDirectory.Append($"ZalleRexNómina_{MainReportsInterval.Start:yyyy-MM-dd}_{MainReportsInterval.End:yyyy-MM-dd}.txt");

            // Rows whose config property name is in this list get "Si" in the Destajo column, and
            // all others leave it empty.
            var destajoProperties = new[] { "AttendanceReward", "PunctualityReward", "AttendanceAndPunctualityReward", "DelayCount" };

            foreach (var p in ExportValues.Where(o => o.Value != null))
            {
                var idempleado = p.Employee.PayrollSettings.ZalleRexNomina.EmployeeIdentifier;
                var claveperc = p.ConfigPropertyValue as string;
                var destajo = destajoProperties.Contains(p.ConfigProperty.Name) ? "Si" : string.Empty;
                var valor = p.Value;

                // A TimeSpan becomes hours rounded to two decimals (7 h 45 min gives 7.75), a Rate
                // its rounded Value, and true becomes 1. False and every other type reach default,
                // which throws when Runtime.IsDebug() is true and otherwise leaves the value
                // unchanged.
                switch (valor)
                {
                    case TimeSpan ts:
                        valor = Math.Round(ts.TotalHours, 2);
                        break;
                    case Rate r:
                        valor = Math.Round(r.Value, 2);
                        break;
                    case int i:
                        valor = i;
                        break;
                    case bool x when x:
                        valor = 1;
                        break;
                    default:
                        if (Runtime.IsDebug())
                            throw new NotImplementedException();
                        break;
                }

                // Numbers are formatted with the given culture so the decimal separator follows
                // it; other values are left for string.Join to convert.
                if (valor is System.IFormattable formattable)
                    valor = formattable.ToString(null, LocalBase.MXCultureInfo);

                stringBuilder.AppendLine(string.Join("\t", new[] { idempleado, claveperc, valor, destajo }));
            }

            try
            {
                // With overwrite false, FileMode.CreateNew makes an existing file an error, which
                // comes back as the returned message rather than as a thrown exception.
                using (var writer = new StreamWriter(new FileStream(file, overwrite ? FileMode.Create : FileMode.CreateNew, FileAccess.Write)))
                    writer.Write(stringBuilder.ToString());
                return null;
            }
            catch (Exception exception)
            {
                return exception.Message;
            }
        }
    }
}

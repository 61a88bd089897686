using System;
using System.Globalization;
using IxdaTor.TimeAndAttendance.Core;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Represents a message or error encountered while importing employees from an Excel workbook.
    /// </summary>
    public class EmployeeImporterLogEntry
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeImporterLogEntry"/> class.
        /// </summary>
        /// <param name="code"><see cref="EmployeeImporterLogEntryCode"/> value to be set to <see cref="Code"/> property.</param>
        /// <param name="propertyText">A value to be set to <see cref="PropertyText"/> property.</param>
        /// <param name="row">Determines <see cref="Row"/> property.</param>
        /// <param name="column">Determines <see cref="Column"/> property.</param>
        public EmployeeImporterLogEntry(EmployeeImporterLogEntryCode code, String propertyText, int row, int column)
        {
            Code = code;
            PropertyText = propertyText;
            Row = row;
            Column = column;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeImporterLogEntry"/> class from an <see cref="Exception"/>.
        /// </summary>
        /// <param name="ex"><see cref="Exception"/> to be set to <see cref="Exception"/> property.</param>
        public EmployeeImporterLogEntry(Exception ex)
        {
            Code = EmployeeImporterLogEntryCode.Exception;
            Exception = ex;
        }

        /// <summary>
        /// Gets the error code.
        /// </summary>
        public EmployeeImporterLogEntryCode Code { get; private set; }

        /// <summary>
        /// Gets the column where the error ocurred.
        /// </summary>
        public int Column { get; private set; }

        /// <summary>
        /// Gets the exception that ocurred.
        /// </summary>
        public Exception Exception { get; private set; }

        /// <summary>
        /// Gets a value that indicates whether this item represents an error.
        /// </summary>
        public bool IsError { get { return Code != EmployeeImporterLogEntryCode.Success; } }

        /// <summary>
        /// Gets the message that explains this item.
        /// </summary>
        public String Message
        {
            get
            {
                switch (Code)
                {
                    case EmployeeImporterLogEntryCode.Success:
                        // Row is zero-based; adding one shows the row number as the spreadsheet
                        // displays it, so internal row 0 appears as row 1.
                        return Local.GetString("La fila <b>{0:N0}</b> se procesó correctamente", Row + 1);
                    case EmployeeImporterLogEntryCode.Exception:
                        // Entries built from an exception leave Row, Column and PropertyText at
                        // their defaults; only the exception text is passed through localization.
                        return Local.GetString(Exception.Message);
                    case EmployeeImporterLogEntryCode.DataSheetNotFound:
                        return Local.GetString("No se encontró la hoja de datos en el libro");
                    case EmployeeImporterLogEntryCode.ColumnDuplicated:
                        return Local.GetString("Se definió más de una columna para el campo <b>\"{0}\"</b>", PropertyText);
                    case EmployeeImporterLogEntryCode.RequiredColumnNotFound:
                        return Local.GetString("No se encontró una columna para el campo requerido <b>\"{0}\"</b>", PropertyText);
                    case EmployeeImporterLogEntryCode.ColumnUnrecognized:
                        return Local.GetString("No se reconoce el campo en la columna <b>{0}</b>", GetColumnName(Column));
                    case EmployeeImporterLogEntryCode.ValueOfInvalidType:
                        return Local.GetString("Tipo de datos no admitido en la celda <b>{0}</b>", CellName);
                    case EmployeeImporterLogEntryCode.ValueOutsideLimitedRange:
                        return Local.GetString("Valor fuera de rango en la celda <b>{0}</b>", CellName);
                    case EmployeeImporterLogEntryCode.RequiredValueNotFound:
                        return Local.GetString("Valor requerido no encontrado en la celda <b>{0}</b>", CellName);
                    case EmployeeImporterLogEntryCode.NothingToImport:
                        return Local.GetString("No se encontraron datos para importar");
                    case EmployeeImporterLogEntryCode.CellError:
                        return Local.GetString("Error en la lectura de la celda <b>{0}</b>", CellName);
                    case EmployeeImporterLogEntryCode.ValueNotFoundInDatabase:
                        return Local.GetString("El valor referido por la celda <b>{0}</b> no existe en la base de datos", CellName);
                    case EmployeeImporterLogEntryCode.CannotCreateSorter:
                        return Local.GetString("Error al crear uno de los clasificadores");
                    case EmployeeImporterLogEntryCode.ValueNotUnique:
                        return Local.GetString("El valor de la celda <b>{0}</b> ya existe o está duplicado", CellName);
                    case EmployeeImporterLogEntryCode.NotEnoughProductKeys:
                        return Local.GetString("No se cuenta con códigos de activación suficientes para importar a los empleados registrados en el archivo.", CellName); 
                    case EmployeeImporterLogEntryCode.InvalidValue:
                        return Local.GetString("El valor de la celda <b>{0}</b> no es válido", CellName);
                    case EmployeeImporterLogEntryCode.InsufficientPermissions:
                        // A row and column of zero means the permission failure is not tied to any
                        // cell, so the general message is used instead of naming cell A1.
                        if(Row == 0 && Column == 0)
                            return Local.GetString("Permisos insuficientes.");

                        return Local.GetString("No se tienen permisos suficientes para importar el valor de la celda <b>{0}</b>.", CellName);
                    default:
                        // Codes without a case of their own fall back to the enum name, so a new
                        // code still yields some message until it gets its own text.
                        return Code.ToString();
                }
            }
        }

        /// <summary>
        /// Gets the name of the property that the value of the cell refers to.
        /// </summary>
        public String PropertyText { get; private set; }

        /// <summary>
        /// Gets the row where the error ocurred.
        /// </summary>
        public int Row { get; private set; }

        /// <summary>
        /// Builds a spreadsheet-style address from the zero-based column and row, e.g. Column 2 and
        /// Row 4 give "C5".
        /// </summary>
        private String CellName { get { return GetColumnName(Column) + (Row + 1).ToString(); } }

        /// <summary>
        /// Converts a zero-based column index to bijective base-26 letters: 0 gives "A", 25 gives
        /// "Z", 26 gives "AA", 27 gives "AB".
        /// </summary>
        private String GetColumnName(int column)
        {
            String columnName = String.Empty;
            do
            {
                // The remainder picks the rightmost letter, and the letters are prepended, so they
                // are built from right to left.
                int rest = column % 26;
                columnName = Convert.ToChar(65 + rest).ToString(CultureInfo.InvariantCulture) + columnName;
                // Subtracting one after dividing makes the scheme bijective, since no digit stands
                // for zero: 26 gives rest 0 and column (26-0)/26-1 = 0, then "A" is prepended,
                // giving "AA".
                column = (column - rest) / 26 - 1;
            } while (column >= 0);
            return columnName;
        }
    }
}

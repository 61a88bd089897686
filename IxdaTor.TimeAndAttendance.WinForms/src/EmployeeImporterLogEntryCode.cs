/*
 * Result codes for employee import log entries, each with an explicit numeric value.
 */
namespace IxdaTor.TimeAndAttendance.WinForms {
	public enum EmployeeImporterLogEntryCode {
		/// <summary>
		/// Values are explicit, so reordering members leaves each code's number unchanged.
		/// </summary>
		Success = 0,
		CannotCreateSorter = 1,
		CellError = 2,
		ColumnDuplicated = 3,
		ColumnUnrecognized = 4,
		DataSheetNotFound = 5,
		Exception = 6,
		InsufficientPermissions = 7,
		InvalidValue = 8,
		NotEnoughProductKeys = 9,
		NothingToImport = 10,
		RequiredColumnNotFound = 11,
		RequiredValueNotFound = 12,
		ValueNotFoundInDatabase = 13,
		ValueNotUnique = 14,
		ValueOfInvalidType = 15,
		ValueOutsideLimitedRange = 16,
	}
}

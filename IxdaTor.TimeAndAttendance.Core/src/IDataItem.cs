/*
 * Contract for a persistable item with an integer ID, cloning, storing, deleting and field
 * validation.
 */
using DevExpress.Xpo;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
	public interface IDataItem
	{
		int ID { get; set; }
		ValidationErrors KnownValidationErrors { get; }
		IDataItem Clone(bool includeKeyAndUnique);
		void Store();
		void Kill();
		bool ValidateFields();
	}
}

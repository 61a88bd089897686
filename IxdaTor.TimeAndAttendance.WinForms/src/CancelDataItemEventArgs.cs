using System.ComponentModel;
using IxdaTor.TimeAndAttendance.Core;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// Argumenty udalosti polozky na datovem sloupci.
	/// </summary>
	public class CancelDataItemEventArgs : CancelEventArgs
    {
		/// <summary>
		/// Datova polozka.
		/// </summary>
		public IDataItem DataItem
        { get; private set; }

		/// <summary>
		/// Konstruktor tridy.
		/// </summary>
		/// <param name="dataItem">Datova polozka.</param>
		public CancelDataItemEventArgs(IDataItem dataItem)
		{
			// The item is fixed at construction because the setter is private. Handlers can only
			// set Cancel to stop the action.
			this.DataItem = dataItem;
		}
    }
}

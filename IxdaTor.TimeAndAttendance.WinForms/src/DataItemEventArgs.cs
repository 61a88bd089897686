using System;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// Trida s argumenty pro udalost zpracovani dat polozky.
	/// </summary>
	public class DataItemEventArgs : EventArgs<IDataItem>
	{
		/// <summary>
		/// Konstruktor tridy.
		/// </summary>
		public DataItemEventArgs() { }

		/// <summary>
		/// Konstruktor tridy.
		/// </summary>
		/// <param name="dataItem">Parametr udrzujici datovou polozku.</param>		
		public DataItemEventArgs(IDataItem dataItem)
			: base(dataItem) { }

		/// <summary>
		/// Datova polozka.
		/// </summary>
		public IDataItem DataItem
        {
            // DataItem is only a typed alias of the base Item, so reading or writing either one
            // changes the same value. The parameterless constructor leaves it unset until a
            // handler or caller assigns it.
            get { return this.Item; }
            set { this.Item = value; }
        }        
	}
}

using System;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// Argumenty udalosti polozky programoveho menu.
	/// </summary>
	public class ProgramMenuItemEventArgs : EventArgs<ProgramMenuItem>
	{
		/// <summary>
		/// Konstruktor tridy.
		/// </summary>
		/// <param name="programMenuItem">Polozka programoveho menu.</param>
		public ProgramMenuItemEventArgs(ProgramMenuItem programMenuItem)
			: base(programMenuItem) { }

		/// <summary>
		/// Polozka programoveho menu.
		/// </summary>
		public ProgramMenuItem ProgramMenuItem
        {
            // ProgramMenuItem and the base Item share one value, and the setter lets a handler
            // replace the menu entry that the raiser reads back after the event.
            get { return this.Item; }
            set { this.Item = value; }
        }
	}
}

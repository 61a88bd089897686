namespace IxdaTor.WinForms {
	/// <summary>
	/// Declared in IxdaTor.WinForms, not the TimeAndAttendance namespace, despite its file
	/// location.
	/// </summary>
	public delegate void TypeEventHandler(object sender, TypeEventArgs e);
}

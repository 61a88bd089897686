namespace IxdaTor.TimeAndAttendance.Core.PayrollExport {
	/// <summary>
	/// Marks a configuration property as belonging to PayrollZalleRexNomina.
	/// </summary>
	public sealed class ZalleRexNominaAttribute : PayrollAttribute {
		public ZalleRexNominaAttribute(string validationMask, object defaultValue)
			: base(typeof(PayrollZalleRexNomina), validationMask, defaultValue) {
		}

		public ZalleRexNominaAttribute(string validationMask)
			: this(validationMask, null) {
		}
	}
}

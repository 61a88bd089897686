using System;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.PayrollExport {
	/// <summary>
	/// Asocia una propiedad de configuración con un tipo de nómina, su máscara de validación y su valor predeterminado.
	/// </summary>
	public abstract class PayrollAttribute : Attribute {
		protected PayrollAttribute(Type payrollType, string validationMask, object defaultValue) {
			DefaultValue = defaultValue;
			PayrollType = payrollType;
			// The mask is anchored at both ends only when it is not already, so the existing masks
			// with "^...$" are left as they are. A null mask throws here.
			ValidationMask = (validationMask.StartsWith("^") ? string.Empty : "^") + validationMask + (validationMask.EndsWith("$") ? string.Empty : "$");
		}

		protected PayrollAttribute(Type payrollType, string validationMask)
			: this(payrollType, validationMask, null) {
		}

		/// <summary>
		/// Valor predeterminado de la configuración.
		/// </summary>
		public object DefaultValue { get; protected set; }

		/// <summary>
		/// Tipo de nómina al que pertenece la configuración.
		/// </summary>
		public Type PayrollType { get; protected set; }

		/// <summary>
		/// Máscara de validación, siempre delimitada por "^" y "$".
		/// </summary>
		public string ValidationMask { get; protected set; }
	}
}

using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;

namespace IxdaTor.TimeAndAttendance.Core.PayrollExport {
	/// <summary>
	/// Representa un empleado y un dato a exportar en nómina correspondiente a algún día específico del intervalo representado en un reporte de nómina.
	/// Por ejemplo: el desempeño del empleado de ID: 12, avisó faltando 2 horas, el día 19 de diciembre de 2014.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("{ConfigProperty.Name} {Value}")]
	public class ExportValue {
		#region Propiedades internas

		/// <summary>
		/// Nombres (<see cref="DisplayNameAttribute.DisplayName"/>) de las propiedades de configuración, por nombre de propiedad.
		/// Se carga solo cuando se solicita <see cref="ConfigPropertyDisplayName"/>.
		/// </summary>
		private static Dictionary<string, string> ConfigPropertyDisplayNameCache;
		#endregion

		#region Constructores públicos

		/// <param name="employee">Clase de la cual se está exportando la información.</param>
		/// <param name="configProperty">Categoría de la información que representa <paramref name="value"/>, por ejemplo días de vacaciones, valor de número de anuncio o valor de excepción.</param>
		/// <param name="configPropertyValue">Valor de configuración asociado a <paramref name="configProperty"/>, por ejemplo el código de la excepción "V - Vacaciones".</param>
		/// <param name="dateTime">Fecha a la cual pertenece la información.</param>
		/// <param name="value">Dato a exportar, por ejemplo <c>true</c> si el día corresponde a vacaciones.</param>
		public ExportValue(DbEmployee employee, PropertyInfo configProperty, object configPropertyValue, DateTime dateTime, object value) {
			Employee = employee;
			ConfigProperty = configProperty;
			ConfigPropertyValue = configPropertyValue;
			Date = dateTime;
			Value = value;
		}
		#endregion

		#region Propiedades públicas

		/// <summary>
		/// Categoría de la información que representa <see cref="Value"/>, por ejemplo días de vacaciones, valor de número de anuncio o valor de excepción.
		/// </summary>
		public PropertyInfo ConfigProperty { get; set; }

		/// <summary>
		/// Nombre (<see cref="DisplayNameAttribute.DisplayName"/>) de <see cref="ConfigProperty"/>.
		/// </summary>
		public string ConfigPropertyDisplayName {
			// The cache is static, so it is keyed by property name and shared by every instance.
			// It is not synchronized.
			get {
				ConfigPropertyDisplayNameCache = ConfigPropertyDisplayNameCache ?? new Dictionary<string, string>();

				if(!ConfigPropertyDisplayNameCache.TryGetValue(ConfigProperty.Name, out var value)) {
					// This throws NullReferenceException if the property has no
					// DisplayNameAttribute.
					value = ConfigProperty.GetCustomAttribute<DisplayNameAttribute>().DisplayName;
					ConfigPropertyDisplayNameCache.Add(ConfigProperty.Name, value);
				}
				return value;
			}
		}

		/// <summary>
		/// Valor de configuración asociado a <see cref="ConfigProperty"/>, por ejemplo el código de la excepción "V - Vacaciones".
		/// </summary>
		public object ConfigPropertyValue { get; set; }

		/// <summary>
		/// Indica si <see cref="SourceDays"/> hace referencia a días diferentes de <see cref="Date"/>.
		/// </summary>
		public bool ContainsSourceDaysRelatedToADifferentDate {
			get {
				var sourceDays = SourceDays;
				if(sourceDays == null) {
					return false;
				}
				// A null SourceDays counts as not referring to other dates.
				return sourceDays.Any(o => o.Date != Date);
			}
		}

		/// <summary>
		/// Fecha a la cual pertenece la información.
		/// </summary>
		public DateTime Date { get; set; }

		/// <summary>
		/// Clase de la cual se está exportando la información.
		/// </summary>
		public DbEmployee Employee { get; set; }

		/// <summary>
		/// Días a los cuales pertenece la información expresada en <see cref="ConfigProperty"/>.
		/// </summary>
		public IEnumerable<ReportDay> SourceDays { get; set; }

		/// <summary>
		/// Dato a exportar, por ejemplo <c>true</c> si el día corresponde a vacaciones.
		/// </summary>
		public object Value { get; set; }
		#endregion
	}
}

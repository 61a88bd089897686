/*
 * Keeps a fixed catalog of tax regime code/name pairs, built once with the type. All exposes the
 * catalog and GetByCode finds an entry by exact code.
 */
using System.Collections.Generic;
using System.Linq;

namespace IxdaTor.TimeAndAttendance.WinForms.CFDI40 {
	
	public class Regime {
		/// <summary>
		/// Codes in this list are unique, so the first match GetByCode finds is the only one.
		/// </summary>
		private static readonly IEnumerable<Regime> all = new Regime[] {
			new Regime("601", "General de Ley Personas Morales"),
			new Regime("603", "Personas Morales con Fines no Lucrativos"),
			new Regime("605", "Sueldos y Salarios e Ingresos Asimilados a Salarios"),
			new Regime("606", "Arrendamiento"),
			new Regime("607", "Régimen de Enajenación o Adquisición de Bienes"),
			new Regime("608", "Demás ingresos"),
			new Regime("610", "Residentes en el Extranjero sin Establecimiento Permanente en México"),
			new Regime("611", "Ingresos por Dividendos (socios y accionistas)"),
			new Regime("612", "Personas Físicas con Actividades Empresariales y Profesionales"),
			new Regime("614", "Ingresos por intereses"),
			new Regime("615", "Régimen de los ingresos por obtención de premios"),
			new Regime("616", "Sin obligaciones fiscales"),
			new Regime("620", "Sociedades Cooperativas de Producción que optan por diferir sus ingresos"),
			new Regime("621", "Incorporación Fiscal"),          
			new Regime("622", "Actividades Agrícolas, Ganaderas, Silvícolas y Pesqueras"),          
			new Regime("623", "Opcional para Grupos de Sociedades"),          
			new Regime("624", "Coordinados"),          
			new Regime("625", "Régimen de las Actividades Empresariales con ingresos a través de Plataformas Tecnológicas"),          
			new Regime("626", "Régimen Simplificado de Confianza"),          
		};

		/// <summary>
		/// Callers get the shared entries, so setting Code or Name on one changes what every later
		/// lookup sees.
		/// </summary>
		public static IEnumerable<Regime> All {
			get {
				return all;
			}
		}

		public Regime(string code, string name) {
			Code = code;
			Name = name;
		}

		public string Code { get; set; }

		public string Name { get; set; }

		/// <summary>
		/// For example, the 606 entry shows as "606 Arrendamiento".
		/// </summary>
		public override string ToString() {
			return Code + " " + Name;
		}

		/// <summary>
		/// Uses ordinal string equality, so a null, padded or unknown code returns null.
		/// </summary>
		public static Regime GetByCode(string code) {
			return All.FirstOrDefault(o => o.Code == code);
		}

	}
}

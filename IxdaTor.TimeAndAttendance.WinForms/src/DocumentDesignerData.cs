/*
 * Exposes employee records from the shared session as a designer data source and supplies
 * localized captions for the source and its fields. The parameterless constructor loads every
 * DbEmployee, while the other wraps a given set of employees. Field captions come from a lazily
 * built static dictionary keyed by member name. Most entries pass through Local.GetString, but the
 * custom field and sorter entries take their names from C.Settings.
 */
using System.Collections.Generic;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Xpo;

using IxdaTor.TimeAndAttendance.Core;
using C = IxdaTor.TimeAndAttendance.Core.Ws;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// Both the rows and the captions describe DbEmployee, so the designer sees employee members
	/// under localized names.
	/// </summary>
	public class DocumentDesignerData : XPCollection, IDisplayNameProvider
	{
		/// <summary>
		/// Builds a collection over all DbEmployee objects in C.Session, with no criteria.
		/// </summary>
		public DocumentDesignerData()
			: base(C.Session, typeof(DbEmployee))
		{
		}

		/// <summary>
		/// Builds the collection from the given employees instead of loading them all from the
		/// session.
		/// </summary>
		public DocumentDesignerData(System.Collections.Generic.IEnumerable<DbEmployee> employees)
			: base(C.Session, C.Session.GetClassInfo<DbEmployee>(), employees)
		{
		}

		/// <summary>
		/// The caption for the data source itself, localized the same way as the field captions.
		/// </summary>
		public string GetDataSourceDisplayName()
		{
			return Local.GetString("Empleado");
		}

		/// <summary>
		/// A static cache, so it is built once and shared by every instance.
		/// </summary>
		private static Dictionary<string, string> _DisplayNameDictionary = null;
		private static Dictionary<string, string> DisplayNameDictionary
		{
			get
			{
				// Built only on first access, so the custom field and sorter names are read from
				// C.Settings at that moment and later changes to those settings do not reach this
				// cache.
				if (_DisplayNameDictionary == null)
				{
					_DisplayNameDictionary = new Dictionary<string, string>
					{
						{ "AdditionalInfo", Local.GetString("Información adicional") },
						{ "Logo", Local.GetString("Logotipo") },
						{ "Web", Local.GetString("Sitio Web") },

						{ "Abilities", Local.GetString("Habilidades") },
						{ "Address2", Local.GetString("Colonia") },
						{ "Age", Local.GetString("Edad") },
						{ "AllowClockInAnyBranch", Local.GetString("Registrar en cualquier sucursal") },
						{ "BirthDate", Local.GetString("Fecha de nacimiento") },
						{ "BloodTypeName", Local.GetString("Tipo de sangre") },
						{ "BodyTypeName", Local.GetString("Constitución física") },
						{ "Branch", Local.GetString("Sucursal") },
						{ "City", Local.GetString("Ciudad") },
						{ "Comments", Local.GetString("Comentarios") },
						{ "Company", Local.GetString("Empresa") },
						{ "Country", Local.GetString("País") },
						{ "CustomField1", C.Settings.CustomFieldName1 },
						{ "CustomField2", C.Settings.CustomFieldName2 },
						{ "CustomField3", C.Settings.CustomFieldName3 },
						{ "CustomField4", C.Settings.CustomFieldName4 },
						{ "CustomField5", C.Settings.CustomFieldName5 },
						{ "Education", Local.GetString("Escolaridad") },
						{ "EMail", Local.GetString("Correo electrónico") },
						{ "EmergencyContact", Local.GetString("Contacto en caso de emergencia") },
						{ "EmploymentBeginDate", Local.GetString("Inicio de relación laboral") },
						{ "FullName", Local.GetString("Nombre completo") },
						{ "GenderName", Local.GetString("Género") },
						{ "HealthIssues", Local.GetString("Estado de salud") },
						{ "Height", Local.GetString("Estatura") },
						{ "LastName", Local.GetString("Apellidos") },
						{ "MobilePhone", Local.GetString("Teléfono móvil") },
						{ "MonthsOfEmployment", Local.GetString("Meses de antigüedad") },
						{ "Name", Local.GetString("Nombre") },
						{ "Nationality", Local.GetString("Nacionalidad") },
						{ "Number", Local.GetString("Número") },
						{ "NumberIn", Local.GetString("Número interior") },
						{ "NumberOut", Local.GetString("Número exterior") },
						{ "OfficePhone", Local.GetString("Teléfono oficina") },
						{ "OtherID", Local.GetString("CURP") },
						{ "Phone", Local.GetString("Teléfono") },
						{ "PhoneExtension1", Local.GetString("Extensión 1") },
						{ "PhoneExtension2", Local.GetString("Extensión 2") },
						{ "Picture", Local.GetString("Fotografía") },
						{ "PostalCode", Local.GetString("Código postal") },
						{ "SocialSecurityNumber", Local.GetString("Número de seguridad social") },
						{ "Sorter1", C.Settings.SorterName1 },
						{ "Sorter2", C.Settings.SorterName2 },
						{ "Sorter3", C.Settings.SorterName3 },
						{ "Sorter4", C.Settings.SorterName4 },
						{ "Sorter5", C.Settings.SorterName5 },
						{ "State", Local.GetString("Estado") },
						{ "Street", Local.GetString("Calle") },
						{ "TaxID", Local.GetString("RFC") },
						{ "TotalYearsOfEmployment", Local.GetString("Años totales de antigüedad") },
						{ "Weight", Local.GetString("Peso") },
					};
				}

				return _DisplayNameDictionary;
			}
		}

		/// <summary>
		/// Only the last element of the accessor path is looked up, so {"Branch", "City"} resolves
		/// to the caption stored under City.
		/// </summary>
		public string GetFieldDisplayName(string[] fieldAccessors)
		{
			// An empty array throws IndexOutOfRangeException and a null array throws
			// NullReferenceException.
			var accessor = fieldAccessors[fieldAccessors.Length - 1];
			string displayName;

			if (DisplayNameDictionary.TryGetValue(accessor, out displayName))
			{
				return displayName;
			}

			// Null means no custom caption for the field. Lookups are case-sensitive because the
			// dictionary uses the default string comparer, so "email" does not match "EMail".
			return null;
		}
	}
}

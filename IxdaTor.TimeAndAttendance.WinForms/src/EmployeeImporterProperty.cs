/*
 * Builds a fixed, static catalogue of the employee fields an Excel import can fill, and says how a
 * cell value for each field is checked and converted. The static constructor registers every field
 * through op in a set order, with its display text and required flag, and fills Translator for the
 * enum-backed fields. Per-field metadata (ExcelType, MaxLength, LimitedRange) is read by
 * reflection on DbEmployee using Name, so each Name must resolve to a DbEmployee member.
 * AcceptedData turns that metadata into a hint for the user, while IsValueInAllowedRange and
 * TranslateValue check and convert values read from cells.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.PayrollExport;
using IxdaTor.Util;
using SizeAttribute = DevExpress.Xpo.SizeAttribute;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Represents an <see cref="Employee"/> field.
    /// </summary>
    [DebuggerDisplay("Name = {Name}, Text = {Text}")]
    public class EmployeeImporterProperty
    {
        static EmployeeImporterProperty()
        {
            // All starts as a List so that op can cast it and append; the order of the op calls
            // below is the order in which All yields the fields.
            All = new List<EmployeeImporterProperty>();

            // Only Number, Name and ScheduleAssignments pass true for required; every other field
            // takes the default false.
            op("Number", Local.GetString("Número"), true);
            op("Name", Local.GetString("Nombre"), true);
            op("LastName", Local.GetString("Apellidos"));
            op("Password", Local.GetString("Contraseña"));
            op("ScheduleAssignments", Local.GetString("Horario"), true);
            op("PolicyAssignments", Local.GetString("Políticas"));

            // Registers five sorter fields whose display text is the configured sorter name in
            // angle brackets.
            for (int i = 1; i <= 5; i++)
                op(DbEmployee.GetSorterPropertyName(i), "<" + Ws.Settings.SorterName(i) + ">");

            op("Company", Local.GetString("Empresa"));
            op("Branch", Local.GetString("Sucursal"));
            op("Street", Local.GetString("Calle"));
            op("NumberOut", Local.GetString("No. exterior"));
            op("NumberIn", Local.GetString("No. interior"));
            op("Address2", Local.GetString("Colonia"));
            op("PostalCode", Local.GetString("C.P."));
            op("City", Local.GetString("Municipio"));
            op("State", Local.GetString("Estado"));
            op("Country", Local.GetString("País"));
            op("Phone", Local.GetString("Teléfono domicilio"));
            op("MobilePhone", Local.GetString("Teléfono móvil"));
            op("EMail", Local.GetString("Correo electrónico"));
            op("OfficePhone", Local.GetString("Teléfono oficina"));
            op("PhoneExtension1", Local.GetString("Extensión 1"));
            op("PhoneExtension2", Local.GetString("Extensión 2"));

            // Registers five custom fields whose display text is the configured field name in
            // square brackets.
            for (int i = 1; i <= 5; i++)
                op(DbEmployee.GetCustomFieldPropertyName(i), "[" + Ws.Settings.CustomFieldName(i) + "]");

            op("BirthDate", Local.GetString("Fecha de nacimiento"));
            op("Gender", Local.GetString("Género"));
            // All.Last() is the field registered just above, so these entries belong to Gender; an
            // empty cell text maps to Unspecified.
            All.Last().Translator.Add(String.Empty, Gender.Unspecified);

            // Each other Gender member is keyed by its localized name; Dictionary.Add throws on a
            // duplicate key, which would make the static constructor fail.
            foreach (Gender gender in Enum.GetValues(typeof(Gender)).Cast<Gender>().Where(o => o != Gender.Unspecified))
                All.Last().Translator.Add(Local.GetName(gender), (int)gender);

            op("Nationality", Local.GetString("Nacionalidad"));
            op("SocialSecurityNumber", Local.GetString("Núm. de seguridad social"));
            op("TaxID", Local.GetString("RFC"));
            op("OtherID", Local.GetString("CURP"));
            op("Weight", Local.GetString("Peso"));
            op("Height", Local.GetString("Estatura"));
            op("BloodType", Local.GetString("Tipo de sangre"));
            All.Last().Translator.Add(String.Empty, BloodType.Unspecified);

            foreach (BloodType bloodType in Enum.GetValues(typeof(BloodType)).Cast<BloodType>().Where(o => o != BloodType.Unspecified))
                All.Last().Translator.Add(Local.GetName(bloodType), (int)bloodType);

            op("BodyType", Local.GetString("Constitución"));
            All.Last().Translator.Add(String.Empty, BodyType.Unspecified);

            foreach (BodyType bodyType in Enum.GetValues(typeof(BodyType)).Cast<BodyType>().Where(o => o != BodyType.Unspecified))
                All.Last().Translator.Add(Local.GetName(bodyType), (int)bodyType);

            op("HealthIssues", Local.GetString("Estado de salud"));
            op("Education", Local.GetString("Escolaridad"));
            op("Abilities", Local.GetString("Habilidades"));
            op("Comments", Local.GetString("Comentarios"));
            op("EmergencyContact", Local.GetString("Contacto emergencia"));
            // These dotted names reach into PayrollSettings; MaxLength treats any name whose first
            // segment is "PayrollSettings" as having no length limit.
            op("PayrollSettings.NOI.EmployeeIdentifier", "Clave de trabajador " + Payroll.GetSoftwareName(typeof(PayrollNOI)));
            op("PayrollSettings.CONTPAQiNominas.EmployeeIdentifier", "Clave de trabajador " + Payroll.GetSoftwareName(typeof(PayrollCONTPAQiNominas)));
            op("EmploymentBeginDate", Local.GetString("Fecha de ingreso"));
            op("TimeClockStartDate", Local.GetString("Inicio de registros en reloj checador"));
            op("VisibleInTimeClock", Local.GetString("Registros visibles software reloj checador"));

            All = All.AsEnumerable();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeImporterProperty"/> class.
        /// </summary>
        /// <param name="name"><see cref="EmployeeImporterProperty"/> object to be set to <see cref="Name"/> property.</param>
        public EmployeeImporterProperty(String name)
        {
            // Translator stays empty unless entries are added after construction, as the static
            // constructor does for Gender, BloodType and BodyType.
            Translator = new Dictionary<String, Object>();
            Name = name;
        }

        /// <summary>
        /// Instances of the <see cref="EmployeeImporterProperty"/>.
        /// </summary>
        public static IEnumerable<EmployeeImporterProperty> All { get; }

        /// <summary>
        /// Gets a <see cref="String"/> with the description of the formats that are available for the user.
        /// </summary>
        public String AcceptedData
        {
            get
            {
                // Joins the quoted translator keys with ", "; an empty key adds no text, and when
                // it comes first no separator is added for it either. Keys "", "A", "B" give
                // "\"A\", \"B\"" inside the "Texto {0}" message.
                String acceptedData = String.Empty;

                if (Translator.Any())
                {
                    foreach (String key in Translator.Keys)
                    {
                        acceptedData += acceptedData.IsEmptyOrNull() ? String.Empty : ", ";

                        if (!key.IsEmptyOrNull())
                            acceptedData = acceptedData + "\"" + key + "\"";
                    }

                    acceptedData = Local.GetString("Texto {0}", acceptedData);
                }
                else if (ExcelType == typeof(DateTime))
                {
                    // Casts the range bounds to DateTime, so a date field's AllowedRangeAttribute
                    // must hold DateTime values.
                    acceptedData = Local.GetString("Fecha entre {0} y {1}", ((DateTime)LimitedRange.MinValue).ToLongDateString(), ((DateTime)LimitedRange.MaxValue).ToLongDateString());
                }
                else if (ExcelType == typeof(bool))
                {
                    acceptedData = Local.GetString("Valor booleano VERDADERO o FALSO");
                }
                else if (ExcelType == typeof(String))
                {
                    // Int32.MaxValue comes from MaxLength for PayrollSettings fields, which are
                    // described only as plain text.
                    acceptedData = MaxLength == Int32.MaxValue ? Local.GetString("Texto") : Local.GetString("Texto de hasta {0} caracteres", MaxLength);
                }
                else if (ExcelType == typeof(Int32))
                {
                    acceptedData = Local.GetString("Número entero entre {0} y {1}", LimitedRange.MinValue, LimitedRange.MaxValue);
                }
                else if (ExcelType == typeof(Single))
                {
                    acceptedData = Local.GetString("Número decimal entre {0} y {1}", LimitedRange.MinValue, LimitedRange.MaxValue);
                }

                // Compares names after TrimEndDigits, so one test covers every sorter field, and
                // it replaces whatever text the type branches built with the size of
                // DbSorter.Name.
                if (Name.TrimEndDigits() == "Sorter1".TrimEndDigits())
                {
                    acceptedData = Local.GetString("Texto de hasta {0} caracteres", typeof(DbSorter).GetAttributeOfMember<SizeAttribute>("Name").Size);
                }
                else if (Name == "LastName")
                {
                    // LastName and Password append a note to the type-based text; the branches
                    // after them replace it, because those cells hold the name of an existing
                    // record.
                    acceptedData += Local.GetString("; si no se provee entonces se determinará automáticamente usando el campo \"Nombre\"");
                }
                else if (Name == "Password")
                {
                    acceptedData += Local.GetString("; si no se provee entonces se asignará el mismo valor que el campo \"Número\"");
                }
                else if (Name == "ScheduleAssignments")
                {
                    acceptedData = Local.GetString("Nombre de uno de los horarios tal y como como fue registrado en {0}", Product.Name);
                }
                else if (Name == "PolicyAssignments")
                {
                    acceptedData = Local.GetString("Nombre de uno de los conjuntos de políticas tal y como como fue registrado en {0}", Product.Name);
                }
                else if (Name == "Company")
                {
                    acceptedData = Local.GetString("Nombre de una de las empresas tal y como como fue registrada en {0}", Product.Name);
                }
                else if (Name == "Branch")
                {
                    acceptedData = Local.GetString("Nombre de una de las sucursales tal y como como fue registrada en {0}", Product.Name);
                }

                return acceptedData;
            }
        }

        /// <summary>
        /// Gets a type of object that can be read in the Excel.
        /// </summary>
        public Type ExcelType
        {
            get
            {
                // Reference properties and assignment collections are read from the sheet as text,
                // the name of the related record, so their Excel type is String.
                var propertyInfo = (PropertyInfo)typeof(DbEmployee).GetMemberEx(Name);

                if (propertyInfo.PropertyType.Is<PersistentObject>() ||
                    propertyInfo.PropertyType.Is<IAssignmentsWithSession>())
                {
                    return typeof(String);
                }

                return propertyInfo.PropertyType;
            }
        }

        /// <summary>
        /// Gets the minimum and maximum values allowed to an <see cref="Employee"/> property.
        /// </summary>
        public AllowedRangeAttribute LimitedRange { get { return typeof(DbEmployee).GetAttributeOfMember<AllowedRangeAttribute>(Name); } }

        /// <summary>
        /// Gets the maximum length of the field.
        /// </summary>
        public Int32 MaxLength
        {
            get
            {
                // Dotted payroll names are answered here before the lookup below, which only
                // matches top-level property names and would make Single throw for them.
                if (Name.Split('.')[0] == "PayrollSettings")
                    return Int32.MaxValue;

                // Single throws InvalidOperationException unless exactly one public DbEmployee
                // property has this exact Name.
                var type = typeof(DbEmployee).GetProperties().Single(o => o.Name == Name).PropertyType;

                // For reference and assignment fields the cell holds the related record's name, so
                // the limit is taken from that entity's Name size.
                if (type == typeof(AssignmentsWithSession<ScheduleAssignment>))
                    return typeof(DbSchedule).GetAttributeOfMember<SizeAttribute>("Name").Size;

                if (type == typeof(AssignmentsWithSession<PolicyAssignment>))
                    return typeof(DbPolicy).GetAttributeOfMember<SizeAttribute>("Name").Size;

                if (type == typeof(DbSorter))
                    return typeof(DbSorter).GetAttributeOfMember<SizeAttribute>("Name").Size;

                if (type == typeof(DbCompany))
                    return typeof(DbCompany).GetAttributeOfMember<SizeAttribute>("Name").Size;

                if (type == typeof(DbBranch))
                    return typeof(DbBranch).GetAttributeOfMember<SizeAttribute>("Name").Size;

                // MaxLengthAttribute wins over SizeAttribute; with neither, 0 is returned, and
                // IsValueInAllowedRange then accepts only null or empty strings for that field.
                if (typeof(DbEmployee).IsAttributeOfMemberDefined<MaxLengthAttribute>(Name))
                    return typeof(DbEmployee).GetAttributeOfMember<MaxLengthAttribute>(Name).MaxLength;

                if (typeof(DbEmployee).IsAttributeOfMemberDefined<SizeAttribute>(Name))
                    return typeof(DbEmployee).GetAttributeOfMember<SizeAttribute>(Name).Size;

                return 0;
            }
        }

        /// <summary>
        /// Gets the name of the underlying property through reflection.
        /// </summary>
        public String Name { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the property must be included in the Excel.
        /// </summary>
        public Boolean Required { get; private set; }

        /// <summary>
        /// Gets the display text of this instance.
        /// </summary>
        public String Text { get; private set; }

        /// <summary>
        /// Gets the key-value collection to translate and verify properties.
        /// </summary>
        public IDictionary<String, Object> Translator { get; private set; }

        /// <summary>
        /// Gets the properties associated to the sorters.
        /// </summary>
        /// <returns>Instances of the <see cref="EmployeeImporterProperty"/>.</returns>
        public static IEnumerable<EmployeeImporterProperty> GetSorters()
        {
            // Rebuilds the sorter names the same way as the static constructor; the result keeps
            // the order of All.
            var sortersPropertyNames = new List<String>();

            for (int i = 1; i <= 5; i++)
                sortersPropertyNames.Add(DbEmployee.GetSorterPropertyName(i));

            return All.Where(o => sortersPropertyNames.Contains(o.Name));
        }

        /// <summary>
        /// Determines whether this instance holds a value within the allowed range of values.
        /// </summary>
        /// <param name="value">Value to evaluate.</param>
        /// <returns>True if <paramref name="value"/> is within the allowed range of values, otherwise false.</returns>
        public Boolean IsValueInAllowedRange(Object value)
        {
            // Enum fields are checked first against every defined member by underlying Int32, so
            // value must unbox to Int32.
            if (ExcelType.IsEnum)
                return Enum.GetValues(ExcelType).Cast<Int32>().Contains((Int32)value);

            // Integer values are bounded inclusively by LimitedRange; with a range of 0 to 300, a
            // value of 300 passes and 301 fails.
            if (value is Int32)
            {
                Int32 intValue = (Int32)value;
                return intValue >= (Int32)LimitedRange.MinValue && intValue <= (Int32)LimitedRange.MaxValue;
            }

            // Single values are bounded inclusively the same way, so the attribute bounds must be
            // Single for these casts to succeed.
            if (value is Single)
            {
                Single floatValue = (Single)value;
                return floatValue >= (Single)LimitedRange.MinValue && floatValue <= (Single)LimitedRange.MaxValue;
            }

            // Values that are not strings, such as DateTime or bool, end here with strValue null
            // and pass; "abcd" fails when MaxLength is 3.
            String strValue = value as String;
            return strValue == null || strValue.Length <= MaxLength;
        }

        /// <summary>
        /// Converts a <see cref="String"/> representing a property value into an <see cref="Object"/>.
        /// </summary>
        /// <param name="value"><see cref="String"/> to be converted.</param>
        /// <returns>An <see cref="Object"/> prepared for write it into the user's <see cref="Employee"/> object.</returns>
        public Object TranslateValue(String value)
        {
            // Keys are matched without regard to case; Single throws if no key matches, or if more
            // than one does, and a null entry value is turned into InvalidCastException.
            Object translatedValue = Translator.Single(o => o.Key.EqualsIgnoreCase(value)).Value;

            if (translatedValue == null)
                throw new InvalidCastException();

            return translatedValue;
        }

        /// <summary>
        /// Appends a new field to All with its display text and required flag; the cast works only
        /// while All still refers to the List created in the static constructor.
        /// </summary>
        internal static void op(String name, String text, bool required = false)
        {
            var op = new EmployeeImporterProperty(name) { Text = text, Required = required };
            ((List<EmployeeImporterProperty>)All).Add(op);
        }
    }
}

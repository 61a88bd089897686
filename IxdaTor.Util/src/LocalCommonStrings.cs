using System.Collections.Generic;

namespace IxdaTor.Util
{
	/// <summary>
	/// Define constantes de cadenas comunes.
	/// </summary>
	public static class CommonStrings
	{
		/// <summary>
		/// Obtiene la cadena "&Cancelar".
		/// </summary>
		public static string CancelButton
		{
			// The ampersand marks the access key for the next letter, so the button can be
			// triggered with Alt plus that letter.
			get { return LocalBase.GetString("&Cancelar"); }
		}

		/// <summary>
		/// Obtiene la cadena "&Cerrar".
		/// </summary>
		public static string CloseButton
		{
			get { return LocalBase.GetString("&Cerrar"); }
		}

		/// <summary>
		/// Obtiene la cadena "&Aceptar".
		/// </summary>
		public static string OKButton
		{
			get { return LocalBase.GetString("&Aceptar"); }
		}

		/// <summary>
		/// Obtiene la cadena "El campo \"{0}\" tiene un valor no admitido.".
		/// </summary>
		/// <param name="fieldName"></param>
		public static string GetInvalidValueWarning(string fieldName)
		{
			// The field name fills the {0} placeholder, so the text must keep exactly one
			// placeholder or string.Format will fail.
			return LocalBase.GetString("El campo \"{0}\" tiene un valor no admitido.", fieldName);
		}

		/// <summary>
		/// Obtiene la cadena "El campo \"{0}\" no debe estar vacío.".
		/// </summary>
		/// <param name="fieldName"></param>
		public static string GetZeroLengthWarning(string fieldName)
		{
			return LocalBase.GetString("El campo \"{0}\" no debe estar vacío.", fieldName);
		}

		/// <summary>
		/// Obtiene la cadena "Ya existe otro registro con el mismo valor para el campo \"{0}\".".
		/// </summary>
		/// <param name="fieldName"></param>
		public static string GetNotUniqueWarning(string fieldName)
		{
			// The field name is inserted with the current culture, and the doubled quotes in the
			// literal become quotes around the name.
			return LocalBase.GetString("Ya existe otro registro con el mismo valor para el campo \"{0}\".", fieldName);
		}

		/// <summary>
		/// Obtiene la cadena "Error de coincidencia de contraseña.".
		/// </summary>
		public static string PasswordMismatchWarning
		{
			get { return LocalBase.GetString("Error de coincidencia de contraseña."); }
		}

		/// <summary>
		/// Obtiene la cadena "La contraseña es demasiado corta.".
		/// </summary>
		public static string PasswordTooShortWarning
		{
			get { return LocalBase.GetString("La contraseña es demasiado corta."); }
		}

		/// <summary>
		/// Obtiene la cadena "Sí".
		/// </summary>
		public static string Yes
		{
			get { return LocalBase.GetString("Sí"); }
		}

		/// <summary>
		/// Obtiene la cadena "No".
		/// </summary>
		public static string No
		{
			get { return LocalBase.GetString("No"); }
		}

		/// <summary>
		/// Returned through GetString like the other texts, so an escaped "\n" in it would become a
		/// real line break.
		/// </summary>
		public static string Unspecified
		{
			get { return LocalBase.GetString("No especificado"); }
		}

		/// <summary>
		/// Obtiene la cadena ",".
		/// </summary>
		public const string Comma = ",";

		/// <summary>
		/// These separators are constants rather than localized texts, so they are compiled into
		/// callers and never pass through GetString.
		/// </summary>
		public const string QuestionMark = "?";
		public const string Space = " ";
		public const string Tab = "\t";

		/// <summary>
		/// Obtiene la cadena "Error.".
		/// </summary>
		public static string Error { get { return LocalBase.GetString("Error."); } }
	}

	/// <summary>
	/// Unicode symbols for use in interface text; every constant here fits in a single UTF-16 char.
	/// </summary>
	public static class SpecialChars
	{
		public static IEnumerable<char> GetAll()
		{
			// DownwardsArrow and EnSpace are not included here, so callers of GetAll never receive
			// them.
			return new [] { AlmostEqualTo, BlackFlag, HairSpace, BallotX, CheckMark, HotBeverage, LeftRightArrow, LeftwardsArrow, LeftwardsDoubleArrow, ReturnSymbol, RightwardsArrow, RightwardsDoubleArrow, Subscript2, Subscript3, WarningSign };
		}

		/// <summary>
		/// Obtiene el carácter '≈'.
		/// </summary>
		public const char AlmostEqualTo = '≈';

		/// <summary>
		/// Obtiene el carácter '✗'.
		/// </summary>
		public const char BallotX = '✗';

		/// <summary>
		/// Obtiene el carácter '⚑'.
		/// </summary>
		public const char BlackFlag = '⚑';

		/// <summary>
		/// Obtiene el carácter '✓'.
		/// </summary>
		public const char CheckMark = '✓';

		/// <summary>
		/// Obtiene el carácter '↓'.
		/// </summary>
		public const char DownwardsArrow = '↓';

		/// <summary>
		/// Obtiene el carácter '\u2002'.
		/// </summary>
		public const char EnSpace = '\u2002';

		/// <summary>
		/// Obtiene el carácter '\u200A'.
		/// </summary>
		public const char HairSpace = '\u200A';

		/// <summary>
		/// Obtiene el carácter '☕'.
		/// </summary>
		public const char HotBeverage = '☕';

		/// <summary>
		/// Obtiene el carácter '↔'.
		/// </summary>
		public const char LeftRightArrow = '↔';

		/// <summary>
		/// Obtiene el carácter '←'.
		/// </summary>
		public const char LeftwardsArrow = '←';

		/// <summary>
		/// Obtiene el carácter '⇐'.
		/// </summary>
		public const char LeftwardsDoubleArrow = '⇐';

		/// <summary>
		/// Obtiene el carácter '⏎'.
		/// </summary>
		public const char ReturnSymbol = '⏎';

		/// <summary>
		/// Obtiene el carácter '→'.
		/// </summary>
		public const char RightwardsArrow = '→';

		/// <summary>
		/// Obtiene el carácter '⇒'.
		/// </summary>
		public const char RightwardsDoubleArrow = '⇒';

		/// <summary>
		/// Obtiene el carácter '₂'.
		/// </summary>
		public const char Subscript2 = '₂';

		/// <summary>
		/// Obtiene el carácter '₃'.
		/// </summary>
		public const char Subscript3 = '₃';

		/// <summary>
		/// Obtiene el carácter '⚠'.
		/// </summary>
		public const char WarningSign = '⚠';
	}
}

using System;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace IxdaTor.Util
{
	/// <summary>
	/// Define la configuración regional de la aplicación y la obtención de cadenas localizadas.
	/// </summary>
	public abstract class LocalBase
	{
		public const string CurrencyEUR = "EUR";
		public const string CurrencyMXN = "MXN";
		public const string CurrencyUSD = "USD";
		public const string LanguageEN = "en";
		public const string LanguageES = "es";

		private static bool Initialized;

		protected LocalBase()
		{
		}

		/// <summary>
		/// Obtiene la referencia cultural de México.
		/// </summary>
		public static CultureInfo MXCultureInfo { get; } = CultureInfo.GetCultureInfo("es-MX");

		/// <summary>
		/// Obtiene el nombre del administrador según el idioma actual.
		/// </summary>
		public static string AdministratorName
		{
			// SingleOrDefault throws if two entries share the current language; when no entry
			// matches, the default name is used.
			get { return (LocalAdmin.All.SingleOrDefault(o => o.Language == Language) ?? LocalAdmin.Default).Name; }
		}

		public static Country Country { get; private set; }

		public static CultureInfo CustomCulture { get; private set; }

		public static string Language { get; private set; }

		public static int LanguageCode
		{
			// Fixed value regardless of Language or Country.
			get { return 10; }
		}

		public static string MediumDateFormatString
		{
			get { return "dddd d MMMM yyyy"; }
		}

		public static string MediumSmallDateFormatString
		{
			get { return "ddd d MMM yyyy"; }
		}

		public static string NumberDecimalSeparator
		{
			get { return Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator; }
		}

		/// <summary>
		/// Devuelve la fecha larga sin el año.
		/// </summary>
		public static string GetLongDateWithoutYear(DateTime date)
		{
			string format;
			if (Language == LanguageES)
				format = "dddd d' de 'MMMM";
			else
				throw new NotSupportedException();

			// Always formats with the es-MX culture, so month and day names are in Spanish
			// whatever the thread culture is.
			return date.ToString(format, MXCultureInfo);
		}

		/// <summary>
		/// Devuelve la cadena especificada sustituyendo los saltos de línea.
		/// </summary>
		/// <exception cref="ArgumentNullException"><paramref name="text" /> es nulo.</exception>
		public static string GetString(string text)
		{
			if (text == null)
				throw new ArgumentNullException("text");

			// Replaces the two-character sequence backslash-n, not an existing line feed, so texts
			// can carry escaped line breaks.
			return text.Replace("\\n", Environment.NewLine);
		}

		/// <summary>
		/// Devuelve la cadena con formato especificada sustituyendo los saltos de línea.
		/// </summary>
		public static string GetString(string format, params object[] args)
		{
			// Arguments are formatted with the thread culture before the line breaks are replaced,
			// so a "\n" coming from an argument is also converted.
			return GetString(string.Format(CultureInfo.CurrentCulture, format, args));
		}

		public static void Initialize(Thread thread, Country country, string language)
		{
			// Initialization may happen only once per process; a second call throws before
			// anything is changed.
			if (Initialized)
				throw new InvalidOperationException("Already initialized");

			// The culture is set up before Country and Language, and the Initialized flag is set
			// last, so if culture setup throws a later call may try again.
			InitializeCulture(thread);
			Country = country;
			Language = language;
			Initialized = true;
		}

		/// <summary>
		/// Ajusta los formatos de fecha y hora de la referencia cultural del subproceso especificado.
		/// </summary>
		/// <exception cref="ArgumentNullException"><paramref name="thread" /> es nulo.</exception>
		public static void InitializeCulture(Thread thread)
		{
			if (thread == null)
				throw new ArgumentNullException("thread");

			bool changed = false;
			// A new CultureInfo is built from the thread culture's name because a cached culture
			// would be read-only and its patterns could not be set.
			CustomCulture = new CultureInfo(thread.CurrentCulture.Name);

			if (CustomCulture.Name == "es-MX" || CustomCulture.Name == "es-ES")
			{
				CustomCulture.DateTimeFormat.LongDatePattern = CustomCulture.DateTimeFormat.LongDatePattern.Replace(",", string.Empty);
				changed = true;
			}

			if (CustomCulture.Name == "es-ES")
			{
				// es-ES takes the Mexican short time pattern, which the following step may then
				// turn from "hh:mm" into "h:mm".
				CustomCulture.DateTimeFormat.ShortTimePattern = MXCultureInfo.DateTimeFormat.ShortTimePattern;
				changed = true;
			}

			// Removes the leading zero from the hour, so 09:05 becomes 9:05.
			if (CustomCulture.DateTimeFormat.ShortTimePattern.Contains("hh:mm"))
			{
				CustomCulture.DateTimeFormat.ShortTimePattern = CustomCulture.DateTimeFormat.ShortTimePattern.Replace("hh:mm", "h:mm");
				changed = true;
			}

			// Both designators are forced to lowercase "am" and "pm" for every culture, not only
			// the Spanish ones.
			if (CustomCulture.DateTimeFormat.AMDesignator != "am" || CustomCulture.DateTimeFormat.PMDesignator != "pm")
			{
				CustomCulture.DateTimeFormat.AMDesignator = "am";
				CustomCulture.DateTimeFormat.PMDesignator = "pm";
				changed = true;
			}

			if (CustomCulture.DateTimeFormat.LongTimePattern.Contains("hh:mm"))
			{
				CustomCulture.DateTimeFormat.LongTimePattern = CustomCulture.DateTimeFormat.LongTimePattern.Replace("hh:mm", "h:mm");
				changed = true;
			}

			// Day numbers lose their leading zero in long dates, for example " dd'" becomes " d'".
			if (CustomCulture.DateTimeFormat.LongDatePattern.Contains(" dd'"))
			{
				CustomCulture.DateTimeFormat.LongDatePattern = CustomCulture.DateTimeFormat.LongDatePattern.Replace(" dd'", " d'");
				changed = true;
			}

			// The thread keeps its original culture when nothing was changed, yet CustomCulture is
			// still set to the copy.
			if (changed)
			{
				thread.CurrentCulture = CustomCulture;
				thread.CurrentUICulture = CustomCulture;
			}
		}
	}
}

/*
 * Defines what every report field shares: a path of reflected properties from a source type to one
 * value, captions, an optional rater and display metadata. Create builds an instance of the
 * derived type, resolves the name parts against SourceType into PropertyPath, and fills captions
 * with fallbacks; GetValue then walks that path on a source object. DataFormatString is read from
 * attributes on the static property holding the instance, which PropertyInfo finds by equality. So
 * each field must sit in exactly one public static property of its own class.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace IxdaTor.TimeAndAttendance.Core {
	[System.Diagnostics.DebuggerDisplay ("{Identifier}")]
	public abstract class ReportField : ICloneable {
		public const string DATE = "DATE";
		public const string TIME = "TIME";
		/// <summary>
		/// Caches the DisplayFormat string. An empty string, not null, marks a missing attribute,
		/// so the reflection lookup runs only once.
		/// </summary>
		string _DataFormatString;
		/// <summary>
		/// Set once in Create. Entry 0 is a property of SourceType, and each later entry is a
		/// property of the previous entry's type.
		/// </summary>
		PropertyInfo[] PropertyPath;
		public string Caption { get; protected set; }

		public string DataFormatString {
			get {
				if (_DataFormatString == null) {
					var displayFormatAttribute = (DisplayFormatAttribute)PropertyInfo.GetCustomAttribute (typeof(DisplayFormatAttribute));
					_DataFormatString = displayFormatAttribute == null ? string.Empty : displayFormatAttribute.DataFormatString;
				}

				return _DataFormatString;
			}
		}

		public ReportFieldFlags Flags {
			get { return ReportFieldSettingsAttribute.GetFlags (this); }
		}

		public string Identifier { get; protected set; }
		public string LongCaption { get; protected set; }

		public PropertyInfo PropertyInfo {
			get {
				var bindingFlags = BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly;

				// Single throws if no public static property of the runtime type holds this
				// instance, as with a field made by Create but never stored, or if two properties
				// hold it.
				return GetType ()
					.GetProperties (bindingFlags)
					.Single (o => o.GetValue (null).Equals (this));
			}
		}

		public ReportFieldRater Rater { get; protected set; }
		public string ShortCaption { get; protected set; }

		public abstract Type SourceType { get; }
		
		public Type ValueType { get; protected set; }

		/// <summary>
		/// These overloads only forward to the five-argument Create. Those without a rater pass
		/// their first string as longCaption, so shortName and monitorShortName end up as
		/// LongCaption and Caption.
		/// </summary>
		public static TGenericReportField Create<TGenericReportField> (string[] nameParts) where TGenericReportField : ReportField {
			return Create<TGenericReportField> (nameParts, null, null, null, null);
		}

		public static TGenericReportField Create<TGenericReportField> (string[] nameParts, string shortName) where TGenericReportField : ReportField {
			return Create<TGenericReportField> (nameParts, null, shortName, null, null);
		}

		public static TGenericReportField Create<TGenericReportField> (string[] nameParts, string shortName,
		                                                               string monitorShortName) where TGenericReportField : ReportField {
			return Create<TGenericReportField> (nameParts, null, shortName, monitorShortName, null);
		}

		public static TGenericReportField Create<TGenericReportField> (string[] nameParts, string longCaption, string caption,
		                                                               string shortCaption) where TGenericReportField : ReportField {
			return Create<TGenericReportField> (nameParts, null, longCaption, caption, shortCaption);
		}

		public static TGenericReportField Create<TGenericReportField> (string[] nameParts, ReportFieldRater rating) where TGenericReportField : ReportField {
			return Create<TGenericReportField> (nameParts, rating, null, null, null);
		}

		public static TGenericReportField Create<TGenericReportField> (string[] nameParts, ReportFieldRater rating,
		                                                               string longCaption) where TGenericReportField : ReportField {
			return Create<TGenericReportField> (nameParts, rating, longCaption, null, null);
		}

		public static TGenericReportField Create<TGenericReportField> (string[] nameParts, ReportFieldRater rating, string longCaption,
		                                                               string caption) where TGenericReportField : ReportField {
			return Create<TGenericReportField> (nameParts, rating, longCaption, caption, null);
		}

		public static TGenericReportField Create<TGenericReportField> (string[] nameParts, ReportFieldRater rating, string longCaption,
		                                                               string caption, string shortCaption) where TGenericReportField : ReportField {
			if (nameParts == null)
				throw new ArgumentNullException (nameof (nameParts));

			// Activator.CreateInstance needs a public parameterless constructor on the derived
			// type.
			var reportField = (TGenericReportField)Activator.CreateInstance (typeof(TGenericReportField));
			reportField.Rater = rating;
			reportField.LongCaption = longCaption;
			// Caption falls back to LongCaption and ShortCaption to Caption: given only a
			// longCaption "X", all three captions are "X".
			reportField.Caption = caption ?? reportField.LongCaption;
			reportField.ShortCaption = shortCaption ?? reportField.Caption;

			PropertyInfo propertyInfo = null;
			var propertyInfos = new System.Collections.Generic.List<PropertyInfo> ();

			foreach (var name in nameParts) {
				// The first name is looked up on SourceType and each later one on the type of the
				// property just found. An empty nameParts leaves propertyInfo null, and the
				// ValueType line then throws.
				propertyInfo = propertyInfo == null
					? reportField.SourceType.GetProperty (name)
					: propertyInfo.PropertyType.GetProperty (name);

				propertyInfos.Add (propertyInfo);
			}

			reportField.PropertyPath = propertyInfos.ToArray ();
			reportField.ValueType = propertyInfo.PropertyType;
			// Example: { "ScheduleForTheDay", "MealEnd" } gives Identifier
			// "ScheduleForTheDay.MealEnd".
			reportField.Identifier = string.Join (".", nameParts);

			return reportField;
		}

		/// <summary>
		/// Returns the same instance, so a clone still equals the static property value that
		/// PropertyInfo matches against.
		/// </summary>
		public object Clone () {
			return this;
		}

		public ReportFieldRatings GetRating (object value) {
			// Without a rater every value rates Neutral. Otherwise value must implement
			// IComparable or the cast throws, and a null value is passed on as null.
			return Rater == null ? ReportFieldRatings.Neutral : Rater.GetRating ((IComparable)value);
		}

		public object GetValue (object source) {
			var value = source;

			foreach (var propertyPathMember in PropertyPath) {
				// A null at any step ends the walk and is returned, so a missing intermediate
				// object yields null rather than an exception.
				value = propertyPathMember.GetValue (value);

				if (value == null)
					break;
			}

			return value;
		}

		public override string ToString () {
			// LongCaption is null for fields created without captions, so ToString can return
			// null.
			return LongCaption;
		}
	}
}

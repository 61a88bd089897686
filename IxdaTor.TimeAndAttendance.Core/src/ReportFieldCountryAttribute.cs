/*
 * Tags a static ReportField property with the country it applies to. IsCountryCompatible checks a
 * field against a requested country by finding that property through reflection, and it caches the
 * country found for each field in a static dictionary, so reflection runs once per field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ReportFieldCountryAttribute: Attribute
    {
        #region Constructors

        public ReportFieldCountryAttribute(Country country)
        {
            this.Country = country;
        }

        #endregion

        #region Public properties

        public Country Country
        {
            get;
        }

        #endregion

        #region Public methods

        #region Static methods

        public static bool IsCountryCompatible(ReportField reportField, Country country)
        {
            if (reportField == null)
            {
                throw new ArgumentNullException(nameof(reportField));
            }

            if (!CountryCache.TryGetValue(reportField, out var reportFieldCountry))
            {
                const BindingFlags bindingFlags = BindingFlags.DeclaredOnly|BindingFlags.Public|BindingFlags.Static;

                // Finds the public static property declared on the field's runtime type whose
                // value equals the field. Single throws when no property matches or more than one
                // does.
                var @property = reportField.GetType().GetProperties(bindingFlags).Single(o =>
                         o.GetValue(null).Equals(reportField));

                // A property without the attribute counts as having the default country.
                reportFieldCountry = (@property.GetCustomAttribute(typeof(ReportFieldCountryAttribute)) as ReportFieldCountryAttribute)?.Country ??
                        default(Country);

                CountryCache.Add(reportField, reportFieldCountry);
            }

            // A field is compatible when it has no country, when its country matches the requested
            // one, or when the requested country is the default. So a field tagged with one
            // country is excluded only when a different specific country is requested.
            return reportFieldCountry == default(Country) || reportFieldCountry == country || country == default(Country);
        }

        #endregion
        #endregion

        #region Fields

        private static readonly IDictionary<ReportField, Country> CountryCache;

        #endregion

        #region Constructors

        static ReportFieldCountryAttribute()
        {
            CountryCache = new Dictionary<ReportField, Country>();
        }

        #endregion
    }
}

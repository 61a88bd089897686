/*
 * Tags a ReportField property with flags. GetFlags reads them through the field's PropertyInfo and
 * caches the result per field in a static dictionary.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace IxdaTor.TimeAndAttendance.Core
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ReportFieldSettingsAttribute: Attribute
    {
        #region Constructors

        public ReportFieldSettingsAttribute(ReportFieldFlags flags)
        {
            this.Flags = flags;
        }

        #endregion

        #region Public properties

        public ReportFieldFlags Flags
        {
            get;
        }

        #endregion

        #region Public methods

        #region Static methods

        public static ReportFieldFlags GetFlags(ReportField reportField)
        {
            if (reportField == null)
            {
                throw new ArgumentNullException(nameof(reportField));
            }

            if (!FlagsCache.TryGetValue(reportField, out var flags))
            {
                // A property without the attribute yields ReportFieldFlags.Default. That default
                // is cached like any other result, so the reflection lookup runs once per field.
                flags = ((reportField.PropertyInfo.GetCustomAttribute(typeof(ReportFieldSettingsAttribute)) as
                        ReportFieldSettingsAttribute)?.Flags) ?? ReportFieldFlags.Default;

                FlagsCache.Add(reportField, flags);
            }

            return flags;
        }
        #endregion
        #endregion

        #region Fields

        private static readonly IDictionary<ReportField, ReportFieldFlags> FlagsCache;

        #endregion

        #region Constructors

        static ReportFieldSettingsAttribute()
        {
            FlagsCache = new Dictionary<ReportField, ReportFieldFlags>();
        }

        #endregion
    }
}

/*
 * Pairs total report fields with day report fields once, by reflection, when this attribute type
 * is first used. The static constructor walks the public static properties declared on
 * TotalReportField and reads this attribute from each. For each one that carries it, it finds the
 * DayReportField property with exactly the stored name and records the two field instances as a
 * pair. GetAssociatedDayReportField then searches that fixed list, while attribute instances only
 * hold the name.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
#endregion

namespace IxdaTor.TimeAndAttendance.Core;

/// <summary>
/// Allows to associate total report fields with day reports.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class AssociatedDayReportFieldAttribute : Attribute
{
    #region Static Members

    /// <summary>
    /// Filled once by the static constructor and never reassigned; it holds one pair for each
    /// annotated TotalReportField property.
    /// </summary>
    private static readonly IEnumerable<(TotalReportField, DayReportField)> ReportFieldCache;

    static AssociatedDayReportFieldAttribute()
    {
        var reportFieldCache = new List<(TotalReportField, DayReportField)>();
        const BindingFlags staticPublicDeclaredOnly = BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly;
        var dayReportFieldProperties = typeof(DayReportField).GetProperties(staticPublicDeclaredOnly);

        foreach (PropertyInfo totalReportFieldProperty in typeof(TotalReportField).GetProperties(staticPublicDeclaredOnly))
        {
            // GetValue(null) reads the static property, which runs TotalReportField's own static
            // initialisation first if it has not run yet.
            var totalReportField = (TotalReportField)totalReportFieldProperty.GetValue(null);
            var associatedDayReportFieldName = totalReportFieldProperty.GetCustomAttribute<AssociatedDayReportFieldAttribute>()?.AssociatedDayReportFieldName;

            if (associatedDayReportFieldName != null)
            {
                // Single throws when no DayReportField property, or more than one, has exactly
                // this name; thrown inside a static constructor it surfaces as a
                // TypeInitializationException on first use of this attribute type.
                var dayReportPropertyInfo = dayReportFieldProperties.Single(o => o.Name == associatedDayReportFieldName);
                var dayReportField = (DayReportField)dayReportPropertyInfo.GetValue(null);
                reportFieldCache.Add((totalReportField, dayReportField));
            }
        }

        ReportFieldCache = reportFieldCache.AsEnumerable();
    }

    /// <summary>
    /// Gets the day report field associated with the specified total report field.
    /// </summary>
    public static DayReportField GetAssociatedDayReportField(TotalReportField totalReportField)
    {
        // A total field without the attribute has no entry, so SingleOrDefault yields the default
        // tuple whose two items are both null.
        var dayAndTotalReportFields = ReportFieldCache.SingleOrDefault(o => o.Item1 == totalReportField);
        var (totalReportFieldOfResult, dayReportFieldOfResult) = dayAndTotalReportFields;

        // Example: a TotalReportField property tagged [AssociatedDayReportField("DelayTime")]
        // returns DayReportField.DelayTime, while an untagged one returns null.
        return totalReportFieldOfResult == null && dayReportFieldOfResult == null
            ? null
            : dayAndTotalReportFields.Item2;
    }
    #endregion

    #region Construction, Initialization, and Destruction

    public AssociatedDayReportFieldAttribute(string associatedDayReportFieldName) =>
        AssociatedDayReportFieldName = associatedDayReportFieldName;
    #endregion

    #region Interface

    /// <summary>
    /// Name of the day report field name associated with the annotated total report field.
    /// </summary>
    public string AssociatedDayReportFieldName { get; }
    #endregion
}

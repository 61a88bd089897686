/*
 * Lists the employee columns a report can show, each a ReportField over DbEmployee built once by
 * Create from a property path. Single-name paths read a DbEmployee property directly, and two-name
 * paths read a property of a related object. GetValue returns null for such a field when the
 * related object is null. Captions come from Local.GetString where they are given, and no field
 * here has a rater.
 */
#region Using Directives

#endregion

namespace IxdaTor.TimeAndAttendance.Core;

/// <summary>
/// Contains fields from <see cref="DbEmployee"/> that are useful for reporting system.
/// </summary>
public class EmployeeReportField : ReportField<DbEmployee>
{
    #region Static Members

    /// <summary>
    /// Identifier is just "Number". With no rater, GetRating returns Neutral for this and every
    /// other employee field.
    /// </summary>
    public static EmployeeReportField Number { get; } = Create<EmployeeReportField>(new[] { nameof(DbEmployee.Number) }, shortName: Local.GetString("Número"));
    public static EmployeeReportField FullName { get; } = Create<EmployeeReportField>(new[] { nameof(DbEmployee.FullName) }, shortName: Local.GetString("Nombre"));
    /// <summary>
    /// Resolves to Company.ShortName, so ValueType is ShortName's type and Identifier is
    /// "Company.ShortName".
    /// </summary>
    public static EmployeeReportField Company { get; } = Create<EmployeeReportField>(new[] { nameof(DbEmployee.Company), nameof(DbEmployee.Company.ShortName) }, shortName: Local.GetString("Empresa"));
    public static EmployeeReportField Branch { get; } = Create<EmployeeReportField>(new[] { nameof(DbEmployee.Branch), nameof(DbEmployee.Branch.Name) }, shortName: Local.GetString("Sucursal"));
    /// <summary>
    /// The Sorter and CustomField fields use the one-argument Create, so LongCaption, Caption and
    /// ShortCaption all stay null and ToString returns null.
    /// </summary>
    public static EmployeeReportField Sorter1 { get; } = Create<EmployeeReportField>(new[] { nameof(DbEmployee.Sorter1), nameof(DbEmployee.Sorter1.Name) });
    public static EmployeeReportField Sorter2 { get; } = Create<EmployeeReportField>(new[] { nameof(DbEmployee.Sorter2), nameof(DbEmployee.Sorter2.Name) });
    public static EmployeeReportField Sorter3 { get; } = Create<EmployeeReportField>(new[] { nameof(DbEmployee.Sorter3), nameof(DbEmployee.Sorter3.Name) });
    public static EmployeeReportField Sorter4 { get; } = Create<EmployeeReportField>(new[] { nameof(DbEmployee.Sorter4), nameof(DbEmployee.Sorter4.Name) });
    public static EmployeeReportField Sorter5 { get; } = Create<EmployeeReportField>(new[] { nameof(DbEmployee.Sorter5), nameof(DbEmployee.Sorter5.Name) });
    public static EmployeeReportField CustomField1 { get; } = Create<EmployeeReportField>(new[] { nameof(DbEmployee.CustomField1) });
    public static EmployeeReportField CustomField2 { get; } = Create<EmployeeReportField>(new[] { nameof(DbEmployee.CustomField2) });
    public static EmployeeReportField CustomField3 { get; } = Create<EmployeeReportField>(new[] { nameof(DbEmployee.CustomField3) });
    public static EmployeeReportField CustomField4 { get; } = Create<EmployeeReportField>(new[] { nameof(DbEmployee.CustomField4) });
    public static EmployeeReportField CustomField5 { get; } = Create<EmployeeReportField>(new[] { nameof(DbEmployee.CustomField5) });
    #endregion
}

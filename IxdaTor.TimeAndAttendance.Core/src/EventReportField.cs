/*
 * Lists the event columns a report can show, as ReportField instances over ReportEvent built once
 * by Create. Each field passes a single caption string, which the shortName overload stores as
 * LongCaption, with Caption and ShortCaption falling back to it.
 */
#region Using Directives

using System.ComponentModel.DataAnnotations;


#endregion

namespace IxdaTor.TimeAndAttendance.Core;

/// <summary>
/// Contains fields from <see cref="ReportEvent"/> that are useful for reporting system.
/// </summary>
public class EventReportField : ReportField<ReportEvent>
{
    #region Static Members

    public static EventReportField Direction { get; } = Create<EventReportField>(new[] { nameof(ReportEvent.Direction) }, Local.GetString("Tipo"));

    /// <summary>
    /// The path is Day, then Date, with the first part written as a literal "Day". DisplayFormat
    /// "DATE" equals ReportField.DATE and is what DataFormatString returns for this field.
    /// </summary>
    [DisplayFormat(DataFormatString = "DATE")]
    public static EventReportField Date { get; } = Create<EventReportField>(new[] { "Day", nameof(ReportEvent.Day.Date) }, Local.GetString("Fecha"));
    public static EventReportField DateTime { get; } = Create<EventReportField>(new[] { nameof(ReportEvent.DateTime) }, Local.GetString("Hora"));
    /// <summary>
    /// Three-level path; GetValue returns null at the first null step, for example for an event
    /// whose CorrespondingEventInDatabase is null.
    /// </summary>
    public static EventReportField CorrespondingEventInDatabaseSourceType { get; } = Create<EventReportField>(new[] { nameof(ReportEvent.CorrespondingEventInDatabase), nameof(ReportEvent.CorrespondingEventInDatabase.Source), nameof(ReportEvent.CorrespondingEventInDatabase.Source.Type) }, Local.GetString("Tipo de origen"));
    // ReSharper disable once StringLiteralTypo
    public static EventReportField SourceIdentifierOrPlace { get; } = Create<EventReportField>(new[] { nameof(ReportEvent.SourceIdentifierOrPlace) }, Local.GetString("Origen"));
    public static EventReportField GeoEventLatitude { get; } = Create<EventReportField>(new[] { nameof(ReportEvent.GeoEvent), nameof(ReportEvent.GeoEvent.Latitude) }, Local.GetString("Latitud"));
    public static EventReportField GeoEventLongitude { get; } = Create<EventReportField>(new[] { nameof(ReportEvent.GeoEvent), nameof(ReportEvent.GeoEvent.Longitude) }, Local.GetString("Longitud"));
    #endregion
}

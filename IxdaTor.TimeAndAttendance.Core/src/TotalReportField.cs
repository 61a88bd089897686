/*
 * Declares the attendance report's fixed set of summary columns as static read-only properties of
 * one class. Each column is built once, by the inherited Create call, when the type is first
 * initialized. Each Create call gets the Report member to read, an optional rater and its labels.
 * The private helpers at the end build those raters. Each helper hands the rater a lambda that
 * works out a margin from the report being rated: the int overload scales by must-work days, the
 * Rate overload stays fixed, the Day helper multiplies days by ShortTime, and the Total helper
 * takes a share of workable time. Every column that carries settings uses the same Chart and
 * ExtendedWidth flags.
 */
using System;
using System.ComponentModel;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core {

  /// <summary>
  /// Each static property below is one summary column of the attendance report. The string array
  /// names the Report member the column reads. The rater, when one is given, marks values as good
  /// or bad. The localized strings that follow run from the full title to shorter labels for
  /// narrower layouts.
  /// </summary>
  [DisplayName( "Total" )]
  public class TotalReportField : ReportField<Report> {

    /// <summary>
    /// Columns tagged with AssociatedDayReportField are tied to the per-day column of the same
    /// meaning. Columns without the tag, such as the rates, have no per-day counterpart.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.IsAbsenceAccordingToConvertDelayOrDelaysInAbsencePolicy ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField AbsenceAccordingToConvertDelayOrDelaysInAbsencePolicyCount { get; } = Create<TotalReportField>(
      new [] { nameof( Report.AbsenceAccordingToConvertDelayOrDelaysInAbsencePolicyCount ) }, CreateReportFieldRater( ReportFieldRatingConditions.BadIfGreater, 0 ),
      Local.GetString( "Faltas por retardo" ) );

    /// <summary>
    /// Like every rated count column here, the test value 0 selects the int overload of
    /// CreateReportFieldRater. The margin therefore grows with the report's must-work days instead
    /// of staying fixed.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.IsAbsence ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField AbsenceCount { get; } = Create<TotalReportField>(
      new [] { nameof( Report.AbsenceCount ) }, CreateReportFieldRater( ReportFieldRatingConditions.BadIfGreater, 0 ),
      Local.GetString( "Faltas" ) );

    /// <summary>
    /// This column reads Report.AbsenceNoPermissionCountRate even though its own name says
    /// AppliedRate. Renaming either member would break the mapping.
    /// </summary>
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField AbsenceNoPermissionAppliedRate { get; } = Create<TotalReportField>(
      new [] { nameof( Report.AbsenceNoPermissionCountRate ) }, CreateReportFieldRater( ReportFieldRatingConditions.BadIfGreater, Rate.Zero ),
      Local.GetString( "Porcentaje de faltas sin permiso" ), Local.GetString( "% faltas sin permiso" ) );

    /// <summary>
    /// Reads only the absences without permission. The rate over the same events is the separately
    /// named AbsenceNoPermissionAppliedRate column above, which reads a differently named Report
    /// member.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.IsAbsenceNoPermission ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField AbsenceNoPermissionCount { get; } = Create<TotalReportField>(
      new [] { nameof( Report.AbsenceNoPermissionCount ) }, CreateReportFieldRater( ReportFieldRatingConditions.BadIfGreater, 0 ),
      Local.GetString( "Faltas sin permiso" ) );

    /// <summary>
    /// No rater is passed, so Create receives the member array followed directly by the single
    /// label. The count of absences covered by a permission is built without a rating.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.IsAbsencePermissionApplied ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField AbsencePermissionAppliedCount { get; } = Create<TotalReportField>( new [] { nameof( Report.AbsencePermissionAppliedCount ) }, Local.GetString( "Faltas con permiso" ) );

    /// <summary>
    /// Rate.Zero selects the Rate overload, so the margin is the fixed ShortRate whatever the
    /// report's size. A report with 2 must-work days and one with 22 get the same margin.
    /// </summary>
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField AbsenceRate { get; } = Create<TotalReportField>(
      new [] { nameof( Report.AbsenceRate ) }, CreateReportFieldRater( ReportFieldRatingConditions.BadIfGreater, Rate.Zero ),
      Local.GetString( "Porcentaje de faltas" ), Local.GetString( "% faltas" ) );

    /// <summary>
    /// Uses the Total helper rather than the Day helper, so its margin follows the report's
    /// WorkableTime instead of its must-work day count. With 40 workable hours and a ShortRate of
    /// 0.05, the margin would be 2 hours.
    /// </summary>
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField AbsenceTime { get; } = Create<TotalReportField>(
      new [] { nameof( Report.AbsenceTime ) }, CreateReportFieldRaterTotal( ReportFieldRatingConditions.BadIfGreater, TimeSpan.Zero ),
      Local.GetString( "Tiempo no laborado por faltas" ), Local.GetString( "Tiempo faltado" ) );

    /// <summary>
    /// Built without a rater, as are other plain counts of days such as MustWorkDayCount further
    /// down.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.IsAttended ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField AttendanceCount { get; } = Create<TotalReportField>(
      new [] { nameof( Report.AttendanceCount ) }, Local.GetString( "Asistencias" ) );

    /// <summary>
    /// Its test value is Rate(1) rather than zero, under the three-way
    /// NeutralIfEqualGoodIfGreaterBadIfLess condition. The Rate overload gives it the fixed
    /// ShortRate margin.
    /// </summary>
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField AttendanceRate { get; } = Create<TotalReportField>(
      new [] { nameof( Report.AttendanceRate ) }, CreateReportFieldRater( ReportFieldRatingConditions.NeutralIfEqualGoodIfGreaterBadIfLess, new Rate( 1 ) ),
      Local.GetString( "Porcentaje de asistencia" ), Local.GetString( "% asistencia" ) );

    /// <summary>
    /// Pairs TimeSpan.Zero with the three-way condition, and the Total helper scales its margin by
    /// WorkableTime. This differs from MealBalanceTime further down, which uses the Day helper
    /// instead.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.BalanceTime ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField BalanceTime { get; } = Create<TotalReportField>(
      new [] { nameof( Report.BalanceTime ) }, CreateReportFieldRaterTotal( ReportFieldRatingConditions.NeutralIfEqualGoodIfGreaterBadIfLess, TimeSpan.Zero ),
      Local.GetString( "Saldo de tiempo" ) );

    /// <summary>
    /// Counts delays overall. The with-permission, without-permission and tolerated delays each
    /// have their own count column below, reading their own Report members.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.IsDelay ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField DelayCount { get; } = Create<TotalReportField>(
      new [] { nameof( Report.DelayCount ) }, CreateReportFieldRater( ReportFieldRatingConditions.BadIfGreater, 0 ),
      Local.GetString( "Retardos" ) );

    /// <summary>
    /// Both the property and the Report member carry "Applied" here, and so does its day field,
    /// IsDelayNoPermissionApplied.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.IsDelayNoPermissionApplied ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField DelayNoPermissionAppliedCount { get; } = Create<TotalReportField>(
      new [] { nameof( Report.DelayNoPermissionAppliedCount ) }, CreateReportFieldRater( ReportFieldRatingConditions.BadIfGreater, 0 ),
      Local.GetString( "Retardos sin permiso" ) );

    /// <summary>
    /// Gets the fixed ShortRate margin from the Rate overload. Every rate column here uses that
    /// margin, however many days the report spans.
    /// </summary>
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField DelayNoPermissionAppliedRate { get; } = Create<TotalReportField>(
      new [] { nameof( Report.DelayNoPermissionAppliedRate ) }, CreateReportFieldRater( ReportFieldRatingConditions.BadIfGreater, Rate.Zero ),
      Local.GetString( "Porcentaje de retardos sin permiso" ), Local.GetString( "% retardos sin permiso" ) );

    /// <summary>
    /// The Day helper sets the margin to must-work days times ShortTime. With 10 days and a
    /// ShortTime of 3 minutes, the margin is 30 minutes.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.DelayNoPermissionTime ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField DelayNoPermissionTime { get; } = Create<TotalReportField>(
      new [] { nameof( Report.DelayNoPermissionTime ) }, CreateReportFieldRaterDay( ReportFieldRatingConditions.BadIfGreater, TimeSpan.Zero ),
      Local.GetString( "Tiempo de retardos sin permiso" ), Local.GetString( "T. retardos sin permiso" ) );

    /// <summary>
    /// Built without a rater, like the other permission-covered counts.
    /// PenaltyPermissionAppliedCount is the only exception.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.IsDelayPermissionApplied ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField DelayPermissionAppliedCount { get; } = Create<TotalReportField>(
      new [] { nameof( Report.DelayPermissionAppliedCount ) }, Local.GetString( "Retardos con permiso" ) );

    /// <summary>
    /// Delay time covered by a permission is built without a rater, while DelayNoPermissionTime and
    /// DelayTime both use the Day helper.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.DelayPermissionTime ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField DelayPermissionTime { get; } = Create<TotalReportField>(
      new [] { nameof( Report.DelayPermissionTime ) },
      Local.GetString( "Tiempo de retardos con permiso" ), Local.GetString( "T. retardos con permiso" ) );

    /// <summary>
    /// Shares the fixed-margin Rate overload. Because the margin does not depend on the report,
    /// changing the test value from Rate.Zero would shift the comparison for every report alike.
    /// </summary>
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField DelayRate { get; } = Create<TotalReportField>(
      new [] { nameof( Report.DelayRate ) }, CreateReportFieldRater( ReportFieldRatingConditions.BadIfGreater, Rate.Zero ),
      Local.GetString( "Porcentaje de retardos" ), Local.GetString( "% retardos" ) );

    /// <summary>
    /// Covers delay time overall. The Day helper gives it the same day-scaled margin as
    /// DelayNoPermissionTime and ToleratedDelayTime.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.DelayTime ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField DelayTime { get; } = Create<TotalReportField>(
      new [] { nameof( Report.DelayTime ) }, CreateReportFieldRaterDay( ReportFieldRatingConditions.BadIfGreater, TimeSpan.Zero ),
      Local.GetString( "Tiempo de retardos" ), Local.GetString( "Tiempo retardos" ) );

    /// <summary>
    /// Built without a rater, so Create gets the member array and then two labels. The second
    /// string is a shorter label, not a rater argument.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.IsDisabilityLeavePermissionApplied ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField DisabilityLeavePermissionAppliedCount { get; } = Create<TotalReportField>(
      new [] { nameof( Report.DisabilityLeavePermissionAppliedCount ) }, Local.GetString( "Ausencias por incapacidad" ), Local.GetString( "Incapacidades" ) );

    /// <summary>
    /// One of only two time columns rated GoodIfGreater through the Day helper. The other is
    /// LateLeaveAttendedTime.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.EarlyEnterAttendedTime ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField EarlyEnterAttendedTime { get; } = Create<TotalReportField>(
      new [] { nameof( Report.EarlyEnterAttendedTime ) }, CreateReportFieldRaterDay( ReportFieldRatingConditions.GoodIfGreater, TimeSpan.Zero ),
      Local.GetString( "Tiempo de entradas tempranas" ), Local.GetString( "T. entradas tempranas" ) );

    /// <summary>
    /// Counts early leaves overall. The early leaves with and without permission have their own
    /// count columns below.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.IsEarlyLeave ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField EarlyLeaveCount { get; } = Create<TotalReportField>(
      new [] { nameof( Report.EarlyLeaveCount ) }, CreateReportFieldRater( ReportFieldRatingConditions.BadIfGreater, 0 ),
      Local.GetString( "Salidas antes de tiempo" ), Local.GetString( "Salidas antes" ) );

    /// <summary>
    /// Passes a third, still shorter label after the usual two, all in one Create call.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.IsEarlyLeaveNoPermissionApplied ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField EarlyLeaveNoPermissionAppliedCount { get; } = Create<TotalReportField>(
      new [] { nameof( Report.EarlyLeaveNoPermissionAppliedCount ) }, CreateReportFieldRater( ReportFieldRatingConditions.BadIfGreater, 0 ),
      Local.GetString( "Salidas antes de tiempo sin permiso" ), Local.GetString( "Salidas antes sin permiso" ), Local.GetString( "S. antes sin permiso" ) );

    /// <summary>
    /// The label list is split across two lines, but all three strings belong to the same Create
    /// call and keep their order.
    /// </summary>
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField EarlyLeaveNoPermissionAppliedRate { get; } = Create<TotalReportField>(
      new [] { nameof( Report.EarlyLeaveNoPermissionAppliedRate ) }, CreateReportFieldRater( ReportFieldRatingConditions.BadIfGreater, Rate.Zero ),
      Local.GetString( "Porcentaje de salidas antes de tiempo sin permiso" ), Local.GetString( "% salidas antes sin permiso" ),
      Local.GetString( "% s. antes sin permiso" ) );

    /// <summary>
    /// Uses the Day helper like the other per-event time columns, and supplies three labels spread
    /// over two lines.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.EarlyLeaveNoPermissionAppliedTime ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField EarlyLeaveNoPermissionAppliedTime { get; } = Create<TotalReportField>(
      new [] { nameof( Report.EarlyLeaveNoPermissionAppliedTime ) }, CreateReportFieldRaterDay( ReportFieldRatingConditions.BadIfGreater, TimeSpan.Zero ),
      Local.GetString( "Tiempo de salidas antes de tiempo sin permiso" ), Local.GetString( "T. salidas antes sin permiso" ),
      Local.GetString( "T. s. antes sin permiso" ) );

    /// <summary>
    /// Has three labels but no rater. Without a rater argument, the first Local.GetString call
    /// directly follows the member array and becomes the title.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.IsEarlyLeavePermissionApplied ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField EarlyLeavePermissionAppliedCount { get; } = Create<TotalReportField>(
      new [] { nameof( Report.EarlyLeavePermissionAppliedCount ) },
      Local.GetString( "Salidas antes de tiempo con permiso" ), Local.GetString( "Salidas antes con permiso" ), Local.GetString( "S. antes con permiso" ) );

    /// <summary>
    /// Built without a rater. The title string follows the member array on the same line, and the
    /// shorter label is on the next.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.EarlyLeavePermissionAppliedTime ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField EarlyLeavePermissionAppliedTime { get; } = Create<TotalReportField>(
      new [] { nameof( Report.EarlyLeavePermissionAppliedTime ) }, Local.GetString( "Tiempo de salidas antes de tiempo con permiso" ),
      Local.GetString( "T. salidas antes con permiso" ) );

    /// <summary>
    /// Its second and third labels both start with "%", as the shortened labels of the other rate
    /// columns do.
    /// </summary>
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField EarlyLeaveRate { get; } = Create<TotalReportField>(
      new [] { nameof( Report.EarlyLeaveRate ) }, CreateReportFieldRater( ReportFieldRatingConditions.BadIfGreater, Rate.Zero ),
      Local.GetString( "Porcentaje de salidas antes de tiempo" ), Local.GetString( "% salidas antes de tiempo" ), Local.GetString( "% salidas antes" ) );

    /// <summary>
    /// Day helper margin: with 22 must-work days and a ShortTime of 2 minutes, the margin is 44
    /// minutes.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.EarlyLeaveTime ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField EarlyLeaveTime { get; } = Create<TotalReportField>(
      new [] { nameof( Report.EarlyLeaveTime ) }, CreateReportFieldRaterDay( ReportFieldRatingConditions.BadIfGreater, TimeSpan.Zero ),
      Local.GetString( "Tiempo de salidas antes de tiempo" ), Local.GetString( "Tiempo salidas antes" ) );

    /// <summary>
    /// The int overload multiplies must-work days by ShortRate. With 10 must-work days and a
    /// ShortRate of 0.1, the margin works out to 1.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.IsEarlyMealStart ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField EarlyMealStartCount { get; } = Create<TotalReportField>(
      new [] { nameof( Report.EarlyMealStartCount ) }, CreateReportFieldRater( ReportFieldRatingConditions.BadIfGreater, 0 ),
      Local.GetString( "Salidas a comer antes de tiempo" ), Local.GetString( "Salidas a comer antes" ) );

    /// <summary>
    /// Rate counterpart of the early meal start count. It gets the fixed ShortRate margin and has
    /// no day association.
    /// </summary>
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField EarlyMealStartRate { get; } = Create<TotalReportField>(
      new [] { nameof( Report.EarlyMealStartRate ) }, CreateReportFieldRater( ReportFieldRatingConditions.BadIfGreater, Rate.Zero ),
      Local.GetString( "Porcentaje de salidas a comer antes de tiempo" ), Local.GetString( "% salidas a comer antes" ) );

    /// <summary>
    /// Time of early meal starts, rated through the Day helper like the other per-event times.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.EarlyMealStartTime ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField EarlyMealStartTime { get; } = Create<TotalReportField>(
      new [] { nameof( Report.EarlyMealStartTime ) }, CreateReportFieldRaterDay( ReportFieldRatingConditions.BadIfGreater, TimeSpan.Zero ),
      Local.GetString( "Tiempo de salidas a comer antes de tiempo" ), Local.GetString( "T. salidas a comer antes" ) );

    /// <summary>
    /// The reward columns are booleans rated good only when true. They carry no
    /// ReportFieldSettings, unlike the other columns.
    /// </summary>
    public static TotalReportField IsAttendanceAndPunctualityReward { get; } = Create<TotalReportField>(
      new [] { nameof( Report.IsAttendanceAndPunctualityReward ) },
      new ReportFieldRater( ReportFieldRatingConditions.GoodIfEqual, true ),
      Local.GetString( "Premio de asistencia y puntualidad" ), Local.GetString( "Premio asistencia y puntualidad" ) );

    /// <summary>
    /// Calls the ReportFieldRater constructor with only a condition and the value true. No margin
    /// lambda is supplied, unlike the columns built through the private helpers.
    /// </summary>
    public static TotalReportField IsAttendanceReward { get; } = Create<TotalReportField>(
      new [] { nameof( Report.IsAttendanceReward ) }, new ReportFieldRater( ReportFieldRatingConditions.GoodIfEqual, true ),
      Local.GetString( "Premio de asistencia" ), Local.GetString( "Premio asistencia" ) );

    /// <summary>
    /// Same shape as IsAttendanceReward. None of the three reward columns carries an
    /// AssociatedDayReportField either.
    /// </summary>
    public static TotalReportField IsPunctualityReward { get; } = Create<TotalReportField>(
      new [] { nameof( Report.IsPunctualityReward ) }, new ReportFieldRater( ReportFieldRatingConditions.GoodIfEqual, true ),
      Local.GetString( "Premio de puntualidad" ), Local.GetString( "Premio puntualidad" ) );

    /// <summary>
    /// The property and day-field names are spelled LackingBance, while the Report member is
    /// LackingBalanceTime. The nameof arguments must keep matching those members exactly.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.LackingBanceTime ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField LackingBanceTime { get; } = Create<TotalReportField>(
        new [] { nameof( Report.LackingBalanceTime ) }, CreateReportFieldRaterTotal( ReportFieldRatingConditions.BadIfGreater, TimeSpan.Zero ),
        Local.GetString( "Tiempo no completado" ) );

    /// <summary>
    /// The property and its day field are named LateLeaveAttendedTime, but the Report member it
    /// reads is LateLeaveTime. Each nameof argument must keep naming its own member.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.LateLeaveAttendedTime ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField LateLeaveAttendedTime { get; } = Create<TotalReportField>(
      new [] { nameof( Report.LateLeaveTime ) }, CreateReportFieldRaterDay( ReportFieldRatingConditions.GoodIfGreater, TimeSpan.Zero ),
      Local.GetString( "Tiempo de salidas tarde" ), Local.GetString( "Tiempo salidas tarde" ) );

    /// <summary>
    /// A count, so it goes through the int overload and its margin scales with must-work days, not
    /// with ShortTime.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.IsLateMealEnd ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField LateMealEndCount { get; } = Create<TotalReportField>(
      new [] { nameof( Report.LateMealEndCount ) }, CreateReportFieldRater( ReportFieldRatingConditions.BadIfGreater, 0 ),
      Local.GetString( "Retardos en regreso de comida" ), Local.GetString( "Retardos regreso comida" ) );

    /// <summary>
    /// Three labels, with the fixed ShortRate margin from the Rate overload.
    /// </summary>
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField LateMealEndRate { get; } = Create<TotalReportField>(
      new [] { nameof( Report.LateMealEndRate ) }, CreateReportFieldRater( ReportFieldRatingConditions.BadIfGreater, Rate.Zero ),
      Local.GetString( "Porcentaje de retardos en regreso de comida" ), Local.GetString( "% retardos regreso comida" ), Local.GetString( "% retardos r. comida" ) );

    /// <summary>
    /// Day helper: the margin grows by one ShortTime for each must-work day in the report.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.LateMealEndTime ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField LateMealEndTime { get; } = Create<TotalReportField>(
      new [] { nameof( Report.LateMealEndTime ) }, CreateReportFieldRaterDay( ReportFieldRatingConditions.BadIfGreater, TimeSpan.Zero ),
      Local.GetString( "Tiempo de retardos en regreso de comida" ), Local.GetString( "Tiempo retardos comida" ) );

    /// <summary>
    /// The day field is named IsLeaveMissing, while the property and the Report member are
    /// LeaveMissingCount.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.IsLeaveMissing ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField LeaveMissingCount { get; } = Create<TotalReportField>(
      new [] { nameof( Report.LeaveMissingCount ) }, CreateReportFieldRater( ReportFieldRatingConditions.BadIfGreater, 0 ),
      Local.GetString( "Registros de salida omitidos" ), Local.GetString( "Salidas omitidas" ) );

    /// <summary>
    /// Although it is a balance, this column uses the Day helper. Its margin is therefore must-work
    /// days times ShortTime, not a share of WorkableTime as for BalanceTime.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.MealBalanceTime ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField MealBalanceTime { get; } = Create<TotalReportField>(
      new [] { nameof( Report.MealBalanceTime ) }, CreateReportFieldRaterDay( ReportFieldRatingConditions.NeutralIfEqualGoodIfGreaterBadIfLess, TimeSpan.Zero ),
      Local.GetString( "Saldo de tiempo de comida" ), Local.GetString( "Saldo tiempo comida" ) );

    /// <summary>
    /// Built without a rater, so meal duration is only read and labeled.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.MealDuration ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField MealDuration { get; } = Create<TotalReportField>(
      new [] { nameof( Report.MealDuration ) }, Local.GetString( "Tiempo de comidas" ), Local.GetString( "Tiempo comidas" ) );

    /// <summary>
    /// The property is MissingMealCount while the day field is IsMealMissing. Each nameof argument
    /// must follow its own member name.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.IsMealMissing ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField MissingMealCount { get; } = Create<TotalReportField>(
      new [] { nameof( Report.MissingMealCount ) }, CreateReportFieldRater( ReportFieldRatingConditions.BadIfGreater, 0 ),
      Local.GetString( "Registros de comida omitidos" ), Local.GetString( "Comidas omitidas" ) );

    /// <summary>
    /// Built without a rater. The lambdas in the int overload and the Day helper multiply this same
    /// MustWorkDayCount value to get their margins.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.MustWork ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField MustWorkDayCount { get; } = Create<TotalReportField>(
      new [] { nameof( Report.MustWorkDayCount ) }, Local.GetString( "Días laborables" ) );

    /// <summary>
    /// Total helper with GoodIfGreater. A report with zero WorkableTime gets a zero margin.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.Overtime ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField Overtime { get; } = Create<TotalReportField>(
      new [] { nameof( Report.Overtime ) }, CreateReportFieldRaterTotal( ReportFieldRatingConditions.GoodIfGreater, TimeSpan.Zero ),
      Local.GetString( "Tiempo extra general" ), Local.GetString( "Tiempo extra" ) );

    /// <summary>
    /// Tagged with ReportFieldCountry for Mexico, as Overtime3 is, while the general Overtime
    /// column carries no country tag.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.Overtime2 ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    [ReportFieldCountry( Country.Mexico )]
    public static TotalReportField Overtime2 { get; } = Create<TotalReportField>(
      new [] { nameof( Report.Overtime2 ) }, CreateReportFieldRaterTotal( ReportFieldRatingConditions.GoodIfGreater, TimeSpan.Zero ),
      Local.GetString( "Tiempo extra doble" ) );

    /// <summary>
    /// Same attributes and rater as Overtime2. Only the member names and the label differ.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.Overtime3 ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    [ReportFieldCountry( Country.Mexico )]
    public static TotalReportField Overtime3 { get; } = Create<TotalReportField>(
      new [] { nameof( Report.Overtime3 ) }, CreateReportFieldRaterTotal( ReportFieldRatingConditions.GoodIfGreater, TimeSpan.Zero ),
      Local.GetString( "Tiempo extra triple" ) );

    /// <summary>
    /// The only permission-applied count here that is given a rater, BadIfGreater against 0. The
    /// absence, delay, early leave, disability and vacation permission counts have none.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.IsPenaltyPermissionApplied ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField PenaltyPermissionAppliedCount { get; } = Create<TotalReportField>(
      new [] { nameof( Report.PenaltyPermissionAppliedCount ) }, CreateReportFieldRater( ReportFieldRatingConditions.BadIfGreater, 0 ),
      Local.GetString( "Faltas por sanción" ) );

    /// <summary>
    /// Total helper with GoodIfGreater. It mirrors LackingBanceTime, which uses the same helper
    /// with BadIfGreater.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.SurplusBalanceTime ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField SurplusBalanceTime { get; } = Create<TotalReportField>(
      new [] { nameof( Report.SurplusBalanceTime ) }, CreateReportFieldRaterTotal( ReportFieldRatingConditions.GoodIfGreater, TimeSpan.Zero ),
      Local.GetString( "Tiempo laborado excedente" ), Local.GetString( "Tiempo excedente" ) );

    /// <summary>
    /// Even tolerated delays are rated BadIfGreater against 0, with the day-scaled margin of the
    /// int overload.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.IsDelayTolerated ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField ToleratedDelayCount { get; } = Create<TotalReportField>(
      new [] { nameof( Report.ToleratedDelayCount ) }, CreateReportFieldRater( ReportFieldRatingConditions.BadIfGreater, 0 ),
      Local.GetString( "Retardos tolerados" ) );

    /// <summary>
    /// Three labels, with the Day helper margin like the other delay time columns.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.ToleratedDelayTime ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField ToleratedDelayTime { get; } = Create<TotalReportField>(
      new [] { nameof( Report.ToleratedDelayTime ) }, CreateReportFieldRaterDay( ReportFieldRatingConditions.BadIfGreater, TimeSpan.Zero ),
      Local.GetString( "Tiempo de retardos tolerados" ), Local.GetString( "Tiempo retardos tolerados" ), Local.GetString( "T. retardos tolerados" ) );

    /// <summary>
    /// The property and the Report member say Vacations, while the day field says
    /// IsVacationPermissionApplied. Built without a rater.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.IsVacationPermissionApplied ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField VacationsPermissionAppliedCount { get; } = Create<TotalReportField>(
      new [] { nameof( Report.VacationsPermissionAppliedCount ) }, Local.GetString( "Ausencias por vacaciones" ), Local.GetString( "Vacaciones" ) );

    /// <summary>
    /// Not rated. The Total helper scales this same WorkableTime value to get its margin.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.WorkableTime ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField WorkableTime { get; } = Create<TotalReportField>(
      new [] { nameof( Report.WorkableTime ) }, Local.GetString( "Tiempo a laborar" ) );

    /// <summary>
    /// Built without a rater. The matching rate column is WorkedTimeInRegularOrRotaryDaysRate.
    /// </summary>
    [AssociatedDayReportField( nameof( DayReportField.WorkedTime ) )]
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField WorkedTime { get; } = Create<TotalReportField>(
      new [] { nameof( Report.WorkedTime ) }, Local.GetString( "Tiempo laborado" ) );

    /// <summary>
    /// Same rater shape as AttendanceRate: test value Rate(1), the three-way condition and the
    /// fixed ShortRate margin.
    /// </summary>
    [ReportFieldSettings( ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth )]
    public static TotalReportField WorkedTimeInRegularOrRotaryDaysRate { get; } = Create<TotalReportField>(
      new [] { nameof( Report.WorkedTimeInRegularOrRotaryDaysRate ) }, CreateReportFieldRater( ReportFieldRatingConditions.NeutralIfEqualGoodIfGreaterBadIfLess, new Rate( 1 ) ),
      Local.GetString( "Porcentaje de tiempo laborado" ), Local.GetString( "% tiempo laborado" ) );

    /// <summary>
    /// The margin lambda is evaluated per report. With 20 must-work days the margin is 20 ×
    /// ShortRate, and with 0 days it is 0.
    /// </summary>
    private static ReportFieldRater CreateReportFieldRater( ReportFieldRatingConditions condition, int testValue ) => new ReportFieldRater( condition, testValue, o => o.MustWorkDayCount * ReportFieldStep.ShortRate );

    /// <summary>
    /// The margin for rates ignores the report and is always ShortRate.
    /// </summary>
    private static ReportFieldRater CreateReportFieldRater( ReportFieldRatingConditions condition, Rate testValue ) => new ReportFieldRater( condition, testValue, o => ReportFieldStep.ShortRate );

    /// <summary>
    /// Serves the per-event time columns, such as delay, early leave, meal and tolerated delay
    /// times. A report with zero must-work days gets a zero margin.
    /// </summary>
    private static ReportFieldRater CreateReportFieldRaterDay( ReportFieldRatingConditions condition, TimeSpan testValue )
    {
      // The margin is built in ticks so that day count × ShortTime stays exact. With 20 days and a
      // ShortTime of 5 minutes, the margin is 100 minutes.
      return new ReportFieldRater( condition, testValue, o => new TimeSpan( o.MustWorkDayCount * ReportFieldStep.ShortTime.Ticks ) );
    }

    /// <summary>
    /// Serves the whole-period time columns: absence time, balance, lacking balance, overtime and
    /// surplus. The margin tracks the report's scheduled time rather than its day count, and a
    /// report with zero WorkableTime gets a zero margin.
    /// </summary>
    private static ReportFieldRater CreateReportFieldRaterTotal( ReportFieldRatingConditions condition, TimeSpan testValue )
    {
      // The margin is workable time scaled by ShortRate and rounded to whole ticks by
      // Convert.ToInt64, which rounds halves to even. With 160 hours of workable time and a
      // ShortRate of 0.05, the margin is 8 hours.
      return new ReportFieldRater( condition, testValue, o => new TimeSpan( Convert.ToInt64( o.WorkableTime.Ticks * ReportFieldStep.ShortRate ) ) );

    }

  }

}

/*
 * Declares the catalogue of per-day report fields, one static property for each ReportDay value it
 * exposes. Each property is built once by ReportField.Create from a property-name path into
 * ReportDay, an optional rater, and captions from Local.GetString. Create resolves the path into
 * PropertyInfo objects, so GetValue can later walk it on any ReportDay. The attributes on these
 * properties belong to the property, not to the instance. A field reaches them through
 * ReportField.PropertyInfo, which matches the instance back to the property holding it; that is
 * how DisplayFormat feeds DataFormatString.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

using IxdaTor.Util;

#endregion

namespace IxdaTor.TimeAndAttendance.Core;

/// <summary>
/// Contains fields from <see cref="ReportDay"/> that are useful for reporting system.
/// </summary>
[DisplayName("Day")] // Why "Day"? because this type is die 'day report field'.
public class DayReportField : ReportField<ReportDay>
{
    #region Interface

    /// <summary>
    /// Two-part path: Create resolves AppliedPermission on ReportDay, then AuthorizingPerson on
    /// that property's type. nameof on a nested member gives only the last identifier, so the parts
    /// are "AppliedPermission" and "AuthorizingPerson", and Identifier becomes
    /// "AppliedPermission.AuthorizingPerson". GetValue returns null for a day whose
    /// AppliedPermission is null.
    /// </summary>
    public static DayReportField AppliedPermissionAuthorizingPerson { get; } = Create<DayReportField>(new[] { nameof(ReportDay.AppliedPermission), nameof(ReportDay.AppliedPermission.AuthorizingPerson) }, shortName: Local.GetString("Persona que autoriza el permiso"), monitorShortName: Local.GetString("Autoriza permiso"));
    /// <summary>
    /// The named arguments pick Create(nameParts, shortName, monitorShortName), which passes
    /// shortName on as LongCaption and monitorShortName as Caption. ShortCaption has no value of
    /// its own and falls back to Caption, so Caption and ShortCaption both hold the "Comentarios
    /// permiso" text.
    /// </summary>
    public static DayReportField AppliedPermissionComments { get; } = Create<DayReportField>(new[] { nameof(ReportDay.AppliedPermission), nameof(ReportDay.AppliedPermission.Comments) }, shortName: Local.GetString("Comentarios del permiso"), monitorShortName: Local.GetString("Comentarios permiso"));
    /// <summary>
    /// No rater is passed, so GetRating returns Neutral for every permission type.
    /// </summary>
    public static DayReportField AppliedPermissionType { get; } = Create<DayReportField>(new[] { nameof(ReportDay.AppliedPermission), nameof(ReportDay.AppliedPermission.Type) }, shortName: Local.GetString("Tipo de permiso"), monitorShortName: Local.GetString("Permiso"));

    /// <summary>
    /// A single string after the rater selects Create(nameParts, rating, longCaption): LongCaption
    /// is set, and Caption and ShortCaption both fall back to it. The rater compares against
    /// TimeSpan.Zero with NeutralIfEqualGoodIfGreaterBadIfLess and a LongTime step.
    /// </summary>
    [ReportFieldSettings(ReportFieldFlags.ExtendedWidth | ReportFieldFlags.Chart)]
    public static DayReportField BalanceTime { get; } = Create<DayReportField>(new[] { nameof(ReportDay.BalanceTime) }, new ReportFieldRater(ReportFieldRatingConditions.NeutralIfEqualGoodIfGreaterBadIfLess, TimeSpan.Zero, o => ReportFieldStep.LongTime), Local.GetString("Saldo de tiempo"));

    /// <summary>
    /// Two strings after the rater fill LongCaption and Caption. ShortCaption copies Caption, so
    /// the shorter "Tiempo retardo sin permiso" text serves both as Caption and as ShortCaption.
    /// </summary>
    [ReportFieldSettings(ReportFieldFlags.ExtendedWidth | ReportFieldFlags.Chart)]
    public static DayReportField DelayNoPermissionTime { get; } = Create<DayReportField>(new[] { nameof(ReportDay.DelayNoPermissionTime) }, new ReportFieldRater(ReportFieldRatingConditions.BadIfGreater, TimeSpan.Zero, o => ReportFieldStep.ShortTime), Local.GetString("Tiempo de retardo sin permiso"), Local.GetString("Tiempo retardo sin permiso"));

    /// <summary>
    /// Unlike DelayTime and DelayNoPermissionTime, no rater is passed here, so delay covered by a
    /// permission always rates Neutral.
    /// </summary>
    [ReportFieldSettings(ReportFieldFlags.ExtendedWidth | ReportFieldFlags.Chart)]
    public static DayReportField DelayPermissionTime { get; } = Create<DayReportField>(new[] { nameof(ReportDay.DelayPermissionTime) }, shortName: Local.GetString("Tiempo de retardo con permiso"), monitorShortName: Local.GetString("Tiempo retardo con permiso"));

    /// <summary>
    /// BadIfGreater against TimeSpan.Zero with the ShortTime step, the same rater shape used by the
    /// early-leave, early-meal and late-meal-end times below.
    /// </summary>
    [ReportFieldSettings(ReportFieldFlags.ExtendedWidth | ReportFieldFlags.Chart)]
    public static DayReportField DelayTime { get; } = Create<DayReportField>(new[] { nameof(ReportDay.DelayTime) }, new ReportFieldRater(ReportFieldRatingConditions.BadIfGreater, TimeSpan.Zero, o => ReportFieldStep.ShortTime), Local.GetString("Tiempo de retardo"), Local.GetString("Tiempo retardo"));

    /// <summary>
    /// GoodIfGreater, where the delay and early-leave times use BadIfGreater. Every TimeSpan rater
    /// in this class compares with TimeSpan.Zero and differs only in its condition and its step.
    /// </summary>
    [ReportFieldSettings(ReportFieldFlags.ExtendedWidth | ReportFieldFlags.Chart)]
    public static DayReportField EarlyEnterAttendedTime { get; } = Create<DayReportField>(new[] { nameof(ReportDay.EarlyEnterAttendedTime) }, new ReportFieldRater(ReportFieldRatingConditions.GoodIfGreater, TimeSpan.Zero, o => ReportFieldStep.ShortTime), Local.GetString("Tiempo entrada temprana"), Local.GetString("T. entrada temprana"));

    [ReportFieldSettings(ReportFieldFlags.ExtendedWidth | ReportFieldFlags.Chart)]
    public static DayReportField EarlyLeaveNoPermissionAppliedTime { get; } = Create<DayReportField>(new[] { nameof(ReportDay.EarlyLeaveNoPermissionAppliedTime) }, new ReportFieldRater(ReportFieldRatingConditions.BadIfGreater, TimeSpan.Zero, o => ReportFieldStep.ShortTime), Local.GetString("Tiempo de salida antes de tiempo sin permiso"), Local.GetString("T. salida antes sin permiso"));

    /// <summary>
    /// Permission-covered early leave carries the same settings as the other durations but no
    /// rater, matching DelayPermissionTime.
    /// </summary>
    [ReportFieldSettings(ReportFieldFlags.ExtendedWidth | ReportFieldFlags.Chart)]
    public static DayReportField EarlyLeavePermissionAppliedTime { get; } = Create<DayReportField>(new[] { nameof(ReportDay.EarlyLeavePermissionAppliedTime) }, shortName: Local.GetString("Tiempo de salida antes de tiempo con permiso"), monitorShortName: Local.GetString("T. salida antes con permiso"));

    [ReportFieldSettings(ReportFieldFlags.ExtendedWidth | ReportFieldFlags.Chart)]
    public static DayReportField EarlyLeaveTime { get; } = Create<DayReportField>(new[] { nameof(ReportDay.EarlyLeaveTime) }, new ReportFieldRater(ReportFieldRatingConditions.BadIfGreater, TimeSpan.Zero, o => ReportFieldStep.ShortTime), Local.GetString("Tiempo de salida antes de tiempo"), Local.GetString("Tiempo salida antes"));

    /// <summary>
    /// The step is given as a lambda that ignores its argument and always returns ShortTime.
    /// BalanceTime, LackingBanceTime, the three Overtime fields and SurplusBalanceTime return
    /// LongTime instead.
    /// </summary>
    [ReportFieldSettings(ReportFieldFlags.ExtendedWidth | ReportFieldFlags.Chart)]
    public static DayReportField EarlyMealStartTime { get; } = Create<DayReportField>(new[] { nameof(ReportDay.EarlyMealStartTime) }, new ReportFieldRater(ReportFieldRatingConditions.BadIfGreater, TimeSpan.Zero, o => ReportFieldStep.ShortTime), Local.GetString("Tiempo de salida a comer antes de tiempo"), Local.GetString("T. salida a comer antes"));
    /// <summary>
    /// Event fields carry neither ReportFieldSettings nor a rater. Their ValueType is the declared
    /// type of ReportDay.EnterEvent, because Create takes the type of the last resolved property.
    /// </summary>
    public static DayReportField EnterEvent { get; } = Create<DayReportField>(new[] { nameof(ReportDay.EnterEvent) }, shortName: Local.GetString("Entrada a trabajo"), monitorShortName: Local.GetString("Entrada trabajo"));
    /// <summary>
    /// Boolean fields use the two-argument rater, with true as the compared value and no step.
    /// GetRating casts the day's value to IComparable, which bool satisfies.
    /// </summary>
    public static DayReportField IsAbsence { get; } = Create<DayReportField>(new[] { nameof(ReportDay.IsAbsence) }, new ReportFieldRater(ReportFieldRatingConditions.BadIfEqual, true), Local.GetString("Falta"));
    public static DayReportField IsAbsenceAccordingToConvertDelayOrDelaysInAbsencePolicy { get; } = Create<DayReportField>(new[] { nameof(ReportDay.IsAbsenceAccordingToConvertDelayOrDelaysInAbsencePolicy) }, new ReportFieldRater(ReportFieldRatingConditions.BadIfEqual, true), Local.GetString("Falta por retardo"));
    public static DayReportField IsAbsenceNoPermission { get; } = Create<DayReportField>(new[] { nameof(ReportDay.IsAbsenceNoPermission) }, new ReportFieldRater(ReportFieldRatingConditions.BadIfEqual, true), Local.GetString("Falta sin permiso"));
    /// <summary>
    /// Permission-covered flags such as this one get no rater, so GetRating returns Neutral, while
    /// the matching no-permission flags are rated BadIfEqual true.
    /// </summary>
    public static DayReportField IsAbsencePermissionApplied { get; } = Create<DayReportField>(new[] { nameof(ReportDay.IsAbsencePermissionApplied) }, shortName: Local.GetString("Falta con permiso"));
    /// <summary>
    /// Only shortName is given, so LongCaption, Caption and ShortCaption all hold the same text:
    /// the shortName overload passes it as longCaption, and the other two captions fall back to it.
    /// </summary>
    public static DayReportField IsAttended { get; } = Create<DayReportField>(new[] { nameof(ReportDay.IsAttended) }, shortName: Local.GetString("Asistencia"));
    public static DayReportField IsDelay { get; } = Create<DayReportField>(new[] { nameof(ReportDay.IsDelay) }, new ReportFieldRater(ReportFieldRatingConditions.BadIfEqual, true), Local.GetString("Retardo"));
    public static DayReportField IsDelayNoPermissionApplied { get; } = Create<DayReportField>(new[] { nameof(ReportDay.IsDelayNoPermissionApplied) }, new ReportFieldRater(ReportFieldRatingConditions.BadIfEqual, true), Local.GetString("Retardo sin permiso"));
    public static DayReportField IsDelayPermissionApplied { get; } = Create<DayReportField>(new[] { nameof(ReportDay.IsDelayPermissionApplied) }, shortName: Local.GetString("Retardo con permiso"));
    public static DayReportField IsDelayTolerated { get; } = Create<DayReportField>(new[] { nameof(ReportDay.IsDelayTolerated) }, new ReportFieldRater(ReportFieldRatingConditions.BadIfEqual, true), Local.GetString("Retardo tolerado"));
    public static DayReportField IsDisabilityLeavePermissionApplied { get; } = Create<DayReportField>(new[] { nameof(ReportDay.IsDisabilityLeavePermissionApplied) }, shortName: Local.GetString("Ausencia por incapacidad"), monitorShortName: Local.GetString("Incapacidad"));
    public static DayReportField IsEarlyLeave { get; } = Create<DayReportField>(new[] { nameof(ReportDay.IsEarlyLeave) }, new ReportFieldRater(ReportFieldRatingConditions.BadIfEqual, true), Local.GetString("Salida antes de tiempo"), Local.GetString("Salida antes"));
    public static DayReportField IsEarlyLeaveNoPermissionApplied { get; } = Create<DayReportField>(new[] { nameof(ReportDay.IsEarlyLeaveNoPermissionApplied) }, new ReportFieldRater(ReportFieldRatingConditions.BadIfEqual, true), Local.GetString("Salida antes de tiempo sin permiso"), Local.GetString("Salida antes sin permiso"));
    public static DayReportField IsEarlyLeavePermissionApplied { get; } = Create<DayReportField>(new[] { nameof(ReportDay.IsEarlyLeavePermissionApplied) }, shortName: Local.GetString("Salida antes de tiempo con permiso"), monitorShortName: Local.GetString("Salida antes con permiso"));
    public static DayReportField IsEarlyMealStart { get; } = Create<DayReportField>(new[] { nameof(ReportDay.IsEarlyMealStart) }, new ReportFieldRater(ReportFieldRatingConditions.BadIfEqual, true), Local.GetString("Salida a comer antes de tiempo"), Local.GetString("Salida a comer antes"));
    public static DayReportField IsLateMealEnd { get; } = Create<DayReportField>(new[] { nameof(ReportDay.IsLateMealEnd) }, new ReportFieldRater(ReportFieldRatingConditions.BadIfEqual, true), Local.GetString("Retardo en regreso de comida"), Local.GetString("Retardo regreso comida"));
    public static DayReportField IsLeaveMissing { get; } = Create<DayReportField>(new[] { nameof(ReportDay.IsLeaveMissing) }, new ReportFieldRater(ReportFieldRatingConditions.BadIfEqual, true), Local.GetString("Registro de salida omitido"), Local.GetString("Salida omitida"));
    public static DayReportField IsMealMissing { get; } = Create<DayReportField>(new[] { nameof(ReportDay.IsMealMissing) }, new ReportFieldRater(ReportFieldRatingConditions.BadIfEqual, true), Local.GetString("Registro de comida omitido"), Local.GetString("Comida omitida"));
    /// <summary>
    /// Unlike the other PermissionApplied flags, this one does carry a BadIfEqual true rater.
    /// </summary>
    public static DayReportField IsPenaltyPermissionApplied { get; } = Create<DayReportField>(new[] { nameof(ReportDay.IsPenaltyPermissionApplied) }, new ReportFieldRater(ReportFieldRatingConditions.BadIfEqual, true), Local.GetString("Falta por sanción"));
    public static DayReportField IsVacationPermissionApplied { get; } = Create<DayReportField>(new[] { nameof(ReportDay.IsVacationPermissionApplied) }, shortName: Local.GetString("Ausencia por vacaciones"), monitorShortName: Local.GetString("Vacaciones"));

    /// <summary>
    /// The path part comes from nameof(ReportDay.LackingBanceTime), so renaming the ReportDay
    /// property breaks compilation here instead of leaving Create with a name it cannot resolve.
    /// </summary>
    [ReportFieldSettings(ReportFieldFlags.ExtendedWidth | ReportFieldFlags.Chart)]
    public static DayReportField LackingBanceTime { get; } = Create<DayReportField>(new[] { nameof(ReportDay.LackingBanceTime) }, new ReportFieldRater(ReportFieldRatingConditions.BadIfGreater, TimeSpan.Zero, o => ReportFieldStep.LongTime), Local.GetString("Tiempo no completado"));

    [ReportFieldSettings(ReportFieldFlags.ExtendedWidth | ReportFieldFlags.Chart)]
    public static DayReportField LateLeaveAttendedTime { get; } = Create<DayReportField>(new[] { nameof(ReportDay.LateLeaveAttendedTime) }, new ReportFieldRater(ReportFieldRatingConditions.GoodIfGreater, TimeSpan.Zero, o => ReportFieldStep.ShortTime), Local.GetString("Tiempo de salida tarde"), Local.GetString("Tiempo salida tarde"));

    [ReportFieldSettings(ReportFieldFlags.ExtendedWidth | ReportFieldFlags.Chart)]
    public static DayReportField LateMealEndTime { get; } = Create<DayReportField>(new[] { nameof(ReportDay.LateMealEndTime) }, new ReportFieldRater(ReportFieldRatingConditions.BadIfGreater, TimeSpan.Zero, o => ReportFieldStep.ShortTime), Local.GetString("Tiempo de retardo en regreso de comida"), Local.GetString("Tiempo retardo comida"));
    public static DayReportField LeaveEvent { get; } = Create<DayReportField>(new[] { nameof(ReportDay.LeaveEvent) }, shortName: Local.GetString("Salida de trabajo"), monitorShortName: Local.GetString("Salida trabajo"));

    /// <summary>
    /// Same rater condition as BalanceTime, but with the ShortTime step instead of LongTime.
    /// </summary>
    [ReportFieldSettings(ReportFieldFlags.ExtendedWidth | ReportFieldFlags.Chart)]
    public static DayReportField MealBalanceTime { get; } = Create<DayReportField>(new[] { nameof(ReportDay.MealBalanceTime) }, new ReportFieldRater(ReportFieldRatingConditions.NeutralIfEqualGoodIfGreaterBadIfLess, TimeSpan.Zero, o => ReportFieldStep.ShortTime), Local.GetString("Saldo de tiempo de comida"), Local.GetString("Saldo tiempo comida"));

    /// <summary>
    /// Carries ExtendedWidth and Chart like the other durations, yet has no rater, so it always
    /// rates Neutral.
    /// </summary>
    [ReportFieldSettings(ReportFieldFlags.ExtendedWidth | ReportFieldFlags.Chart)]
    public static DayReportField MealDuration { get; } = Create<DayReportField>(new[] { nameof(ReportDay.MealDuration) }, shortName: Local.GetString("Tiempo de comida"), monitorShortName: Local.GetString("Tiempo comida"));

    /// <summary>
    /// DisplayFormat "TIME" equals ReportField.TIME and is what DataFormatString returns for this
    /// field. The path goes through ScheduleForTheDay, so GetValue yields null for a day whose
    /// ScheduleForTheDay is null.
    /// </summary>
    [DisplayFormat(DataFormatString = "TIME")]
    public static DayReportField MealEnd { get; } = Create<DayReportField>(new[] { nameof(ReportDay.ScheduleForTheDay), nameof(ReportDay.ScheduleForTheDay.MealEnd) }, shortName: Local.GetString("Hora en la que debe regresar de comida"), monitorShortName: Local.GetString("Debe regresar de comida"));
    /// <summary>
    /// Reads the day's own MealEndEvent property, whereas MealEnd above reads the scheduled value
    /// through ScheduleForTheDay.
    /// </summary>
    public static DayReportField MealEndEvent { get; } = Create<DayReportField>(new[] { nameof(ReportDay.MealEndEvent) }, shortName: Local.GetString("Regreso de comida"));

    /// <summary>
    /// Same schedule path and TIME format as MealEnd. Fields without a DisplayFormat attribute get
    /// an empty DataFormatString instead.
    /// </summary>
    [DisplayFormat(DataFormatString = "TIME")]
    public static DayReportField MealStart { get; } = Create<DayReportField>(new[] { nameof(ReportDay.ScheduleForTheDay), nameof(ReportDay.ScheduleForTheDay.MealStart) }, shortName: Local.GetString("Hora en la que debe salir a comer"), monitorShortName: Local.GetString("Debe salir a comer"));
    public static DayReportField MealStartEvent { get; } = Create<DayReportField>(new[] { nameof(ReportDay.MealStartEvent) }, shortName: Local.GetString("Salida a comer"));
    public static DayReportField MustWork { get; } = Create<DayReportField>(new[] { nameof(ReportDay.MustWork) }, shortName: Local.GetString("Día laborable"));

    /// <summary>
    /// Rated GoodIfGreater with the LongTime step, as Overtime2 and Overtime3 below are.
    /// </summary>
    [ReportFieldSettings(ReportFieldFlags.ExtendedWidth | ReportFieldFlags.Chart)]
    public static DayReportField Overtime { get; } = Create<DayReportField>(new[] { nameof(ReportDay.Overtime) }, new ReportFieldRater(ReportFieldRatingConditions.GoodIfGreater, TimeSpan.Zero, o => ReportFieldStep.LongTime), Local.GetString("Tiempo extra general"), Local.GetString("Tiempo extra"));

    /// <summary>
    /// Among these fields, Overtime2 and Overtime3 are the only ones with
    /// ReportFieldCountry(Country.Mexico).
    /// </summary>
    [ReportFieldSettings(ReportFieldFlags.ExtendedWidth | ReportFieldFlags.Chart)]
    [ReportFieldCountry(Country.Mexico)]
    public static DayReportField Overtime2 { get; } = Create<DayReportField>(new[] { nameof(ReportDay.Overtime2) }, new ReportFieldRater(ReportFieldRatingConditions.GoodIfGreater, TimeSpan.Zero, o => ReportFieldStep.LongTime), Local.GetString("Tiempo extra doble"));

    [ReportFieldSettings(ReportFieldFlags.ExtendedWidth | ReportFieldFlags.Chart)]
    [ReportFieldCountry(Country.Mexico)]
    public static DayReportField Overtime3 { get; } = Create<DayReportField>(new[] { nameof(ReportDay.Overtime3) }, new ReportFieldRater(ReportFieldRatingConditions.GoodIfGreater, TimeSpan.Zero, o => ReportFieldStep.LongTime), Local.GetString("Tiempo extra triple"));

    [ReportFieldSettings(ReportFieldFlags.ExtendedWidth | ReportFieldFlags.Chart)]
    public static DayReportField SurplusBalanceTime { get; } = Create<DayReportField>(new[] { nameof(ReportDay.SurplusBalanceTime) }, new ReportFieldRater(ReportFieldRatingConditions.GoodIfGreater, TimeSpan.Zero, o => ReportFieldStep.LongTime), Local.GetString("Tiempo laborado excedente"), Local.GetString("Tiempo excedente"));

    /// <summary>
    /// Tolerated delay time is still rated BadIfGreater, just as the IsDelayTolerated flag is rated
    /// BadIfEqual true.
    /// </summary>
    [ReportFieldSettings(ReportFieldFlags.ExtendedWidth | ReportFieldFlags.Chart)]
    public static DayReportField ToleratedDelayTime { get; } = Create<DayReportField>(new[] { nameof(ReportDay.ToleratedDelayTime) }, new ReportFieldRater(ReportFieldRatingConditions.BadIfGreater, TimeSpan.Zero, o => ReportFieldStep.ShortTime), Local.GetString("Tiempo de retardo tolerado"), Local.GetString("Tiempo retardo tolerado"));

    /// <summary>
    /// No rater: workable and worked time are reported but never rated, so GetRating returns
    /// Neutral for both.
    /// </summary>
    [ReportFieldSettings(ReportFieldFlags.ExtendedWidth | ReportFieldFlags.Chart)]
    public static DayReportField WorkableTime { get; } = Create<DayReportField>(new[] { nameof(ReportDay.WorkableTime) }, shortName: Local.GetString("Tiempo a laborar"));

    [ReportFieldSettings(ReportFieldFlags.ExtendedWidth | ReportFieldFlags.Chart)]
    public static DayReportField WorkedTime { get; } = Create<DayReportField>(new[] { nameof(ReportDay.WorkedTime) }, shortName: Local.GetString("Tiempo laborado"));

    /// <summary>
    /// Schedule-based like MealEnd: the value read is ScheduleForTheDay.WorkEnd, while LeaveEvent
    /// above reads the day's own LeaveEvent property.
    /// </summary>
    [DisplayFormat(DataFormatString = "TIME")]
    public static DayReportField WorkEnd { get; } = Create<DayReportField>(new[] { nameof(ReportDay.ScheduleForTheDay), nameof(ReportDay.ScheduleForTheDay.WorkEnd) }, shortName: Local.GetString("Hora en la que debe salir de trabajo"), monitorShortName: Local.GetString("Debe salir"));

    [DisplayFormat(DataFormatString = "TIME")]
    public static DayReportField WorkStart { get; } = Create<DayReportField>(new[] { nameof(ReportDay.ScheduleForTheDay), nameof(ReportDay.ScheduleForTheDay.WorkStart) }, shortName: Local.GetString("Hora en la que debe entrar a trabajo"), monitorShortName: Local.GetString("Debe entrar"));
    #endregion
}

using System;

#nullable enable
namespace IxdaTor.TimeAndAttendance.Core;

/// <summary>
/// Contains fields from <typeparamref name="TSource"/> that are useful for reporting system.
/// </summary>
/// <typeparam name="TSource">Type which fields are here collected.</typeparam>
public class ReportField<TSource> : ReportField
{
    /// <summary>
    /// Recorded once per closed generic type, so each derived field class reports its own source
    /// type.
    /// </summary>
    public override Type SourceType { get; } = typeof(TSource);
}

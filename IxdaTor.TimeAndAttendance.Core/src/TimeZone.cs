/*
 * Pairs an IANA zone id with a system TimeZoneInfo, found through NodaTime's tzdb-to-Windows
 * mapping, and builds lists of selectable zones. GetSupportedTimeZones starts with a fixed set of
 * ids, then adds the ids listed in the tzdatabase resource that match a regex. It keeps one IANA
 * id per resolved Windows zone. Lookups and lists are held in static dictionaries that are filled
 * lazily and never cleared. Equality and hashing use the IANA id, while CompareTo and the ordering
 * operators use the display name.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using IxdaTor.Util;
using System.Collections.Generic;
using IxdaTor.TimeAndAttendance.Core.Properties;
using NodaTime.TimeZones;
using Resources = IxdaTor.TimeAndAttendance.Core.Properties.Resources;

namespace IxdaTor.TimeAndAttendance.Core
{
  public class TimeZone : ICloneable, IComparable
  {
    /// <summary>
    /// Default filter for GetSupportedTimeZones. It keeps ids that begin with "America/" or
    /// "Europe/".
    /// </summary>
    public const string AmericaAndEuropeIANASelectionPattern = "(^America\\/|^Europe\\/)";
    /// <summary>
    /// Keyed by the id after the Mexico substitution in IANAToWindows. Null results are stored too.
    /// </summary>
    private static IDictionary<string, TimeZoneInfo> _IANAToWindowsCache = null;
    /// <summary>
    /// One zone array per selection pattern string, so each pattern is built only once.
    /// </summary>
    private static IDictionary<string, IEnumerable<IxdaTor.TimeAndAttendance.Core.TimeZone>> _SupportedTimeZonesCache = null;
    private static IDictionary<string, TimeZoneInfo> _SystemTimeZones;


    public TimeZone(string ianaIdentifier)
    {
      this.IANAIdentifier = ianaIdentifier;
      // Info is null when the id cannot be resolved. DisplayName then falls back to the id.
      this.Info = IANAToWindows(ianaIdentifier);
    }

    public string DisplayName => Info?.DisplayName ?? IANAIdentifier;

    /// <summary>
    /// These ids are placed in the map before the resource lines, so each one claims its Windows
    /// zone first.
    /// </summary>
    private static IEnumerable<string> ForcedIANAIdentifers => new[] {
      "America/Cancun", "America/Chicago", "America/Mexico_City", "America/Denver",
      "America/Chihuahua", "America/Phoenix", "America/Tijuana" };

    public string IANAIdentifier { get; }

    public DateTime LocalTime => TimeZoneInfo.ConvertTime(DateTime.Now, Info);

    public TimeZoneInfo Info { get; }

    private static IDictionary<string, TimeZoneInfo> SystemTimeZones => _SystemTimeZones ?? (_SystemTimeZones = TimeZoneInfo.GetSystemTimeZones().ToDictionary(o => o.Id, o => o));

    /// <summary>
    /// 返回当前环境的时区设定
    /// </summary>
    public static IxdaTor.TimeAndAttendance.Core.TimeZone GetLocalTimeZone()
    {
      // Returns null when no supported zone has the local display name. SingleOrDefault throws if
      // two supported zones share that name.
      return GetSupportedTimeZones().SingleOrDefault(o => o.DisplayName == TimeZoneInfo.Local.DisplayName);
    }

    public static IEnumerable<IxdaTor.TimeAndAttendance.Core.TimeZone> GetSupportedTimeZones()
    {
      return GetSupportedTimeZones(AmericaAndEuropeIANASelectionPattern);
    }

    public static IEnumerable<IxdaTor.TimeAndAttendance.Core.TimeZone> GetSupportedTimeZones(string ianaSelectionPattern)
    {
      _SupportedTimeZonesCache = _SupportedTimeZonesCache ?? new Dictionary<string, IEnumerable<TimeZone>>();

      if (_SupportedTimeZonesCache.ContainsKey(ianaSelectionPattern))
      {
        return _SupportedTimeZonesCache[ianaSelectionPattern];
      }

      // Keyed by Windows id, so a Windows zone that several IANA ids map to appears once, under
      // whichever id claimed it first.
      var timeZonesMap = new Dictionary<string, string>(); // Windows Id => IANA Id

      foreach(string forcedIANAIdentifer in ForcedIANAIdentifers)
      {
        var tzi = IANAToWindows(forcedIANAIdentifer);

        // An unresolved forced id is keyed by its own IANA id so it is still listed. Add throws if
        // two forced ids end up with the same key.
        if(tzi == null)
        {
          timeZonesMap.Add(forcedIANAIdentifer, forcedIANAIdentifer);

          continue;
        }

        timeZonesMap.Add(tzi.Id, forcedIANAIdentifer);
      }
      
      // The resource holds one IANA id per line. Empty lines are dropped.
      IEnumerable<string> ianaTimeZones = Resources.tzdatabase
        .Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

      // Only resource lines are filtered. Forced ids stay in the result whatever the pattern.
      if (!ianaSelectionPattern.IsEmptyOrNull())
      {
        var filter = new Regex(ianaSelectionPattern);

        // IsMatch succeeds on a match anywhere in the line, so a pattern must anchor with ^ to
        // test prefixes, as the default does.
        ianaTimeZones = ianaTimeZones.Where(o => filter.IsMatch(o));
      }

      foreach (var ianaId in ianaTimeZones)
      {
        var tzi = IANAToWindows(ianaId);

        // Skips ids that do not resolve, and Windows zones already claimed by a forced id or an
        // earlier line.
        if(tzi == null || timeZonesMap.ContainsKey(tzi.Id))
        {
          continue;
        }

        timeZonesMap.Add(tzi.Id, ianaId);
      }

      // Each new TimeZone resolves its id again in its constructor, which the IANAToWindows cache
      // answers.
      var timeZones = timeZonesMap
        .Select(o => new TimeZone(o.Value))
        .ToArray();

      // The cached array is handed to every later caller with the same pattern.
      _SupportedTimeZonesCache.Add(ianaSelectionPattern, timeZones);

      return timeZones;
    }

    public static bool operator !=(IxdaTor.TimeAndAttendance.Core.TimeZone left, IxdaTor.TimeAndAttendance.Core.TimeZone right) => !(left == right);

    public static bool operator <(IxdaTor.TimeAndAttendance.Core.TimeZone left, IxdaTor.TimeAndAttendance.Core.TimeZone right)
    {
      // Null sorts before any zone: null < zone is true, and null < null is false.
      return !ReferenceEquals(left, null) ? left.CompareTo(right) < 0 : !ReferenceEquals(right, null);
    }

    /// <summary>
    /// Null is &lt;= anything, including null.
    /// </summary>
    public static bool operator <=(IxdaTor.TimeAndAttendance.Core.TimeZone left, IxdaTor.TimeAndAttendance.Core.TimeZone right) => ReferenceEquals(left, null) || left.CompareTo(right) <= 0;

    /// <summary>
    /// Compares the ids with ordinal, case-sensitive ==, so two nulls are equal.
    /// </summary>
    public static bool operator ==(IxdaTor.TimeAndAttendance.Core.TimeZone left, IxdaTor.TimeAndAttendance.Core.TimeZone right) => left?.IANAIdentifier == right?.IANAIdentifier;

    /// <summary>
    /// Null is never greater than anything.
    /// </summary>
    public static bool operator >(IxdaTor.TimeAndAttendance.Core.TimeZone left, IxdaTor.TimeAndAttendance.Core.TimeZone right) => !ReferenceEquals(left, null) && left.CompareTo(right) > 0;

    public static bool operator >=(IxdaTor.TimeAndAttendance.Core.TimeZone left, IxdaTor.TimeAndAttendance.Core.TimeZone right)
    {
      // Null is >= only another null.
      return !ReferenceEquals(left, null) ? left.CompareTo(right) >= 0 : ReferenceEquals(right, null);
    }

    public object Clone() => new IxdaTor.TimeAndAttendance.Core.TimeZone(IANAIdentifier);

    /// <summary>
    /// 依 <see cref="DisplayName"/> 排序
    /// </summary>
    /// <param name="obj">比较对象</param>
    /// <returns>排序指示</returns>
    /// <exception cref="InvalidOperationException"></exception>
    public int CompareTo(object obj)
    {
      // Any other argument, null included, throws InvalidOperationException.
      if (obj is IxdaTor.TimeAndAttendance.Core.TimeZone)
      {
        return string.Compare(this.DisplayName, ((IxdaTor.TimeAndAttendance.Core.TimeZone)obj).DisplayName, StringComparison.InvariantCultureIgnoreCase);
      }

      throw new InvalidOperationException();
    }

    public override bool Equals(object obj)
    {
      if (obj is IxdaTor.TimeAndAttendance.Core.TimeZone)
      {
        return IANAIdentifier.EqualsIgnoreCase(((IxdaTor.TimeAndAttendance.Core.TimeZone)obj).IANAIdentifier);
      }
      
      // A non-TimeZone argument falls back to reference equality, which is false for a TimeZone.
      return base.Equals(obj);
    }

    public override int GetHashCode() => IANAIdentifier.GetHashCode();

    public override string ToString() => DisplayName;

    private static TimeZoneInfo IANAToWindows(string ianaZoneID)
    {
      // Every id containing "Mexico" is resolved and cached as "America/Regina". For example,
      // "America/Mexico_City" yields Regina's zone.
      if (ianaZoneID.Contains("Mexico"))
      {
        ianaZoneID = "America/Regina";
      }

      _IANAToWindowsCache = _IANAToWindowsCache ?? new Dictionary<string, TimeZoneInfo>();

      TimeZoneInfo value;

      if (!_IANAToWindowsCache.TryGetValue(ianaZoneID, out value))
      {
        // These UTC aliases return at once and are not cached.
        if (new[] { "Etc/UTC", "Etc/UCT", "Etc/GMT" }.Contains(ianaZoneID, StringComparer.Ordinal))
        {
          return TimeZoneInfo.Utc;
        }

        var tzdb = TzdbDateTimeZoneSource.Default;
        // Collects the ids whose canonical id is the given id.
        var possibleZones = tzdb.CanonicalIdMap.Where(o => o.Value.Equals(ianaZoneID, StringComparison.Ordinal)).Select(o => o.Key);

        // If the given id is itself a key, its canonical id and the id itself are added as well.
        // If it is neither a key nor a value, the list stays empty and the result is null.
        possibleZones = tzdb.CanonicalIdMap.ContainsKey(ianaZoneID) ?
          possibleZones.Concat(new[] { tzdb.CanonicalIdMap[ianaZoneID], ianaZoneID }) : possibleZones;

        // Picks the first Windows mapping whose first tzdb id is one of the candidates.
        var windowsMapZone = tzdb
          .WindowsMapping
          .MapZones
          .FirstOrDefault(o => possibleZones.Contains(o.TzdbIds.FirstOrDefault(), StringComparer.Ordinal));

        // The result is null when tzdb has no mapping or neither the Windows zone nor the mapping's
        // first tzdb id is installed here (Mono has the tzdb ids only). Null is cached as well.
        value = windowsMapZone == null ? null : (SystemTimeZones.TryGetValue(windowsMapZone.WindowsId, out value) ? value :
          SystemTimeZones.TryGetValue(windowsMapZone.TzdbIds.First(), out value) ? WithUniqueNames(TimeZoneInfo.FindSystemTimeZoneById(value.Id)) : null);

        // Caching null means an unresolvable id is not searched again.
        _IANAToWindowsCache.Add(ianaZoneID, value);
      }

      return value;
    }

    /// <summary>
    /// Mono names its zones by their abbreviations ("CST" for many), which don't tell them apart as
    /// Windows's names do. The zone, a new one from FindSystemTimeZoneById, is named by its UTC offset and
    /// tzdb id instead, e.g. "(UTC-06:00) America/Regina". Its fields are set because CreateCustomTimeZone
    /// refuses Mono's adjustment rules and would drop their base offset changes.
    /// </summary>
    private static TimeZoneInfo WithUniqueNames(TimeZoneInfo zone)
    {
      // The hh format drops the sign, so it is prepended by hand. For example, an offset of −6
      // hours gives "-06:00".
      var offset = (zone.BaseUtcOffset < TimeSpan.Zero ? "-" : "+") + zone.BaseUtcOffset.ToString("hh\\:mm");
      var names = new Dictionary<string, string> {
        { "_displayName", $"(UTC{offset}) {zone.Id}" },
        { "_standardDisplayName", $"{zone.Id} ({zone.StandardName})" },
        { "_daylightDisplayName", $"{zone.Id} ({zone.DaylightName})" } };

      foreach (var name in names)
      {
        // A field this runtime does not have yields null, and that name is left unchanged. The
        // zone is changed in place.
        typeof(TimeZoneInfo).GetField(name.Key, BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(zone, name.Value);
      }

      return zone;
    }
  }
}

/*
 * Persists a set of ReportFieldSettings as one string such as "[DisplayName] Name.flags
 * Name.flags". DisplayName selects a ReportField subclass by its DisplayNameAttribute, and each
 * Name is one of that subclass's public static properties. Both directions call
 * GetReportFieldInfos to find the subclass by reflection. Reading maps names back to the static
 * ReportField values, while writing maps each field's Identifier to its property name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.Xpo.Metadata;
using IxdaTor.Util;
using Globalization = System.Globalization;

namespace IxdaTor.TimeAndAttendance.Core {
  public class ReportFieldSettingsValueConverter : ValueConverter {
    public override Type StorageType => typeof(string);

    public override object ConvertFromStorageType(object value) {
      if (value == null || ((string)value).Length == 0)
        return new ReportFieldSettings[] { };
      var input = (string)value;
      // The pattern keeps only the word inside the leading brackets; the bracketed header is also
      // the first space-separated token, which Skip(1) drops.
      var type = input.ReplaceEx(@"^\[(\w+)\].*$", "$1");
      var fields = input.Split(' ').Skip(1);
      var settings = new List<ReportFieldSettings>();
      var propertyInfos = GetReportFieldInfos(type);
      foreach (var field in fields) {
        var parts = field.Split('.');
        var name = parts[0];
        // A token with no dot, such as "Name", gets flags 0; "Name.3" gets flags 3.
        var flags = (ReportFieldFlags)(parts.Length == 1 ? 0 : int.Parse(parts[1], Globalization.CultureInfo.InvariantCulture));
        // Names with no matching property, and properties whose value is null, are skipped
        // silently.
        var propertyInfo = propertyInfos.SingleOrDefault(o => o.Name == name);
        if (propertyInfo != null) {
          var reportField = (ReportField)propertyInfo.GetValue(null);
          var setting = new ReportFieldSettings((ReportField)propertyInfo.GetValue(null), flags);
          if (reportField != null)
            settings.Add(setting);
        }
      }
      return settings.ToArray();
    }

    public override object ConvertToStorageType(object value) {
      if (value == null)
        return string.Empty;
      var settings = (IEnumerable<ReportFieldSettings>)value;
      if (settings.IsEmpty())
        return string.Empty;
      var newFields = new List<string>();
      // Single throws unless every setting's field type carries the same DisplayName, so one
      // string holds fields of exactly one ReportField subclass.
      var type = settings.Select(o => o.Field.GetType().GetAttribute<DisplayNameAttribute>().DisplayName).Distinct().Single();
      var reportFieldInfos = GetReportFieldInfos(type);
      foreach (var field in settings) {
        String fieldName = null;
        var fieldFlags = ReportFieldFlags.Default;
        foreach (var rInfo in reportFieldInfos) {
          if (field.Field.Identifier == ((ReportField)rInfo.GetValue(null)).Identifier) {
            fieldName = rInfo.Name;
            fieldFlags = field.Flags;
            break;
          }
        }
        // Writing is stricter than reading: an Identifier with no matching property throws here
        // instead of being skipped.
        if (fieldName == null)
          throw new Exception("Report field with identifier " + field.Field.Identifier + " not found");
        newFields.Add(string.Format("{0}.{1}", fieldName, (int)fieldFlags));
      }
      if (!newFields.Any())
        return string.Empty;
      return "[" + type + "] " + string.Join(" ", newFields);
    }

    /// <summary>
    /// Single throws if no type, or more than one, in ReportField's assembly carries this
    /// DisplayName; only properties declared on that type itself are returned.
    /// </summary>
    IEnumerable<PropertyInfo> GetReportFieldInfos(string displayName) {
      return typeof(ReportField).Assembly.GetTypes()
        .Where(o => o.Is<ReportField>())
        .Single(o => o.GetAttribute<DisplayNameAttribute>()?.DisplayName == displayName)
        .GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Static);
    }
  }
}

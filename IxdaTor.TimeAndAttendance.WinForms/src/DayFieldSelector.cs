/*
 * Fills the selector with DayReportField values read from that type's properties, keeps those
 * compatible with the product's country, and adds each as a ReportFieldSettings source value.
 */
using System.Reflection;
using DevExpress.Xpo;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	public class DayFieldSelector : FieldSelector
	{
		protected override void Fill()
		{
			foreach (PropertyInfo property in typeof(DayReportField).GetPropertiesOfType<DayReportField>())
			{
				// GetValue with a null target reads a static property.
				DayReportField field = (DayReportField)property.GetValue(null);

				if (ReportFieldCountryAttribute.IsCountryCompatible(field, Product.Country))
				{
					ReportFieldSettings reportFieldSettings = new ReportFieldSettings(field);
					AddSourceValue(reportFieldSettings);
				}
					
			}
		}
	}
}

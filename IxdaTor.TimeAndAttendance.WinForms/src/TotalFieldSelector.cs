/*
 * Fills the selector with one ReportFieldSettings entry for each TotalReportField exposed as a
 * property of type TotalReportField, skipping fields incompatible with Product.Country.
 */
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class TotalFieldSelector : FieldSelector
    {
        protected override void Fill()
        {
            foreach (var propInfo in typeof(TotalReportField).GetPropertiesOfType<TotalReportField>())
            {
                // GetValue(null) reads each property as static, with no instance.
                var field = (TotalReportField)propInfo.GetValue(null);

                if (ReportFieldCountryAttribute.IsCountryCompatible(field, Product.Country))
                {
                    var fieldSettings = new ReportFieldSettings(field);
                    AddSourceValue(fieldSettings);
                }
            }
        }
    }
}

/*
 * Shows one check box per individual DayFilters flag, labelled and ordered by DayFilterInfo text,
 * and converts between the checked boxes and one combined DayFilters value. Each box is named
 * "CheckEdit" plus its flag name, and that name is the only link between box and flag.
 */
using System;
using System.Linq;
using System.ComponentModel;
using DevExpress.XtraEditors;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	[AtomControl]
	[ToolboxItem(true)]
	public class DayFiltersSelector : ControlSheet, IValuable
	{
		public DayFiltersSelector()
		{
			Fill();
		}

        public object GetValue()
        {
            DayFilters result = 0;

            foreach (var checkEdit in InnerControls
                .OfType<CheckEdit>()
                .Where(o => o.Checked))
            {
                // Removing the "CheckEdit" prefix leaves the enum member name Fill assigned;
                // Enum.Parse throws for any other name.
                var enumName = checkEdit.Name.Remove(0, "CheckEdit".Length);
                var enumValue = (DayFilters)Enum.Parse(typeof(DayFilters), enumName);

                result |= enumValue;
            }

            return result;
        }
        public void SetValue(object value)
        {
            // Clearing first keeps flags absent from value from staying checked.
            foreach (var checkEdit in InnerControls.OfType<CheckEdit>())
                checkEdit.Checked = false;

            foreach (var enumValue in DayFilterInfo.GetIndividualDayFilters((DayFilters)value))
            {
                var enumName = Enum.GetName(typeof(DayFilters), enumValue);
                // SingleOrDefault throws on duplicate names; a flag without a box is skipped.
                var checkEdit = InnerControls.SingleOrDefault(c => c.Name == "CheckEdit" + enumName);

                if (checkEdit != null)
                    ((CheckEdit)checkEdit).Checked = true;
            }
        }

        void Fill()
		{
            foreach (var dayFilter in
                DayFilterInfo.GetIndividualDayFilters()
                    .OrderBy(o => ((DayFilterInfo)o).ToString()))
            {
                var checkDayInfo = AddCheckEdit(null, "CheckEdit" + Enum.GetName(dayFilter.GetType(), dayFilter));
                checkDayInfo.Text = ((DayFilterInfo)dayFilter).ToString();
            }
        }
	}
}

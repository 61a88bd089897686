/*
 * Adds an unbound integer column to a grid that shows, for each row, how many employees reference
 * that row's id, and gives rows without enabled employees the disabled colors.
 * CreateColumnAndAddToGrid creates the column and hooks four grid events. The displayed counts and
 * row styling are both read from CountCache, which starts empty and is filled or replaced from
 * outside. CacheUpdateRequired is raised each time the grid's data source is set, marking when the
 * cache should be rebuilt, for example with CreateCountDictionary.
 */
using System;
using System.Collections.Generic;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Xpo;

using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

using C = IxdaTor.TimeAndAttendance.Core.Ws;
using CT = System.Globalization.CultureInfo;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	public sealed class EmployeeCounter
	{
		/// <summary>
		/// Raised from Grid_DataSourceSet, giving subscribers the moment to refill CountCache for
		/// the new data.
		/// </summary>
		public event EventHandler CacheUpdateRequired;

		public const string EmployeeCountFieldName = "EmployeeCount";

		public GridColumn Column { get; set; }
		/// <summary>
		/// Keyed by the id read from ReferenceColumnName in each row. A missing key is treated as
		/// zero employees.
		/// </summary>
		public IDictionary<int, Count> CountCache { get; set; }

		private GridEx Grid;
		private string ReferenceColumnName;

		private EmployeeCounter()
		{
			this.CountCache = new Dictionary<int, Count>();
		}

		/// <summary>
		/// Creates the entry on first use of an id, then increments Enabled for the Enabled status
		/// and Disabled for any other status. For example, ids 7, 7 and 9 with Enabled, Disabled
		/// and Enabled give 7 → {Enabled 1, Disabled 1, All 2} and 9 → {Enabled 1, All 1}.
		/// </summary>
		public static void AddOneToCountCache(IDictionary<int, Count> countCache, int id, EmployeeTimeClockStatuses timeClockStatus)
		{
			if (countCache == null)
			{
				throw new ArgumentNullException("countCache");
			}

			if (!countCache.ContainsKey(id))
			{
				countCache.Add(id, new Count());
			}

			if (timeClockStatus == EmployeeTimeClockStatuses.Enabled)
			{
				countCache[id].Enabled++;
			}
			else
			{
				countCache[id].Disabled++;
			}
		}

		/// <summary>
		/// The column's values are supplied by the handlers attached here, so they stay at zero
		/// until CountCache on the returned object holds entries.
		/// </summary>
		public static EmployeeCounter CreateColumnAndAddToGrid(GridEx grid, string referenceColumnName)
		{
			if (grid == null)
			{
				throw new ArgumentNullException("grid");
			}

			var result = new EmployeeCounter();
			result.Column = grid.Columns.AddField(EmployeeCountFieldName);
			// N0 shows whole numbers with group separators, e.g. 1234 as 1,234 under an English
			// culture.
			result.Column.DisplayFormat.FormatString = "N0";
			result.Column.DisplayFormat.FormatType = FormatType.Numeric;
			result.Column.UnboundType = UnboundColumnType.Integer;
			result.Column.Visible = true;
			result.ReferenceColumnName = referenceColumnName;
			result.Grid = grid;

			result.Grid.CustomColumnDisplayText += result.Grid_CustomColumnDisplayText;
			result.Grid.CustomUnboundColumnData += result.Grid_CustomUnboundColumnData;
			result.Grid.DataSourceSet += result.Grid_DataSourceSet;
			result.Grid.RowStyle += result.Grid_RowStyle;

			return result;
		}

		/// <summary>
		/// Loads only TimeClockStatus and the given reference field for every employee through an
		/// XPView and tallies them per referenced id. An employee whose field is null is counted
		/// under id 0.
		/// </summary>
		public static IDictionary<int, Count> CreateCountDictionary(string fieldName)
		{
			var result = new Dictionary<int, Count>();

			using (var xpView = new XPView(C.Session, typeof(DbEmployee)))
			{
				xpView.AddProperty("TimeClockStatus");
				xpView.AddProperty(fieldName);

				for (int i = 0; i < xpView.Count; i++)
				{
					var id = (int)(xpView[i][fieldName]
						?? 0);
					var timeClockStatus = (EmployeeTimeClockStatuses)xpView[i]["TimeClockStatus"];

					AddOneToCountCache(result, id, timeClockStatus);
				}
			}

			return result;
		}

		/// <summary>
		/// Handles rows that are XPView records or persistent objects. Any other row type, or a
		/// null row, yields id 0.
		/// </summary>
		private int GetIDFromRow(object row)
		{
			var result = 0;
			var asViewRecord = row as ViewRecord;

			if (asViewRecord != null)
			{
				result = (int)asViewRecord[ReferenceColumnName];
			}
			else
			{
				var asPersistentObject = row as PersistentObject;

				if (asPersistentObject != null)
				{
					result = (int)asPersistentObject.GetMemberValue(ReferenceColumnName);
				}
			}

			return result;
		}

		private int GetIDFromRowHandle(int rowHandle)
		{
			// Turns a grid row handle into the underlying row object before reading the id.
			return GetIDFromRow(this.Grid.MainColumnView.GetRow(rowHandle));
		}

		private void Grid_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			if (e.Column == this.Column)
			{
				var value = (int)e.Value;

				// A zero count shows as an empty cell instead of 0, while the unbound value itself
				// stays the integer.
				e.DisplayText = value == 0
					? string.Empty
					: value.ToString("N0", CT.CurrentCulture);
			}
		}

		private void Grid_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			if (e.Column == this.Column)
			{
				var id = GetIDFromRow(e.Row);

				// The row's value is Enabled plus Disabled for its id, or 0 when the id has no
				// cache entry.
				e.Value = this.CountCache.ContainsKey(id)
					? this.CountCache[id].All
					: 0;
			}
		}

		private void Grid_DataSourceSet(object sender, EventArgs e)
		{
			if (this.CacheUpdateRequired != null)
			{
				this.CacheUpdateRequired(this, EventArgs.Empty);
			}
		}

		private void Grid_RowStyle(object sender, RowStyleEventArgs e)
		{
			// Skips handles that do not map to a data row, since the id lookup needs a row object.
			if (((GridEx)sender).MainColumnView.IsValidRowHandle(e.RowHandle))
			{
				var id = GetIDFromRowHandle(e.RowHandle);

				// Rows with no entry, or whose employees are all disabled, get the disabled skin
				// colors. For example, {Enabled 0, Disabled 3} is restyled while {Enabled 1,
				// Disabled 3} is not.
				if (!this.CountCache.ContainsKey(id) || this.CountCache[id].Enabled == 0)
				{
					e.Appearance.BackColor = SkinHelper.DisabledRowBackColor;
					e.Appearance.ForeColor = SkinHelper.DisabledRowForeColor;
				}
			}
		}

		/// <summary>
		/// A per-id tally in which All is computed rather than stored, so it always equals Enabled
		/// plus Disabled.
		/// </summary>
		public class Count
		{
			public int All
			{
				get
				{
					return this.Disabled + this.Enabled;
				}
			}

			public int Disabled { get; set; }
			public int Enabled { get; set; }
		}
	}
}

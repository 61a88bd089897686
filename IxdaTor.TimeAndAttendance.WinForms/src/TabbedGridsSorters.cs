/*
 * Shows five tabs, one per sorter index 1 to 5, each holding a GridSorters for that index, with
 * the index kept in the page Tag. Tab captions come from Ws.Settings.SorterName and are refreshed
 * on every Reload, before the selected grid reloads.
 */
using System.Linq;

using DevExpress.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;

using IxdaTor.Util;
using IxdaTor.WinForms;
using IxdaTor.TimeAndAttendance.Core;
using System.Windows.Forms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	public class TabbedGridsSorters : TabbedDataGrids
	{
        public TabbedGridsSorters()
		{
			if (Runtime.IsRunning())
			{
				for (int i = 1; i <= 5; i++)
				{
					var tabPage = new XtraTabPage()
					{
						Tag = i
					};

					var gridSorters = new GridSorters()
					{
						Dock = DockStyle.Fill,
						SorterIndex = i,
					};

					tabPage.Controls.Add(gridSorters);

					TabPages.Add(tabPage);
				}
			}

			ReloadSorterNames();
		}

		public int SelectedSorterIndex
		{
			// Unboxes the int Tag that the constructor sets on each page it builds.
			get { return (int)SelectedTabPage.Tag; }
		}

		public override void Reload()
		{
			ReloadSorterNames();

			SelectedGrid?.Reload();
		}

		private void ReloadSorterNames()
		{
			foreach (var tabPage in TabPages.Cast<XtraTabPage>().ToArray())
			{
				var sorterIndex = (int)tabPage.Tag;

				tabPage.Text = Ws.Settings.SorterName(sorterIndex);
			}
		}
	}
}

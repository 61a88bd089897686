/*
 * Editor window for DbSorter records, which are spread over the tabs of TabbedGridsSorters.
 * SetMainList runs at load and on every tab change. It points MainGrid and EditData at the
 * selected tab's grid and sorter index and renames the ribbon edit group after the tab. The print
 * title follows the selected tab's text.
 */
using System;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public partial class Sorters : MDIChildGridEdit
    {
        public Sorters()
        {
            InitializeComponent();
        }

        protected override string PrintTitle => tabbedGridsSortersSorters.SelectedTabPage.Text;

        /// <summary>
        /// Reload refreshes every tab and then the group caption. It does not reassign MainGrid or
        /// EditData, which change only through SetMainList.
        /// </summary>
        public override void Reload()
        {
            tabbedGridsSortersSorters.Reload();
            RefreshEditGroupText();
        }

        protected override Type GetEditObjectType()
        {
            return typeof(DbSorter);
        }

        protected override void Localize()
        {
            base.Localize();

            Text = Local.GetString("Clasificadores");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            SetMainList();
            // The designer leaves this null, so the editing form type is set only after the load.
            tabbedGridsSortersSorters.TypeOfFormUsedForEditing = typeof(Sorter);
        }

        protected override void OnObjectAboutToBeDeleted(CancelDataItemEventArgs e)
        {
            base.OnObjectAboutToBeDeleted(e);

            var messageFormat = Local.GetString("¿Confirma que desea borrar el clasificador \"{0}\"?");
            e.Cancel = !MsgBox.AskNoOrYes(this, messageFormat, ((DbSorter)e.DataItem).Name);
        }

        private void RefreshEditGroupText()
        {
            // The ?. operator gives a null caption when no tab page is selected.
            ribbonPageGroupEdit.Text = tabbedGridsSortersSorters.SelectedTabPage?.Text;
        }

        private void SetMainList()
        {
            MainGrid = tabbedGridsSortersSorters.SelectedGrid;
            // EditData is set together with MainGrid, so both always point at the same tab.
            EditData = tabbedGridsSortersSorters.SelectedSorterIndex;
            RefreshEditGroupText();
        }

        private void TabbedGridsSortersSorters_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Every tab switch makes the grid, the edit data and the caption follow the newly
            // selected page.
            SetMainList();
        }
    }
}

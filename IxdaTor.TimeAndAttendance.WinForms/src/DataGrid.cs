/*
 * DataGrid lists data items and opens modal DataForm dialogs to create, clone, edit or review the
 * focused one. The dialog type comes from whatever a TypeOfFormUsedForEditingRequired handler puts
 * on the event args. Clone and delete first raise cancellable events, and every changing action
 * then reloads the source and refocuses through ReloadAndFocusObject. When AllowReview is set, a
 * right click focuses the item under the mouse and shows a row menu that the grid owns and
 * disposes.
 */
using DevExpress.Xpo.DB;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    [ToolboxItem(true)]
    public class DataGrid : GridEx
    {
        /// <summary>
        /// Setting Cancel in a handler skips the clone dialog. The grid is still reloaded, with
        /// nothing to refocus.
        /// </summary>
        public event CancelDataItemEventHandler ObjectAboutToBeCloned;

        public event CancelDataItemEventHandler ObjectAboutToBeDeleted;

        public event TypeEventHandler TypeOfFormUsedForEditingRequired;

        public bool AllowReview { get; set; }

        /// <summary>
        /// The cast throws InvalidCastException if the focused row object is not an IDataItem. A
        /// null focus gives null.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataItem FocusedDataItem
        {
            get
            {
                return (IDataItem)FocusedObject;
            }

            set
            {
                FocusedObject = value;
            }
        }

        /// <summary>
        /// Replaced on every accepted right click and disposed in Dispose. Only one menu is alive
        /// at a time.
        /// </summary>
        private MenuForDataGridRow Menu;

        public DataGrid()
        {
            MouseDown += DataGrid_MouseDown;
            this.SetDefaultValueToProperties(MethodBase.GetCurrentMethod());
        }

        public void CloneSelectedObject(object editData)
        {
            IDataItem clone = null;
            var ec = FocusedDataItem;

            if (ec != null)
            {
                var e = new CancelDataItemEventArgs(ec);
                OnObjectAboutToBeCloned(this, e);
                if (!e.Cancel)
                {
                    // The dialog receives a copy made by Clone(false), not the focused item.
                    // Whatever ShowModal returns becomes the object to refocus.
                    clone = DataForm.ShowModal(FindForm(), GetTypeOfFormUsedForEditing(), ec.Clone(false), editData);
                }
            }
            else
            {
                // Having no focused item is reported by throwing XPO's CannotLoadObjectsException.
                // The same rule applies in edit and review.
                throw new DevExpress.Xpo.Exceptions.CannotLoadObjectsException(null);
            }
            ReloadAndFocusObject(clone);
        }

        public IDataItem CreateObject(object editData)
        {
            var result = DataForm.ShowModal(FindForm(), GetTypeOfFormUsedForEditing(), editData);
            ReloadAndFocusObject(result);
            // A result still carrying ID 0 is returned as null, so callers only receive items that
            // have an ID.
            if (result != null && result.ID == 0)
            {
                result = null;
            }
            return result;
        }

        public void DeleteSelectedObject()
        {
            // Captured before the delete so focus can be put back at the same position afterwards.
            int rowHandle = MainColumnView.FocusedRowHandle;
            var o = FocusedDataItem;
            if (o == null)
            {
                throw new DevExpress.Xpo.Exceptions.CannotLoadObjectsException(null);
            }
            var e = new CancelDataItemEventArgs(o);

            // Invoke runs the handlers synchronously on the control's thread, so e.Cancel is read
            // only after every handler has run.
            Invoke((Action)OnObjectCountingThatCanBeDeleted);
            void OnObjectCountingThatCanBeDeleted()
            {
                OnObjectAboutToBeDeleted(this, e);
            }
            if (!e.Cancel)
            {
                o.Kill();
            }

            ReloadAndFocusObject(null);

            // The grid can already be disposed at this point. In that case no focus is set.
            if (IsDisposed)
            {
                return;
            }
            // Example: with 5 rows, deleting handle 2 leaves RowCount 4, so focus stays on 2,
            // which is now the next row. Deleting handle 4 leaves 4 rows, so focus goes to 3. An
            // emptied grid gets -1.
            MainColumnView.FocusedRowHandle = RowCount > rowHandle ? rowHandle : RowCount - 1;
        }

        public void EditSelectedObject(object editData)
        {
            var o = FocusedDataItem;

            if (o != null)
            {
                var result = DataForm.ShowModal(FindForm(), GetTypeOfFormUsedForEditing(), o, editData);
                ReloadAndFocusObject(result);
            }
            else
            {
                throw new DevExpress.Xpo.Exceptions.CannotLoadObjectsException(null);
            }
        }

        public GridColumn GetColumnByFieldNameOrDefault(string fieldName)
        {
            // SingleOrDefault throws if two columns share the field name, and returns null if none
            // has it.
            return Columns.SingleOrDefault(o => o.FieldName == fieldName);
        }

        /// <summary>
        /// Rows from an XPView are ViewRecords and are unwrapped with GetObject. Other rows must
        /// already be IDataItems. A point outside any row gives null.
        /// </summary>
        public IDataItem GetDataItemAtPointAtPoint(Point location)
        {
            IDataItem o = null;
            var hitInfo = MainGridView.CalcHitInfo(location);
            if (hitInfo.InRow)
            {
                if (MainColumnView.GetRow(hitInfo.RowHandle) is DevExpress.Xpo.ViewRecord record)
                {
                    o = (IDataItem)record.GetObject();
                }
                else if (MainColumnView.GetRow(hitInfo.RowHandle) is IDataItem item)
                {
                    o = item;
                }
            }
            return o;
        }

        /// <summary>
        /// With a ViewEx source, the key index for the item's ID is turned into a row handle. Other
        /// sources are scanned through GetRows by ID, and the position found is returned as is. A
        /// non-IDataItem argument or an ID that is not found gives int.MinValue.
        /// </summary>
        public override int GetRowHandleOfObject(object obj)
        {
            IDataItem dataItem = obj as IDataItem;
            int? result;
            if (DataSource is ViewEx view && obj is IDataItem)
            {
                result = MainColumnView.GetRowHandle(view.GetIndexByKey(dataItem.ID));
            }
            else if (obj is IDataItem)
            {
                result = GetRows()
                    .Select((element, index) => new { dataItem = (IDataItem)element, index })
                    .FirstOrDefault(o => o.dataItem.ID == dataItem.ID)?.index;
            }
            else
            {
                result = int.MinValue;
            }
            return result.GetValueOrDefault(int.MinValue);
        }

        public Type GetTypeOfFormUsedForEditing()
        {
            var e = new TypeEventArgs();
            OnTypeOfFormUsedForEditingRequired(this, e);
            return e.Type;
        }

        /// <summary>
        /// This does nothing when Runtime.IsRunning() is false or there is no source. XPO
        /// collections and views re-query, while IAssignments sources are only redrawn. Any other
        /// source type throws. OnDataSourceSet then runs again, so the ViewEx key columns are
        /// hidden again.
        /// </summary>
        public override void Reload()
        {
            if (!Runtime.IsRunning() || DataSource is null)
            {
                return;
            }
            if (DataSource is DevExpress.Xpo.XPBaseCollection collection)
            {
                collection.Reload();
            }
            else if (DataSource is DevExpress.Xpo.XPView view)
            {
                view.Reload();
            }
            else if (DataSource is IAssignments)
            {
                RefreshDataSource();
            }
            else
            {
                throw new NotImplementedException();
            }
            OnDataSourceSet(this, EventArgs.Empty);
        }

        public void ReviewSelectedObject()
        {
            if (FocusedDataItem != null)
            {
                // Opens the form with null editData and a final true argument. Nothing is reloaded
                // afterwards.
                DataForm.ShowModal(FindForm(), GetTypeOfFormUsedForEditing(), FocusedDataItem, null, true);
            }
            else
            {
                throw new DevExpress.Xpo.Exceptions.CannotLoadObjectsException(null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Menu != null)
            {
                DisposeMenu();
            }
            if (disposing)
            {
                MouseDown -= DataGrid_MouseDown;
            }

            base.Dispose(disposing);
        }

        protected override void OnDataSourceSet(object sender, EventArgs e)
        {
            base.OnDataSourceSet(sender, e);
            // Runs after every source change and reload, hiding the key and optimistic-lock
            // columns of a ViewEx.
            if (DataSource is ViewEx view)
            {
                Columns[view.KeyIndex].Visible = false;
                Columns[view.OptimisticLockFieldIndex].Visible = false;
            }
        }

        protected virtual void OnObjectAboutToBeCloned(object sender, CancelDataItemEventArgs e)
        {
            ObjectAboutToBeCloned?.Invoke(sender, e);
        }

        protected virtual void OnObjectAboutToBeDeleted(object sender, CancelDataItemEventArgs e)
        {
            ObjectAboutToBeDeleted?.Invoke(sender, e);
        }

        protected override void OnPopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e is null)
            {
                throw new ArgumentNullException(nameof(e));
            }
            // Only user menus are allowed. Column, group and other built-in grid menus are
            // suppressed.
            if (e.MenuType != DevExpress.XtraGrid.Views.Grid.GridMenuType.User)
            {
                e.Allow = false;
            }
            base.OnPopupMenuShowing(sender, e);
        }

        protected virtual void OnTypeOfFormUsedForEditingRequired(object sender, TypeEventArgs e)
        {
            TypeOfFormUsedForEditingRequired?.Invoke(sender, e);
        }

        private void DataGrid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && AllowReview)
            {
                Point coordinates = new Point(e.X, e.Y);

                IDataItem o = GetDataItemAtPointAtPoint(coordinates);
                // The clicked object is re-read from storage first. If that throws, the row is
                // treated as unavailable.
                try
                {
                    (o as PersistentObject)?.Reload();
                }
                catch
                {
                    o = null;
                }
                if (o != null)
                {
                    FocusedDataItem = o;
                    // The previous menu is disposed before the new one is built, so menus do not
                    // accumulate.
                    DisposeMenu();
                    Menu = new MenuForDataGridRow(MainGridView);
                    Menu.Init(o);
                    Menu.Show(coordinates);
                    return;
                }
                // Reached when the click missed every row or the item failed to reload, in which
                // case the whole grid is refreshed.
                Reload();
            }
        }

        private void DisposeMenu()
        {
            if (Menu != null)
            {
                Menu.Dispose();
                Menu = null;
            }
        }
    }
}

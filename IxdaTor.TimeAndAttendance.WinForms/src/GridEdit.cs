/*
 * Wraps a DataGrid in a panel whose toolbar has New, Edit, Delete, Reload and Clone buttons.
 * InitializeComponent wires the grid's events to handlers here, which forward them as this
 * control's own events: SetDataSource becomes InitializeDataRequired, and DataSourceSet,
 * FocusedRowObjectChanged and TypeOfFormUsedForEditingRequired are relayed as well. Button
 * enabling depends on the current user's permissions for the type that EditObjectTypeRequired
 * handlers report, plus whether a row is focused. Every button first checks
 * Ws.EnsureValidConnection. Failures during edit, delete and clone are shown to the user, and then
 * the grid is reloaded.
 */
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    [ToolboxItem(true)]
    public partial class GridEdit : PanelWithBars
    {
        /// <summary>
        /// Assigned once in the constructor and disposed together with the control.
        /// </summary>
        private readonly BarButtonItem BarButtonItemClone;
        private readonly BarButtonItem BarButtonItemDelete;
        private readonly BarButtonItem BarButtonItemEdit;
        private readonly BarButtonItem BarButtonItemNew;
        private readonly BarButtonItem BarButtonItemReload;

        public GridEdit()
        {
            // InitializeComponent must run first because it creates dataGridMainGrid and the bar
            // manager that the buttons and properties depend on.
            this.InitializeComponent();

            BarButtonItemNew =   this.AddBarButtonItem(Bitmap16x16.Add,     this.BarButtonItemNew_ItemClick);
            BarButtonItemEdit =  this.AddBarButtonItem(Bitmap16x16.Edit,    this.BarButtonItemEdit_ItemClick);
            BarButtonItemDelete =this.AddBarButtonItem(Bitmap16x16.Clear,   this.BarButtonItemDelete_ItemClick);
            BarButtonItemReload =this.AddBarButtonItem(Bitmap16x16.Convert, this.BarButtonItemReload_ItemClick, true);
            BarButtonItemClone = this.AddBarButtonItem(Bitmap16x16.AddItem, this.BarButtonItemClone_ItemClick, true);

            this.SetDefaultValueToProperties(System.Reflection.MethodInfo.GetCurrentMethod());
            this.SetDefaultTabOrder();
        }

        /// <summary>
        /// Raised with this control as sender, after the inner grid reports that its data source
        /// was set.
        /// </summary>
        public event EventHandler DataSourceSet;

        public event EventHandler<FocusedRowObjectChangedEventArgs> FocusedRowObjectChanged;

        /// <summary>
        /// Raised when the grid needs data; handlers put the data source into the passed
        /// DataSourceEventArgs.
        /// </summary>
        public event EventHandler<DataSourceEventArgs> InitializeDataRequired;

        /// <summary>
        /// Handlers set Type to the edited object's type; RefreshEnableds looks up the user's
        /// permissions for that type.
        /// </summary>
        public event EventHandler<TypeEventArgs> EditObjectTypeRequired;

        /// <summary>
        /// Handlers set Type to the form type used to edit a row; the value is copied back to the
        /// grid's request.
        /// </summary>
        public event EventHandler<TypeEventArgs> TypeOfFormUsedForEditingRequired;

        [DefaultValue(true)]
        public Boolean AllowSort
        {
            get { return this.MainGrid.AllowSort; }
            set { this.MainGrid.AllowSort = value; }
        }

        [DefaultValue(true)]
        public Boolean AutoBestFitColumns
        {
            get { return this.MainGrid.AutoBestFitColumns; }
            set { this.MainGrid.AutoBestFitColumns = value; }
        }

        [DefaultValue(false)]
        public Boolean CloneButtonVisible
        {
            // Reads true only for BarItemVisibility.Always; any other visibility reads as false.
            get { return this.BarButtonItemClone.Visibility == DevExpress.XtraBars.BarItemVisibility.Always; }
            set { this.BarButtonItemClone.Visibility = value.ToBarItemVisibility(); }
        }

        public DevExpress.XtraGrid.Columns.GridColumnCollection Columns
        {
            get { return this.MainGrid.Columns; }
        }

        public DataGrid MainGrid
        {
            get { return this.dataGridMainGrid; }
        }

        public Boolean ReloadButtonVisible
        {
            get { return this.BarButtonItemReload.Visibility == DevExpress.XtraBars.BarItemVisibility.Always; }
            set { this.BarButtonItemReload.Visibility = value.ToBarItemVisibility(); }
        }

        [DefaultValue(false)]
        public Boolean UseDefaultCalcColumnBestWidth
        {
            get { return this.MainGrid.UseDefaultCalcColumnBestWidth; }
            set { this.MainGrid.UseDefaultCalcColumnBestWidth = value; }
        }

        /// <summary>
        /// Shortcuts are set while the grid has focus and cleared when it loses focus, so keys such
        /// as Delete or Return act only on the grid. Clone never gets a shortcut.
        /// </summary>
        private Boolean ButtonsShortcutsEnabled
        {
            set
            {
                this.BarButtonItemNew.ItemShortcut = value ? new BarShortcut(Keys.Insert) : null;
                this.BarButtonItemEdit.ItemShortcut = value ? new BarShortcut(Keys.Return) : null;
                this.BarButtonItemDelete.ItemShortcut = value ? new BarShortcut(Keys.Delete) : null;
                this.BarButtonItemReload.ItemShortcut = value ? new BarShortcut(Keys.F5) : null;
            }
        }

        public DevExpress.XtraGrid.Columns.GridColumn AddColumn(String fieldName)
        {
            return this.MainGrid.AddColumn(fieldName);
        }

        /// <summary>
        /// Besides repainting, it re-evaluates which buttons are enabled.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            this.RefreshEnableds();
        }

        protected virtual System.Type GetEditObjectType()
        {
            // If no handler sets Type, the value the new TypeEventArgs starts with is returned.
            var args = new TypeEventArgs();
            this.EditObjectTypeRequired?.Invoke(this, args);
            return args.Type;
        }

        protected virtual void OnDataSourceSet(object sender, EventArgs e)
        {
            // The incoming arguments are dropped; subscribers always receive EventArgs.Empty.
            this.DataSourceSet?.Invoke(sender, EventArgs.Empty);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
        }

        protected virtual void OnInitializeDataRequired(DataSourceEventArgs e)
        {
            this.InitializeDataRequired?.Invoke(this, e);
        }

        protected override void OnLocalize(EventArgs e)
        {
            // Until the grid has a data source, neither the captions nor the base localization are
            // applied.
            if (dataGridMainGrid.DataSource != null)
            {
                this.BarButtonItemNew.Caption = Local.GetString("&Nuevo");
                this.BarButtonItemEdit.Caption = Local.GetString("&Editar");
                this.BarButtonItemDelete.Caption = Local.GetString("&Borrar");
                this.BarButtonItemClone.Caption = Local.GetString("Duplicar");
                this.BarButtonItemReload.Caption = Local.GetString("Actualizar");

                base.OnLocalize(e);
            }
        }

        private void BarButtonItemClone_ItemClick(object sender, ItemClickEventArgs e)
        {
            // If the connection check fails, the click returns without doing anything.
            if (!Ws.EnsureValidConnection(this.dataGridMainGrid.DataSource)) return;

            this.TryOrAlertAndReload(delegate
            {
                this.MainGrid.CloneSelectedObject(null);
            });
        }

        private void BarButtonItemDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection(this.dataGridMainGrid.DataSource)) return;

            this.TryOrAlertAndReload(delegate
            {
                this.MainGrid.DeleteSelectedObject();
            });
        }

        private void BarButtonItemEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection(this.dataGridMainGrid.DataSource)) return;

            this.TryOrAlertAndReload(delegate
            {
                this.MainGrid.EditSelectedObject(this.dataGridMainGrid.DataSource);
            });
        }

        private void BarButtonItemNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection(this.dataGridMainGrid.DataSource)) return;

            // Creating an object is not wrapped in TryOrAlertAndReload, so its exceptions
            // propagate to the caller.
            this.MainGrid.CreateObject(this.dataGridMainGrid.DataSource);
        }

        private void BarButtonItemReload_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection(this.dataGridMainGrid.DataSource)) return;

            this.MainGrid.Reload();
        }

        private void DataGridMainGrid_DataSourceSet(object sender, EventArgs e)
        {
            this.OnDataSourceSet(this, new EventArgs());
        }

        private void DataGridMainGrid_FocusedRowObjectChanged(Object sender, FocusedRowObjectChangedEventArgs e)
        {
            // When the connection is invalid, button states are not refreshed and
            // FocusedRowObjectChanged is not raised.
            if (!Ws.EnsureValidConnection(this.dataGridMainGrid.DataSource)) return;

            this.RefreshEnableds();

            this.FocusedRowObjectChanged?.Invoke(sender, e);
        }

        private void DataGridMainGrid_GotFocus(Object sender, EventArgs e)
        {
            this.ButtonsShortcutsEnabled = true;
        }

        private void DataGridMainGrid_Load(Object sender, EventArgs e)
        {
            this.RefreshEnableds();

            // Column moving is turned off each time the grid loads.
            this.MainGrid.MainGridView.OptionsCustomization.AllowColumnMoving = false;
        }

        private void DataGridMainGrid_Localize(object sender, EventArgs e)
        {
            this.OnLocalize(EventArgs.Empty);
        }

        private void DataGridMainGrid_LostFocus(Object sender, EventArgs e)
        {
            this.ButtonsShortcutsEnabled = false;
        }

        private void DataGridMainGrid_ObjectAboutToBeDeleted(Object sender, CancelDataItemEventArgs e)
        {
            var msg = Local.GetString("¿Confirma que desea borrar el elemento seleccionado?");
            // Declining the question cancels the delete, and then no connection check is made.
            // Confirming still cancels if the connection check fails.
            var cancel = !MsgBox.AskNoOrYes(this.FindForm(), msg);

            if (!cancel)
            {
                if (!Ws.EnsureValidConnection(this.dataGridMainGrid.DataSource))
                {
                    cancel = true;
                }
            }

            e.Cancel = cancel;
        }

        private void DataGridMainGrid_RowDoubleClick(Object sender, RowDoubleClickEventArgs e)
        {
            // Double-clicking a row goes through the Edit button's click, so it gets the same
            // connection check and error handling.
            this.BarButtonItemEdit.PerformClick();
        }

        private void DataGridMainGrid_SetDataSource(Object sender, DataSourceEventArgs e)
        {
            this.OnInitializeDataRequired(e);
        }

        private void DataGridMainGrid_TypeOfFormUsedForEditingRequired(object sender, TypeEventArgs e)
        {
            // A fresh argument object is used, so the grid receives only the Type that this
            // control's handlers set.
            var args = new TypeEventArgs();
            this.TypeOfFormUsedForEditingRequired?.Invoke(this, args);
            e.Type = args.Type;
        }

        /// <summary>
        /// With no current user, the buttons keep their current state. Example: with permissions
        /// Insert and Edit and a focused row, New, Edit and Clone are enabled and Delete is
        /// disabled. With no focused row, only New is enabled. Reload is never changed here.
        /// </summary>
        private void RefreshEnableds()
        {
            if (Ws.CurrentUser != null)
            {
                var userPermissions = Ws.CurrentUser.GetPermissionsByRelatedType(this.GetEditObjectType());

                this.BarButtonItemNew.Enabled = userPermissions.HasFlag(UserPermissions.Insert);
                this.BarButtonItemEdit.Enabled = this.MainGrid.IsSomeRowFocused && userPermissions.HasFlag(UserPermissions.Edit);
                this.BarButtonItemDelete.Enabled = this.MainGrid.IsSomeRowFocused && userPermissions.HasFlag(UserPermissions.Delete);
                this.BarButtonItemClone.Enabled = this.MainGrid.IsSomeRowFocused && userPermissions.HasFlag(UserPermissions.Insert);
            }
        }

        private void TryOrAlertAndReload(Action action)
        {
            try
            {
                action.Invoke();
            }
            catch (Exception ex)
            {
                // After the error is shown, the reload puts the grid back in step with the stored
                // data.
                MsgBox.Alert(this.FindForm(), ex);
                this.MainGrid.Reload();
            }
        }
    }
}

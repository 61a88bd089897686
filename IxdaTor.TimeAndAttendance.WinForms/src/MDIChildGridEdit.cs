/*
 * Adds New, Edit, Delete and Clone ribbon buttons to a grid-based MDI child form, hands each
 * operation to the main DataGrid, and turns failures into alerts followed by a reload. Assigning
 * MainGrid rewires that grid's events. Its data-source, clone, delete and editing-form-type
 * notifications are re-raised through this form's own events and virtual hooks, and a row
 * double-click runs Edit. An optional RequiredGridForEdit acts as a master grid. Its focused row
 * gates the New button, and its name is added to the window title when the row is an employee.
 * Before a create or edit it is reloaded to confirm it still loads, and Reload goes to it instead
 * of the main grid. Button enabled states combine the current user's permissions for the edited
 * type with row focus.
 */
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;
using IxdaTor.Util;
using System.Reflection;
using DevExpress.XtraBars;
using DevExpress.Xpo;
using DevExpress.Xpo.Exceptions;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class MDIChildGridEdit : MDIChildGrid, IDigitalRightsAware
    {
        /// <summary>
        /// Backing field for the master grid; assign it through RequiredGridForEdit so its event
        /// subscriptions stay in step.
        /// </summary>
        private DataGrid _RequiredGridForEdit;
        /// <summary>
        /// Backing field for Title; the property setter also rebuilds the window text, so writing
        /// the field directly leaves the text stale.
        /// </summary>
        private string _Title;
        private IContainer components;
        /// <summary>
        /// The ribbon groups and buttons are protected, so derived forms can reach them and add or
        /// change items.
        /// </summary>
        protected DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupEdit;
        protected DevExpress.XtraBars.BarButtonItem barButtonItemNew;
        protected DevExpress.XtraBars.BarButtonItem barButtonItemEdit;
        protected DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
        protected DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAutomation;
        protected DevExpress.XtraBars.BarButtonItem barButtonItemClone;

        /// <summary>
        /// Re-raised from MainGrid's own DataSourceSet through OnDataSourceSet.
        /// </summary>
        public event EventHandler DataSourceSet;
        public event EventHandler<CancelDataItemEventArgs> ObjectAboutToBeCloned;
        /// <summary>
        /// Raised by New before anything is created; setting Cancel skips both creation and
        /// ObjectCreated.
        /// </summary>
        public event EventHandler<CancelEventArgs> ObjectAboutToBeCreated;
        public event EventHandler<CancelDataItemEventArgs> ObjectAboutToBeDeleted;
        /// <summary>
        /// Raised directly by the Edit handler, with no virtual On method for derived forms to
        /// override.
        /// </summary>
        public event EventHandler<CancelEventArgs> ObjectAboutToBeEdited;
        /// <summary>
        /// Raised only when CreateObject returned a non-null item.
        /// </summary>
        public event EventHandler<DataItemEventArgs> ObjectCreated;

        /// <summary>
        /// Reads true only for BarItemVisibility.Always. Setting it also recomputes the automation
        /// group's visibility, because that group is hidden whenever none of its items is Always.
        /// </summary>
        [DefaultValue(false)]
        public bool CloneButtonVisible
        {
            get
            {
                return barButtonItemClone.Visibility == BarItemVisibility.Always;
            }
            set
            {
                barButtonItemClone.Visibility = value.ToBarItemVisibility();
                RefreshAutomationVisibility();
            }
        }
        /// <summary>
        /// Passed unchanged to the grid's clone, create and edit calls.
        /// </summary>
        public virtual object EditData { get; set; }
        public override GridEx MainGrid
        {
            get
            {
                return base.MainGrid;
            }
            set
            {
                // The edit group is shown only while a grid is assigned.
                ribbonPageGroupEdit.Visible = value != null;
                // Unsubscribe from the old grid first, so a replaced grid no longer drives this
                // form and reassigning the same grid does not double the handlers. Any non-null
                // value must be a DataGrid, or these casts throw InvalidCastException.
                if (base.MainGrid != null)
                {
                    ((DataGrid)base.MainGrid).DataSourceSet -= MainGrid_DataSourceSet;
                    ((DataGrid)base.MainGrid).ObjectAboutToBeCloned -= MainGrid_ObjectAboutToBeCloned;
                    ((DataGrid)base.MainGrid).ObjectAboutToBeDeleted -= MainGrid_ObjectAboutToBeDeleted;
                    ((DataGrid)base.MainGrid).RowDoubleClick -= MainGrid_RowDoubleClick;
                    ((DataGrid)base.MainGrid).TypeOfFormUsedForEditingRequired -= MainGrid_TypeOfFormUsedForEditingRequired;
                }
                base.MainGrid = value;
                if (base.MainGrid != null)
                {
                    ((DataGrid)base.MainGrid).DataSourceSet += MainGrid_DataSourceSet;
                    ((DataGrid)base.MainGrid).ObjectAboutToBeCloned += MainGrid_ObjectAboutToBeCloned;
                    ((DataGrid)base.MainGrid).ObjectAboutToBeDeleted += MainGrid_ObjectAboutToBeDeleted;
                    ((DataGrid)base.MainGrid).RowDoubleClick += MainGrid_RowDoubleClick;
                    ((DataGrid)base.MainGrid).TypeOfFormUsedForEditingRequired += MainGrid_TypeOfFormUsedForEditingRequired;
                }
            }
        }
        public DataGrid RequiredGridForEdit
        {
            get
            {
                return _RequiredGridForEdit;
            }
            set
            {
                // The same swap pattern as MainGrid: detach from the old master grid before
                // attaching to the new one.
                if (_RequiredGridForEdit != null)
                {
                    _RequiredGridForEdit.DataSourceSet -= RequiredGridForEdit_DataSourceSet;
                    _RequiredGridForEdit.FocusedRowObjectChanged -= RequiredGridForEdit_FocusedRowObjectChanged;
                }
                _RequiredGridForEdit = value;
                if (_RequiredGridForEdit != null)
                {
                    // These two subscriptions keep the button states and the title in step with
                    // the master grid's focused row.
                    _RequiredGridForEdit.DataSourceSet += RequiredGridForEdit_DataSourceSet;
                    _RequiredGridForEdit.FocusedRowObjectChanged += RequiredGridForEdit_FocusedRowObjectChanged;
                }
            }
        }
        public string Title
        {
            get
            {
                return _Title;
            }
            set
            {
                _Title = value;
                UpdateText();
            }
        }

        public MDIChildGridEdit()
        {
            InitializeComponent();

            MDIChild.MoveGroup(ribbonPageGroupEdit, 0);
            this.SetDefaultValueToProperties(MethodBase.GetCurrentMethod());
        }

        public virtual void EnforceDigitalRights()
        {
            // Without the Clone feature, the link is removed from the group rather than hidden, so
            // RefreshAutomationVisibility stops counting it.
            if (!ProductFeature.Clone)
            {
                ribbonPageGroupAutomation.ItemLinks.Remove(barButtonItemClone);
            }
            barButtonItemClearFilters.Visibility = ProductFeature.SomeEmployeeFilters.ToBarItemVisibility();
        }
        public override void RefreshEnableds()
        {
            base.RefreshEnableds();

            // With no current user, the permissions fall back to None, so every permission-gated
            // button is disabled. Example: with Add and Modify but not Delete, and a focused row,
            // New, Clone and Edit are enabled and Delete is not.
            var currentTypePermissions = Ws.CurrentUser?.GetPermissionsByRelatedType(GetEditObjectType()) ?? UserPermissions.None;

            // New needs Add permission and, when a master grid exists, a focused row there.
            barButtonItemNew.Enabled = currentTypePermissions.HasFlag(UserPermissions.Add) &&
                (RequiredGridForEdit == null || RequiredGridForEdit.IsSomeRowFocused); // If a required grid exists, a new element will be created there.
            // With no main grid, Clone, Edit and Delete keep whatever enabled state they last had.
            if (MainGrid != null)
            {
                barButtonItemClone.Enabled = MainGrid.IsSomeRowFocused && currentTypePermissions.HasFlag(UserPermissions.Add);
                barButtonItemEdit.Enabled = MainGrid.IsSomeRowFocused && currentTypePermissions.HasFlag(UserPermissions.Modify);
                barButtonItemDelete.Enabled = MainGrid.IsSomeRowFocused && currentTypePermissions.HasFlag(UserPermissions.Delete);
            }
        }
        public override void Reload()
        {
            // If there is a grid for editing previous elements, reload it instead.
            if (RequiredGridForEdit != null)
            {
                RequiredGridForEdit.Reload();
            }
            else if (MainGrid != null)
            {
                MainGrid.Reload();
            }
        }
        protected override void Localize()
        {
            base.Localize();

            barButtonItemNew.Caption = Local.GetString("Nuevo");
            barButtonItemEdit.Caption = Local.GetString("Editar");
            barButtonItemDelete.Caption = Local.GetString("Borrar");

            ribbonPageGroupAutomation.Text = Local.GetString("Automatización");
            barButtonItemClone.Caption = Local.GetString("Duplicar");
        }
        protected virtual void OnDataSourceSet(EventArgs e)
        {
            DataSourceSet?.Invoke(this, e);
        }
        /// <summary>
        /// Runs after base loading so that item visibilities set during construction and loading
        /// decide whether the automation group shows.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            RefreshAutomationVisibility();
        }
        protected virtual void OnObjectAboutToBeCloned(CancelDataItemEventArgs e)
        {
            ObjectAboutToBeCloned?.Invoke(this, e);
        }
        protected virtual void OnObjectAboutToBeCreated(CancelEventArgs e)
        {
            ObjectAboutToBeCreated?.Invoke(this, e);
        }
        protected virtual void OnObjectAboutToBeDeleted(CancelDataItemEventArgs e)
        {
            ObjectAboutToBeDeleted?.Invoke(this, e);
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // The ribbon page caption follows Title only when Title is non-empty; otherwise it
            // keeps its current text.
            if (!string.IsNullOrEmpty(this.Title))
            {
                ribbonPageHome.Text = this.Title;
            }
        }
        /// <summary>
        /// Override point for derived forms; the grid's TypeEventArgs is passed through untouched.
        /// </summary>
        protected virtual void OnTypeOfFormUsedForEditingRequired(TypeEventArgs e)
        {
            //// Nothing by default.
        }
        /// <summary>
        /// Builds the window text as Title, or as "Title: FullName" when the master grid's focused
        /// row is a DbEmployee. Example: Title "Shifts" and FullName "X" give "Shifts: X". Setting
        /// Text then runs OnTextChanged, which copies Title to the ribbon page.
        /// </summary>
        protected void UpdateText()
        {
            string text = this.Title;
            if (_RequiredGridForEdit != null && RequiredGridForEdit.IsSomeRowFocused)
            {
                var employee = RequiredGridForEdit.FocusedDataItem as DbEmployee;
                if (employee != null)
                {
                    text = this.Title + ": " + employee.FullName;
                }
            }
            this.Text = text;
        }

        private void BarButtonItemClone_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Returns silently when the connection check fails for the grid's data source.
            if (!Ws.EnsureValidConnection(MainGrid.DataSource)) { return; }

            try
            {
                ((DataGrid)this.MainGrid).CloneSelectedObject(this.EditData);
            }
            catch (Exception ex)
            {
                // A load failure gets the localized message and any other exception is shown as
                // is; both then reload to resync the grid.
                if (ex is CannotLoadObjectsException)
                {
                    MsgBox.Alert(this, Local.CannotLoadObjectsExceptionMessage);
                }
                else
                {
                    MsgBox.Alert(this, ex);
                }
                this.Reload();
            }
        }
        private void BarButtonItemDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection(MainGrid?.DataSource)) { return; }

            // Stays null on success and for the lock-conflict exceptions swallowed below, so those
            // cases show no alert and do no reload.
            string errorString = null;
            try
            {
                ((DataGrid)this.MainGrid)?.DeleteSelectedObject();
            }
            catch (CannotLoadObjectsException)
            {
                errorString = Local.CannotLoadObjectsExceptionMessage;
            }
            catch (Exception ex) when (ex is IObjectInUseException)
            {
                // Only the employee and user variants get a message; any other
                // IObjectInUseException is rethrown with its stack intact. It leaves this handler,
                // because later catch clauses of the same try do not see exceptions thrown from a
                // catch block.
                if (ex is ObjectInUseByEmployeeException)
                {
                    errorString = Local.GetString("El objeto no puede borrarse porque está asignado a uno o más empleados:");
                }
                else if (ex is ObjectInUseByUserException)
                {
                    errorString = Local.GetString("El objeto no puede borrarse porque está asociado a uno o más usuarios:");
                }
                else
                {
                    throw;
                }
                // The identifiers string is appended after a blank line under the localized
                // heading.
                errorString += "\n\n" + ((IObjectInUseException)ex).GetIdentifiersString(10);
            }
            catch (DevExpress.Xpo.DB.Exceptions.SqlExecutionErrorException) when (!Ws.ConnectionParameters.IsFileDatabase)
            {
                // Firebird throws this exception when another (UOW) client is connected and is holding
                // lock of records that may be affected due to the statement execution.
                // Another scenario when this exception may be risen is in case the same record is being
                // updated from 2 different connections/sesions.
            }
            catch (DevExpress.Xpo.Exceptions.TransactionSequenceException) when (!Ws.ConnectionParameters.IsFileDatabase)
            {
                // Firebird throws this exception when another (UOW) client is connected and is holding
                // lock of records that may be affected due to the statement execution.
                // Another scenario when this exception may be risen is in case the same record is being
                // updated from 2 different connections/sesions.
            }
            catch (FirebirdSql.Data.FirebirdClient.FbException) when (!Ws.ConnectionParameters.IsFileDatabase)
            {
                // Firebird throws this exception when another (UOW) client is connected and is holding
                // lock of records that may be affected due to the statement execution.
                // Another scenario when this exception may be risen is in case the same record is being
                // updated from 2 different connections/sesions.
            }
            catch (MySql.Data.MySqlClient.MySqlException) when (!Ws.ConnectionParameters.IsFileDatabase)
            {
                // MySql throws this exception when another (UOW) client is connected and is holding
                // lock of records that may be affected due to the statement execution.
                // Another scenario when this exception may be risen is in case the same record is being
                // updated from 2 different connections/sesions.
            }
            catch (Exception ex)
            {
                // Any other failure shows the raw exception message and triggers a reload.
                errorString = ex.Message;
            }
            // IsEmptyOrNull is an extension method, so calling it on a null errorString does not
            // throw here.
            if (!errorString.IsEmptyOrNull())
            {
                MsgBox.Alert(this, errorString);
                this.Reload();
            }
        }
        private void BarButtonItemEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Edit does nothing without a main grid or a valid connection.
            if (MainGrid == null) { return; }
            if (!Ws.EnsureValidConnection(MainGrid.DataSource)) { return; }

            var args = new CancelEventArgs();
            ObjectAboutToBeEdited?.Invoke(this, args);
            // The required-object check runs only when no handler cancelled. It shows its own
            // alert and reloads when it fails.
            if (!args.Cancel && EnsureRequiredObjectExistence())
            {
                try
                {
                    ((DataGrid)this.MainGrid).EditSelectedObject(EditData);
                }
                catch (Exception ex)
                {
                    // One level of TargetInvocationException is unwrapped, so the inner exception
                    // decides which message is shown.
                    if (ex is TargetInvocationException && ex.InnerException != null)
                    {
                        ex = ex.InnerException;
                    }
                    string message;
                    if (ex is RequiredObjectMissingException)
                    {
                        message = Local.GetString("El objeto no puede editarse porque no existe uno de los elementos asociados a él.");
                    }
                    else if (ex is CannotLoadObjectsException)
                    {
                        message = Local.CannotLoadObjectsExceptionMessage;
                    }
                    else
                    {
                        message = ex.Message;
                    }
                    MsgBox.Alert(this, message);
                    this.Reload();
                }
            }
        }
        private void BarButtonItemNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (MainGrid == null) { return; }
            if (!Ws.EnsureValidConnection(MainGrid.DataSource)) { return; }

            var args = new CancelEventArgs();
            // Unlike Edit, creation goes through a virtual On method, so derived forms can
            // intercept it.
            OnObjectAboutToBeCreated(args);

            // Stays null when the operation is cancelled, fails, or CreateObject returns null; in
            // each of those cases ObjectCreated is not raised.
            IDataItem newElement = null;
            if (!args.Cancel && EnsureRequiredObjectExistence())
            {
                try
                {
                    newElement = ((DataGrid)this.MainGrid).CreateObject(this.EditData);
                }
                catch (Exception ex)
                {
                    if (ex is TargetInvocationException && ex.InnerException != null)
                    {
                        ex = ex.InnerException;
                    }
                    if (ex is RequiredObjectMissingException)
                    {
                        MsgBox.Alert(this, Local.GetString("El objeto no puede crearse porque no existe uno de los elementos asociados a él."));
                    }
                    else
                    {
                        MsgBox.Alert(this, ex);
                    }
                    // Reload is skipped if the form has been disposed by the time the exception is
                    // handled.
                    if (!this.IsDisposed)
                    {
                        this.Reload();
                    }
                }
            }
            if (newElement != null)
            {
                ObjectCreated?.Invoke(this, new DataItemEventArgs(newElement));
            }
        }
        /// <summary>
        /// Returns true when there is no master grid, when its focused item is not a
        /// PersistentObject, or when the reload succeeds. Only CannotLoadObjectsException yields
        /// false, after an alert and a reload; other exceptions propagate to the caller.
        /// </summary>
        private bool EnsureRequiredObjectExistence()
        {
            if (RequiredGridForEdit == null)
            {
                return true;
            }
            try
            {
                var persistentObject = RequiredGridForEdit.FocusedDataItem as PersistentObject;
                if (persistentObject != null)
                {
                    // Reloading the master object makes a load failure surface here, before the
                    // grid's create or edit is called.
                    persistentObject.Reload();
                }
                return true;
            }
            catch (CannotLoadObjectsException)
            {
                MsgBox.Alert(this, Local.CannotLoadObjectsExceptionMessage);
                this.Reload();
                return false;
            }
        }
        private void MainGrid_DataSourceSet(object sender, EventArgs e)
        {
            OnDataSourceSet(e);
        }
        private void MainGrid_ObjectAboutToBeCloned(object sender, CancelDataItemEventArgs e)
        {
            OnObjectAboutToBeCloned(e);
        }
        private void MainGrid_ObjectAboutToBeDeleted(object sender, CancelDataItemEventArgs e)
        {
            OnObjectAboutToBeDeleted(e);
        }
        private void MainGrid_RowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            // Sends a double-click through the Edit button's handler, so it gets the same cancel
            // event and error handling.
            barButtonItemEdit.PerformClick();
        }
        private void MainGrid_TypeOfFormUsedForEditingRequired(object sender, TypeEventArgs e)
        {
            OnTypeOfFormUsedForEditingRequired(e);
        }
        private void Me_Deactivate(object sender, EventArgs e)
        {
            // The persistent-object cache is reloaded each time this form loses activation.
            Ws.ReloadPersistentObjectCache();
        }
        private void RefreshAutomationVisibility()
        {
            // The group is visible if at least one linked item has Always visibility; a group with
            // no links stays hidden.
            bool visible = false;
            foreach (BarItemLink link in ribbonPageGroupAutomation.ItemLinks)
            {
                visible = visible || link.Item.Visibility == BarItemVisibility.Always;
            }
            ribbonPageGroupAutomation.Visible = visible;
        }
        private void RequiredGridForEdit_DataSourceSet(object sender, EventArgs e)
        {
            RefreshEnableds();
        }
        private void RequiredGridForEdit_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            // The master grid can still raise this after the form is disposed, so the update is
            // skipped then.
            if (this.IsDisposed) { return; }

            RefreshEnableds();
            UpdateText();
        }
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class handles everything
            // else.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer-generated layout. Item Ids 40 to 43 stay below MaxItemId 44, and Insert, Return
        /// and Delete are the shortcuts for New, Edit and Delete. Localize sets the visible
        /// captions.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbonPageGroupEdit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemNew = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupAutomation = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemClone = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControlMenu
            // 
            this.ribbonControlMenu.ExpandCollapseItem.Id = 0;
            this.ribbonControlMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemNew,
            this.barButtonItemEdit,
            this.barButtonItemDelete,
            this.barButtonItemClone});
            this.ribbonControlMenu.MaxItemId = 44;
            // 
            // ribbonPageHome
            // 
            this.ribbonPageHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupEdit,
            this.ribbonPageGroupAutomation});
            // 
            // ribbonPageGroupEdit
            // 
            this.ribbonPageGroupEdit.ItemLinks.Add(this.barButtonItemNew);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.barButtonItemEdit);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.barButtonItemDelete);
            this.ribbonPageGroupEdit.Name = "ribbonPageGroupEdit";
            this.ribbonPageGroupEdit.ShowCaptionButton = false;
            // 
            // barButtonItemNew
            // 
            this.barButtonItemNew.Caption = "￼";
            this.barButtonItemNew.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Add;
            this.barButtonItemNew.Id = 40;
            this.barButtonItemNew.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Insert);
            this.barButtonItemNew.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_Add;
            this.barButtonItemNew.Name = "barButtonItemNew";
            this.barButtonItemNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemNew_ItemClick);
            // 
            // barButtonItemEdit
            // 
            this.barButtonItemEdit.Caption = "￼";
            this.barButtonItemEdit.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Edit;
            this.barButtonItemEdit.Id = 41;
            this.barButtonItemEdit.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Return);
            this.barButtonItemEdit.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_Edit;
            this.barButtonItemEdit.Name = "barButtonItemEdit";
            this.barButtonItemEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemEdit_ItemClick);
            // 
            // barButtonItemDelete
            // 
            this.barButtonItemDelete.Caption = "￼";
            this.barButtonItemDelete.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Clear;
            this.barButtonItemDelete.Id = 42;
            this.barButtonItemDelete.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
            this.barButtonItemDelete.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_Clear;
            this.barButtonItemDelete.Name = "barButtonItemDelete";
            this.barButtonItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemDelete_ItemClick);
            // 
            // ribbonPageGroupAutomation
            // 
            this.ribbonPageGroupAutomation.ItemLinks.Add(this.barButtonItemClone);
            this.ribbonPageGroupAutomation.Name = "ribbonPageGroupAutomation";
            this.ribbonPageGroupAutomation.ShowCaptionButton = false;
            this.ribbonPageGroupAutomation.Text = "￼";
            // 
            // barButtonItemClone
            // 
            this.barButtonItemClone.Caption = "￼";
            this.barButtonItemClone.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_AddFile;
            this.barButtonItemClone.Id = 43;
            this.barButtonItemClone.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_AddFile;
            this.barButtonItemClone.Name = "barButtonItemClone";
            this.barButtonItemClone.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemClone_ItemClick);
            // 
            // MDIChildGridEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "MDIChildGridEdit";
            this.Deactivate += new System.EventHandler(this.Me_Deactivate);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

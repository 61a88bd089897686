/*
 * Lets the user find event files on removable drives or in one chosen folder, lists each file with
 * its record count in a check-box grid, and hands back the ticked files as an EventsToImport.
 * Collect shows the form modally. ReloadList asks the grid for fresh contents, and the grid's
 * SetDataSource handler calls GetFileEvents to scan with every file-collector model and fill a
 * DataTable. Reloads come from showing the form, F5, drive insertion or removal, a folder change
 * or a mode change. Scanning is gated on WasShown. On OK, ValidateFields checks the ticked rows,
 * then GetEventsToImport reads the hidden events column of each one on a BackgroundProcessor.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.SATC;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms {
    /// <summary>
    /// Modal picker for event files. The fields below are set by InitializeComponent, and
    /// EventsToImport is the only result handed out.
    /// </summary>
    public class EventsDiskCollector : ModalFormWithLayoutControl {
        /// <summary>
        /// These indexes must match the order in which the DataTable columns are added.
        /// </summary>
        const int COLUMN_INDEX_SOURCE = 0;
        const int COLUMN_INDEX_COUNT = 1;
        /// <summary>
        /// The count column holds the int record count shown in the grid. The events column holds
        /// the DeviceEvents object itself, which is never shown but is read back on OK and during
        /// validation.
        /// </summary>
        const int COLUMN_INDEX_EVENTS = 2;

        /// <summary>
        /// Stays null unless OK passes validation. Collect reads it after ShowDialog returns.
        /// </summary>
        EventsToImport EventsToImport;

        private IContainer components;

        private RadioCheckEdit radioCheckEditSearchAutomatically;
        private DevExpress.XtraLayout.LayoutControlItem lciSearchAutomatically;
        private RadioCheckEdit radioCheckEditSearchSpecificFolder;
        private DevExpress.XtraLayout.LayoutControlItem lciSearchSpecificFolder;
        internal PathSelector pathSelectorFolder;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFolder;

        GridEx gridExEvents;
        GridViewEx gridViewEx1;
        private DevExpress.XtraLayout.LayoutControlItem lciEvents;

        public EventsDiskCollector() {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the form modally over owner and blocks until it closes.
        /// </summary>
        public static EventsToImport Collect(Form owner) {
            using (var me = new EventsDiskCollector()) {
                me.ShowDialog(owner);
                // Returns null on cancel. The form is disposed here, but the result object is
                // returned to the caller.
                return me.DialogResult == DialogResult.OK ? me.EventsToImport : null;
            }
        }

        protected override void LoadImages() {
            base.LoadImages();
            this.SetIcon(Bitmap16x16.FlashdiskLogo);
        }

        protected override void Localize() {
            base.Localize();
            this.Text = Local.GetString("Recolectar registros desde memoria USB");

            this.radioCheckEditSearchAutomatically.Text = Local.GetString("Buscar registros automáticamente");
            this.radioCheckEditSearchSpecificFolder.Text = Local.GetString("Buscar registros en una carpeta específica");
            this.pathSelectorFolder.Description = Local.GetString("Seleccione la carpeta que contiene a los registros");
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            // Rows are ticked through check boxes, and the ticked rows are the selection read
            // later by ValidateFields and GetEventsToImport.
            this.gridExEvents.MainColumnView.OptionsSelection.MultiSelect = true;
            this.gridExEvents.MainGridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
        }

        protected override void OnOKClick(EventArgs e) {
            base.OnOKClick(e);

            if (this.ValidateFields()) {
                // The import is built on a BackgroundProcessor owned by this form's owner, and
                // stored before DialogResult is set, so Collect can read it once the dialog
                // returns. DialogResult is set to OK only when validation passes.
                this.EventsToImport = BackgroundProcessor.Start<EventsToImport>(this.Owner, this.GetEventsToImport);
                this.DialogResult = DialogResult.OK;
            }
        }

        protected override void OnShown(EventArgs e) {
            base.OnShown(e);
            // Paints the dialog before the scan, which can be slow on large drives. The scan only
            // runs once WasShown is true.
            Refresh();
            ReloadList();
        }

        [System.Diagnostics.DebuggerHidden]
        protected override void WndProc(ref Message m) {
            base.WndProc(ref m);

            // These are the standard Windows device-change codes for a device arriving and for a
            // removal completing. They are compared against WParam after base processing has run.
            var DBT_DEVICEARRIVAL = new IntPtr(0x8000);
            var DBT_DEVICEREMOVECOMPLETE = new IntPtr(0x8004);

            // Reloads when a drive is plugged in or removed, so the list follows the USB drives
            // without the user pressing F5.
            if (m.WParam == DBT_DEVICEARRIVAL || m.WParam == DBT_DEVICEREMOVECOMPLETE) {
                this.ReloadList();
            }
        }

        /// <summary>
        /// Returns null before the form is shown, or when there is no path to scan. It also returns
        /// null when no collector model exists. The grid then gets no data source.
        /// </summary>
        IEnumerable<(string, DeviceEvents)> GetFileEvents() {
            // Stays null until some model is queried for some path. With no paths, or no models,
            // the method returns null. With paths and models but no files found, it returns an
            // empty list, and the grid gets an empty table.
            List<(string, DeviceEvents)> events = null;

            if (this.WasShown) {
                List<string> pathsToCheck = new List<string>();

                if (this.radioCheckEditSearchAutomatically.Checked) {
                    // In automatic mode every removable drive root is scanned. In folder mode only
                    // an existing selected folder is scanned.
                    foreach (var drive in DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Removable)) {
                        pathsToCheck.Add(drive.RootDirectory.Name);
                    }
                } else if (pathSelectorFolder.PathExists) {
                    // Only a folder that exists is added. The selector's Value is used as a string
                    // path.
                    pathsToCheck.Add((string)this.pathSelectorFolder.Value);
                }

                // This is a deferred query, so the collector instances are created again for each
                // path in the loop below.
                var modelInstances = ModelInfo.GetModelsOfType<IFileEventsCollector>().Select(o => Device.CreateInstance(o)).Cast<IFileEventsCollector>();

                foreach (var path in pathsToCheck) {
                    foreach (var device in modelInstances) {
                        // Each model scans the same path on its own and reports the files it
                        // recognises.
                        IEnumerable<FileEvents> eventsInFolder = device.GetFileEventsInFolder(path);

                        events = events ?? new List<(string, DeviceEvents)>();

                        foreach (var fileEvents in eventsInFolder) {
                            // Names are compared ignoring case, so one file reported by two models
                            // becomes a single entry. For example, model A returns log.dat with 0
                            // events and model B returns LOG.DAT with 12: B's entry replaces A's.
                            // Had A found 5, B's result would be dropped.
                            var exists = events.Any(o => o.Item1.EqualsIgnoreCase(fileEvents.File));

                            // A file already listed is replaced only when its earlier entry has
                            // zero events. The first model that reads records from a file wins,
                            // and a later model can only fill in a file that came back empty.
                            if (!exists || events.Single(o => o.Item1.EqualsIgnoreCase(fileEvents.File)).Item2.Count == 0) {
                                if (exists) {
                                    // The old entry is removed before the new one is added, so
                                    // each file appears at most once in the list.
                                    var eventss_ = events.SingleOrDefault(o => o.Item1.EqualsIgnoreCase(fileEvents.File));
                                    events.Remove(eventss_);
                                }

                                events.Add((fileEvents.File, fileEvents.Events));
                            }
                        }
                    }
                }
            }

            if (events == null) {
                return null;
            } else {
                return events.AsEnumerable();
            }
        }

        EventsToImport GetEventsToImport(BackgroundProcessor backgroundProcessor) {
            // The import is created with the workstation settings before any file is added.
            var result = new EventsToImport(Ws.Settings);

            foreach (DataRow row in this.gridExEvents.SelectedObjects) {
                // Column 0 is the source column, so the progress caption shows the full path of
                // the file being added.
                backgroundProcessor.Caption = row[0].ToString();

                var deviceEvents = (DeviceEvents)row[COLUMN_INDEX_EVENTS];
                // Only the file name is kept, so imported records are keyed without their drive or
                // folder.
                var fileName = Path.GetFileName((string)row[COLUMN_INDEX_SOURCE]);
                result.Add(fileName, deviceEvents);
            }

            // Analize runs once, after every selected file has been added.
            result.Analize();

            return result;
        }

        void GridExEvents_DataSourceChanged(object sender, EventArgs e) {
            // Every file starts checked after each reload, so OK imports all found files unless
            // the user unchecks some.
            this.gridExEvents.MainGridView.SelectAll();
        }

        void GridExEvents_SetDataSource(object sender, DataSourceEventArgs e) {
            // The previous table is disposed before a new one is built on each reload. Errors
            // during disposal are swallowed.
            var dt_ = this.gridExEvents.DataSource;
            var disposable = dt_ as IDisposable;

            if (disposable != null) {
                Tryer.Try(() => {
                    disposable.Dispose();
                });
            }

            var dt = new DataTable();
            dt.Columns.Add();
            // Columns are added unnamed and then set up by index, so the order of these Add calls
            // must match the index constants. Column names are localized strings.
            dt.Columns[COLUMN_INDEX_SOURCE].ColumnName = Local.GetString("Archivo");
            dt.Columns[COLUMN_INDEX_SOURCE].DataType = typeof(string);
            dt.Columns.Add();
            dt.Columns[COLUMN_INDEX_COUNT].ColumnName = Local.GetString("Registros");
            dt.Columns[COLUMN_INDEX_COUNT].DataType = typeof(int);
            dt.Columns.Add();
            dt.Columns[COLUMN_INDEX_EVENTS].DataType = typeof(DeviceEvents);

            // Only the file and count columns are shown, and they are added once. The events
            // column is kept as data for import.
            if (!this.gridExEvents.Columns.Any()) {
                // Grid columns are matched to the table by these localized names. The count column
                // is shown with "N0", a whole number with group separators.
                this.gridExEvents.AddColumn(dt.Columns[COLUMN_INDEX_SOURCE].ColumnName);
                this.gridExEvents.AddColumn(dt.Columns[COLUMN_INDEX_COUNT].ColumnName, FormatType.Numeric, "N0");
            }

            var list = GetFileEvents();

            if (list == null) {
                // A null list leaves the grid without a data source, which clears it instead of
                // showing an empty table.
                e.DataSource = null;
                return;
            }

            foreach (var item in list) {
                var row = dt.NewRow();
                row[COLUMN_INDEX_SOURCE] = item.Item1;
                // The count is copied into its own column so the grid can show it, while the full
                // events object rides along in the hidden column.
                row[COLUMN_INDEX_COUNT] = item.Item2.Count;
                row[COLUMN_INDEX_EVENTS] = item.Item2;
                dt.Rows.Add(row);
            }

            e.DataSource = dt;
        }

        void Me_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F5) {
                this.ReloadList();
            }
        }

        void PathSelectorFolder_ValueChanged(object sender, EventArgs e) {
            // Skipped before the form is shown, so setting a path during start-up does not trigger
            // a scan.
            if (this.WasShown) {
                this.ReloadList();
            }
        }

        void RadioCheckEditSearch_CheckedChanged(object sender, EventArgs e) {
            // Both radios share this handler. Only the one becoming checked reloads, so a switch
            // reloads once.
            if (((RadioCheckEdit)sender).Checked) {
                this.ReloadList();
            }

            // Runs for both radios, so the folder selector is enabled exactly when folder mode is
            // checked.
            this.pathSelectorFolder.Enabled = this.radioCheckEditSearchSpecificFolder.Checked;

            // Opens the folder browser straight away when folder mode is chosen with no folder
            // set.
            if (sender.Equals(radioCheckEditSearchSpecificFolder) && radioCheckEditSearchSpecificFolder.Checked && !pathSelectorFolder.HasValue) {
                pathSelectorFolder.Browse();
            }
        }

        void ReloadList() {
            this.gridExEvents.AcquireContents();
        }

        bool ValidateFields() {
            this.gridExEvents.MainGridView.RefreshRow(0);

            // A deferred query, evaluated again by Any and by Sum below. For example, two ticked
            // files with 0 and 0 records give a sum of 0 and are rejected.
            var selectedFiles = ((IEnumerable<object>)this.gridExEvents.SelectedObjects).Cast<DataRow>().Select(o => (DeviceEvents)o[COLUMN_INDEX_EVENTS]);

            // Rejects both an empty selection and a selection whose files hold zero records in
            // total.
            if (!selectedFiles.Any() || selectedFiles.Sum(e => e.Count) == 0) {
                // Focus goes to the grid so the user can tick files. Returning false keeps
                // OnOKClick from setting DialogResult to OK.
                this.gridExEvents.FocusEx();
                MsgBox.Alert(this, Local.GetString("No se marcaron registros para recolectar."));
                return false;
            }

            return true;
        }

        protected override void Dispose(bool disposing) {
            // The designer container is disposed only on an explicit dispose, and the base form is
            // disposed in every case.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms
        // NOTA: el Diseñador de Windows Forms requiere el siguiente método
        // No se puede modificar mediante el editor de código.
        private void InitializeComponent() {
            this.radioCheckEditSearchAutomatically = new IxdaTor.WinForms.RadioCheckEdit();
            this.lciSearchAutomatically = new DevExpress.XtraLayout.LayoutControlItem();
            this.radioCheckEditSearchSpecificFolder = new IxdaTor.WinForms.RadioCheckEdit();
            this.lciSearchSpecificFolder = new DevExpress.XtraLayout.LayoutControlItem();
            this.pathSelectorFolder = new IxdaTor.WinForms.PathSelector();
            this.layoutControlItemFolder = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridExEvents = new IxdaTor.WinForms.GridEx();
            this.gridViewEx1 = new IxdaTor.WinForms.GridViewEx();
            this.lciEvents = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
            this.layoutControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioCheckEditSearchAutomatically.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSearchAutomatically)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioCheckEditSearchSpecificFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSearchSpecificFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridExEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEx1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEvents)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.pathSelectorFolder);
            this.layoutControlMain.Controls.Add(this.radioCheckEditSearchAutomatically);
            this.layoutControlMain.Controls.Add(this.radioCheckEditSearchSpecificFolder);
            this.layoutControlMain.Controls.Add(this.gridExEvents);
            this.layoutControlMain.Size = new System.Drawing.Size(434, 304);
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciSearchAutomatically,
            this.lciSearchSpecificFolder,
            this.layoutControlItemFolder,
            this.lciEvents});
            this.layoutControlGroupMain.Size = new System.Drawing.Size(434, 304);
            // 
            // layoutControlButtons
            // 
            this.layoutControlButtons.AllowCustomization = false;
            this.layoutControlButtons.Location = new System.Drawing.Point(200, 304);
            this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
            this.layoutControlButtons.Size = new System.Drawing.Size(434, 57);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.panelExtra, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
            // 
            // buttonExCancel
            // 
            this.buttonExCancel.Location = new System.Drawing.Point(328, 16);
            // 
            // buttonExOK
            // 
            this.buttonExOK.Location = new System.Drawing.Point(234, 16);
            // 
            // buttonExClose
            // 
            this.buttonExClose.Location = new System.Drawing.Point(140, 16);
            // 
            // panelExtra
            // 
            this.panelExtra.Size = new System.Drawing.Size(120, 25);
            // 
            // radioCheckEditSearchAutomatically
            // 
            this.radioCheckEditSearchAutomatically.EditValue = true;
            this.radioCheckEditSearchAutomatically.Location = new System.Drawing.Point(16, 16);
            this.radioCheckEditSearchAutomatically.Name = "radioCheckEditSearchAutomatically";
            this.radioCheckEditSearchAutomatically.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.radioCheckEditSearchAutomatically.Properties.Caption = "" +
    "";
            this.radioCheckEditSearchAutomatically.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.radioCheckEditSearchAutomatically.Properties.RadioGroupIndex = 0;
            this.radioCheckEditSearchAutomatically.Selected = true;
            this.radioCheckEditSearchAutomatically.Size = new System.Drawing.Size(402, 19);
            this.radioCheckEditSearchAutomatically.StyleController = this.layoutControlMain;
            this.radioCheckEditSearchAutomatically.TabIndex = 0;
            this.radioCheckEditSearchAutomatically.Value = 0;
            this.radioCheckEditSearchAutomatically.CheckedChanged += new System.EventHandler(this.RadioCheckEditSearch_CheckedChanged);
            // 
            // lciSearchAutomatically
            // 
            this.lciSearchAutomatically.Control = this.radioCheckEditSearchAutomatically;
            this.lciSearchAutomatically.CustomizationFormText = "lciSearchAutomatically";
            this.lciSearchAutomatically.Location = new System.Drawing.Point(0, 0);
            this.lciSearchAutomatically.Name = "lciSearchAutomatically";
            this.lciSearchAutomatically.Size = new System.Drawing.Size(406, 23);
            this.lciSearchAutomatically.TextSize = new System.Drawing.Size(0, 0);
            this.lciSearchAutomatically.TextVisible = false;
            // 
            // radioCheckEditSearchSpecificFolder
            // 
            this.radioCheckEditSearchSpecificFolder.Location = new System.Drawing.Point(16, 39);
            this.radioCheckEditSearchSpecificFolder.Name = "radioCheckEditSearchSpecificFolder";
            this.radioCheckEditSearchSpecificFolder.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.radioCheckEditSearchSpecificFolder.Properties.Caption = "" +
    "";
            this.radioCheckEditSearchSpecificFolder.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.radioCheckEditSearchSpecificFolder.Properties.RadioGroupIndex = 0;
            this.radioCheckEditSearchSpecificFolder.Selected = false;
            this.radioCheckEditSearchSpecificFolder.Size = new System.Drawing.Size(402, 19);
            this.radioCheckEditSearchSpecificFolder.StyleController = this.layoutControlMain;
            this.radioCheckEditSearchSpecificFolder.TabIndex = 1;
            this.radioCheckEditSearchSpecificFolder.TabStop = false;
            this.radioCheckEditSearchSpecificFolder.Value = 0;
            this.radioCheckEditSearchSpecificFolder.CheckedChanged += new System.EventHandler(this.RadioCheckEditSearch_CheckedChanged);
            // 
            // lciSearchSpecificFolder
            // 
            this.lciSearchSpecificFolder.Control = this.radioCheckEditSearchSpecificFolder;
            this.lciSearchSpecificFolder.CustomizationFormText = "lciSearchSpecificFolder";
            this.lciSearchSpecificFolder.Location = new System.Drawing.Point(0, 23);
            this.lciSearchSpecificFolder.Name = "lciSearchSpecificFolder";
            this.lciSearchSpecificFolder.Size = new System.Drawing.Size(406, 23);
            this.lciSearchSpecificFolder.TextSize = new System.Drawing.Size(0, 0);
            this.lciSearchSpecificFolder.TextVisible = false;
            // 
            // pathSelectorFolder
            // 
            this.pathSelectorFolder.AllowOverwrite = true;
            this.pathSelectorFolder.BackColor = System.Drawing.Color.Transparent;
            this.pathSelectorFolder.Description = null;
            this.pathSelectorFolder.DisableManualEditing = true;
            this.pathSelectorFolder.Enabled = false;
            this.pathSelectorFolder.Filters = null;
            this.pathSelectorFolder.InitialDirectory = null;
            this.pathSelectorFolder.Location = new System.Drawing.Point(16, 62);
            this.pathSelectorFolder.Name = "pathSelectorFolder";
            this.pathSelectorFolder.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.pathSelectorFolder.ShowNewFolderButton = false;
            this.pathSelectorFolder.Size = new System.Drawing.Size(402, 34);
            this.pathSelectorFolder.TabIndex = 8;
            this.pathSelectorFolder.ValueChanged += new System.EventHandler(this.PathSelectorFolder_ValueChanged);
            // 
            // layoutControlItemFolder
            // 
            this.layoutControlItemFolder.Control = this.pathSelectorFolder;
            this.layoutControlItemFolder.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItemFolder.Name = "layoutControlItemFolder";
            this.layoutControlItemFolder.Size = new System.Drawing.Size(406, 38);
            this.layoutControlItemFolder.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemFolder.TextVisible = false;
            // 
            // gridExEvents
            // 
            this.gridExEvents.Location = new System.Drawing.Point(16, 100);
            this.gridExEvents.MainView = this.gridViewEx1;
            this.gridExEvents.Name = "gridExEvents";
            this.gridExEvents.Size = new System.Drawing.Size(402, 202);
            this.gridExEvents.TabIndex = 3;
            this.gridExEvents.UseDefaultCalcColumnBestWidth = false;
            this.gridExEvents.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEx1});
            this.gridExEvents.SetDataSource += new System.EventHandler<IxdaTor.WinForms.DataSourceEventArgs>(this.GridExEvents_SetDataSource);
            this.gridExEvents.DataSourceChanged += new System.EventHandler(this.GridExEvents_DataSourceChanged);
            // 
            // gridViewEx1
            // 
            this.gridViewEx1.GridControl = this.gridExEvents;
            this.gridViewEx1.Name = "gridViewEx1";
            // 
            // lciEvents
            // 
            this.lciEvents.Control = this.gridExEvents;
            this.lciEvents.CustomizationFormText = "lciEvents";
            this.lciEvents.Location = new System.Drawing.Point(0, 84);
            this.lciEvents.MinSize = new System.Drawing.Size(104, 24);
            this.lciEvents.Name = "lciEvents";
            this.lciEvents.Size = new System.Drawing.Size(406, 206);
            this.lciEvents.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciEvents.TextSize = new System.Drawing.Size(0, 0);
            this.lciEvents.TextVisible = false;
            // 
            // EventsDiskCollector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(634, 361);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "EventsDiskCollector";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Me_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
            this.layoutControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioCheckEditSearchAutomatically.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSearchAutomatically)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioCheckEditSearchSpecificFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSearchSpecificFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridExEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEx1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEvents)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

/*
 * Edits a list of fingerprint templates in a grid with add and remove toolbar buttons, and the
 * Insert and Delete keys trigger the same buttons. The Value setter wraps the given list, or an
 * empty one for null, in a new observable collection. The getter returns a new list built with
 * ToList. The grid takes that collection through its SetDataSource handler and is refreshed after
 * each add or remove. Adding runs an enrollment step and replaces any template with the same
 * finger and reader model instead of adding a second one.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.WinForms.Forms;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public partial class FingerprintsEditor : PanelWithBars, IValuable, IValuable<IList<FingerprintTemplate>?>
    {
        private readonly BarButtonItem BarButtonItemAdd;
        private readonly BarButtonItem BarButtonItemDelete;
        /// <summary>
        /// The grid shows this collection. The Value setter replaces it whole, and add and remove
        /// change it in place.
        /// </summary>
        private GMap.NET.ObjectModel.ObservableCollection<FingerprintTemplate> FingerprintTemplates;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList<FingerprintTemplate>? Value
        {
            // ToList builds a new list, so a caller gets a snapshot rather than the collection the
            // grid shows.
            get => FingerprintTemplates.ToList();
            set => FingerprintTemplates = new GMap.NET.ObjectModel.ObservableCollection<FingerprintTemplate>(value ?? new List<FingerprintTemplate>());
        }

        public FingerprintsEditor()
        {
            InitializeComponent();

            // The buttons are created here in code, and Dispose in the designer part releases
            // them.
            this.BarButtonItemAdd = base.AddBarButtonItem(Bitmap16x16.Add, Add_ItemClick);
            this.BarButtonItemDelete = base.AddBarButtonItem(Bitmap16x16.Clear, Remove_ItemClick);
        }

        public Object? GetValue() => Value;

        public void SetValue(Object? value) => Value = (IList<FingerprintTemplate>?)value;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // This sets the first state of Delete before any focus-change event has fired.
            RefreshEnableds();
        }

        protected override void OnLocalize(EventArgs e)
        {
            base.OnLocalize(e);

            this.BarButtonItemAdd.Caption = Local.GetString("Agregar huella digital");
            this.BarButtonItemDelete.Caption = Local.GetString("Remover huella digital");
            this.gridExFingerprintTemplates.EmptyMessage = Local.GetString("Sin huellas digitales registradas");
        }

        private void Add_ItemClick(Object sender, ItemClickEventArgs e)
        {
            // If the conflicting processes can't be closed, the user is warned but enrollment
            // still goes ahead.
            if (!DigitalPersona.TryCloseConflictingProcesses())
            {
                MsgBox.Alert(this, Local.GetString("Para usar el lector de huellas digitales U.are.U, desinstale los controladores RTE o WBF de este equipo."));
            }
            this.FocusEx();

            // The current templates are passed to the enrollment step, and a null result adds
            // nothing.
            var newTemplate = FingerprintEnrollment.GetTemplate(this, this.FingerprintTemplates);
            if (newTemplate != null)
            {
                // Only one template is kept per finger and reader model. A match is overwritten at
                // its own index, otherwise the new template is appended. For example, enrolling
                // the right index again on the same reader replaces the old row.
                var currentTemplate = this.FingerprintTemplates.SingleOrDefault(o => o.Finger == newTemplate.Finger && o.ReaderModel == newTemplate.ReaderModel);
                if (currentTemplate == null)
                {
                    this.FingerprintTemplates.Add(newTemplate);
                }
                else
                {
                    this.FingerprintTemplates[this.FingerprintTemplates.IndexOf(currentTemplate)] = newTemplate;
                }
                // The grid is refreshed so it shows the change, and focus then moves to the row
                // just enrolled.
                this.gridExFingerprintTemplates.RefreshDataSource();
                this.gridExFingerprintTemplates.FocusedObject = newTemplate;
            }
        }

        private void GridExFingerprintTemplates_CustomColumnDisplayText(Object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == nameof(FingerprintTemplate.Finger))
            {
                // The stored enum value is shown as its localized name rather than a raw number.
                e.DisplayText = Local.GetName((Fingers)e.Value);
            }
            else if (e.Column.FieldName == nameof(FingerprintTemplate.ReaderModel))
            {
                // The reader model enum is converted to its info type so its name can be
                // displayed.
                e.DisplayText = ((FingerprintReaderModelInfo)(FingerprintReaderModel)e.Value).Name;
            }
        }

        private void GridExFingerprintTemplates_FocusedRowObjectChanged(Object sender, DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventArgs e)
        {
            RefreshEnableds();
        }

        private void GridExFingerprintTemplates_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Insert)
            {
                // Keyboard and toolbar share one code path through PerformClick.
                this.BarButtonItemAdd.PerformClick();
            }
            else if (e.KeyCode == Keys.Delete)
            {
                this.BarButtonItemDelete.PerformClick();
            }
        }

        private void GridExFingerprintTemplates_SetColumns(Object sender, EventArgs e)
        {
            this.gridExFingerprintTemplates.AddColumn(nameof(FingerprintTemplate.Finger)).Caption = Local.GetString("Huella");
            this.gridExFingerprintTemplates.AddColumn(nameof(FingerprintTemplate.ReaderModel)).Caption = Local.GetString("Lector");

            foreach (var column in this.gridExFingerprintTemplates.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>())
            {
                // Rows sort by the shown text, so they follow the localized names rather than the
                // enum values.
                column.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            }
        }

        /// <summary>
        /// The grid gets the live collection, so in-place adds and removes appear after
        /// RefreshDataSource.
        /// </summary>
        private void GridExFingerprintTemplates_SetDataSource(Object sender, DataSourceEventArgs e) => e.DataSource = this.FingerprintTemplates;

        private void RefreshEnableds()
        {
            // Delete is usable only while a row is focused, which gives Remove_ItemClick a focused
            // object to remove.
            this.BarButtonItemDelete.Enabled = this.gridExFingerprintTemplates.IsSomeRowFocused;
        }

        private void Remove_ItemClick(Object sender, ItemClickEventArgs e)
        {
            this.FocusEx();

            String question = Local.GetString("¿Confirma que desea remover la huella digital seleccionada?");
            if (MsgBox.AskYesOrNo(this, question))
            {
                // The focused template is removed by reference from the backing collection.
                this.FingerprintTemplates.Remove((FingerprintTemplate)this.gridExFingerprintTemplates.FocusedObject);
                this.gridExFingerprintTemplates.RefreshDataSource();
            }
        }
    }
}

using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.ComponentModel;
using DevExpress.XtraPrinting;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Clase base para las ventanas hijas MDI que contienen una grilla.
    /// </summary>
    public class MDIChildGrid : MDIChild
    {
        /// <summary>
        /// Referencia al control grilla donde se visualizan los datos.
        /// </summary>
        protected GridEx _MainGrid;

        private GridEx _ExportGrid;

        private DataGrid _FilterGrid;

        private bool FindFocused;

        private IContainer components;

        private BarButtonItem barButtonItemReload;

        private RibbonPageGroup ribbonPageGroupFilters;

        private BarEditItem barEditItemFind;

        private RepositoryItemButtonEdit repositoryItemButtonEditFind;

        protected RibbonPageGroup ribbonPageGroupData;

        protected BarButtonItem barButtonItemClearFilters;

        /// <summary>
        /// Evento que se produce al hacer doble clic sobre una fila de la grilla.
        /// </summary>
        public event EventHandler<RowDoubleClickEventArgs> MainGridRowDoubleClick;

        /// <summary>
        /// Obtiene o establece la grilla exportada.
        /// </summary>
        public GridEx ExportGrid
        {
            // With no separate export grid set, copy, print, preview and save fall back to the
            // main grid.
            get => _ExportGrid ?? MainGrid;
            set => _ExportGrid = value;
        }

        /// <summary>
        /// Obtiene o establece la grilla de filtros laterales.
        /// </summary>
        public DataGrid FilterGrid
        {
            get { return _FilterGrid; }
            set
            {
                // Handlers are removed from the previous grid before the swap, so the old grid no
                // longer drives this window and setting the same grid again does not attach them
                // twice.
                if (_FilterGrid != null)
                {
                    _FilterGrid.ColumnFilterChanged -= FilterGrid_ColumnFilterChanged;
                    _FilterGrid.FocusedRowObjectChanged -= FilterGrid_FocusedRowObjectChanged;
                }

                _FilterGrid = value;
                if (_FilterGrid != null)
                {
                    _FilterGrid.ColumnFilterChanged += FilterGrid_ColumnFilterChanged;
                    _FilterGrid.FocusedRowObjectChanged += FilterGrid_FocusedRowObjectChanged;
                }


                // The filter group (clear filters and find) is shown only while a filter grid is
                // set.
                ribbonPageGroupFilters.Visible = value != null;
            }
        }

        /// <summary>
        /// Valor ingresado en el control del ribbon de buscar.
        /// </summary>
        public string FindFilterValue { get; private set; }

        /// <summary>
        /// Obtiene o establece el control grilla donde se visualizan los datos.
        /// </summary>
        public virtual GridEx MainGrid
        {
            get { return _MainGrid; }
            set
            {
                // Handlers are removed from the previous grid before the swap, so the old grid no
                // longer drives this window and setting the same grid again does not attach them
                // twice.
                if (_MainGrid != null)
                {
                    _MainGrid.FocusedRowObjectChanged -= MainGrid_FocusedRowObjectChanged;
                    _MainGrid.RowDoubleClick -= MainGrid_RowDoubleClick;
                }

                _MainGrid = value;

                if (_MainGrid != null)
                {
                    _MainGrid.FocusedRowObjectChanged += MainGrid_FocusedRowObjectChanged;
                    _MainGrid.RowDoubleClick += MainGrid_RowDoubleClick;
                }

                // The export and data groups are shown only while a main grid is set; enabled
                // states are then recomputed for the new grid.
                RibbonPageGroupExportVisible = value != null;
                ribbonPageGroupData.Visible = value != null;

                RefreshEnableds();
            }
        }

        /// <summary>
        /// Subtítulo para imprimir
        /// </summary>
        protected virtual string PrintSubtitle => null;

        /// <summary>
        /// Título para imprimir
        /// </summary>
        protected virtual string PrintTitle => Text;

        /// <summary>
        /// Crea una nueva instancia de la clase IxdaTor.TimeAndAttendance.WinForms.MDIChildGrid.
        /// </summary>
        public MDIChildGrid()
        {
            // This must run first, because the ribbon move and the handler hookups below use the
            // controls it creates.
            InitializeComponent();

            //Movemos el groupo de exportar porque es nativo del gridEx
            MoveExportPageGroup(1);

            // FindFocused is true only while the find editor is shown; the shortcut handler reads
            // it.
            barEditItemFind.ShownEditor += (sender, e) => FindFocused = true;
            barEditItemFind.HiddenEditor += (sender, e) => FindFocused = false;
            repositoryItemButtonEditFind.ButtonClick += RepositoryItemButtonEditFind_ButtonClick;
            repositoryItemButtonEditFind.EditValueChanged += RepositoryItemButtonEditFind_EditValueChanged;
            repositoryItemButtonEditFind.KeyDown += RepositoryItemButtonEditFind_KeyDown;
        }

        /// <summary>
        /// Aplica búsqueda de la columna FindFilterValue a la grilla actual de fitlros laterales.
        /// </summary>
        public void ApplyFindFilterToCurrentFilterGrid() =>
            FilterGrid.MainColumnView.ApplyFindFilter($"\"{FindFilterValue}\"");


        /// <summary>
        /// Actualiza el estado de los controles.
        /// </summary>
        public override void RefreshEnableds()
        {
            base.RefreshEnableds();

            // Export commands are enabled only when the export grid has rows, and are disabled
            // when there is no grid.
            RibbonPageGroupExportEnabled = ExportGrid?.HasRows ?? false;
            // Clear filters is enabled only if some column of the filter grid has an active
            // filter. It is false with no filter grid or no columns.
            barButtonItemClearFilters.Enabled = FilterGrid?.Columns?.Any(c => c.FilterInfo.Type != ColumnFilterType.None) ?? false;
        }

        /// <summary>
        /// Actualiza los datos de la ventana.
        /// </summary>
        public override void Reload()
        {
            // With no main grid set, reloading does nothing.
            MainGrid?.Reload();
        }

        /// <summary>
        ///Aplica la configuración de idioma al formulario.
        /// </summary>
        protected override void Localize()
        {
            base.Localize();

            //Ribbon
            ribbonPageGroupData.Text = Local.GetString("Datos");
            barButtonItemReload.Caption = Local.GetString("Actualizar");
            ribbonPageGroupFilters.Text = Local.GetString("Filtros");
            barButtonItemClearFilters.Caption = Local.GetString("Remover filtros");
        }

        /// <summary>
        /// Evento que se ejecuta cuando se hace clic sobre el botón para copiar el contenido al portapapeles.
        /// </summary>
        /// <param name="sender">El objeto que disparó el evento.</param>
        /// <param name="e">Un estado que contiene el control que hizo clic y los datos del clic.</param>
        protected override void OnCopyItemClick(object sender, ItemClickEventArgs e) => ExportGrid.CopyContentsToClipboard();

        /// <summary>
        /// Evento que se ejecuta cuando se hace clic sobre el botón para imprimir el contenido.
        /// </summary>
        /// <param name="sender">El objeto que disparó el evento.</param>
        /// <param name="e">Un estado que contiene el control que hizo clic y los datos del clic.</param>
        protected override void OnPrintItemClick(object sender, ItemClickEventArgs e) => ExportGrid.ShowPrintDialog(PrintTitle, PrintSubtitle);

        /// <summary>
        /// Evento que se ejecuta cuando se hace clic sobre el botón para imprimir el contenido con previsualización.
        /// </summary>
        /// <param name="sender">El objeto que disparó el evento.</param>
        /// <param name="e">Un estado que contiene el control que hizo clic y los datos del clic.</param>
        protected override void OnPrintPreviewItemClick(object sender, ItemClickEventArgs e) => ExportGrid.ShowPrintPreview(PrintTitle, PrintSubtitle);

        /// <summary>
        /// Evento que se ejecuta cuando se hace clic sobre el botón para guardar el contenido en un archivo.
        /// </summary>
        /// <param name="sender">El objeto que disparó el evento.</param>
        /// <param name="e">Un estado que contiene el control que hizo clic y los datos del clic.</param>
        protected override void OnSaveItemClick(object sender, ItemClickEventArgs e) => ExportGrid.SaveDialog();

        private void BarButtonItemClearFilters_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This removes every column filter on the filter grid. The button is enabled only
            // while one exists.
            FilterGrid.MainColumnView.ActiveFilter.Clear();
        }

        private void BarButtonItemReload_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Reload runs only when Ws.EnsureValidConnection returns true; otherwise the click
            // does nothing.
            if (!Ws.EnsureValidConnection())
            {
                return;
            }

            Reload();
        }

        private void FilterGrid_ColumnFilterChanged(object sender, EventArgs e)
        {
            RefreshRemoveFilters();
        }

        private void FilterGrid_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            // Refresh is called only when the filter grid is a separate grid from the main grid.
            if (FilterGrid != MainGrid)
                Refresh();
        }

        private void MainGrid_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            // A new focused row can change which commands apply, so enabled states are recomputed.
            RefreshEnableds();
        }

        private void MainGrid_RowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            // The event is re-raised with the grid as sender, not this window.
            MainGridRowDoubleClick?.Invoke(sender, e);
        }

        private void Me_ActiveControlChanged(object sender, EventArgs e)
        {
            // When focus moves off the filter grid, its first selected row is scrolled back into
            // view so the selection stays visible.
            if (FilterGrid != null && FilterGrid.HasRows && !ActiveControl.Equals(FilterGrid))
                if (FilterGrid.MainGridView.GetSelectedRows().Any())
                    FilterGrid.MainGridView.MakeRowVisible(FilterGrid.MainGridView.GetSelectedRows().First());
        }

        private void Me_RibbonShortcutItemClick(object sender, ShortcutItemClickEventArgs e)
        {
            // Ribbon shortcuts are cancelled while the find editor is open, so keys typed there
            // reach the editor; only the reload shortcut (F5) still fires. The |= keeps a cancel
            // already set by another handler.
            e.Cancel |= FindFocused && e.Shortcut.Key != barButtonItemReload.ItemShortcut.Key;
        }

        private void Me_Shown(object sender, EventArgs e)
        {
            // The main grid takes focus once the window is first shown. Nothing happens when no
            // main grid is set.
            MainGrid?.FocusEx();
        }

        private void RefreshRemoveFilters()
        {
            RefreshEnableds();
        }

        private void RepositoryItemButtonEditFind_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ((BaseEdit)sender).EditValue = null;
        }

        private void RepositoryItemButtonEditFind_EditValueChanged(object sender, EventArgs e)
        {
            FindFilterValue = (string)((BaseEdit)sender).EditValue;
            // The search is reapplied on every edit of the find box. The text is wrapped in double
            // quotes so the find filter treats it as one phrase, not as separate words.
            ApplyFindFilterToCurrentFilterGrid();
        }

        private void RepositoryItemButtonEditFind_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Escape is marked handled, so it is not passed on; every other key goes through
            // unchanged.
            e.Handled = e.KeyCode == Keys.Escape;
        }

        /// <summary>
        /// Libera los recursos utilizados.
        /// </summary>
        /// <param name="disposing">true si se deben liberar los recursos administrados.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only on an explicit dispose, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ribbonPageGroupData = new RibbonPageGroup();
            this.barButtonItemReload = new BarButtonItem();
            this.ribbonPageGroupFilters = new RibbonPageGroup();
            this.barButtonItemClearFilters = new BarButtonItem();
            this.barEditItemFind = new BarEditItem();
            this.repositoryItemButtonEditFind = new RepositoryItemButtonEdit();
            ((ISupportInitialize)(this.ribbonControlMenu)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemButtonEditFind)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControlMenu
            // 
            this.ribbonControlMenu.ExpandCollapseItem.Id = 0;
            this.ribbonControlMenu.Items.AddRange(new BarItem[] {
                this.barButtonItemReload,
                this.barButtonItemClearFilters,
                this.barEditItemFind});
            this.ribbonControlMenu.MaxItemId = 40;
            this.ribbonControlMenu.RepositoryItems.AddRange(new RepositoryItem[] {
                this.repositoryItemButtonEditFind});
            // 
            // ribbonPageHome
            // 
            this.ribbonPageHome.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonPageGroupData,
                this.ribbonPageGroupFilters});
            // 
            // ribbonPageGroupData
            // 
            this.ribbonPageGroupData.ItemLinks.Add(this.barButtonItemReload);
            this.ribbonPageGroupData.Name = "ribbonPageGroupData";
            this.ribbonPageGroupData.ShowCaptionButton = false;
            this.ribbonPageGroupData.Text = "";
            this.ribbonPageGroupData.Visible = false;
            // 
            // barButtonItemReload
            // 
            this.barButtonItemReload.Caption = "";
            this.barButtonItemReload.Glyph = Properties.Resources.Bitmap16x16_Convert;
            this.barButtonItemReload.Id = 32;
            this.barButtonItemReload.ItemShortcut = new BarShortcut(Keys.F5);
            this.barButtonItemReload.LargeGlyph = Properties.Resources.Bitmap32x32_Convert;
            this.barButtonItemReload.Name = "barButtonItemReload";
            this.barButtonItemReload.ItemClick += new ItemClickEventHandler(this.BarButtonItemReload_ItemClick);
            // 
            // ribbonPageGroupFilters
            // 
            this.ribbonPageGroupFilters.AllowMinimize = false;
            this.ribbonPageGroupFilters.ItemLinks.Add(this.barButtonItemClearFilters);
            this.ribbonPageGroupFilters.ItemLinks.Add(this.barEditItemFind);
            this.ribbonPageGroupFilters.Name = "ribbonPageGroupFilters";
            this.ribbonPageGroupFilters.ShowCaptionButton = false;
            this.ribbonPageGroupFilters.Text = "";
            this.ribbonPageGroupFilters.Visible = false;
            // 
            // barButtonItemClearFilters
            // 
            this.barButtonItemClearFilters.Caption = "";
            this.barButtonItemClearFilters.Enabled = false;
            this.barButtonItemClearFilters.Glyph = Properties.Resources.Bitmap16x16_ClearFilter;
            this.barButtonItemClearFilters.Id = 36;
            this.barButtonItemClearFilters.LargeGlyph = Properties.Resources.Bitmap32x32_ClearFilter;
            this.barButtonItemClearFilters.Name = "barButtonItemClearFilters";
            this.barButtonItemClearFilters.ItemClick += new ItemClickEventHandler(this.BarButtonItemClearFilters_ItemClick);
            // 
            // barEditItemFind
            // 
            this.barEditItemFind.Edit = this.repositoryItemButtonEditFind;
            this.barEditItemFind.Glyph = Properties.Resources.Bitmap16x16_Find;
            this.barEditItemFind.Id = 38;
            this.barEditItemFind.ItemShortcut = new BarShortcut(Keys.Control | Keys.F);
            this.barEditItemFind.Name = "barEditItemFind";
            this.barEditItemFind.Width = 220;
            // 
            // repositoryItemButtonEditFind
            // 
            this.repositoryItemButtonEditFind.AutoHeight = false;
            this.repositoryItemButtonEditFind.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)2)});
            this.repositoryItemButtonEditFind.Name = "repositoryItemButtonEditFind";
            // 
            // MDIChildGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "MDIChildGrid";
            this.RibbonShortcutItemClick += new ShortcutItemClickEventHandler(this.Me_RibbonShortcutItemClick);
            this.ActiveControlChanged += new EventHandler(this.Me_ActiveControlChanged);
            this.Shown += new EventHandler(this.Me_Shown);
            ((ISupportInitialize)(this.ribbonControlMenu)).EndInit();
            ((ISupportInitialize)(this.repositoryItemButtonEditFind)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

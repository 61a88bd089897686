/*
 * Lets the user pick employees through a criteria selector, works out each one's vacation summary
 * in a background processor and shows the results in a worksheet grid with copy, print, preview
 * and export commands. ShowModal runs the selector, gives the chosen employees to a new viewer and
 * shows it as a dialog. OnLoad then calls Reload, so Employees must be set before the form loads.
 * The viewer closes itself when the Ws connection reports a disconnect, and it drops that
 * subscription in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraBars;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class EmployeesVacationsViewer : FormBase
    {
        private readonly BarButtonItem BarButtonItemCopy;
        private readonly BarButtonItem BarButtonItemPrint;
        private readonly BarButtonItem BarButtonItemSave;
        private readonly GridEmployeesVacations Grid;
        /// <summary>
        /// ShowModal sets this. In Reload it is sorted once and counted again on every loop pass.
        /// </summary>
        private IEnumerable<DbEmployee> Employees;
        private BarButtonItem BarButtonItemInnerPrint;
        private BarButtonItem BarButtonItemPrintPreview;
        private PopupMenu PopupMenuPrint;
        private System.ComponentModel.IContainer components;
        private PanelWithBars panelWithBarsMain;
        private PopupMenu popupMenuPrint;

        public EmployeesVacationsViewer()
        {
            InitializeComponent();
            // Dispose removes this handler, so the static-looking Ws source does not keep the form
            // alive.
            Ws.ConnectionStatusChanged += Ws_ConnectionStatusChanged;
            SetIcon(Bitmap16x16.Picture);
            Grid = new GridEmployeesVacations {Dock = DockStyle.Fill};
            panelWithBarsMain.AddControl(Grid);
            // This must run before AddDropDownButtonItem, because that call takes PopupMenuPrint
            // as its drop-down. Without it the menu would still be null.
            InitializePopupMenuPrint();
            BarButtonItemCopy = panelWithBarsMain.AddBarButtonItem(Bitmap16x16.Copy, BarButtonItemCopy_ItemClick,
                true);
            BarButtonItemPrint = panelWithBarsMain.AddDropDownButtonItem(Bitmap16x16.Print,
                BarButtonItemPrint_ItemClick, PopupMenuPrint);
            BarButtonItemSave = panelWithBarsMain.AddBarButtonItem(Bitmap16x16.Export, BarButtonItemSave_ItemClick);
        }

        public static void ShowModal(Form owner)
        {
            IEnumerable<DbEmployee> employees;
            // The selector is disposed before the viewer opens. A null result or a null Employees
            // list means nothing was chosen, so no viewer is shown.
            using (var criteriaSelector = new CriteriaSelector()) employees = criteriaSelector.GetEmployees(owner)?.Employees;
            if (employees == null) return;
            using (var viewer = new EmployeesVacationsViewer())
            {
                viewer.Employees = employees;
                viewer.ShowDialog(owner);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            if (disposing)
            {
                BarButtonItemCopy?.Dispose();
                BarButtonItemInnerPrint?.Dispose();
                BarButtonItemPrintPreview?.Dispose();
                BarButtonItemPrint?.Dispose();
                BarButtonItemSave?.Dispose();
                Grid?.Dispose();
                PopupMenuPrint?.Dispose();
                // This undoes the subscription made in the constructor.
                Ws.ConnectionStatusChanged -= Ws_ConnectionStatusChanged;
            }
            base.Dispose(disposing);
        }

        protected override void Localize()
        {
            base.Localize();
            Text = Local.GetString("Resumen de vacaciones");
            BarButtonItemCopy.Caption = Local.GetString("Copiar");
            BarButtonItemSave.Caption = Local.GetString("Guardar como");
            // The drop-down button and the print item in its popup share one caption.
            BarButtonItemInnerPrint.Caption = BarButtonItemPrint.Caption = Local.GetString("Imprimir");
            BarButtonItemPrintPreview.Caption = Local.GetString("Vista previa");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Reload();
        }

        private void BarButtonItemCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            Grid.CopyWorksheetToClipboard(true);
        }

        private void BarButtonItemPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            Grid.ShowPrintDialog(Text, null);
        }

        private void BarButtonItemPrintPreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            Grid.ShowPrintPreview(Text, null);
        }

        private void BarButtonItemSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            Grid.SaveDialog();
        }

        private void InitializePopupMenuPrint()
        {
            // This helper adds each item to PopupMenuPrint, so PopupMenuPrint must be assigned
            // first, as it is just below.
            BarButtonItem addBarButtonItem(Bitmap glymp, ItemClickEventHandler clickEventHandler)
            {
                var barButtonItem = new BarButtonItem
                {
                    Glyph = glymp,
                    PaintStyle = BarItemPaintStyle.CaptionGlyph
                };
                barButtonItem.ItemClick += clickEventHandler;
                PopupMenuPrint.ItemLinks.Add(barButtonItem);
                return barButtonItem;
            }

            PopupMenuPrint = new PopupMenu {Manager = panelWithBarsMain.barManagerMain};
            BarButtonItemPrintPreview = addBarButtonItem(Bitmap16x16.Preview, BarButtonItemPrintPreview_ItemClick);
            // This item reuses the drop-down button's own click handler, so both open the same
            // print dialog.
            BarButtonItemInnerPrint = addBarButtonItem(Bitmap16x16.Print, BarButtonItemPrint_ItemClick);
        }

        private void Reload()
        {
            // With no valid connection the grid stays empty and the form stays open.
            if (!Ws.EnsureValidConnection()) return;
            var cancelRequested = false;
            // The context is captured on the calling thread, before the work delegate runs, and
            // each EmployeeVacations receives it.
            var uiSynchronizationContext = SynchronizationContext.Current;
            var employeesVacations = new List<EmployeeVacations>();
            BackgroundProcessor.Start(this, false, true, backgroundProcessor =>
            {
                // Names are compared without diacritics and in upper case, so "Álvarez" and
                // "alvarez" both sort as "ALVAREZ".
                foreach (var employee in Employees.OrderBy(o => o.FullName.RemoveDiacritics().ToUpperInvariant()))
                {
                    backgroundProcessor.Caption =
                        Local.GetString("Calculando vacaciones de {0}...", employee.FullName);
                    var employeeVacations =
                        new EmployeeVacations(uiSynchronizationContext, employee, true);
                    employeesVacations.Add(employeeVacations);
                    // Progress is the number done divided by the total, so 3 of 12 employees gives
                    // 0.25.
                    backgroundProcessor.Percent = (double) employeesVacations.Count / Employees.Count();
                    // A cancel is only honoured while progress is below 1. A cancel that arrives
                    // after the last employee is ignored and the full list is kept.
                    if (!backgroundProcessor.CancelRequested || !(backgroundProcessor.Percent < 1)) continue;
                    cancelRequested = true;
                    return;
                }
            });
            // After a cancel the grid gets an empty sequence instead of the partial list.
            Grid.EmployeesVacations = !cancelRequested ? employeesVacations : Enumerable.Empty<EmployeeVacations>();
            if (!cancelRequested) return;
            // The form is made invisible before Close, so the empty grid is not painted while the
            // form closes.
            Opacity = 0;
            Close();
        }

        private void Ws_ConnectionStatusChanged(object sender, ConnectionStatusEventArgs e)
        {
            // HasFlag matches any status that includes the Disconnected bit, even if other flags
            // are set too.
            if (e.ConnectionStatus.HasFlag(ConnectionStatuses.Disconnected))
            {
                Close();
            }
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelWithBarsMain = new PanelWithBars();
            popupMenuPrint = new PopupMenu(components);
            ((System.ComponentModel.ISupportInitialize) popupMenuPrint).BeginInit();
            SuspendLayout();
            // 
            // panelWithBarsMain
            // 
            panelWithBarsMain.Dock = DockStyle.Fill;
            panelWithBarsMain.Location = new Point(0, 0);
            panelWithBarsMain.Name = "panelWithBarsMain";
            panelWithBarsMain.Size = new Size(1008, 561);
            panelWithBarsMain.StatusAllowHtmlText = true;
            panelWithBarsMain.StatusCaption = "\uFFFC";
            panelWithBarsMain.StatusGlymp = null;
            panelWithBarsMain.TabIndex = 0;
            // 
            // popupMenuPrint
            // 
            popupMenuPrint.Name = "popupMenuPrint";
            // 
            // EmployeesVacationsViewer
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1008, 561);
            Controls.Add(panelWithBarsMain);
            Location = new Point(0, 0);
            MinimizeBox = false;
            MinimumSize = new Size(640, 480);
            Name = "EmployeesVacationsViewer";
            ShowInTaskbar = false;
            Text = "EmployeeVacations";
            ((System.ComponentModel.ISupportInitialize) popupMenuPrint).EndInit();
            ResumeLayout(false);
        }
    }
}

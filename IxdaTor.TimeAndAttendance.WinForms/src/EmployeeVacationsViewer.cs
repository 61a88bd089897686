/*
 * Shows one employee's vacations in a modal window, with a grid and an HTML status line that
 * summarizes them. ShowModal sets the employee before the dialog opens. OnLoad puts the employee's
 * name into the title, sets the accumulate toggle from the settings and calls Reload. Reload
 * builds a new EmployeeVacations from the employee and the toggle state, gives it to the grid and
 * writes the day counts to the status bar. Toolbar buttons copy, print, preview, save or reload
 * the grid. A connection status that includes Disconnected closes the window.
 */
using ConceptCave.WaitCursor;
using DevExpress.XtraBars;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class EmployeeVacationsViewer : FormBase
    {
        private readonly BarButtonItem BarButtonItemAccumulate;
        private readonly BarButtonItem BarButtonItemCopy;
        private readonly BarButtonItem BarButtonItemPrint;
        private readonly BarButtonItem BarButtonItemReload;
        private readonly BarButtonItem BarButtonItemSave;
        private readonly GridEmployeeVacations Grid;

        private BarButtonItem BarButtonItemInnerPrint;
        private BarButtonItem BarButtonItemPrintPreview;
        /// <summary>
        /// Stays null until ShowModal assigns it. OnLoad and Reload both use it, so the form has to
        /// get an employee before it is shown.
        /// </summary>
        private DbEmployee Employee;
        private PopupMenu PopupMenuPrint;
        private IContainer components;
        private PanelWithBars panelWithBarsMain;
        private PopupMenu popupMenuPrint;

        #region Constructors

        public EmployeeVacationsViewer()
        {
            InitializeComponent();

            // The handler is attached to the shared Ws object and is removed in Dispose. Without
            // that removal, a disposed form would still receive connection events.
            Ws.ConnectionStatusChanged += Ws_ConnectionStatusChanged;

            SetIcon(Bitmap16x16.Picture);

            Grid = new GridEmployeeVacations { Dock = DockStyle.Fill };
            panelWithBarsMain.AddControl(Grid);
            panelWithBarsMain.StatusGlymp = Bitmap16x16.Summary;

            // This call has to come before the print drop-down is added below.
            // AddDropDownButtonItem receives PopupMenuPrint, which stays null until this method
            // creates it.
            InitializePopupMenuPrint();

            BarButtonItemAccumulate = panelWithBarsMain.AddBarButtonItem(Bitmap16x16.Bricks);
            // Check style makes the button a toggle, and Reload passes its Down state to
            // EmployeeVacations.
            BarButtonItemAccumulate.ButtonStyle = BarButtonStyle.Check;
            BarButtonItemAccumulate.DownChanged += BarButtonItemAccumulate_DownChanged;

            BarButtonItemCopy = panelWithBarsMain.AddBarButtonItem(Bitmap16x16.Copy,
                BarButtonItemCopy_ItemClick, true);

            BarButtonItemPrint = panelWithBarsMain.AddDropDownButtonItem(Bitmap16x16.Print,
                BarButtonItemPrint_ItemClick, PopupMenuPrint);

            BarButtonItemSave = panelWithBarsMain.AddBarButtonItem(Bitmap16x16.Export,
                BarButtonItemSave_ItemClick);

            BarButtonItemReload = panelWithBarsMain.AddBarButtonItem(Bitmap16x16.Convert,
                BarButtonItemReload_ItemClick, true);
        }

        #endregion

        #region Methods

        public static void ShowModal(Form owner, DbEmployee employee)
        {
            using (var f = new EmployeeVacationsViewer())
            {
                // The employee is set before ShowDialog so that OnLoad can read it. The using
                // block disposes the form once the dialog closes.
                f.Employee = employee;
                f.ShowDialog(owner);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing)
            {
                BarButtonItemAccumulate?.Dispose();
                BarButtonItemCopy?.Dispose();
                BarButtonItemInnerPrint?.Dispose();
                BarButtonItemPrintPreview?.Dispose();
                BarButtonItemPrint?.Dispose();
                BarButtonItemReload?.Dispose();
                BarButtonItemSave?.Dispose();
                Grid?.Dispose();
                PopupMenuPrint?.Dispose();

                Ws.ConnectionStatusChanged -= Ws_ConnectionStatusChanged;
            }

            base.Dispose(disposing);
        }

        protected override void Localize()
        {
            base.Localize();

            // The {0} placeholder is filled in OnLoad with the employee's full name.
            Text = Local.GetString("Vacaciones: {0}");

            BarButtonItemAccumulate.Caption = Local.GetString("Acumular días");
            BarButtonItemCopy.Caption = Local.GetString("Copiar");
            BarButtonItemSave.Caption = Local.GetString("Guardar como");
            // The drop-down button and the print item inside its menu get the same caption.
            BarButtonItemInnerPrint.Caption = BarButtonItemPrint.Caption = Local.GetString("Imprimir");
            BarButtonItemPrintPreview.Caption = Local.GetString("Vista previa");
            BarButtonItemReload.Caption = Local.GetString("Actualizar");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Text = string.Format(CultureInfo.CurrentCulture, Text, Employee.FullName);

            // apply the default vacation accumulation setting
            BarButtonItemAccumulate.Down = Ws.Settings.AcivateVacationAccumulationByDefault;

            Reload();
        }

        private void BarButtonItemAccumulate_DownChanged(object sender, ItemClickEventArgs e)
        {
            // Toggles made before the window is shown do not reload, which keeps OnLoad from
            // loading twice.
            if (WasShown)
            {
                Reload();
            }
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

        private void BarButtonItemReload_ItemClick(object sender, ItemClickEventArgs e)
        {
            Reload();
        }

        private void BarButtonItemSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            Grid.SaveDialog();
        }

        private void InitializePopupMenuPrint()
        {
            // Creates a button that shows both caption and glyph, wires its click and appends it
            // to PopupMenuPrint. The assignment below has to run before any call to this helper.
            BarButtonItem addBarButtonItem(Bitmap glymp, ItemClickEventHandler clickEventHandler)
            {
                var i = new BarButtonItem
                {
                    Glyph = glymp,
                    PaintStyle = BarItemPaintStyle.CaptionGlyph
                };
                i.ItemClick += clickEventHandler;
                PopupMenuPrint.ItemLinks.Add(i);

                return i;
            }

            PopupMenuPrint = new PopupMenu { Manager = panelWithBarsMain.barManagerMain };

            BarButtonItemPrintPreview = addBarButtonItem(Bitmap16x16.Preview, BarButtonItemPrintPreview_ItemClick);
            // Uses the same handler as the main print button, so both open the print dialog titled
            // with the form's text.
            BarButtonItemInnerPrint = addBarButtonItem(Bitmap16x16.Print, BarButtonItemPrint_ItemClick);
        }

        private void Reload()
        {
            // On a failed connection check, the grid and the status line keep their previous
            // contents.
            if (!Ws.EnsureValidConnection(Employee))
            {
                return;
            }

            // Every reload replaces the grid's data with a new object built from the current
            // toggle state, passing the SynchronizationContext of the calling thread.
            Grid.EmployeeVacations = new EmployeeVacations(SynchronizationContext.Current, Employee,
                BarButtonItemAccumulate.Down);

            // The singular wording is used only when the count is exactly 1, so 0 and 2 or more
            // get the plural. For example, 3 days taken gives the plural text with <b>3</b>.
            var takenText = Grid.EmployeeVacations.TotalVacationsTaken == 1
                ? Local.GetString("{0} día de vacaciones aplicado")
                : Local.GetString("{0} días de vacaciones aplicados");

            takenText = string.Format(CultureInfo.CurrentCulture, takenText,
                string.Format("<b>{0:N0}</b>", Grid.EmployeeVacations.TotalVacationsTaken));

            var availableText = Grid.EmployeeVacations.TotalVacationAvailable == 1
                ? Local.GetString("{0} disponible")
                : Local.GetString("{0} disponibles");

            availableText = string.Format(CultureInfo.CurrentCulture, availableText,
                string.Format("<b>{0:N0}</b>", Grid.EmployeeVacations.TotalVacationAvailable));

            // The note states whether unused days carry over, following the toggle.
            var accumulateText = BarButtonItemAccumulate.Down
                ? Local.GetString("(los días de vacaciones no aplicados <b>se acumulan</b>)")
                : Local.GetString("(los días de vacaciones no aplicados durante cada año <b>se desechan</b>)");

            // Gives, for example, "3 días de vacaciones aplicados, <b>12</b> disponibles" followed
            // by two tabs and then the accumulation note.
            panelWithBarsMain.StatusCaption = takenText + ", " + availableText + "\t\t" + accumulateText;
        }

        private void Ws_ConnectionStatusChanged(object sender, ConnectionStatusEventArgs e)
        {
            // ConnectionStatuses is tested as a flag set, so any status that includes the
            // Disconnected bit closes the window, even when other flags are set too.
            if (e.ConnectionStatus.HasFlag(ConnectionStatuses.Disconnected))
            {
                Close();
            }
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelWithBarsMain = new IxdaTor.WinForms.PanelWithBars();
            popupMenuPrint = new DevExpress.XtraBars.PopupMenu(components);
            ((ISupportInitialize)popupMenuPrint).BeginInit();
            SuspendLayout();
            panelWithBarsMain.Dock = DockStyle.Fill;
            panelWithBarsMain.Location = new System.Drawing.Point(0, 0);
            panelWithBarsMain.Name = "panelWithBarsMain";
            panelWithBarsMain.ShowBottomBar = true;
            panelWithBarsMain.Size = new System.Drawing.Size(784, 561);
            panelWithBarsMain.StatusAllowHtmlText = true;
            panelWithBarsMain.StatusCaption = " ";
            panelWithBarsMain.StatusGlymp = null;
            panelWithBarsMain.TabIndex = 0;
            popupMenuPrint.Name = "popupMenuPrint";
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(784, 561);
            Controls.Add(panelWithBarsMain);
            Location = new System.Drawing.Point(0, 0);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(640, 480);
            Name = "EmployeeVacationsViewer";
            ShowInTaskbar = false;
            Text = "EmployeeVacations";
            ((ISupportInitialize)popupMenuPrint).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}

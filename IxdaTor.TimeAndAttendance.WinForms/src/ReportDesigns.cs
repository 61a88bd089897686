/*
 * Hosts a modal dialog with a grid for editing the designs of one report type. ShowModal creates
 * the form, gives the report type to both the grid and the form, stores the calling view and the
 * editing-form type, then shows the dialog and disposes it when it closes. While the dialog is
 * open, the grid asks the form for the editing-form type through an event. When the grid's data
 * source is set before the form is shown, the grid focuses the report selected in the calling
 * view. A connection status that includes Disconnected closes the dialog, and the title and help
 * identifier come from the report type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using IxdaTor.Util;

using IxdaTor.WinForms;

using IxdaTor.TimeAndAttendance.Core;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Designs of the certain type (Reports) form definition.
    /// </summary>
    public class ReportDesigns : ModalForm
    {
        #region Fields and constructor

        /// <summary>
        /// Вид, вызвавший этот диалог
        /// </summary>
        private MDIChildReports MDIChildReportsOwner;

        /// <summary>
        /// Set only by ShowModal and read by GetHelpIdentifier and Localize, so it must be assigned
        /// before either runs.
        /// </summary>
        private Type ReportType;

        /// <summary>
        /// Returned to the grid each time it raises TypeOfFormUsedForEditingRequired.
        /// </summary>
        private Type TypeOfFormUsedForEditing;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        internal GridEditReports gridEditReportsMain;

        /// <summary>
        /// Designs of the certain type (Reports) form creating instance.
        /// </summary>
        public ReportDesigns()
        {
            InitializeComponent();
            // Subscribed here and removed in Dispose, so the event source stops referencing this
            // form once it is disposed.
            Ws.ConnectionStatusChanged += Ws_ConnectionStatusChanged;
            SetIcon(Bitmap16x16.Design);
        }

        #endregion Fields and constructor

        #region IDisposable

        /// <summary>
        /// Clean up any resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing)
            {
                Ws.ConnectionStatusChanged -= Ws_ConnectionStatusChanged;
            }

            base.Dispose(disposing);
        }

        #endregion IDisposable

        #region Event handlers

        private void Ws_ConnectionStatusChanged(object sender, ConnectionStatusEventArgs e)
        {
            // HasFlag is used because the status is a flags value; any combination that includes
            // Disconnected closes the dialog.
            if (e.ConnectionStatus.HasFlag(ConnectionStatuses.Disconnected))
            {
                this.Close();
            }
        }

        #endregion Event handlers

        #region Public members

        /// <summary>
        /// Shows designs form.
        /// </summary>
        public static void ShowModal(MDIChildReports owner, Type reportType,
                        Type typeOfFormUsedForEditing)
        {
            // The using block disposes the form after ShowDialog returns, which also detaches the
            // connection handler.
            using (ReportDesigns frm = new ReportDesigns())
            {
                frm.gridEditReportsMain.ReportType = reportType;

                frm.MDIChildReportsOwner = owner;
                frm.ReportType = reportType;
                frm.TypeOfFormUsedForEditing = typeOfFormUsedForEditing;

                // Blocks until the dialog closes, with the calling view as owner.
                frm.ShowDialog((IWin32Window)owner);
            }
        }

        /// <summary>
        /// Returns form help identifier.
        /// </summary>
        public override string GetHelpIdentifier()
        {
            // For example, typeof(DbTimeCard) gives "DbTimeCardDesigns".
            return ReportType.Name + "Designs";
        }

        #endregion Public members

        #region Localization

        /// <summary>
        /// Translates the form to local language.
        /// </summary>
        protected override void Localize()
        {
            base.Localize();

            // Only these three report types set a title; any other type keeps the text left by
            // base.Localize.
            if (ReportType == typeof(DbDocument))
            {
                this.Text = Local.GetString("Diseño de documentos");
                return;
            }

            if (ReportType == typeof(DbTimeCard))
            {
                this.Text = Local.GetString("Diseño de tarjetas de asistencia");
                return;
            }

            if (ReportType == typeof(DbSpreadsheet))
            {
                this.Text = Local.GetString("Diseño de hojas de asistencia");
            }
        }

        #endregion Localization

        private void GridEditReportsMain_DataSourceSet(object sender, EventArgs e)
        {
            // The focus is set only before the form has been shown, so a reload after display does
            // not move the focus back to the owner's selection. A null selection leaves the grid's
            // own focus unchanged.
            if (!WasShown && MDIChildReportsOwner.SelectedReport != null)
            {
                gridEditReportsMain.FocusedObject = MDIChildReportsOwner.SelectedReport;
            }
        }

        private void GridEditReportsMain_TypeOfFormUsedForEditingRequired(object sender, TypeEventArgs e)
        {
            e.Type = TypeOfFormUsedForEditing;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridEditReportsMain = new GridEditReports();
            ((ISupportInitialize)(this.layoutControlButtons)).BeginInit();
            this.layoutControlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControlButtons
            // 
            this.layoutControlButtons.AllowCustomization = false;
            this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(480, 338, 250, 350);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
            // 
            // gridEditReportsMain
            // 
            this.gridEditReportsMain.CloneButtonVisible = true;
            this.gridEditReportsMain.Dock = DockStyle.Fill;
            this.gridEditReportsMain.Location = new Point(200, 0);
            this.gridEditReportsMain.Name = "gridEditReportsMain";
            this.gridEditReportsMain.ReloadButtonVisible = true;
            this.gridEditReportsMain.Size = new Size(584, 561);
            this.gridEditReportsMain.StatusCaption = "\uFFFC";
            this.gridEditReportsMain.StatusGlymp = null;
            this.gridEditReportsMain.TabIndex = 10;
            this.gridEditReportsMain.DataSourceSet += new EventHandler(this.GridEditReportsMain_DataSourceSet);
            this.gridEditReportsMain.TypeOfFormUsedForEditingRequired += new EventHandler<TypeEventArgs>(this.GridEditReportsMain_TypeOfFormUsedForEditingRequired);
            // 
            // ReportDesigns
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.Buttons = FormButtons.None;
            this.ClientSize = new Size(784, 561);
            this.Controls.Add(this.gridEditReportsMain);
            this.Location = new Point(0, 0);
            this.Name = "ReportDesigns";
            this.Controls.SetChildIndex(this.layoutControlButtons, 0);
            this.Controls.SetChildIndex(this.gridEditReportsMain, 0);
            ((ISupportInitialize)(this.layoutControlButtons)).EndInit();
            this.layoutControlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
    }
}

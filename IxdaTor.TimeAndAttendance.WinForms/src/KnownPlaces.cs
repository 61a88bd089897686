/*
 * Shows a modal dialog with an editable grid of DbKnownPlace records read through Ws.Session. The
 * grid asks for its data source, record type and editing form through events wired in
 * InitializeComponent, and the handlers answer with an XPCollection, DbKnownPlace and the
 * KnownPlace form. The static ShowModal overloads open the dialog, optionally with one record
 * focused. While the dialog is open, a connection status change that reports disconnection closes
 * it.
 */
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class KnownPlaces : ModalForm
    {
        public KnownPlaces()
        {
            InitializeComponent();

            Ws.ConnectionStatusChanged += Ws_ConnectionStatusChanged;

            SetIcon(Bitmap16x16.Map);
        }

        public static void ShowModal(Form owner)
        {
            FormHelper.ShowModal<KnownPlaces>(owner);
        }

        /// <summary>
        /// Focuses the place's own KnownPlace if it has one, otherwise its NearestKnownPlace; a
        /// null place, or one with neither, opens the list with nothing focused.
        /// </summary>
        public static void ShowModal(Form owner, Place place)
        {
            if (place?.KnownPlace != null)
            {
                ShowModal(owner, place.KnownPlace);
                return;
            }

            if (place?.NearestKnownPlace != null)
            {
                ShowModal(owner, place.NearestKnownPlace);
                return;
            }

            ShowModal(owner);
        }

        public static void ShowModal(Form owner, DbKnownPlace knownPlace)
        {
            using (var form = new KnownPlaces())
            {
                // The grid is initialized before the dialog is shown, so the focused item can be
                // set on it here.
                form.gridEditKnownPlaces.MainGrid.ForceInitialize();
                form.gridEditKnownPlaces.MainGrid.FocusedDataItem = knownPlace;
                form.ShowDialog(owner);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Removes the handler added in the constructor so that a later status change does not
            // call Close on a disposed form.
            if (disposing)
            {
                Ws.ConnectionStatusChanged -= Ws_ConnectionStatusChanged;
            }

            base.Dispose(disposing);
        }

        protected override void Localize()
        {
            base.Localize();

            Text = Local.GetString("Lugares conocidos");
        }

        private void GridEditKnownPlaces_EditObjectTypeRequired(object sender, TypeEventArgs e)
        {
            e.Type = typeof(DbKnownPlace);
        }

        private void GridEditKnownPlaces_InitializeDataRequired(object sender, DataSourceEventArgs e)
        {
            gridEditKnownPlaces.AddColumn(nameof(DbKnownPlace.Name));

            // The collection covers every DbKnownPlace in the session, with no filter.
            e.DataSource = new XPCollection(Ws.Session, typeof(DbKnownPlace));
        }

        private void GridEditKnownPlaces_Localize(object sender, EventArgs e)
        {
            gridEditKnownPlaces.Columns[nameof(DbKnownPlace.Name)].Caption = Local.GetString("Nombre");
        }

        private void GridEditKnownPlaces_TypeOfFormUsedForEditingRequired(object sender, TypeEventArgs e)
        {
            e.Type = typeof(KnownPlace);
        }

        private void Ws_ConnectionStatusChanged(object sender, ConnectionStatusEventArgs e)
        {
            // The status is tested as flags, so the form closes whenever the Disconnected bit is
            // set, even if other bits are set too.
            if (e.ConnectionStatus.HasFlag(ConnectionStatuses.Disconnected))
            {
                this.Close();
            }
        }

        private void InitializeComponent()
        {
            this.gridEditKnownPlaces = new IxdaTor.TimeAndAttendance.WinForms.GridEdit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
            this.layoutControlButtons.SuspendLayout();
            this.SuspendLayout();
            this.layoutControlButtons.AllowCustomization = false;
            this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
            this.gridEditKnownPlaces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEditKnownPlaces.Location = new System.Drawing.Point(200, 0);
            this.gridEditKnownPlaces.Name = "gridEditKnownPlaces";
            this.gridEditKnownPlaces.ReloadButtonVisible = true;
            this.gridEditKnownPlaces.Size = new System.Drawing.Size(584, 561);
            this.gridEditKnownPlaces.StatusCaption = "";
            this.gridEditKnownPlaces.StatusGlymp = null;
            this.gridEditKnownPlaces.TabIndex = 10;
            this.gridEditKnownPlaces.EditObjectTypeRequired += new System.EventHandler<IxdaTor.WinForms.TypeEventArgs>(this.GridEditKnownPlaces_EditObjectTypeRequired);
            this.gridEditKnownPlaces.InitializeDataRequired += new System.EventHandler<IxdaTor.WinForms.DataSourceEventArgs>(this.GridEditKnownPlaces_InitializeDataRequired);
            this.gridEditKnownPlaces.TypeOfFormUsedForEditingRequired += new System.EventHandler<IxdaTor.WinForms.TypeEventArgs>(this.GridEditKnownPlaces_TypeOfFormUsedForEditingRequired);
            this.gridEditKnownPlaces.Localize += new System.EventHandler(this.GridEditKnownPlaces_Localize);
            // 
            // KnownPlaces
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Buttons = IxdaTor.WinForms.FormButtons.None;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.gridEditKnownPlaces);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "KnownPlaces";
            this.Controls.SetChildIndex(this.layoutControlButtons, 0);
            this.Controls.SetChildIndex(this.gridEditKnownPlaces, 0);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
            this.layoutControlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        internal GridEdit gridEditKnownPlaces;

        private IContainer components;
    }
}

/*
 * Builds and shows a read-only list of facts about one time clock. ShowModal gathers every row
 * before any form exists. The name, model name and connection string come from the stored clock.
 * Then, only when its device implements IInformationProvider, it adds the non-secret items that
 * DeviceInterface.GetPublicInformation returns, each labelled by GetKindText and formatted by
 * FormatValue. Only after that does it create the form, assign Rows and TimeClockName, and show it
 * as a dialog of owner. The grid's SetDataSource handler reads Rows, and Localize reads
 * TimeClockName for the caption. If the information query fails, an alert appears and no form is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.SATC;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Shows a time clock's model and connection and, when the device can report it, the public
    /// information it gives (counts, capacities, its clock, version...). Secret items are left out.
    /// </summary>
    public class DeviceInfo : ModalForm
    {
        private GridEx gridExInformation;
        /// <summary>
        /// Assigned by ShowModal right after construction. Until then it is null, and the grid then
        /// gets a null data source.
        /// </summary>
        private IEnumerable<DeviceInfoRow> Rows;
        private string TimeClockName;

        public DeviceInfo()
        {
            InitializeComponent();
            SetIcon(Bitmap16x16.Information);
        }

        /// <summary>
        /// Throws ArgumentNullException for a null clock before anything is asked of the device or
        /// shown.
        /// </summary>
        public static void ShowModal(Form owner, DbStandaloneTimeClock timeClock)
        {
            if (timeClock == null) throw new ArgumentNullException(nameof(timeClock));

            var rows = new List<DeviceInfoRow>
            {
                new DeviceInfoRow(Local.GetString("Nombre"), timeClock.Name),
                new DeviceInfoRow(Local.GetString("Modelo"), ((ModelInfo)timeClock.Model).Name),
                new DeviceInfoRow(Local.GetString("Conexión"), timeClock.ConnectionString),
            };

            // Models that cannot be asked for information show only what the program knows.
            if (timeClock.Device is IInformationProvider)
            {
                // The result carries IsSuccess and LongDescription. On success its Value is a
                // sequence of items, each with a Kind, a Value and a Secret flag.
                var result = DeviceInterface.GetPublicInformation(owner, timeClock);

                if (!result.IsSuccess)
                {
                    MsgBox.Alert(owner, result.LongDescription);
                    // Leaving here means the three fixed rows are never shown. An unreachable
                    // clock produces only the alert.
                    return;
                }

                // Secret items are dropped. The rest follow the order the device gave them and
                // come after the fixed name, model and connection rows.
                rows.AddRange(result.Value.Where(o => !o.Secret).Select(o => new DeviceInfoRow(GetKindText(o.Kind), FormatValue(o.Value))));
            }

            // The using block disposes the form once the dialog closes.
            using (var form = new DeviceInfo())
            {
                form.Rows = rows;
                form.TimeClockName = timeClock.Name;
                form.ShowDialog(owner);
            }
        }

        protected override void Localize()
        {
            base.Localize();

            // With a clock named Entrance, the caption reads "Información - Entrance", with the
            // first part translated.
            Text = string.Format(CultureInfo.CurrentCulture, "{0} - {1}", Local.GetString("Información"), TimeClockName);
        }

        private static string FormatValue(object value)
        {
            // DateTime values use the current culture's "G" pattern, which is short date plus long
            // time. Any other value, numbers included, goes through Convert.ToString with the same
            // culture, so a null value becomes an empty string.
            return value is DateTime dateTime ? dateTime.ToString("G", CultureInfo.CurrentCulture) : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private static string GetKindText(InformationKind kind)
        {
            switch (kind)
            {
                case InformationKind.AdministratorCount: return Local.GetString("Administradores");
                case InformationKind.AllRecordCount: return Local.GetString("Registros");
                case InformationKind.CardCount: return Local.GetString("Tarjetas");
                case InformationKind.DateTime: return Local.GetString("Fecha y hora");
                case InformationKind.FingerprintCount: return Local.GetString("Huellas");
                case InformationKind.FKMatchMode: return Local.GetString("Modo de verificación");
                case InformationKind.Identifier: return Local.GetString("Identificador");
                case InformationKind.InternalModel: return Local.GetString("Modelo interno");
                case InformationKind.MaxAdministratorCount: return Local.GetString("Capacidad de administradores");
                case InformationKind.MaxRecordCount: return Local.GetString("Capacidad de registros");
                case InformationKind.MaxUserCount: return Local.GetString("Capacidad de usuarios");
                case InformationKind.PasswordCount: return Local.GetString("Contraseñas");
                case InformationKind.PowerOffMinutes: return Local.GetString("Apagado automático (minutos)");
                case InformationKind.RecentEventCount: return Local.GetString("Registros nuevos");
                case InformationKind.SerialNumber: return Local.GetString("Número de serie");
                case InformationKind.UserCount: return Local.GetString("Usuarios");
                case InformationKind.VerifyInterval: return Local.GetString("Intervalo de verificación");
                case InformationKind.Version: return Local.GetString("Versión");
                // A kind without a caption here shows its enum member name, so it still appears,
                // untranslated.
                default: return kind.ToString();
            }
        }

        private void GridExInformation_Localize(object sender, EventArgs e)
        {
            // Columns are looked up by field name, so these two names must match the AddColumn
            // calls below and the DeviceInfoRow property names.
            gridExInformation.Columns["Name"].Caption = Local.GetString("Dato");
            gridExInformation.Columns["Value"].Caption = Local.GetString("Valor");
        }

        private void GridExInformation_SetDataSource(object sender, DataSourceEventArgs e)
        {
            // Columns are added only on the first data load, so later reloads keep them and their
            // captions.
            if (gridExInformation.Columns.Count == 0)
            {
                gridExInformation.AddColumn("Name");
                gridExInformation.AddColumn("Value");
            }

            // ToList hands the grid a list built from Rows. A null Rows gives a null data source.
            e.DataSource = Rows?.ToList();
        }

        private void InitializeComponent()
        {
            this.gridExInformation = new IxdaTor.WinForms.GridEx();
            ((System.ComponentModel.ISupportInitialize)(this.gridExInformation)).BeginInit();
            this.SuspendLayout();
            this.gridExInformation.AllowSort = false;
            this.gridExInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridExInformation.Location = new System.Drawing.Point(0, 0);
            this.gridExInformation.Size = new System.Drawing.Size(560, 380);
            this.gridExInformation.Name = "gridExInformation";
            this.gridExInformation.TabIndex = 0;
            this.gridExInformation.SetDataSource += new System.EventHandler<IxdaTor.WinForms.DataSourceEventArgs>(this.GridExInformation_SetDataSource);
            this.gridExInformation.Localize += new System.EventHandler(this.GridExInformation_Localize);
            this.Buttons = IxdaTor.WinForms.FormButtons.Close;
            this.ClientSize = new System.Drawing.Size(560, 420);
            this.Controls.Add(this.gridExInformation);
            this.HelpViewerVisible = false;
            this.Name = "DeviceInfo";
            this.Controls.SetChildIndex(this.layoutControlButtons, 0);
            this.Controls.SetChildIndex(this.gridExInformation, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridExInformation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One line of the information list.
        /// </summary>
        private class DeviceInfoRow
        {
            public DeviceInfoRow(string name, string value)
            {
                Name = name;
                Value = value;
            }

            /// <summary>
            /// The grid's Name and Value columns bind to these two properties by name.
            /// </summary>
            public string Name { get; }

            public string Value { get; }
        }
    }
}

/*
 * Shows, in a modal dialog, the log entries of one application in a grid. ShowModal sets
 * Application before the dialog opens, and the grid then calls SetColumns to build its four
 * columns and SetDataSource to load the rows. Rows are filtered by Application in memory, and each
 * level is shown by its localized name instead of its raw value. F5 makes the grid call
 * SetDataSource again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Lists the log entries written by one application, newest first: date and time, computer,
    /// level and the formatted description. F5 reads them again.
    /// </summary>
    public class LogViewer : ModalForm
    {
        private LogApplications Application;
        private GridEx gridExLogs;

        public LogViewer()
        {
            InitializeComponent();
            SetIcon(Bitmap16x16.Reading);
        }

        public static void ShowModal(IWin32Window owner, LogApplications application)
        {
            // Application is set in the initializer, after the constructor has run but before
            // ShowDialog, so the grid can filter on it once it asks for data. The using disposes
            // the form after the dialog closes.
            using (var form = new LogViewer { Application = application })
            {
                form.ShowDialog(owner);
            }
        }

        protected override void Localize()
        {
            base.Localize();

            Text = Local.GetString("Bitácora");
            gridExLogs.EmptyMessage = Local.GetString("Sin información");
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // KeyPreview is set in InitializeComponent, so the form sees F5 even while the grid
            // has the focus.
            if (e?.KeyCode == Keys.F5)
            {
                gridExLogs.AcquireContents();
            }
        }

        private void GridExLogs_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == nameof(DbLog.ErrorLevel))
            {
                // Only the level column is translated, and its cell value must unbox to
                // LogErrorLevels for this cast to succeed.
                e.DisplayText = Local.GetName((LogErrorLevels)e.Value);
            }
        }

        private void GridExLogs_SetColumns(object sender, EventArgs e)
        {
            gridExLogs.AddColumn(nameof(DbLog.DateTime), FormatType.DateTime, "g").Caption = Local.GetString("Fecha");
            gridExLogs.AddColumn(nameof(DbLog.ComputerName)).Caption = Local.GetString("Equipo");
            gridExLogs.AddColumn(nameof(DbLog.ErrorLevel)).Caption = Local.GetString("Tipo");
            gridExLogs.AddColumn(nameof(DbLog.Description)).Caption = Local.GetString("Descripción");
        }

        private void GridExLogs_SetDataSource(object sender, DataSourceEventArgs e)
        {
            // Application shares the Flags column with the level, so it is compared in memory.
            e.DataSource = Ws.Session.GetQuery<DbLog>()
                .ToList()
                .Where(o => o.Application == Application)
                .ToList();
        }

        private void InitializeComponent()
        {
            gridExLogs = new GridEx();
            ((System.ComponentModel.ISupportInitialize)gridExLogs).BeginInit();
            SuspendLayout();
            // 
            // gridExLogs
            // 
            gridExLogs.Dock = DockStyle.Fill;
            gridExLogs.Location = new System.Drawing.Point(0, 0);
            gridExLogs.Size = new System.Drawing.Size(784, 404);
            gridExLogs.Name = "gridExLogs";
            gridExLogs.InitialSortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            gridExLogs.TabIndex = 0;
            gridExLogs.CustomColumnDisplayText += GridExLogs_CustomColumnDisplayText;
            gridExLogs.SetColumns += GridExLogs_SetColumns;
            gridExLogs.SetDataSource += GridExLogs_SetDataSource;
            // 
            // LogViewer
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            Buttons = FormButtons.Close;
            ClientSize = new System.Drawing.Size(784, 461);
            Controls.Add(gridExLogs);
            HelpViewerVisible = false;
            KeyPreview = true;
            Name = "LogViewer";
            Controls.SetChildIndex(gridExLogs, 0);
            ((System.ComponentModel.ISupportInitialize)gridExLogs).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

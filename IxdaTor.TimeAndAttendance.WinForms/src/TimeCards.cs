/*
 * A report screen that builds time and attendance data for the chosen employees and interval, then
 * renders it as a time card report. BuildData runs GenerateData in the background, which stores a
 * new ReportCollection in TimeAndAttendances. RefreshReport later reads that collection,
 * optionally filters it by the selected time card's day filters, and creates the document either
 * directly or in the background depending on its size. The build and design buttons are gated by
 * the current user's time card permissions.
 */
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.Mobile;
using IxdaTor.Util;
using IxdaTor.WinForms;
using Dice = IxdaTor.Util.Dice;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class TimeCards : MDIChildReportsXtraReports, IDigitalRightsAware
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructors

        public TimeCards()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Public Methods

        public override Type GetTypeOfReport()
        {
            return typeof(DbTimeCard);
        }

        public override void RefreshEnableds()
        {
            base.RefreshEnableds();
            // Build stays enabled only if the base class enabled it and the user also holds the
            // Build flag. Design ignores the base result and depends solely on the Design flag.
            this.BarButtonItemBuildEnabled = this.BarButtonItemBuildEnabled && Ws.CurrentUser.TimeCardPermissions.HasFlag(UserPermissions.Build);
            this.BarButtonItemDesignEnabled = Ws.CurrentUser.TimeCardPermissions.HasFlag(UserPermissions.Design);
        }

        public override void RefreshReport(PersistentObject selectedReport)
        {
            var timeCard = (DbTimeCard)selectedReport;
            IEnumerable<Report> reports;
            if (ConfigIni.ExcludeIrrelevantTimeCards)
            {
                // A report is kept when at least one of its days complies with the time card's
                // filters. Where is deferred, so this query runs again at each Any, Count and
                // SelectMany below and whenever the report reads its DataSource.
                reports = this.TimeAndAttendances.Where(ta => ta.Days.Any(o => o.CompliesWithFilters(timeCard.DayFilters)));
                if (!reports.Any())
                {
                    MsgBox.Alert(this, "No se generaron reportes que cumplan con los filtros seleccionados.");
                }
            }
            else
            {
                reports = this.TimeAndAttendances;
            }
            if (reports.Any())
            {
                this.Report = new TimeCardReport
                {
                    DataSource = reports
                };
                ((TimeCardReport)this.Report).TimeCard = (DbTimeCard)selectedReport;
                // Size estimate: each report weighs 10 plus one per day. For example, 3 reports of
                // 31 days each give 30 + 93 = 123. When the total exceeds MaxClockSpeed, creation
                // moves to a background processor.
                if (reports.Count() * 10 + reports.SelectMany(o => o.Days).Count() > MaxClockSpeed)
                {
                    BackgroundProcessor.Start(this, this.DoCreateDocument);
                }
                else
                {
                    this.CreateDocument();
                }
                this.documentViewerExReport.DocumentSource = this.Report;
                this.ActiveView = MDIChildReportsView.Report;
            }
        }
        #endregion

        #region Protected Methods

        protected override void BuildData()
        {
            try
            {
                // The criteria are cast to EmployeesIntervalCriteria here inside the try, so a
                // failed cast or an exception raised synchronously by Start is shown as an alert.
                // The flag argument is true only when more than one employee is selected.
                BackgroundProcessor.Start(this, false, Criteria.Employees.Count() > 1, this.GenerateData, (EmployeesIntervalCriteria)Criteria);
            }
            catch (Exception ex)
            {
                MsgBox.Alert(this, ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override Type GetEditObjectType()
        {
            return typeof(DbTimeCard);
        }

        protected override Type GetTypeOfFormUsedForEditing()
        {
            return typeof(TimeCard);
        }

        protected override void Localize()
        {
            base.Localize();
            this.Text = Local.GetString("Tarjetas de asistencia");
        }

        protected override EmployeesCriteria RequestCriteria()
        {
            return this.CriteriaSelector.GetEmployeesIntervalForReport(this);
        }
        #endregion

        #region Private Methods

        private void CreateDocument()
        {
            // Mobile data is synchronized before every document creation, on both the direct and
            // the background path.
            MobileClientServerSynchronizer.Synchronize();
            try
            {
                this.Report.CreateDocument();
            }
            catch
            {
                // Any failure while rendering is swallowed without a message. The form is closed
                // on the next idle cycle rather than from inside the failing call.
                Idle.ExecuteOnNextIdle(delegate
                {
                    this.Close();
                });
            }
        }

        private void DoCreateDocument(BackgroundProcessor backgroundProcessor)
        {
            backgroundProcessor.Caption = "Generando documento...";
            this.CreateDocument();
        }

        private void GenerateData(BackgroundProcessor backgroundProcessor, EmployeesIntervalCriteria reportRange)
        {
            // Each build replaces the previous collection, so RefreshReport always works on the
            // latest generated data.
            this.TimeAndAttendances = new ReportCollection(reportRange);
            this.TimeAndAttendances.Generate(backgroundProcessor);
        }

        private void InitializeComponent()
        {
            ((ISupportInitialize)this.panelControlReport).BeginInit();
            this.panelControlReport.SuspendLayout();
            ((ISupportInitialize)this.ribbonControlMenu).BeginInit();
            this.SuspendLayout();
            this.panelControlReport.Appearance.BackColor = Color.White;
            this.panelControlReport.Appearance.Options.UseBackColor = true;
            this.panelControlReport.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControlReport.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ribbonControlMenu.ExpandCollapseItem.Id = 0;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(1008, 729);
            this.Location = new Point(0, 0);
            this.Name = "TimeCards";
            ((ISupportInitialize)this.panelControlReport).EndInit();
            this.panelControlReport.ResumeLayout(false);
            ((ISupportInitialize)this.ribbonControlMenu).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

/*
 * Report viewer for stored DbDocument layouts. RefreshReport builds a new XtraReport from the
 * selected document's XML layout and binds it to DocumentDesignerData for the current employee
 * criteria. It then renders the report into the viewer and switches to the report view. Employee
 * criteria come from CriteriaSelector through RequestCriteria, and BuildData does nothing.
 * DocumentEditor is the form used for editing.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public partial class DocumentReports : MDIChildReportsXtraReports
    {
        public DocumentReports()
        {
            InitializeComponent();
            // This runs right after InitializeComponent, so the payroll export button is taken out
            // before the window is shown.
            RemoveBarButtonItem(barButtonItemPayrollExport);
        }

        public override Type GetTypeOfReport()
        {
            return typeof(DbDocument);
        }

        public override void RefreshEnableds()
        {
            base.RefreshEnableds();

            // Build stays enabled only if the base enabled it and the user's document permissions
            // include Edit.
            BarButtonItemBuildEnabled = BarButtonItemBuildEnabled && 
                Ws.CurrentUser.DocumentPermissions.HasFlag(UserPermissions.Edit);
            // Design is assigned from the Design flag alone, which replaces whatever the base set.
            BarButtonItemDesignEnabled = Ws.CurrentUser.DocumentPermissions.HasFlag(UserPermissions.Design);
        }

        // Override methods -----------------------------------------------------------------------

        public override void RefreshReport(PersistentObject selectedReport)
        {
            if (selectedReport is null)
            {
                throw new ArgumentNullException(nameof(selectedReport));
            }

            // A new report is created on every refresh, so no earlier layout or data carries over.
            Report = new XtraReport();

            // LoadLayoutFromXml reads from a stream, so the layout string is wrapped in
            // TextMemoryStream. The using block disposes it once the layout is loaded.
            using (var memoryStreamLayout = new TextMemoryStream(((DbDocument)selectedReport).XMLLayout))
            {
                Report.LoadLayoutFromXml(memoryStreamLayout);
            }

            Report.DataSource = new DocumentDesignerData(Criteria.Employees);

            // If rendering throws, the error is shown and Report becomes null. The viewer then
            // gets a null DocumentSource, but the report view is still activated.
            try
            {
                Report.CreateDocument();
            }
            catch (Exception exc)
            {
                MsgBox.Alert(this, exc);
                Report = null;
            }

            documentViewerExReport.DocumentSource = Report;
            ActiveView = MDIChildReportsView.Report;
        }

        // Protected methods ----------------------------------------------------------------------

        protected override void BuildData()
        {
            // Nothing.
        }

        protected override Type GetEditObjectType()
        {
            return typeof(DbDocument);
        }

        protected override Type GetTypeOfFormUsedForEditing()
        {
            return typeof(DocumentEditor);
        }

        protected override void Localize()
        {
            base.Localize();
            Text = Local.GetString("Documentos");
        }

        protected override EmployeesCriteria RequestCriteria()
        {
            // Whatever the selector returns is handed back as the employee criteria.
            return CriteriaSelector.GetEmployees(this);
        }
    }
}

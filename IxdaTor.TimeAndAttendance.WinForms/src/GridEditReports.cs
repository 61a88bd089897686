/*
 * Edits objects of whatever type the caller assigns to ReportType, which must be set before data
 * is requested. When data is needed, it builds a ViewEx over the session that lists only the Name
 * property. Once the data source is set, it relabels the first column, and on load it shows the
 * clone button only when the product feature allows it.
 */
using System;
using System.ComponentModel;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public partial class GridEditReports : GridEdit, IDigitalRightsAware
    {
        public GridEditReports()
        {
            InitializeComponent();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PersistentObject FocusedObject
        {
            get
            {
                // An explicit cast, so a focused object that is not a PersistentObject throws
                // InvalidCastException, while null passes through.
                return (PersistentObject)MainGrid.FocusedObject;
            }
            set
            {
                MainGrid.FocusedObject = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Type ReportType { get; set; }

        public void EnforceDigitalRights()
        {
            CloneButtonVisible = ProductFeature.Clone;
        }

        protected override Type GetEditObjectType()
        {
            // Returns null until a caller assigns ReportType.
            return ReportType;
        }

        protected override void OnDataSourceSet(object sender, EventArgs e)
        {
            // Set before the base handler runs.
            MainGrid.Columns[0].Caption = Local.GetString("Nombre");
            base.OnDataSourceSet(sender, e);
        }
        
        protected override void OnInitializeDataRequired(DataSourceEventArgs e)
        {
            if (e == null) { throw new ArgumentNullException("e"); }
            e.DataSource = new ViewEx(Ws.Session, GetEditObjectType(), new string[] 
			{ 
				"Name"
			});
        }
        
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base loading, so feature rights override any earlier button visibility.
            EnforceDigitalRights();
        }
    }
}

/*
 * A dialog for editing a named place by latitude, longitude and radius in metres, with a map kept
 * in step with the coordinate editors. Typing a coordinate moves the marker and re-centres the
 * map, while a click on the map sets a marker whose point is copied back into the editors and
 * circled by the radius. At run time the constructor maps a new DbKnownPlace onto the form with
 * the map view suspended, and OnLoad picks a zoom and resumes the view. ShowModal opens the dialog
 * and queues a callback that sets the coordinates and zoom once the dialog is open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using GMap.NET;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class KnownPlace : DataForm
    {
        private IContainer components;
        private SpinEdit spinEditRadiusM;
        private SpinEdit spinEditLatitude;
        private SpinEdit spinEditLongitude;
        private TextEdit textEditName;
        private Map mapLocation;
        private LayoutControlItem layoutControlItemRadiusM;
        private LayoutControlItem layoutControlItemLatitude;
        private LayoutControlItem layoutControlItemLongitude;
        private LayoutControlItem layoutControlItemName;
        private LayoutControlItem layoutControlItemLocation;

        public KnownPlace()
        {
            InitializeComponent();
            // The map and session are used only at run time, never in the designer.
            if (Runtime.IsRunning())
            {
                // The view stays suspended while the edit object is mapped. OnLoad resumes it
                // after choosing the zoom.
                mapLocation.SuspendView();
                // InitializeComponent subscribes only the latitude editor. Removing both here is
                // harmless for the longitude one, and the later add leaves each editor with
                // exactly one subscription. Mapping therefore runs without moving the marker.
                RemoveLatitudeLongitudeHandlers();
                var dbKnownPlace = new DbKnownPlace(Ws.Session);
                DataFormMapping.ObjectToForm(this, dbKnownPlace);
                dbKnownPlace.Reload();
                AddLatitudeLongitudeHandlers();
            }

            SetIcon(Bitmap16x16.Map);
        }

        public static void ShowModal(Form owner, float latitude, float longitude)
        {
            if (owner == null) throw new ArgumentNullException(nameof(owner));

            var dbKnownPlace = new DbKnownPlace(Ws.Session);
            dbKnownPlace.Latitude = latitude;
            dbKnownPlace.Longitude = longitude;
            // Queued before the blocking modal call, so it runs once the dialog is open. Its
            // coordinates then replace the values mapped from the edit object.
            owner.BeginInvokeEx(() =>
            {
                // If no KnownPlace dialog is open yet, nothing is changed. SingleOrDefault throws
                // if more than one is open.
                var openForm = Application.OpenForms.OfType<KnownPlace>().SingleOrDefault();
                if (openForm != null)
                {
                    openForm.spinEditLatitude.EditValue = latitude;
                    openForm.spinEditLongitude.EditValue = longitude;
                    openForm.mapLocation.SetZoomUnits(14);
                }
            });
            // No edit object is passed, so the coordinates reach the form only through the queued
            // callback.
            DataForm.ShowModal(owner, typeof(KnownPlace), null, null);
        }

        protected override Type GetEditObjectType()
        {
            return typeof(DbKnownPlace);
        }

        protected override void Localize()
        {
            base.Localize();
            Text = Local.GetString("Lugar conocido");
            layoutControlItemName.Text = Local.GetString("Nombre");
            layoutControlItemLatitude.Text = Local.GetString("Latitud");
            layoutControlItemLongitude.Text = Local.GetString("Longitud");
            layoutControlItemRadiusM.Text = Local.GetString("Metros a la redonda");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Runtime.IsRunning())
            {
                // With this set, a click on the map places a marker and raises MarkerAdded.
                mapLocation.SetMarkerOnClick = true;
                // A new place has no meaningful radius, so the map starts at a wide zoom of 3.
                if (((PersistentObject) EditObject).IsNew)
                {
                    mapLocation.SetZoomUnits(3);
                }
                else
                {
                    var radiusM = ((DbKnownPlace) EditObject).RadiusM;
                    // Smaller radii are paired with higher zoom units: under 100 m with 15 and
                    // under 200 m with 14, while 13 is the value given for the rest.
                    mapLocation.SetZoomUnits(
                        FlowControl.If(13, (radiusM < 100, 15),
                            (radiusM < 200, 14)));
                }
                mapLocation.ResumeView();
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Deferred so focus is set after the shown handling has finished.
            BeginInvoke(new Action(() => { FocusFirstFocusableControl(); }));
        }

        private void AddLatitudeLongitudeHandlers()
        {
            spinEditLongitude.EditValueChanged += LatitudeLongitude_EditValueChanged;
            spinEditLatitude.EditValueChanged += LatitudeLongitude_EditValueChanged;
        }

        private void LatitudeLongitude_EditValueChanged(object sender, EventArgs e)
        {
            // EditValue must hold a boxed decimal for the unbox to succeed. It is then widened to
            // double for PointLatLng.
            var pointLatLng = new PointLatLng((double) (decimal) spinEditLatitude.EditValue,
                (double) (decimal) spinEditLongitude.EditValue);
            mapLocation.SetMarker(pointLatLng);
            mapLocation.Position = pointLatLng;
        }

        private void MapLocation_MarkerAdded(object sender, PointLatLngEventArgs e)
        {
            // Detach the coordinate handlers while copying the clicked point into the editors, or
            // each assignment would set the marker and re-centre the map again.
            RemoveLatitudeLongitudeHandlers();
            spinEditLatitude.EditValue = e.PointLatLng.Lat;
            spinEditLongitude.EditValue = e.PointLatLng.Lng;
            // Reattached before drawing the circle so that later typing in the editors still moves
            // the marker.
            AddLatitudeLongitudeHandlers();
            // The circle is drawn after the editors hold the clicked point, around the marker that
            // was just added.
            SetCircleAroundMarker();
        }

        private void RemoveLatitudeLongitudeHandlers()
        {
            spinEditLongitude.EditValueChanged -= LatitudeLongitude_EditValueChanged;
            spinEditLatitude.EditValueChanged -= LatitudeLongitude_EditValueChanged;
        }

        private void SetCircleAroundMarker()
        {
            // With no marker yet there is nothing to draw around. Single() throws if the map ever
            // holds more than one marker.
            if (mapLocation.MarkersPositions.Any())
            {
                mapLocation.SetCircle(mapLocation.MarkersPositions.Single(),
                    (float) (decimal) spinEditRadiusM.EditValue / 1000f);
            }
        }

        /// <summary>
        /// A radius change redraws the circle around the current marker. If there is no marker yet,
        /// nothing is drawn.
        /// </summary>
        private void SpinEditRadiusM_EditValueChanged(object sender, EventArgs e)
        {
            SetCircleAroundMarker();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the form. Besides the layout, it subscribes the radius editor, the
        /// latitude editor and the map's MarkerAdded event. The coordinate editors show five
        /// decimals and ignore the mouse wheel.
        /// </summary>
        private void InitializeComponent()
        {
            spinEditLongitude = new SpinEdit();
            textEditName = new TextEdit();
            spinEditRadiusM = new SpinEdit();
            spinEditLatitude = new SpinEdit();
            mapLocation = new Map();
            layoutControlItemRadiusM = new LayoutControlItem();
            layoutControlItemLatitude = new LayoutControlItem();
            layoutControlItemLongitude = new LayoutControlItem();
            layoutControlItemName = new LayoutControlItem();
            layoutControlItemLocation = new LayoutControlItem();
            ((ISupportInitialize) layoutControlMain).BeginInit();
            layoutControlMain.SuspendLayout();
            ((ISupportInitialize) layoutControlGroupMain).BeginInit();
            ((ISupportInitialize) layoutControlButtons).BeginInit();
            layoutControlButtons.SuspendLayout();
            ((ISupportInitialize) spinEditLongitude.Properties).BeginInit();
            ((ISupportInitialize) textEditName.Properties).BeginInit();
            ((ISupportInitialize) spinEditRadiusM.Properties).BeginInit();
            ((ISupportInitialize) spinEditLatitude.Properties).BeginInit();
            ((ISupportInitialize) layoutControlItemRadiusM).BeginInit();
            ((ISupportInitialize) layoutControlItemLatitude).BeginInit();
            ((ISupportInitialize) layoutControlItemLongitude).BeginInit();
            ((ISupportInitialize) layoutControlItemName).BeginInit();
            ((ISupportInitialize) layoutControlItemLocation).BeginInit();
            SuspendLayout();
            // 
            // layoutControlMain
            // 
            layoutControlMain.Controls.Add(spinEditRadiusM);
            layoutControlMain.Controls.Add(spinEditLatitude);
            layoutControlMain.Controls.Add(spinEditLongitude);
            layoutControlMain.Controls.Add(textEditName);
            layoutControlMain.Controls.Add(mapLocation);
            layoutControlMain.Size = new Size(784, 604);
            // 
            // layoutControlGroupMain
            // 
            layoutControlGroupMain.Items.AddRange(new BaseLayoutItem[]
            {
                layoutControlItemRadiusM,
                layoutControlItemLatitude,
                layoutControlItemLongitude,
                layoutControlItemName,
                layoutControlItemLocation
            });
            layoutControlGroupMain.Size = new Size(784, 604);
            // 
            // layoutControlButtons
            // 
            layoutControlButtons.Location = new Point(200, 604);
            layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize =
                new Rectangle(480, 338, 250, 350);
            layoutControlButtons.Size = new Size(784, 57);
            layoutControlButtons.Controls.SetChildIndex(buttonExCancel, 0);
            layoutControlButtons.Controls.SetChildIndex(buttonExOK, 0);
            layoutControlButtons.Controls.SetChildIndex(buttonExClose, 0);
            // 
            // buttonExCancel
            // 
            buttonExCancel.Location = new Point(678, 16);
            // 
            // buttonExOK
            // 
            buttonExOK.Location = new Point(584, 16);
            // 
            // buttonExClose
            // 
            buttonExClose.Location = new Point(490, 16);
            // 
            // spinEditLongitude
            // 
            spinEditLongitude.EditValue = new decimal(new int[] {0, 0, 0, 0});
            spinEditLongitude.Location = new Point(100, 72);
            spinEditLongitude.MaximumSize = new Size(80, 0);
            spinEditLongitude.MinimumSize = new Size(80, 0);
            spinEditLongitude.Name = "spinEditLongitude";
            spinEditLongitude.Properties.AllowMouseWheel = false;
            spinEditLongitude.Properties.Increment = new decimal(new int[] {1, 0, 0, 327680});
            spinEditLongitude.Properties.Mask.EditMask = "f5";
            spinEditLongitude.Properties.Mask.UseMaskAsDisplayFormat = true;
            spinEditLongitude.Size = new Size(80, 20);
            spinEditLongitude.StyleController = layoutControlMain;
            spinEditLongitude.TabIndex = 6;
            // 
            // textEditName
            // 
            textEditName.Location = new Point(16, 32);
            textEditName.Name = "textEditName";
            textEditName.Size = new Size(752, 20);
            textEditName.StyleController = layoutControlMain;
            textEditName.TabIndex = 8;
            // 
            // spinEditRadiusM
            // 
            spinEditRadiusM.EditValue = new decimal(new int[] {0, 0, 0, 0});
            spinEditRadiusM.Location = new Point(184, 72);
            spinEditRadiusM.MaximumSize = new Size(80, 0);
            spinEditRadiusM.MinimumSize = new Size(80, 0);
            spinEditRadiusM.Name = "spinEditRadiusM";
            spinEditRadiusM.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            spinEditRadiusM.Properties.Mask.EditMask = "d";
            spinEditRadiusM.Size = new Size(80, 20);
            spinEditRadiusM.StyleController = layoutControlMain;
            spinEditRadiusM.TabIndex = 7;
            spinEditRadiusM.EditValueChanged += SpinEditRadiusM_EditValueChanged;
            // 
            // spinEditLatitude
            // 
            spinEditLatitude.EditValue = new decimal(new int[] {0, 0, 0, 0});
            spinEditLatitude.Location = new Point(16, 72);
            spinEditLatitude.MaximumSize = new Size(80, 0);
            spinEditLatitude.MinimumSize = new Size(80, 0);
            spinEditLatitude.Name = "spinEditLatitude";
            spinEditLatitude.Properties.AllowMouseWheel = false;
            spinEditLatitude.Properties.Increment = new decimal(new int[] {1, 0, 0, 327680});
            spinEditLatitude.Properties.Mask.EditMask = "f5";
            spinEditLatitude.Properties.Mask.UseMaskAsDisplayFormat = true;
            spinEditLatitude.Size = new Size(80, 20);
            spinEditLatitude.StyleController = layoutControlMain;
            spinEditLatitude.TabIndex = 5;
            spinEditLatitude.EditValueChanged += LatitudeLongitude_EditValueChanged;
            // 
            // mapLocation
            // 
            mapLocation.Location = new Point(16, 104);
            mapLocation.Name = "mapLocation";
            mapLocation.SetCircleOnMarker = false;
            mapLocation.Size = new Size(752, 498);
            mapLocation.StatusCaption = "￼";
            mapLocation.StatusGlymp = null;
            mapLocation.TabIndex = 9;
            mapLocation.MarkerAdded += MapLocation_MarkerAdded;
            // 
            // layoutControlItemRadiusM
            // 
            layoutControlItemRadiusM.Control = spinEditRadiusM;
            layoutControlItemRadiusM.CustomizationFormText = "#RadiusM";
            layoutControlItemRadiusM.Location = new Point(168, 40);
            layoutControlItemRadiusM.MinSize = new Size(84, 40);
            layoutControlItemRadiusM.Name = "layoutControlItemRadiusM";
            layoutControlItemRadiusM.Size = new Size(588, 48);
            layoutControlItemRadiusM.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItemRadiusM.Text = "￼";
            layoutControlItemRadiusM.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemRadiusM.TextSize = new Size(11, 13);
            // 
            // layoutControlItemLatitude
            // 
            layoutControlItemLatitude.Control = spinEditLatitude;
            layoutControlItemLatitude.CustomizationFormText = "#Latitude";
            layoutControlItemLatitude.Location = new Point(0, 40);
            layoutControlItemLatitude.Name = "layoutControlItemLatitude";
            layoutControlItemLatitude.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            layoutControlItemLatitude.Size = new Size(84, 48);
            layoutControlItemLatitude.Text = "￼";
            layoutControlItemLatitude.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemLatitude.TextSize = new Size(11, 13);
            // 
            // layoutControlItemLongitude
            // 
            layoutControlItemLongitude.Control = spinEditLongitude;
            layoutControlItemLongitude.CustomizationFormText = "#Longitude";
            layoutControlItemLongitude.Location = new Point(84, 40);
            layoutControlItemLongitude.Name = "layoutControlItemLongitude";
            layoutControlItemLongitude.Size = new Size(84, 48);
            layoutControlItemLongitude.Text = "￼";
            layoutControlItemLongitude.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemLongitude.TextSize = new Size(11, 13);
            // 
            // layoutControlItemName
            // 
            layoutControlItemName.Control = textEditName;
            layoutControlItemName.CustomizationFormText = "#Name";
            layoutControlItemName.Location = new Point(0, 0);
            layoutControlItemName.Name = "layoutControlItemName";
            layoutControlItemName.Size = new Size(756, 40);
            layoutControlItemName.Text = "￼";
            layoutControlItemName.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemName.TextSize = new Size(11, 13);
            // 
            // layoutControlItemLocation
            // 
            layoutControlItemLocation.Control = mapLocation;
            layoutControlItemLocation.CustomizationFormText = "lciLocation";
            layoutControlItemLocation.Location = new Point(0, 88);
            layoutControlItemLocation.Name = "layoutControlItemLocation";
            layoutControlItemLocation.Size = new Size(756, 502);
            layoutControlItemLocation.Text = "lciLocation";
            layoutControlItemLocation.TextSize = new Size(0, 0);
            layoutControlItemLocation.TextVisible = false;
            // 
            // KnownPlace
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            ClientSize = new Size(984, 661);
            Location = new Point(0, 0);
            Name = "KnownPlace";
            ((ISupportInitialize) layoutControlMain).EndInit();
            layoutControlMain.ResumeLayout(false);
            ((ISupportInitialize) layoutControlGroupMain).EndInit();
            ((ISupportInitialize) layoutControlButtons).EndInit();
            layoutControlButtons.ResumeLayout(false);
            ((ISupportInitialize) spinEditLongitude.Properties).EndInit();
            ((ISupportInitialize) textEditName.Properties).EndInit();
            ((ISupportInitialize) spinEditRadiusM.Properties).EndInit();
            ((ISupportInitialize) spinEditLatitude.Properties).EndInit();
            ((ISupportInitialize) layoutControlItemRadiusM).EndInit();
            ((ISupportInitialize) layoutControlItemLatitude).EndInit();
            ((ISupportInitialize) layoutControlItemLongitude).EndInit();
            ((ISupportInitialize) layoutControlItemName).EndInit();
            ((ISupportInitialize) layoutControlItemLocation).EndInit();
            ResumeLayout(false);
        }
    }
}

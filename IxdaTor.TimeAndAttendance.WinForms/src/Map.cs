using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// A map panel: a <see cref="GMapControlEx"/> filling a panel with a status bar, with the
    /// map's markers, circle, zoom and view passed through. The static members build the web map
    /// address of a point and open it in the browser.
    /// </summary>
    public class Map : PanelWithBars
    {
        private const string WEB_MAP_URL = "https://www.openstreetmap.org/?mlat={0}&mlon={1}#map=17/{0}/{1}";
        private const string WEB_MAP_URL_NO_MARKER = "https://www.openstreetmap.org/#map=17/{0}/{1}";

        private readonly GMapControlEx GMapControlExMap;

        public Map()
        {
            GMapControlExMap = new GMapControlEx { Dock = DockStyle.Fill };
            GMapControlExMap.MarkerAdded += (sender, e) => MarkerAdded?.Invoke(this, e);
            AddControl(GMapControlExMap);
            ShowTopBar = false;
        }

        public event EventHandler<PointLatLngEventArgs> MarkerAdded;

        [Browsable(false)]
        public IEnumerable<GMap.NET.PointLatLng> MarkersPositions => GMapControlExMap.Markers.Select(o => o.Position);

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GMap.NET.PointLatLng Position
        {
            get => GMapControlExMap.Position;
            set => GMapControlExMap.Position = value;
        }

        /// <summary>
        /// Kept for the designer; the windows that show a circle draw it themselves with
        /// <see cref="SetCircle"/>.
        /// </summary>
        [DefaultValue(false)]
        public bool SetCircleOnMarker { get; set; }

        [DefaultValue(false)]
        public bool SetMarkerOnClick
        {
            get => GMapControlExMap.SetMarkerOnClick;
            set => GMapControlExMap.SetMarkerOnClick = value;
        }

        /// <summary>
        /// The address of the point on the web map; with <paramref name="marker"/> the point is
        /// marked.
        /// </summary>
        public static Uri GetWebMapURL(double latitude, double longitude, bool marker)
        {
            return new Uri(string.Format(CultureInfo.InvariantCulture, marker ? WEB_MAP_URL : WEB_MAP_URL_NO_MARKER, latitude, longitude));
        }

        public static void OpenInWeb(double latitude, double longitude, bool marker)
        {
            Process.Start(GetWebMapURL(latitude, longitude, marker).ToString());
        }

        public void ResumeView() => GMapControlExMap.ResumeView();

        public void SetCircle(GMap.NET.PointLatLng latLng, float radiusKm) => GMapControlExMap.SetCircle(latLng, radiusKm);

        public void SetMarker(GMap.NET.PointLatLng pointLatLng) => GMapControlExMap.SetMarker(pointLatLng);

        public void SetMarkers(IEnumerable<ReportEvent> events, ReportEvent focusedEvent) => GMapControlExMap.SetMarkers(events, focusedEvent);

        public void SetZoomUnits(int value) => GMapControlExMap.SetZoomUnits(value);

        public void SuspendView() => GMapControlExMap.SuspendView();
    }
}

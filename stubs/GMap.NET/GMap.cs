// Stand-in for GMap.NET (map control for Windows Forms, not served by any registry): a control on a Web-Mercator
// plane that draws its overlays' polygons and markers on a plain background (no map tiles are fetched), pans with
// the drag button, and converts between screen points and latitude/longitude at its position and zoom.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace GMap.NET
{
    public delegate void MapDrag();

    public delegate void MapZoomChanged();

    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; set; }
        public double Lng { get; set; }

        public override string ToString() => $"{{Lat={Lat}, Lng={Lng}}}";
    }

    public struct RectLatLng
    {
        public double Lng;
        public double Lat;
        public double WidthLng;
        public double HeightLat;

        public static RectLatLng FromLTRB(double leftLng, double topLat, double rightLng, double bottomLat)
            => new RectLatLng { Lng = leftLng, Lat = topLat, WidthLng = rightLng - leftLng, HeightLat = topLat - bottomLat };

        public double Left => Lng;
        public double Top => Lat;
        public double Right => Lng + WidthLng;
        public double Bottom => Lat - HeightLat;

        public PointLatLng LocationMiddle => new PointLatLng(Lat - HeightLat / 2, Lng + WidthLng / 2);
    }

    /// <summary>The tile cache of the map; this stand-in keeps none.</summary>
    public class GMaps
    {
        public static GMaps Instance { get; } = new GMaps();

        public void CancelTileCaching() { }
    }
}

namespace GMap.NET.ObjectModel
{
    public class ObservableCollection<T> : System.Collections.ObjectModel.ObservableCollection<T>
    {
        public ObservableCollection() { }

        public ObservableCollection(IEnumerable<T> collection) : base(collection) { }
    }
}

namespace GMap.NET.MapProviders
{
    public class GMapProvider
    {
        internal GMapProvider(string name) => Name = name;

        public string Name { get; }

        /// <summary>
        /// Kept but never read in this stub, whereas GMap.NET sends it as the referrer of the
        /// provider's tile requests.
        /// </summary>
        public string RefererUrl { get; set; }

        public override string ToString() => Name;
    }

    public static class GMapProviders
    {
        public static readonly GMapProvider ArcGIS_World_Street_Map = new GMapProvider(nameof(ArcGIS_World_Street_Map));
        public static readonly GMapProvider BingHybridMap = new GMapProvider(nameof(BingHybridMap));
        public static readonly GMapProvider BingMap = new GMapProvider(nameof(BingMap));
        public static readonly GMapProvider GoogleHybridMap = new GMapProvider(nameof(GoogleHybridMap));
        public static readonly GMapProvider GoogleMap = new GMapProvider(nameof(GoogleMap));
        public static readonly GMapProvider OpenCycleMap = new GMapProvider(nameof(OpenCycleMap));
        public static readonly GMapProvider OpenStreetMap = new GMapProvider(nameof(OpenStreetMap));
        public static readonly GMapProvider OviHybridMap = new GMapProvider(nameof(OviHybridMap));
        public static readonly GMapProvider OviMap = new GMapProvider(nameof(OviMap));
        public static readonly GMapProvider WikiMapiaMap = new GMapProvider(nameof(WikiMapiaMap));
        public static readonly GMapProvider YandexMap = new GMapProvider(nameof(YandexMap));
    }
}

namespace GMap.NET.WindowsForms
{
    using GMap.NET.MapProviders;
    using GMap.NET.ObjectModel;

    public enum MarkerTooltipMode
    {
        OnMouseOver,
        Never,
        Always
    }

    public abstract class GMapMarker
    {
        protected GMapMarker(PointLatLng position) => Position = position;

        public PointLatLng Position { get; set; }
        public string ToolTipText { get; set; }
        public MarkerTooltipMode ToolTipMode { get; set; } = MarkerTooltipMode.OnMouseOver;
        public GMapOverlay Overlay { get; internal set; }

        /// <summary>Draws the marker with its point at the given local position.</summary>
        public abstract void OnRender(Graphics g, Point local);
    }

    public class GMapPolygon
    {
        public GMapPolygon(List<PointLatLng> points, string name)
        {
            Points = points;
            Name = name;
        }

        public List<PointLatLng> Points { get; }
        public string Name { get; set; }
        public Brush Fill { get; set; } = new SolidBrush(Color.FromArgb(155, Color.MidnightBlue));
        public Pen Stroke { get; set; } = new Pen(Color.MidnightBlue, 5);
    }

    public class GMapOverlay
    {
        public GMapOverlay(string id)
        {
            Id = id;
            Markers.CollectionChanged += (s, e) =>
            {
                foreach (var marker in e.NewItems?.Cast<GMapMarker>() ?? Enumerable.Empty<GMapMarker>())
                    marker.Overlay = this;
                Control?.Invalidate();
            };
            Polygons.CollectionChanged += (s, e) => Control?.Invalidate();
        }

        public string Id { get; set; }
        public GMapControl Control { get; internal set; }
        public ObservableCollection<GMapMarker> Markers { get; } = new ObservableCollection<GMapMarker>();
        public ObservableCollection<GMapPolygon> Polygons { get; } = new ObservableCollection<GMapPolygon>();
    }

    public class GMapControl : UserControl
    {
        private PointLatLng position;
        private double zoom;
        private Point? dragStart;
        private PointLatLng dragPosition;
        private Point mouse = new Point(-1000, -1000);

        public event MapDrag OnMapDrag;
        public event MapZoomChanged OnMapZoomChanged;

        public GMapControl()
        {
            DoubleBuffered = true;
            BackColor = Color.FromArgb(232, 236, 238);
            Overlays.CollectionChanged += Overlays_CollectionChanged;
        }

        public MouseButtons DragButton { get; set; } = MouseButtons.Right;
        public int MinZoom { get; set; } = 2;
        public int MaxZoom { get; set; } = 17;
        public bool ShowCenter { get; set; } = true;
        /// <summary>
        /// Only stored in this stub, so choosing a provider changes nothing that is drawn, whereas
        /// in GMap.NET setting it switches the source the map tiles come from.
        /// </summary>
        public GMapProvider MapProvider { get; set; } = GMapProviders.OpenStreetMap;
        public GMaps Manager => GMaps.Instance;
        public ObservableCollection<GMapOverlay> Overlays { get; } = new ObservableCollection<GMapOverlay>();

        /// <summary>
        /// Setting it here only repaints, while GMap.NET also raises OnPositionChanged, which this
        /// stub does not declare.
        /// </summary>
        public PointLatLng Position
        {
            get => position;
            set
            {
                position = value;
                Invalidate();
            }
        }

        /// <summary>Kept between MinZoom and MaxZoom; a change raises OnMapZoomChanged.</summary>
        public double Zoom
        {
            get => zoom;
            set
            {
                var newZoom = Math.Min(Math.Max(value, MinZoom), MaxZoom);
                if (newZoom == zoom)
                    return;
                zoom = newZoom;
                Invalidate();
                OnMapZoomChanged?.Invoke();
            }
        }

        private double WorldSize => 256 * Math.Pow(2, zoom);

        private PointF ToWorld(PointLatLng point)
        {
            var lat = Math.Min(Math.Max(point.Lat, -85.05112878), 85.05112878) * Math.PI / 180;
            return new PointF((float)((point.Lng + 180) / 360 * WorldSize),
                              (float)((1 - Math.Log(Math.Tan(lat) + 1 / Math.Cos(lat)) / Math.PI) / 2 * WorldSize));
        }

        private PointLatLng FromWorld(double x, double y)
        {
            var n = Math.PI - 2 * Math.PI * y / WorldSize;
            return new PointLatLng(180 / Math.PI * Math.Atan(Math.Sinh(n)), x / WorldSize * 360 - 180);
        }

        public PointF FromLatLngToLocal(PointLatLng point)
        {
            var world = ToWorld(point);
            var center = ToWorld(position);
            return new PointF(world.X - center.X + Width / 2f, world.Y - center.Y + Height / 2f);
        }

        public PointLatLng FromLocalToLatLng(int x, int y)
        {
            var center = ToWorld(position);
            return FromWorld(center.X + x - Width / 2.0, center.Y + y - Height / 2.0);
        }

        /// <summary>Centres on the rectangle at the largest zoom that shows all of it with a 20 pixel margin.</summary>
        public bool SetZoomToFitRect(RectLatLng rect)
        {
            Position = rect.LocationMiddle;
            int fit = MinZoom;
            for (int z = MaxZoom; z >= MinZoom; z--)
            {
                double size = 256 * Math.Pow(2, z);
                double width = rect.WidthLng / 360 * size;
                double top = Math.Log(Math.Tan((90 + rect.Top) * Math.PI / 360));
                double bottom = Math.Log(Math.Tan((90 + rect.Bottom) * Math.PI / 360));
                double height = (top - bottom) / (2 * Math.PI) * size;
                if (width <= Width - 40 && height <= Height - 40)
                {
                    fit = z;
                    break;
                }
            }
            Zoom = fit;
            return true;
        }

        /// <summary>Fits the view to the markers of the overlay with that id, or of all overlays when id is null.</summary>
        public bool ZoomAndCenterMarkers(string overlayId)
        {
            var points = Overlays.Where(o => overlayId == null || o.Id == overlayId).SelectMany(o => o.Markers).Select(o => o.Position).ToList();
            if (!points.Any())
                return false;
            return SetZoomToFitRect(RectLatLng.FromLTRB(points.Min(o => o.Lng), points.Max(o => o.Lat), points.Max(o => o.Lng), points.Min(o => o.Lat)));
        }

        private void Overlays_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (var overlay in e.NewItems?.Cast<GMapOverlay>() ?? Enumerable.Empty<GMapOverlay>())
                overlay.Control = this;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // This stub draws the polygons of all overlays before the markers of any overlay,
            // whereas GMap.NET draws each overlay in turn. Here a later overlay's polygons
            // therefore never cover an earlier overlay's markers.
            foreach (var polygon in Overlays.SelectMany(o => o.Polygons).ToList())
            {
                var points = polygon.Points.Select(FromLatLngToLocal).ToArray();
                if (points.Length < 2)
                    continue;
                if (polygon.Fill != null)
                    g.FillPolygon(polygon.Fill, points);
                if (polygon.Stroke != null)
                    g.DrawPolygon(polygon.Stroke, points);
            }
            foreach (var marker in Overlays.SelectMany(o => o.Markers).ToList())
            {
                var local = Point.Round(FromLatLngToLocal(marker.Position));
                marker.OnRender(g, local);
                // The hover test is a fixed box: within 8 pixels either side of the marker's point
                // and up to 24 pixels above it. GMap.NET instead tests the marker's own area.
                var hover = Math.Abs(mouse.X - local.X) <= 8 && mouse.Y <= local.Y && local.Y - mouse.Y <= 24;
                if (!string.IsNullOrEmpty(marker.ToolTipText) &&
                    (marker.ToolTipMode == MarkerTooltipMode.Always || (marker.ToolTipMode == MarkerTooltipMode.OnMouseOver && hover)))
                {
                    var size = g.MeasureString(marker.ToolTipText, Font);
                    var box = new RectangleF(local.X + 10, local.Y - 30 - size.Height, size.Width + 8, size.Height + 6);
                    g.FillRectangle(Brushes.White, box);
                    g.DrawRectangle(Pens.DimGray, box.X, box.Y, box.Width, box.Height);
                    g.DrawString(marker.ToolTipText, Font, Brushes.Navy, box.X + 4, box.Y + 3);
                }
            }
            if (ShowCenter)
            {
                g.DrawLine(Pens.Red, Width / 2 - 5, Height / 2, Width / 2 + 5, Height / 2);
                g.DrawLine(Pens.Red, Width / 2, Height / 2 - 5, Width / 2, Height / 2 + 5);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == DragButton)
            {
                dragStart = e.Location;
                dragPosition = position;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            mouse = e.Location;
            if (dragStart is Point start && (e.Button & DragButton) != 0 && start != e.Location)
            {
                var center = ToWorld(dragPosition);
                Position = FromWorld(center.X - (e.X - start.X), center.Y - (e.Y - start.Y));
                OnMapDrag?.Invoke();
            }
            else
                Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragStart = null;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // In this stub each wheel event changes the zoom by one level in the direction of its
            // delta, for example +120 gives +1, and the centre stays where it was, whereas
            // GMap.NET by default zooms towards the mouse position.
            Zoom += Math.Sign(e.Delta);
        }
    }
}

namespace GMap.NET.WindowsForms.Markers
{
    public enum GMarkerGoogleType
    {
        none,
        red,
        yellow_small,
        white_small,
        green_small,
        orange_small,
        blue_small,
        purple_small,
        gray_small
    }

    /// <summary>A pin of the type's colour, large for red and none, small for the *_small types.</summary>
    public class GMarkerGoogle : GMapMarker
    {
        public GMarkerGoogle(PointLatLng position, GMarkerGoogleType type) : base(position) => Type = type;

        public GMarkerGoogleType Type { get; }

        /// <summary>
        /// Draws a vector pin, a triangle under a filled circle, in a named colour, whereas
        /// GMap.NET draws the bundled pin bitmaps.
        /// </summary>
        public override void OnRender(Graphics g, Point local)
        {
            var name = Type.ToString().Replace("_small", string.Empty);
            var color = Type == GMarkerGoogleType.none ? Color.Red : Color.FromName(name == "gray" ? "Gray" : char.ToUpperInvariant(name[0]) + name.Substring(1));
            var radius = Type.ToString().EndsWith("_small") ? 5 : 8;
            var head = new RectangleF(local.X - radius, local.Y - 3 * radius, 2 * radius, 2 * radius);
            using (var brush = new SolidBrush(color))
            {
                g.FillPolygon(brush, new[] { new PointF(local.X - radius * 0.7f, local.Y - 1.7f * radius), new PointF(local.X + radius * 0.7f, local.Y - 1.7f * radius), new PointF(local.X, local.Y) });
                g.FillEllipse(brush, head);
            }
            g.DrawEllipse(Pens.Black, head);
            g.FillEllipse(Brushes.Black, local.X - 1.5f, local.Y - 2 * radius - 1.5f, 3, 3);
        }
    }
}

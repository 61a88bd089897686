/*
 * Extends the GMap.NET WinForms map control with its own zoom scale, marker and circle handling,
 * and mouse behaviour. The requested view is kept in private fields: zoom as a fraction from 0 to
 * 1 and a position. Those fields are pushed into the base control only when no SuspendView call is
 * pending, so several changes can be batched and applied once by ResumeView. Markers and circle
 * polygons live in two overlays that are created on first use. Mouse handlers zoom on wheel
 * notches and double-clicks, and place a marker on a plain click unless a drag or a recent
 * double-click came before it. PointLatLngEventArgs carries the coordinate reported by
 * MarkerAdded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;
using EventArgs = System.EventArgs;

namespace IxdaTor.TimeAndAttendance.WinForms
{
   public class GMapControlEx : GMap.NET.WindowsForms.GMapControl
   {
      /// <summary>
      /// Bounds of the base zoom levels; the 0..1 Zoom property is spread linearly over these 16
      /// levels.
      /// </summary>
      private const int MAX_ZOOM = 19;
      private const int MIN_ZOOM = 3;
      /// <summary>
      /// With 16 levels between MIN_ZOOM and MAX_ZOOM, 15 units gives Zoom = 15/16 = 0.9375, which
      /// UpdateZoom turns into base level 0.9375*16 + 3 = 18.
      /// </summary>
      private const int SINGLE_POINT_ZOOM_UNITS = 15;

      private Stopwatch _LastDoubleClickChronometer;
      private GMap.NET.WindowsForms.GMapOverlay _MarkersOverlay;
      private GMap.NET.WindowsForms.GMapOverlay _PolygonsOverlay;
      /// <summary>
      /// Requested centre; copied to base.Position only by UpdatePosition while the view is not
      /// suspended.
      /// </summary>
      private GMap.NET.PointLatLng _Position;
      private ProviderOfMap _ProviderOfMap;
      /// <summary>
      /// Requested zoom as a fraction from 0 to 1; converted to a base zoom level by UpdateZoom.
      /// </summary>
      private float _Zoom;
      /// <summary>
      /// Set by a map drag, so the click that ends the drag does not place a marker; cleared after
      /// each deferred click check.
      /// </summary>
      private bool IgnoreNextMouseClick;
      /// <summary>
      /// Wheel delta not yet used up; partial deltas below one 120-unit notch carry over to later
      /// wheel events.
      /// </summary>
      private int OnMouseWheelSum;
      /// <summary>
      /// Nesting depth of SuspendView calls; Update* methods write to the base control only while
      /// this is 0.
      /// </summary>
      private int SuspendedViewCount;

      public GMapControlEx()
      {
         // Handlers, zoom limits and the referer are set only when Runtime.IsRunning() returns
         // true.
         if (Runtime.IsRunning())
         {
            MouseClick += Me_MouseClick;
            MouseDoubleClick += Me_MouseDoubleClick;
            OnMapDrag += Me_OnMapDrag;
            OnMapZoomChanged += Me_OnMapZoomChanged;
            Paint += Me_Paint;

            DragButton = MouseButtons.Left;
            MinZoom = MIN_ZOOM;

            MaxZoom = MAX_ZOOM;
            ShowCenter = false;

            // The referer is a static on the shared OpenStreetMap provider, so this affects every
            // map control. An empty value gets a default; an existing one has "http:" replaced
            // with "https:".
            if (string.IsNullOrWhiteSpace(GMap.NET.MapProviders.GMapProviders.OpenStreetMap.RefererUrl))
            {
               GMap.NET.MapProviders.GMapProviders.OpenStreetMap.RefererUrl = "https://www.opencyclemap.org";
            }
            else
            {
               GMap.NET.MapProviders.GMapProviders.OpenStreetMap.RefererUrl = GMap.NET.MapProviders.GMapProviders.OpenStreetMap.RefererUrl.Replace("http:","https:");
            }

            // Inicializar los valores de las propiedades.
            this.SetDefaultValueToProperties(MethodBase.GetCurrentMethod());
         }
      }

      /// <summary> Evento que se dispara cuando se agrega un marcador.
      /// </summary>
      public event EventHandler<PointLatLngEventArgs> MarkerAdded;

      /// <summary> Evento que se dispara cuando se elimina el marcador.
      /// </summary>
      public event EventHandler MarkerRemoved;

      /// <summary> Evento que se dispara cuando cambia el zoom.
      /// </summary>
      public event EventHandler ZoomChanged;

      /// <summary> Indica si muestra un marco alrededor del control.
      /// </summary>
      [DefaultValue(true)]
      public bool BorderDraw { get; set; }

      /// <summary> Obtiene el marcador principal seleccionado. Si no existe el marcador retorna null.
      /// </summary>
      public GMap.NET.WindowsForms.Markers.GMarkerGoogle MainMarker { get; private set; }

      /// <summary> Obtiene la lista de marcadores.
      /// </summary>
      public IEnumerable<GMap.NET.WindowsForms.Markers.GMarkerGoogle> Markers
      {
         // The cast works because only AddMarker adds to this private overlay, and it always adds
         // GMarkerGoogle instances.
         get { return MarkersOverlay.Markers.Cast<GMap.NET.WindowsForms.Markers.GMarkerGoogle>(); }
      }

      /// <summary> Obtiene o establece la posición actual del mapa.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public GMap.NET.PointLatLng Position
      {
         get { return _Position; }
         set
         {
            _Position = value;
            UpdatePosition();
         }
      }

      /// <summary> Obtiene o establece el mapa seleccionado.
      /// </summary>
      public ProviderOfMap ProviderOfMap
      {
         get { return _ProviderOfMap; }
         set
         {
            _ProviderOfMap = value;
            UpdateProvider();
         }
      }

      /// <summary> Indicacdor de que la selección del marcador cuando se hace click en el área.
      /// </summary>
      public bool SetMarkerOnClick { get; set; }

      /// <summary> Zoom
      ///           Valores entre 0 y 1.
      ///           0 sería el minímo y 1 el máximo.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [DefaultValue(0)]
      public float Zoom
      {
         get { return _Zoom; }
         set
         {
            // Out-of-range values are clamped, e.g. 1.2 becomes 1 and -0.1 becomes 0, before the
            // base zoom is updated.
            _Zoom = Math.Min(Math.Max(value, 0), 1);
            UpdateZoom();
         }
      }

      private Stopwatch LastDoubleClickChronometer
      {
         get
         {
            _LastDoubleClickChronometer = _LastDoubleClickChronometer ?? new Stopwatch();
            return _LastDoubleClickChronometer;
         }
      }

      private GMap.NET.WindowsForms.GMapOverlay MarkersOverlay
      {
         get
         {
            if (_MarkersOverlay == null)
            {
               _MarkersOverlay = new GMap.NET.WindowsForms.GMapOverlay("MarkersOverlay");
               Overlays.Add(_MarkersOverlay);
            }

            return _MarkersOverlay;
         }
      }

      /// <summary>
      /// Returns int.MaxValue when no double-click has started the stopwatch, so the first click
      /// always counts as outside the double-click interval.
      /// </summary>
      private long MillisencondsSinceLastDoubleClick
      {
         get
         {
            if (!LastDoubleClickChronometer.IsRunning)
            {
               return int.MaxValue;
            }

            return LastDoubleClickChronometer.ElapsedMilliseconds;
         }
      }

      private GMap.NET.WindowsForms.GMapOverlay PolygonsOverlay
      {
         get
         {
            if (_PolygonsOverlay == null)
            {
               _PolygonsOverlay = new GMap.NET.WindowsForms.GMapOverlay("PolygonsOverlay");
               Overlays.Add(_PolygonsOverlay);
            }

            return _PolygonsOverlay;
         }
      }

      /// <summary> Cambia el nivel de Zoom.
      /// </summary>
      /// <param name="units"> Unidades de zoom.
      /// </param>
      public void ChangeZoomByInteger(int units)
      {
         // One unit equals one base zoom level, because the 0..1 range spans MaxZoom - MinZoom =
         // 16 levels. For example, 1 adds 1/16; the Zoom setter clamps the sum.
         Zoom += (float)units/(MaxZoom - MinZoom);
      }

      /// <summary> Borra los marcadores.
      /// </summary>
      public void ClearMarkers()
      {
         // MarkerRemoved fires once however many markers were removed, and not at all when the
         // overlay was already empty.
         if (Markers.Any())
         {
            MainMarker = null;
            MarkersOverlay.Markers.Clear();
            MarkerRemoved?.Invoke(this, EventArgs.Empty);
         }
      }

      /// <summary> Obtiene un <see cref="Bitmap"/> con la imagen del mapa.
      /// </summary>
      public Bitmap GetBitmap()
      {
         // The caller receives a new Bitmap the size of the control and is responsible for
         // disposing it.
         Bitmap bitmap = new Bitmap(Width, Height);
         DrawToBitmap(bitmap, new Rectangle(0, 0, Width, Height));
         return bitmap;
      }

      /// <summary> Reanuda la actualización de la vista.
      /// </summary>
      public void ResumeView()
      {
         // Calls must pair with SuspendView; an extra ResumeView throws instead of letting the
         // counter go negative.
         if (SuspendedViewCount <= 0)
         {
            throw new InvalidOperationException();
         }

         SuspendedViewCount --;

         // Only the outermost ResumeView applies the batched zoom, provider and position.
         if (SuspendedViewCount == 0)
         {
            UpdateView();
         }
      }

      /// <summary> Marca un circulo con el radio indicado en kilometros.
      /// </summary>
      /// <param name="latLng"> Coordenas de latitud y longitud.
      /// </param>
      /// <param name="radiusKm"> Radio en kilometros.
      /// </param>
      public void SetCircle(GMap.NET.PointLatLng latLng, float radiusKm)
      {
         // Earlier circles are removed, so at most the one circle added here remains in the
         // polygons overlay.
         PolygonsOverlay.Polygons.Clear();
         AddCircle(latLng, radiusKm);
      }

      /// <summary> Agrega marcador en la coordenas establecidas.
      /// </summary>
      /// <param name="poinLatLng"> Latitud y longitud del marcador.
      /// </param>
      public void SetMarker(GMap.NET.PointLatLng poinLatLng)
      {
         ClearMarkers();
         // A single marker replaces any others. It becomes MainMarker, has no tooltip text and
         // uses the Always tooltip mode.
         AddMarker(poinLatLng, GMap.NET.WindowsForms.Markers.GMarkerGoogleType.red, null, true, GMap.NET.WindowsForms.MarkerTooltipMode.Always);
      }

      /// <summary> Estabelce la lista de eventos en el mapa.
      /// </summary>
      /// <param name="events"> Lista de eventos.
      /// </param>
      /// <param name="focusedEvent"> Evento enfocado y centrado en el mapa, podría ser null. En cuyo caso se centra dependiendo de todos los eventos.
      /// </param>
      public void SetMarkers(IEnumerable<ReportEvent> events, ReportEvent focusedEvent)
      {
         // Declared outside the loop, but each event is assigned a colour, because the weekday
         // branches cover all seven days.
         GMap.NET.WindowsForms.Markers.GMarkerGoogleType gMarkerGoogleType = GMap.NET.WindowsForms.Markers.GMarkerGoogleType.none;
         ClearMarkers();

         if (events.Any())
         {
            // Events without geo data are skipped. Ordering by "== focusedEvent" puts false before
            // true, so the focused event is added last and the others follow in date order.
            foreach (ReportEvent evt in events.Where(o => o.IsGeoEvent).OrderBy(o => o == focusedEvent).ThenBy(o => o.DateTime))
            {
               GMap.NET.PointLatLng position = new GMap.NET.PointLatLng(evt.GeoEvent.Latitude, evt.GeoEvent.Longitude);

               GMap.NET.WindowsForms.MarkerTooltipMode toolTipMode = GMap.NET.WindowsForms.MarkerTooltipMode.OnMouseOver;
               var dateStr = string.Format(CultureInfo.CurrentCulture, "{0:ddd, MMM d}\n{0:t}", evt.DateTime).FirstLetterToUpper();

               // The focused event gets a red marker with a permanent tooltip. The other events
               // are coloured by the weekday of their Day and show the tooltip only on hover.
               if (evt == focusedEvent)
               {
                  gMarkerGoogleType = GMap.NET.WindowsForms.Markers.GMarkerGoogleType.red;
                  toolTipMode = GMap.NET.WindowsForms.MarkerTooltipMode.Always;
               }
               else if (evt.Day.Date.DayOfWeek == DayOfWeek.Monday)
               {
                  gMarkerGoogleType = GMap.NET.WindowsForms.Markers.GMarkerGoogleType.yellow_small;
               }
               else if (evt.Day.Date.DayOfWeek == DayOfWeek.Tuesday)
               {
                  gMarkerGoogleType = GMap.NET.WindowsForms.Markers.GMarkerGoogleType.white_small;
               }
               else if (evt.Day.Date.DayOfWeek == DayOfWeek.Wednesday)
               {
                  gMarkerGoogleType = GMap.NET.WindowsForms.Markers.GMarkerGoogleType.green_small;
               }
               else if (evt.Day.Date.DayOfWeek == DayOfWeek.Thursday)
               {
                  gMarkerGoogleType = GMap.NET.WindowsForms.Markers.GMarkerGoogleType.orange_small;
               }
               else if (evt.Day.Date.DayOfWeek == DayOfWeek.Friday)
               {
                  gMarkerGoogleType = GMap.NET.WindowsForms.Markers.GMarkerGoogleType.blue_small;
               }
               else if (evt.Day.Date.DayOfWeek == DayOfWeek.Saturday)
               {
                  gMarkerGoogleType = GMap.NET.WindowsForms.Markers.GMarkerGoogleType.purple_small;
               }
               else if (evt.Day.Date.DayOfWeek == DayOfWeek.Sunday)
               {
                  gMarkerGoogleType = GMap.NET.WindowsForms.Markers.GMarkerGoogleType.gray_small;
               }

               // Equals marks the focused event as MainMarker; when focusedEvent is null, no
               // marker is marked as main.
               AddMarker(position, gMarkerGoogleType, dateStr, evt.Equals(focusedEvent), toolTipMode);
            }

            // Centar en el eento enfocado
            if (focusedEvent != null && focusedEvent.IsGeoEvent)
            {
               // A focused geo event is zoomed to on its own, at the single-point zoom, rather
               // than fitting all markers.
               ZoomAndCenterPoints(new[]
                                   {
                                      new GMap.NET.PointLatLng(focusedEvent.GeoEvent.Latitude, focusedEvent.GeoEvent.Longitude)
                                   });
            }
            else
            {
               ZoomAndCenterMarkers();
            }
         }
      }

      /// <summary> Establece el zoom por unidades.
      /// </summary>
      /// <param name="value"> Valor del Zoom.
      /// </param>
      public void SetZoomUnits(int value)
      {
         // Units count from MinZoom, not from level 0. For example, SetZoomUnits(15) gives Zoom
         // 0.9375 and base level 18.
         Zoom = (float)value/(MaxZoom - MinZoom);
      }

      /// <summary> Suspende la actualización de la vista.
      /// </summary>
      public void SuspendView()
      {
         ++ SuspendedViewCount;
      }

      /// <summary> Actualiza la vista
      /// </summary>
      public void UpdateView()
      {
         // Cancels pending tile caching, then pushes zoom, provider and position to the base
         // control in that order.
         if (SuspendedViewCount == 0)
         {
            Manager.CancelTileCaching();
            UpdateZoom();
            UpdateProvider();
            UpdatePosition();
         }
      }

      /// <summary> Centra y aumenta el zoom de los marcadores en el mapa.
      /// </summary>
      public void ZoomAndCenterMarkers()
      {
         // Suspends the view so the zoom and position changes below reach the base control
         // together on ResumeView; with no markers, the method only re-applies the current view.
         SuspendView();

         if ((Markers.Count() == 1))
         {
            var mapPos = Markers.Single();
            // Assigns the field rather than the property, since the suspended view would not
            // forward it anyway; ResumeView applies it.
            _Position = new GMap.NET.PointLatLng(mapPos.Position.Lat, mapPos.Position.Lng);
            SetZoomUnits(SINGLE_POINT_ZOOM_UNITS);
         }
         else if (Markers.Any())
         {
            // The base fit moves the base control directly. Copying base.Position back keeps the
            // later UpdatePosition from restoring the old centre.
            base.ZoomAndCenterMarkers(MarkersOverlay.Id);
            _Position = base.Position;
         }

         ResumeView();
      }

      /// <summary> Centra y aumenta el zoom del conjunto de puntos recibidos en el mapa.
      /// </summary>
      public void ZoomAndCenterPoints(IEnumerable<GMap.NET.PointLatLng> points)
      {
         SuspendView();

         if (points.Count() == 1)
         {
            _Position = points.Single();
            SetZoomUnits(SINGLE_POINT_ZOOM_UNITS);
         }
         else if (points.Any())
         {
            // Bounding box of the points with left = min Lng, top = max Lat, right = max Lng and
            // bottom = min Lat. For example, points at (10,20) and (12,24) give lat 10..12 and lng
            // 20..24.
            GMap.NET.RectLatLng rect = GMap.NET.RectLatLng.FromLTRB(points.Min(o => o.Lng), points.Max(o => o.Lat), points.Max(o => o.Lng), points.Min(o => o.Lat));
            SetZoomToFitRect(rect);
            // The requested centre becomes the middle of that box, applied when ResumeView ends
            // the suspension.
            _Position = rect.LocationMiddle;
         }

         ResumeView();
      }

      /// <summary>
      /// Adds one marker and raises MarkerAdded; an existing MainMarker is replaced only when
      /// isMainMarker is true.
      /// </summary>
      protected void AddMarker(GMap.NET.PointLatLng pointLatLng, GMap.NET.WindowsForms.Markers.GMarkerGoogleType markerType, string toolTipText, bool isMainMarker, GMap.NET.WindowsForms.MarkerTooltipMode toolTipMode)
      {
         GMap.NET.WindowsForms.Markers.GMarkerGoogle gMarkerGoogle = new GMap.NET.WindowsForms.Markers.GMarkerGoogle(pointLatLng, markerType)
                                                                     {
                                                                        ToolTipText = toolTipText, ToolTipMode = toolTipMode
                                                                     };

         MarkersOverlay.Markers.Add(gMarkerGoogle);

         if (isMainMarker)
         {
            MainMarker = gMarkerGoogle;
         }

         MarkerAdded?.Invoke(this, new PointLatLngEventArgs(pointLatLng));
      }

      /// <summary>
      /// The base implementation is not called here; wheel input is turned into whole zoom steps
      /// centred on the point under the pointer.
      /// </summary>
      protected override void OnMouseWheel(MouseEventArgs e)
      {
         if (e == null)
         {
            throw new ArgumentNullException("e");
         }

         if (Enabled)
         {
            // The geographic point under the pointer is read once, before any zoom step changes
            // the projection.
            GMap.NET.PointLatLng latLng = FromLocalToLatLng(e.X, e.Y);
            OnMouseWheelSum += e.Delta;

            // Each full 120-unit notch zooms out one level around that point. The pointer is moved
            // to the control centre, where the point now lies; the remainder stays in
            // OnMouseWheelSum.
            while (OnMouseWheelSum <= -120)
            {
               OnMouseWheelSum += 120;
               CenterAndZoom(latLng, false);
               Cursor.Position = PointToScreen(new Point(Width/2, Height/2));
            }

            while (OnMouseWheelSum >= 120)
            {
               OnMouseWheelSum -= 120;
               CenterAndZoom(latLng, true);
               Cursor.Position = PointToScreen(new Point(Width/2, Height/2));
            }
         }
      }

      private static double DegreesToRadians(double degrees)
      {
         return degrees*(Math.PI/180);
      }

      /// <summary>
      /// Spherical destination formula: moves from startPoint along the given bearing by
      /// distanceKilometres on a sphere of radius 6371.01 km.
      /// </summary>
      private static GMap.NET.PointLatLng FindPointAtDistanceFrom(GMap.NET.PointLatLng startPoint, double initialBearingRadians, float distanceKilometres)
      {
         const double radiusEarthKilometres = 6371.01;
         // Angular distance in radians. For example, 10 km gives about 0.00157 rad.
         var distRatio = distanceKilometres/radiusEarthKilometres;
         var distRatioSine = Math.Sin(distRatio);
         var distRatioCosine = Math.Cos(distRatio);

         var startLatRad = DegreesToRadians(startPoint.Lat);
         var startLonRad = DegreesToRadians(startPoint.Lng);

         var startLatCos = Math.Cos(startLatRad);
         var startLatSin = Math.Sin(startLatRad);

         var endLatRads = Math.Asin((startLatSin*distRatioCosine) +
                                    (startLatCos*distRatioSine*Math.Cos(initialBearingRadians)));

         // Atan2 picks the correct quadrant for the longitude offset from the start longitude.
         var endLonRads = startLonRad
                          + Math.Atan2(
                                       Math.Sin(initialBearingRadians)*distRatioSine*startLatCos,
                                       distRatioCosine - (startLatSin*Math.Sin(endLatRads)));

         return new GMap.NET.PointLatLng(RadiansToDegrees(endLatRads), RadiansToDegrees(endLonRads));
      }

      private static double RadiansToDegrees(double radians)
      {
         return radians*(180.0/Math.PI);
      }

      private void AddCircle(GMap.NET.PointLatLng center, float radiusKm)
      {
         List<GMap.NET.PointLatLng> positions = new List<GMap.NET.PointLatLng>();

         // The loop index is passed directly as the bearing argument, giving 1000 points at
         // distance radiusKm around the centre.
         for (int segment = 0; segment < 1000; segment ++)
         {
            positions.Add(FindPointAtDistanceFrom(center, segment, radiusKm));
         }

         // ClockWisePointSorter.Sort orders the points around the centre before they are joined
         // into a polygon. The polygon gets a unique Guid name, a translucent blue fill and a blue
         // outline.
         GMap.NET.WindowsForms.GMapPolygon polygon = new GMap.NET.WindowsForms.GMapPolygon(ClockWisePointSorter.Sort(center, positions).ToList(), Guid.NewGuid().ToString())
                                                     {
                                                        Fill = DrawingCache.GetSolidBrush(Color.FromArgb(50, Color.Blue)),
                                                        Stroke = DrawingCache.GetPen(Color.Blue)
                                                     };

         PolygonsOverlay.Polygons.Add(polygon);
      }

      /// <summary>
      /// Suspending keeps the zoom change and the recentre from reaching the base control
      /// separately; ResumeView applies both at once.
      /// </summary>
      private void CenterAndZoom(GMap.NET.PointLatLng latLng, bool zoomIn)
      {
         SuspendView();

         ChangeZoomByInteger(zoomIn? 1 : - 1);
         Position = latLng;

         ResumeView();
      }

      private void Me_MouseClick(object sender, MouseEventArgs e)
      {
         if (SetMarkerOnClick)
         {
            // The check is posted with BeginInvoke, so it runs after the current mouse message has
            // been handled.
            BeginInvoke(new Action(() =>
                                   {
                                      // No marker is placed when the click ended a drag, or when
                                      // it came within the system double-click time of the last
                                      // double-click.
                                      if (!IgnoreNextMouseClick && (MillisencondsSinceLastDoubleClick > SystemInformation.DoubleClickTime))
                                      {
                                         Invoke((Action)(() => SetMarker(FromLocalToLatLng(e.X, e.Y))));
                                      }

                                      // The drag flag is cleared after every deferred check, so a
                                      // drag suppresses only one click.
                                      IgnoreNextMouseClick = false;
                                   }));
         }
      }

      private void Me_MouseDoubleClick(object sender, MouseEventArgs e)
      {
         CenterAndZoom(FromLocalToLatLng(e.X, e.Y), true);
         // Restarting the stopwatch opens a window of SystemInformation.DoubleClickTime in which
         // clicks do not place markers.
         LastDoubleClickChronometer.Restart();
      }

      private void Me_OnMapDrag()
      {
         // The next click will only reset this flag instead of placing a marker.
         IgnoreNextMouseClick = true;
      }

      private void Me_OnMapZoomChanged()
      {
         // Converts a base zoom change into the 0..1 scale, e.g. base level 11 gives (11-3)/16 =
         // 0.5. The Zoom setter runs while suspended, so it does not write back to the base
         // mid-change.
         SuspendView();

         Zoom = (float)(base.Zoom - MinZoom)/(MaxZoom - MinZoom);

         ResumeView();
         // Subscribers are notified after ResumeView has re-applied the view.
         ZoomChanged?.Invoke(this, EventArgs.Empty);
      }

      private void Me_Paint(object sender, PaintEventArgs e)
      {
         if (BorderDraw)
         {
            // Width - 1 and Height - 1 keep the one-pixel pen inside the client area, so all four
            // edges are visible.
            e.Graphics.DrawRectangle(DrawingCache.GetPen(SkinHelper.ControlDarkerColor), 0, 0, Width - 1, Height - 1);
         }
      }

      private GMap.NET.MapProviders.GMapProvider TranslateMapProvider(ProviderOfMap provider)
      {
         // The enum member name is looked up as a public static field of GMapProviders. If no
         // field matches, or its value is not a GMapProvider, the call in try fails and
         // OpenStreetMap is used.
         string providerName = Enum.GetName(typeof(ProviderOfMap), provider);
         FieldInfo info = typeof(GMap.NET.MapProviders.GMapProviders).GetField(providerName, BindingFlags.Static | BindingFlags.Public);

         try
         {
            return (GMap.NET.MapProviders.GMapProvider)info.GetValue(null);
         }
         catch
         {
            return GMap.NET.MapProviders.GMapProviders.OpenStreetMap;
         }
      }

      private void UpdatePosition()
      {
         if (SuspendedViewCount == 0)
         {
            base.Position = _Position;
         }
      }

      private void UpdateProvider()
      {
         if (SuspendedViewCount == 0)
         {
            base.MapProvider = TranslateMapProvider(ProviderOfMap);
         }
      }

      private void UpdateZoom()
      {
         if (SuspendedViewCount == 0)
         {
            // Maps 0..1 linearly onto MinZoom..MaxZoom: 0 gives level 3, 1 gives 19 and 0.5 gives
            // 11.
            base.Zoom = ((MaxZoom - MinZoom)*_Zoom) + MinZoom;
         }
      }
   }

   /// <summary>
   /// Event data for MarkerAdded; the coordinate is stored as the base Item and exposed again as
   /// PointLatLng.
   /// </summary>
   public class PointLatLngEventArgs : EventArgs<GMap.NET.PointLatLng>
   {
      public PointLatLngEventArgs(GMap.NET.PointLatLng pointLatLng) : base(pointLatLng)
      {
      }

      public GMap.NET.PointLatLng PointLatLng
      {
         get { return base.Item; }
      }
   }
}

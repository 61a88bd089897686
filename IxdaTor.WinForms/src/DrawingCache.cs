/*
 * Shares one Pen per colour and width and one SolidBrush per colour, so drawing code such as the
 * border helpers reuses them instead of creating new ones on every paint. Cached objects are never
 * removed or disposed here, so callers must not dispose what they receive.
 */
using System.Collections.Generic;
using System.Drawing;
namespace IxdaTor.WinForms {
  public static class DrawingCache {
    private static Dictionary<string, Pen> PenCache;
    private static Dictionary<Color, SolidBrush> SolidBrushCache;
    public static Pen GetPen(Color color) {
      return GetPen(color, 1);
    }
    public static Pen GetPen(Color color, float width) {
      PenCache = PenCache ?? new Dictionary<string, Pen>();
      // The key joins the colour's text and the width. Color.Red at width 1 gives "Color [Red] 1",
      // so a named colour and the same ARGB value without a name get separate pens.
      string key = string.Format("{0} {1}", color, width);
      Pen result;
      if (!PenCache.TryGetValue(key, out result)) {
        result = new Pen(color, width);
        PenCache.Add(key, result);
      }
      return result;
    }
    public static SolidBrush GetSolidBrush(Color color) {
      SolidBrushCache = SolidBrushCache ?? new Dictionary<Color, SolidBrush>();
      SolidBrush result;
      if (!SolidBrushCache.TryGetValue(color, out result)) {
        result = new SolidBrush(color);
        SolidBrushCache.Add(color, result);
      }
      return result;
    }
  }
}

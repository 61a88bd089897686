/*
 * Supplies skin-aware colors, shared prototype DevExpress controls and text-width measurements for
 * WinForms screens. Many color properties re-read the default look-and-feel's active skin on each
 * access, so they follow skin switches. The fixed colors and the largest-width properties are
 * computed once, when the type is initialized. The shared label is created on first use, and its
 * font drives every measurement except the font-taking date overload. That includes the character
 * widths taken through GetLargestCharWidthF during type initialization. Date widths are measured
 * over a year of consecutive days and then cached per format string.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace IxdaTor.WinForms
{
	public static class SkinHelper
	{
		#region Fields

		public const string SkinNameFoggy = "Foggy";
		public const string SkinNameMetropolis = "Metropolis";
		public const string SkinNameOffice2013 = "Office 2013";
		public const string SkinNameOffice2013LightGray = "Office 2013 Light Gray";
		public const string SkinNameSevenClassic = "Seven Classic";
		public const string SkinNameVisualStudio2013Light = "Visual Studio 2013 Light";
		private static PointF _DPI;
		/// <summary>
		/// Keyed by format string only and created on the first GetLargestDateWidth call, so a
		/// later call with the same format but another font returns the width first measured.
		/// </summary>
		private static System.Collections.Generic.Dictionary<string, int>? _LargestDateWidthCache;
		private static GridEx? _StandardGridControl;
		private static LabelControl? _StandardLabelControl;

		#endregion Fields

		#region Properties

		public static Color ButtonHighlightColor
		{
			get { return CurrentSkin.TranslateColor(SystemColors.ButtonHighlight); }
		}

		public static Color ButtonShadowColor
		{
			get { return CurrentSkin.TranslateColor(SystemColors.ButtonShadow); }
		}

		public static Color ControlColor
		{
			get { return CurrentSkin.TranslateColor(SystemColors.Control); }
		}

		public static Color ControlDarkColor
		{
			get { return CurrentSkin.TranslateColor(SystemColors.ControlDark); }
		}

		public static Color ControlDarkerColor
		{
			// Derived from ControlDarkColor, so it still follows the current skin.
			get { return ControlDarkColor.AdjustBrightness(-0.1); }
		}

		public static Color ControlTextColor
		{
			get { return CurrentSkin.Colors.GetColor(DevExpress.Skins.CommonColors.ControlText); }
		}

		public static DevExpress.Skins.Skin CurrentSkin
		{
			// Looked up anew on every access from the default look-and-feel, which is why colors
			// built on it reflect a skin switch at run time.
			get { return DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default); }
		}

		public static Color DarkSlateGrayColor { get; } = ColorExtensions.AdjustBrightness(Color.DarkSlateGray, -0.1);

		public static Color DisabledControlColor
		{
			get { return CurrentSkin.Colors.GetColor(DevExpress.Skins.CommonColors.DisabledControl); }
		}

		public static Color DisabledRowBackColor
		{
			get { return WindowColor.AdjustBrightness(-0.04); }
		}

		public static Color DisabledRowForeColor
		{
			get { return ControlTextColor.AdjustBrightness(0.10); }
		}

		public static Color DisabledTextColor
		{
			get { return CurrentSkin.Colors.GetColor(DevExpress.Skins.CommonColors.DisabledText); }
		}

		public static PointF DPI
		{
			get
			{
				// PointF.Empty marks the not-yet-measured state. The first read measures a
				// temporary form's graphics, and later reads reuse that value.
				if (_DPI == PointF.Empty)
				{
					using (var form = new Form())
					{
						var graphics = form.CreateGraphics();
						_DPI = new PointF(graphics.DpiX, graphics.DpiY);
					}
				}
				return _DPI;
			}
		}

		public static Color ErrorRowBackColor { get; } = Color.FromArgb(255, 249, 196);

		public static Color ErrorRowForeColor
		{
			get { return RedColor; }
		}

		public static Color FocusedRowBackgroundColor
		{
			get { return StandardGridControl.MainGridView.PaintAppearance.FocusedRow.BackColor; }
		}

		public static Color FocusedRowForeColor
		{
			get { return StandardGridControl.MainGridView.PaintAppearance.FocusedRow.ForeColor; }
		}

		public static Color GridHighlightBackgroundColor
		{
			get { return Color.FromArgb(236, 240, 244); }
		}

		public static Color GridHighlightBorderColor
		{
			get { return Color.FromArgb(122, 151, 178); }
		}

		/// <summary>
		/// Widest glyph among code points '0' through 'z' in the shared label font, spanning
		/// digits, both letter cases and some punctuation. The int forms truncate, so 7.8 becomes
		/// 7.
		/// </summary>
		public static int LargestCharWidth { get; } = (int)GetLargestCharWidthF('0', 'z');

		public static float LargestCharWidthF { get; } = GetLargestCharWidthF('0', 'z');

		public static int LargestNumberWidth { get; } = (int)GetLargestCharWidthF('0', '9');

		public static float LargestNumberWidthF { get; } = GetLargestCharWidthF('0', '9');

		/// <summary>
		/// Estimated as the character count of 23:59 in the current culture's short-time format
		/// times the widest glyph, rounded up. Five characters at 7.3 pixels give 36.5, so 37. The
		/// culture is read once, at type initialization.
		/// </summary>
		public static int LargestTimeWidth { get; } = (int)Math.Ceiling
		(
			string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:t}", new DateTime(1, 1, 1, 23, 59, 0)).Length *
			GetLargestCharWidthF('0', 'z')
		);

		public static int PreferredIndentationLevel
		{
			get { return 30; }
		}

		public static Color RedColor { get; } = System.Drawing.Color.FromArgb(198, 40, 40);

		public static Color SelectionBackColor
		{
			get { return CurrentSkin[DevExpress.Skins.CommonSkins.SkinSelection].Color.BackColor; }
		}

		public static GridEx StandardGridControl
		{
			get
			{
				if (_StandardGridControl == null)
				{
					_StandardGridControl = new GridEx();
					// Initialized once, right after creation, so every later reader of the shared
					// grid, such as the focused-row colors, finds it already initialized.
					_StandardGridControl.ForceInitialize();
				}
				return _StandardGridControl;
			}
		}

		public static HyperLinkEdit StandardHyperLinkEdit { get; } = new HyperLinkEdit();

		public static LabelControl StandardLabelControl
		{
			get
			{
				// Created on first access and then reused, both for measuring and as the default
				// font source.
				var ret = _StandardLabelControl ?? new LabelControl();
				_StandardLabelControl = ret;
				return ret;
			}
		}

		public static TextEdit StandardTextEdit { get; } = new TextEdit();

		public static Color SuccessRowBackColor { get; } = Color.FromArgb(220, 237, 200);
		public static Color SuccessRowForeColor { get; } = Color.DarkGreen;

		public static Color WindowColor
		{
			get { return CurrentSkin.TranslateColor(SystemColors.Window); }
		}

		#endregion Properties

		#region Methods

		public static Bitmap CreatePixelBitmap(Color color)
		{
			// The caller owns the returned 1x1 bitmap and is responsible for disposing it.
			var ret = new Bitmap(1, 1);
			using (var graphics = Graphics.FromImage(ret))
			{
				graphics.Clear(color);
			}
			return ret;
		}

		public static void DrawTextBoxBorder(Control control, Graphics graphics)
		{
			if (control == null)
				throw new ArgumentNullException(nameof(control));
			if (graphics == null)
				throw new ArgumentNullException(nameof(graphics));

			var border = CurrentSkin[DevExpress.Skins.CommonSkins.SkinTextBorder].Border;
			// Each edge uses the skin's text-border setting for that side. Bottom and right are
			// drawn at Height-1 and Width-1, the last pixel row and column inside the control.
			graphics.DrawLine(DrawingCache.GetPen(border.Bottom), 0, control.Height - 1, control.Width, control.Height - 1);
			graphics.DrawLine(DrawingCache.GetPen(border.Right), control.Width - 1, control.Height - 1, control.Width - 1, 0);
			graphics.DrawLine(DrawingCache.GetPen(border.Left), 0, 0, 0, control.Height);
			graphics.DrawLine(DrawingCache.GetPen(border.Top), 0, 0, control.Width, 0);
		}

		public static int GetLargestDateWidth(string format)
		{
			return GetLargestDateWidth(format, StandardLabelControl.Font);
		}

		public static int GetLargestDateWidth(string format, Font font)
		{
			_LargestDateWidthCache = _LargestDateWidthCache ?? new System.Collections.Generic.Dictionary<string, int>();
			int ret;
			if (!_LargestDateWidthCache.TryGetValue(format, out ret))
			{
				var max = new DateTime(2999, 1, 1);
				for (var offset = 0; offset <= 366; offset++)
				{
					// Math.Min keeps the first pass on the starting day and adds one day per later
					// pass. This measures 367 consecutive days from the start of the non-leap year
					// 2999, covering every month and weekday name.
					max = max.AddDays(Math.Min(offset, 1));
					// Formatting uses the current culture, but the cache ignores culture, so after
					// a culture change the earlier width is still returned.
					var width = TextRenderer.MeasureText(max.ToString(format, System.Globalization.CultureInfo.CurrentCulture), font).Width;
					ret = Math.Max(ret, width);
				}
				_LargestDateWidthCache.Add(format, ret);
			}
			return ret;
		}

		public static System.Collections.Generic.IEnumerable<string> GetSkinNames()
		{
			// Deferred query that reads the skin names from the default skin manager each time the
			// sequence is enumerated.
			return DevExpress.Skins.SkinManager.Default.Skins.Cast<DevExpress.Skins.SkinContainer>()
				.Select(o => o.SkinName);
		}

		public static Color IntToColor(this int color)
		{
			// Forces full opacity whatever the packed alpha byte is, so 0x00FF0000, transparent
			// red, becomes opaque red.
			return Color.FromArgb(255, Color.FromArgb(color));
		}

		public static Color? IntToColor(this int? color)
		{
			if (color == null)
				return null;
			return IntToColor(color.Value);
		}

		public static float MeasureString(Control control, string text)
		{
			if (control == null)
				throw new ArgumentNullException(nameof(control));

			using (var stringFormat = new StringFormat(StringFormat.GenericTypographic))
			{
				using (var graphics = control.CreateGraphics())
				{
					// Measures with the shared label's font, not the control's own; the control
					// only supplies the Graphics. GenericTypographic and an int.MaxValue layout
					// width give the unpadded, unwrapped width.
					var size = graphics.MeasureString(text, StandardLabelControl.Font, int.MaxValue, stringFormat);
					return size.Width;
				}
			}
		}

		private static float GetLargestCharWidthF(char lowerChar, char upperChar)
		{
			float ret = 0;
			using (var stringFormat = new StringFormat(StringFormat.GenericTypographic))
			{
				using (var graphics = StandardLabelControl.CreateGraphics())
				{
					// Measures the inclusive range one character at a time and returns 0 when
					// lowerChar is above upperChar.
					for (int i = lowerChar; i <= upperChar; i++)
					{
						ret = Math.Max(ret, graphics.MeasureString(((char)i).ToString(System.Globalization.CultureInfo.CurrentCulture), StandardLabelControl.Font, int.MaxValue, stringFormat).Width);
					}
				}
			}
			return ret;
		}

		#endregion Methods
	}
}

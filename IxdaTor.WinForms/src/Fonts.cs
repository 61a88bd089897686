/*
 * Picks, from the given font plus a fixed list of fallback families, the family that can draw the
 * most of a set of required characters. Family names resolve against installed fonts first and
 * against fonts loaded into the shared private collection second. Glyph support is tested by
 * rendering a character to a small bitmap and comparing it pixel by pixel with the rendering of
 * U+FFFE, a Unicode noncharacter. Both the font choice and per-character support are kept in
 * static dictionaries for the life of the process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Runtime.InteropServices;

using IxdaTor.Util;

namespace IxdaTor.WinForms
{
	public static class Fonts
	{
		private static Dictionary<string, bool> _CharSupportedCache;

		private static Dictionary<string, Font> _PreferredFontCache;

		private static Dictionary<string, float> _PreferredFontNamesAndRatios;

		private static Dictionary<string, float> PreferredFontNamesAndRatios
		{
			get
			{
				// Filled lazily on first use; each entry pairs a family name with a factor applied
				// to the requested size, so a 10pt request becomes 9pt for the 0.9 entries.
				_PreferredFontNamesAndRatios = (_PreferredFontNamesAndRatios ?? new Dictionary<string, float>());
				if (_PreferredFontNamesAndRatios.Count == 0)
				{
					_PreferredFontNamesAndRatios.Add("Tahoma",                 1);
					_PreferredFontNamesAndRatios.Add("Arial Unicode MS",       1);
					_PreferredFontNamesAndRatios.Add("Segoe UI Symbol",        1);
					_PreferredFontNamesAndRatios.Add("Segoe MDL2 Assets",    0.9f);
					_PreferredFontNamesAndRatios.Add("DejaVu Sans Condensed",  1);
					_PreferredFontNamesAndRatios.Add("Lucida Sans Unicode",  0.9f);
				}
				return _PreferredFontNamesAndRatios;
			}
		}

		public static PrivateFontCollection PrivateFonts { get; } = new PrivateFontCollection();

		public static FontFamily GetFontFamily(string familyName)
		{
			try
			{
				return new FontFamily(familyName);
			}
			catch
			{
				// The FontFamily constructor throws for names not installed on the system, so
				// private fonts are searched by case-insensitive name; null is returned if none
				// matches.
				return PrivateFonts.Families.FirstOrDefault(o => familyName.EqualsIgnoreCase(o.Name));
			}
		}

		public static Font GetPreferredFont(Font preferredFont, IEnumerable<char> requiredChars)
		{
			var candidateFontNamesAndRatios = new Dictionary<string, float>();
			var preferredFullFont           = null as Font;

			_PreferredFontCache = (_PreferredFontCache ?? new Dictionary<string, Font>());
			// The key sorts the character codes, so the same characters in any order share one
			// cache entry, while repeating a character yields a different key.
			var preferredFontFingerprint = preferredFont.Name + "\t" + preferredFont.Size + "\t" + preferredFont.Style + "\t" + string.Join('\t'.ToString(), requiredChars.OrderBy(o => o).Select(o => ((int)o).ToString()));

			if (!_PreferredFontCache.ContainsKey(preferredFontFingerprint))
			{
				// The caller's own font is tried first at full size; list entries whose names
				// equal it ignoring case are skipped.
				candidateFontNamesAndRatios.Add(preferredFont.Name, 1);
				foreach (var preferredFontNameAndRatio in PreferredFontNamesAndRatios)
				{
					var preferredFontName = preferredFontNameAndRatio.Key;
					if (!candidateFontNamesAndRatios.Keys.Any(o => o.EqualsIgnoreCase(preferredFontName)))
					{
						var preferredFontRatio = preferredFontNameAndRatio.Value;
						candidateFontNamesAndRatios.Add(preferredFontName, preferredFontRatio);
					}
				}
				// Starting below zero lets the first resolvable family win even if it supports
				// none of the characters, and a later one replaces it only with a strictly higher
				// count. Example: for three characters, if the first family supports 2 and the
				// second supports 3, the second is chosen and the loop stops. If no family
				// resolves, null is cached and returned.
				var maxSupportedCharCount = int.MinValue;
				foreach (var candidateFontNameAndRatio in candidateFontNamesAndRatios)
				{
					var fontFamily = GetFontFamily(candidateFontNameAndRatio.Key);
					if (fontFamily != null)
					{
						var candidateFont      = new Font(fontFamily, preferredFont.Size * candidateFontNameAndRatio.Value, preferredFont.Style);
						var supportedCharCount = requiredChars.Count(o => IsCharSupported(candidateFont, o));
						if (supportedCharCount > maxSupportedCharCount)
						{
							preferredFullFont     = candidateFont;
							maxSupportedCharCount = supportedCharCount;
							if (supportedCharCount == requiredChars.Count())
							{
								break;
							}
						}
					}
				}
				_PreferredFontCache.Add(preferredFontFingerprint, preferredFullFont);
			}
			return _PreferredFontCache[preferredFontFingerprint];
		}

		public static bool IsCharSupported(Font font, char @char)
		{
			_CharSupportedCache = (_CharSupportedCache ?? new Dictionary<string, bool>());
			// The key holds only the family name, so one result serves every size and style of
			// that family.
			var cacheKey = font.Name + "\t" + @char;
			if (!_CharSupportedCache.ContainsKey(cacheKey))
			{
				var cachedCandidateFontBitmapWithUnrecognizedCharacter = GetBitmapWithChar(font, '\uFFFE');
				var candidateFontBitmapWithTestChar                    = GetBitmapWithChar(font, @char);
				_CharSupportedCache.Add(cacheKey, !AreImagesEqual(cachedCandidateFontBitmapWithUnrecognizedCharacter, candidateFontBitmapWithTestChar));
			}
			return _CharSupportedCache[cacheKey];
		}

		public static bool IsWindowsVistaOrAbove()
		{
			return Environment.OSVersion.Version.Major >= 6; // i.e., Windows Vista is 6.0, Windows 7 is 6.1, etc.
		}

		public static bool TryInstallFont(byte[] ttfFileContents)
		{
			var ptrFont = IntPtr.Zero;
			try
			{
				ptrFont = Marshal.AllocCoTaskMem(ttfFileContents.Length);
				Marshal.Copy(ttfFileContents, 0, ptrFont, ttfFileContents.Length);
				// The collection is handed a pointer into unmanaged memory that stays allocated
				// while the shared collection uses it. On failure the method returns false and nothing is rethrown.
				PrivateFonts.AddMemoryFont(ptrFont, ttfFileContents.Length);
				return true;
			}
			catch
			{
				if (ptrFont != IntPtr.Zero)
				{
					Marshal.FreeCoTaskMem(ptrFont);
				}
				return false;
			}
		}

		private static bool AreImagesEqual(Bitmap image1, Bitmap image2)
		{
			if (image1.Size != image2.Size)
			{
				return false;
			}
			for (int x = 0; x < image1.Width; x++)
			{
				for (int y = 0; y < image2.Height; y++)
				{
					if (image1.GetPixel(x, y) != image2.GetPixel(x, y))
					{
						return false;
					}
				}
			}
			return true;
		}

		private static Bitmap GetBitmapWithChar(Font font, char @char)
		{
			var bmp = new Bitmap(30, 30);
			var gfx = Graphics.FromImage(bmp);
			// Drawing at a fixed 10pt in the font's family keeps both renderings comparable
			// whatever the font's own size.
			gfx.DrawString(@char.ToString(), new Font(font.FontFamily, 10), Brushes.Red, System.Drawing.Point.Empty);
			return bmp;
		}
	}
}

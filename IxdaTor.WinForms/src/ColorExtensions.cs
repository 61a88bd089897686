/*
 * Lightens or darkens a color and keeps its alpha. A negative factor scales each RGB channel
 * toward 0. A non-negative factor moves each channel toward 255 by that fraction.
 */
using System;
using System.Drawing;
using Math = System.Math;

namespace IxdaTor.WinForms
{
	/// <summary>
	///     System.Drawing.Color の拡張メソッド集。
	/// </summary>
	public static class ColorExtensions
	{
		#region Color

		/// <summary>
		///     指定した色の明度を変更する。
		/// </summary>
		/// <param name="correctionFactor">
		///     明度補正度を -1～1 間の実数値で指定。正の場合は明度を上げ、負の場合は明度を下げる。
		///     -1または1を指定した場合は、それぞれ黒または白に対する指定色の割合が100%になる。
		///     0を指定した場合、指定色の明度は変わらない。
		/// </param>
		/// <returns>明度を変更した色。</returns>
		public static Color AdjustBrightness(this Color me, double correctionFactor)
		{
			double red = me.R;
			double green = me.G;
			double blue = me.B;

			if(correctionFactor < 0)
			{
				// For example, -0.25 becomes 0.75, so R=200 becomes 150, and -1 gives black.
				correctionFactor = 1 + correctionFactor;
				red *= correctionFactor;
				green *= correctionFactor;
				blue *= correctionFactor;
			}
			else
			{
				// Each channel moves the given fraction of its distance to 255. For example, with
				// 0.5, R=100 becomes 177.5.
				red = (255 - red) * correctionFactor + red;
				green = (255 - green) * correctionFactor + green;
				blue = (255 - blue) * correctionFactor + blue;
			}

			// The int cast truncates, so 177.5 becomes 177, and Min caps factors above 1 at 255.
			// Factors below -1 give negative channels, which Color.FromArgb rejects with
			// ArgumentException.
			return Color.FromArgb(me.A, Math.Min((int)red, 255), Math.Min((int)green, 255), Math.Min((int)blue, 255));
		}

		#endregion Color
	}
}

/*
 * Draws a string centered both ways inside a rectangle, using a temporary StringFormat that is
 * disposed after the call.
 */
using System;
using System.Drawing;

namespace IxdaTor.WinForms
{
	/// <summary>
	///     System.Drawing.Graphics の拡張メソッド集。
	/// </summary>
	public static class GraphicsExtensions
	{
		#region Graphics         

		/// <summary>
		///     中央配置で描画する。
		/// </summary>
		public static void DrawCenteredString(this Graphics me,
			string s, Font font, Brush brush,
			Rectangle layoutRectangle)
		{
			if(me == null)
			{
				throw new ArgumentNullException(nameof(me));
			}

			// The using block disposes the StringFormat even if DrawString throws. Setting both
			// alignments to Center places the text's midpoint at the rectangle's midpoint.
			using (var stringFormat = new StringFormat())
			{
				stringFormat.Alignment = StringAlignment.Center;
				stringFormat.LineAlignment = StringAlignment.Center;
				me.DrawString(s, font, brush, layoutRectangle, stringFormat);
			}
		}

		#endregion
	}
}

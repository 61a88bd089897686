/*
 * Resizes a DevExpress label's font so its text fills the label, and MakeAutoScaleFont repeats
 * this after every later size or text change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace IxdaTor.WinForms.Controls
{
	public static class LabelExtensions
	{
		#region Methods

		public static void MakeAutoScaleFont(this LabelControl me)
		{
			void eventHandler(object? sender, EventArgs? e)
			{
				ScaleFont((LabelControl)sender!);
			}

			if (me == null)
				throw new ArgumentNullException(nameof(me));

			me.SizeChanged += eventHandler;
			me.TextChanged += eventHandler;
		}

		public static void ScaleFont(this LabelControl me)
		{
			if (me == null)
				throw new ArgumentNullException(nameof(me));

			// Stops when the text is empty or a side is zero, where the scale factor would be zero
			// or undefined.
			if (me.Text.Length == 0 || me.Width == 0 || me.Height == 0)
				return;

			SizeF textSize = TextRenderer.MeasureText(me.Text, me.Font);
			var heightRatio = me.Height / textSize.Height;
			var widthRatio = me.Width / textSize.Width;
			// The smaller ratio fits both sides. A 100x30 label with 50x10 text gives ratios 2 and
			// 3, so a 9pt font becomes 18pt.
			var ratio = heightRatio < widthRatio
				? heightRatio
				: widthRatio;
			var newFontSize = me.Font.Size * ratio;
			me.Font = new Font(me.Font.FontFamily, newFontSize, me.Font.Style);
		}

		#endregion Methods
	}
}

/*
 * Sets a bar button to drop-down style and adds one item, with a caption and glyph, to its popup
 * menu, attaching the given click handler. Repeated calls add more items to the same menu.
 */
using System;
using DevExpress.XtraBars;

namespace IxdaTor.WinForms
{
	/// <summary>
	///     DevExpress.XtraBars.BarButtonItem の拡張メソッド集。
	/// </summary>
	public static class BarButtonItemExtensions
	{
		#region メソッド

		public static void AddDropDownItem(this BarButtonItem me,
			System.Drawing.Image glymp, string caption, ItemClickEventHandler itemClickEventHandler)
		{
			if(me == null)
			{
				throw new ArgumentNullException(nameof(me));
			}

			// ドロップダウンメニューの設定
			me.ButtonStyle = BarButtonStyle.DropDown;
			// An existing drop-down control is kept, so repeated calls add to one menu. If that
			// control is not a PopupMenu, the cast below throws InvalidCastException.
			me.DropDownControl = me.DropDownControl ?? new PopupMenu();
			var item = new BarButtonItem(me.Manager, caption) { Glyph = glymp };
			((PopupMenu)me.DropDownControl).ItemLinks.Add(item);
			item.ItemClick += itemClickEventHandler;
		}

		#endregion メソッド
	}
}

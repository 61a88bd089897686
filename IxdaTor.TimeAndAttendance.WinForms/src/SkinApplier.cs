/*
 * Chooses a DevExpress skin from the product id and then tunes colors and padding for a few named
 * skins: grid focus colors, status bar backgrounds, the welcome area, pressed bar items, ribbon
 * menu hover and the main panel. ApplySkin registers the bonus skins, sets the default look and
 * feel, and only then calls the grid, status bar and welcome helpers. Every tuning method compares
 * SkinHelper.CurrentSkin.Name against a literal skin name and changes nothing when it does not
 * match, apart from the welcome defaults. The bar, ribbon and padding methods take a control and
 * are called separately by their callers.
 */
using System;
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// Skin helper methods which are also aware of <see cref="Product.ProductId"/>
	/// </summary>
	public static class SkinApplier
	{
		/// <summary>
		/// Applies special colors (skin) to <see cref="BarManager"/> items
		/// </summary>
		public static void ApplyBartItemColors(BarManager barManager)
		{
			if (barManager == null)
				throw new ArgumentNullException(nameof(barManager));

			// Pressed text is forced to black only for this skin; setting UseForeColor is what
			// makes the assigned ForeColor override the skin's own color.
			if (SkinHelper.CurrentSkin.Name == "Office 2013 Light Gray")
			{
				foreach (BarItem barItem in barManager.Items)
				{
					barItem.ItemAppearance.Pressed.ForeColor = Color.Black;
					barItem.ItemAppearance.Pressed.Options.UseForeColor = true;
				}
			}
		}

		/// <summary>
		/// Applies skin to menu items
		/// </summary>
		public static void ApplyRibbonMenuItemSkinColors(RibbonControl ribbonControl)
		{
			if (ribbonControl == null)
				throw new ArgumentNullException(nameof(ribbonControl));

			// The hover color is set on the item's in-menu appearance, so it applies to items
			// shown inside ribbon menus.
			if (SkinHelper.CurrentSkin.Name == "Metropolis")
			{
				foreach (BarItem barItem in ribbonControl.Items)
				{
					barItem.ItemInMenuAppearance.Hovered.BackColor = Color.FromArgb(240, 240, 240);
					barItem.ItemInMenuAppearance.Hovered.ForeColor = Color.Black;
					barItem.ItemInMenuAppearance.Hovered.Options.UseBackColor = true;
					barItem.ItemInMenuAppearance.Hovered.Options.UseForeColor = true;
				}
			}
		}

		/// <summary>
		/// Applies skin to Controls which are aware of certain skin
		/// </summary>
		public static void ApplySkin()
		{
			BonusSkins.Register();
			// If the lookup yields null, the ?? throws, so ApplySkin fails instead of silently
			// keeping the previous skin.
			var skinName = Product.ProductId
				.Switch<ProductIds, string>(null,
				(ProductIds.TIPOWER, "Seven Classic"),
				(ProductIds.TimeOffice, "Visual Studio 2013 Light"),
				(ProductIds.ZalleRex, "Office 2013 Light Gray"),
				(ProductIds.TIMEMAX, "Metropolis"),
				(ProductIds.UNLOCK, "Foggy"))
				?? throw new Exception("No skin name selected");
			UserLookAndFeel.Default.SetSkinStyle(skinName);

			// These helpers read the current skin name, so they run after SetSkinStyle has set the
			// new skin.
			ApplyGridColors();
			ApplyStatusBarColor();
			ApplyWelcomeColors();

			if (SkinHelper.CurrentSkin.Name == "Metropolis")
				PanelWithBars.UltraFlatLookAndFeelStyle = true;
		}

		/// <summary>
		/// Applies status bar color when skin changes
		/// </summary>
		public static void ApplyStatusBarColor()
		{
			// Only two skins get a custom color; for any other skin color stays null and both
			// status bar skin elements are left untouched.
			Color? color = null;

			if (SkinHelper.CurrentSkin.Name == "Visual Studio 2013 Light")
				color = Color.FromArgb(82, 108, 153);
			else if (SkinHelper.CurrentSkin.Name == "Metropolis")
				color = Color.FromArgb(222, 222, 222);

			if (color != null)
			{
				var element = SkinManager.GetSkinElement(SkinProductId.Ribbon, UserLookAndFeel.Default, RibbonSkins.SkinStatusBarBackground);
				// The element's image is cleared so that the plain BackColor is drawn instead of
				// the skin image; the ribbon and bars status bars are both changed so they match.
				element.ActualInfo.Image = null;
				element.Color.BackColor = (Color)color;

				var element2 = SkinManager.GetSkinElement(SkinProductId.Bars, UserLookAndFeel.Default, BarSkins.SkinStatusBar);
				element2.ActualInfo.Image = null;
				element2.Color.BackColor = (Color)color;
			}
		}

		/// <summary>
		/// Applies padding to main container
		/// </summary>
		internal static void ApplyMainContainerPadding(System.Windows.Forms.Panel panelMainContainer)
		{
			void Set(int? left, int? top, int? right, int? bottom)
				=> panelMainContainer.Padding = panelMainContainer.Padding.Set(left, top, right, bottom);

			// Both named skins get a top and bottom padding of 2, while left and right are passed
			// as null.
			if (SkinHelper.CurrentSkin.Name == "Metropolis")
				Set(null, 2, null, 2);
			else if (SkinHelper.CurrentSkin.Name == "Office 2013 Light Gray")
				Set(null, 2, null, 2);
		}

		/// <summary>
		/// Applies colors to grid based on current skin
		/// </summary>
		private static void ApplyGridColors()
		{
			if (SkinHelper.CurrentSkin.Name == "Metropolis")
			{
				GridEx.FocusedRowBackColor = Color.FromArgb(0, 136, 204);
				GridEx.FocusedRowForeColor = Color.White;
				GridEx.EnableAppearanceHideSelection = false;
			}
		}

		/// <summary>
		/// Applies colors to Welcome Area based on current skin
		/// </summary>
		private static void ApplyWelcomeColors()
		{
			// Defaults are assigned first so that a skin without its own branch still overwrites
			// the values left by an earlier Metropolis or Office call.
			Welcome.SubtitleForeColor = Color.FromArgb(0, 135, 194);
			Welcome.TopBackgroundColor = Color.FromArgb(241, 241, 241);

			if (SkinHelper.CurrentSkin.Name == "Metropolis")
			{
				Welcome.SubtitleForeColor = Color.FromArgb(204, 52, 45);
				Welcome.TopBackgroundColor = Color.FromArgb(254, 254, 254);
			}
			else if (SkinHelper.CurrentSkin.Name == "Office 2013 Light Gray")
			{
				Welcome.SubtitleForeColor = Color.FromArgb(38, 101, 177);
				Welcome.TopBackgroundColor = Color.FromArgb(254, 254, 254);
			}
		}
	}
}

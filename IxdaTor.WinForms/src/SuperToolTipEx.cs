/*
 * Wraps a DevExpress super tooltip whose title and contents are kept as HTML-enabled text and
 * pushed into the tip again whenever either changes. Instances are made only through
 * CreateSuperTip, which gives each tip its own controller and attaches both to a control. That
 * controller's size calculation can optionally be overridden to fit the longest line, and its
 * auto-hide delay grows with text length.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;

using IxdaTor.Util;

namespace IxdaTor.WinForms
{
	[Serializable]
	public class SuperToolTipEx : SuperToolTip
	{
		private readonly ToolTipController Controller;

		private bool AdjustWidthAccordingToLongestLine;

		private string _Contents;

		private string _Title;

		protected SuperToolTipEx(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
		{
		}

		private SuperToolTipEx()
		{
			Controller = new ToolTipController();
			Controller.CalcSize += Controller_CalcSize;
		}

		public string Contents
		{
			get { return _Contents; }
			set
			{
				_Contents = value;
				Refresh(Title, value);
			}
		}

		public string Title
		{
			get { return _Title; }
			set
			{
				_Title = value;
				// Both setters rebuild the whole tip from the stored pair, so either may be set
				// first.
				Refresh(value, Contents);
			}
		}

		public static SuperToolTipEx CreateSuperTip(BaseControl control)
		{
			return CreateSuperTip(control, false);
		}

		public static SuperToolTipEx CreateSuperTip(BaseControl control, bool adjustWidthAccordingToLongestLine)
		{
			if (control == null)
			{
				throw new ArgumentNullException(nameof(control));
			}
			// Each tip owns a separate controller, so its CalcSize handler and delay apply only to
			// this control.
			var superToolTipEx = new SuperToolTipEx { AdjustWidthAccordingToLongestLine = adjustWidthAccordingToLongestLine };
			control.SuperTip           = superToolTipEx;
			control.ToolTipController  = superToolTipEx.Controller;
			superToolTipEx.Controller.SetSuperTip(control, control.SuperTip);
			return superToolTipEx;
		}

		public static int MeasureWidth(string htmlLine)
		{
			// Measures against a shared default controller's font, not against the controller of
			// any one tip. Trailing spaces count, so padding a line widens it.
			return (int)Math.Ceiling(MeasuringGraphics.MeasureString(htmlLine, DefaultController.Appearance.Font, int.MaxValue, new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.MeasureTrailingSpaces)).Width);
		}

		private static readonly System.Drawing.Graphics MeasuringGraphics = System.Drawing.Graphics.FromImage(new System.Drawing.Bitmap(1, 1));

		private void AutoSetupDelay()
		{
			if (!Title.IsEmptyOrNull() && !Contents.IsEmptyOrNull())
			{
				// Seconds are a tenth of the total length with a minimum of 10, truncated before
				// scaling: 125 characters give 12.5, cast to 12, so 12000 ms; 50 characters give
				// 10000 ms. If either text is empty, the previous delay stays.
				Controller.AutoPopDelay = (int)Math.Max((Title.Length + Contents.Length) * .1d, 10) * 1000;
			}
		}

		private void Controller_CalcSize(object sender, ToolTipControllerCalcSizeEventArgs e)
		{
			// Applies only when the tip holds exactly a title item and a contents item. Width is
			// the wider of the bold title and the regular contents; height adds both plus half a
			// title line, so heights of 16 and 40 with FontHeight 14 give 63.
			if (AdjustWidthAccordingToLongestLine && e.ShowInfo.SuperTip.Items.Count == 2)
			{
				var eTitleTip = (ToolTipTitleItem)e.ShowInfo.SuperTip.Items[0];
				using (var boldFont = new System.Drawing.Font(eTitleTip.Appearance.Font, System.Drawing.FontStyle.Bold))
				{
					var eRtbTip         = (ToolTipItem)e.ShowInfo.SuperTip.Items[1];
					var titleBoldSize   = TextRenderer.MeasureText(eTitleTip.Text, boldFont);
					var contentsRegSize = TextRenderer.MeasureText(eRtbTip.Text,   eRtbTip.Appearance.Font);
					e.Size = new System.Drawing.Size(Math.Max(titleBoldSize.Width, contentsRegSize.Width), titleBoldSize.Height + contentsRegSize.Height + eTitleTip.Appearance.FontHeight / 2);
				}
			}
		}

		private void Refresh(string title, string contents)
		{
			// HTML is allowed, so the title and contents may carry markup tags.
			var tipInfo = new SuperToolTipSetupArgs
			{
				AllowHtmlText = DefaultBoolean.True
			};
			tipInfo.Title.Text = title;
			tipInfo.Contents.Text = contents;
			Setup(tipInfo);
			AutoSetupDelay();
		}

		private static readonly ToolTipController DefaultController = new ToolTipController();
	}
}

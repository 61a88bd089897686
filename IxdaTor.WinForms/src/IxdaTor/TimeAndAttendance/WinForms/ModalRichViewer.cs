using DevExpress.XtraBars.Alerter;
using HtmlAgilityPack;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms {
	public partial class ModalRichViewer : ModalForm {
		public ModalRichViewer() {
			InitializeComponent();
		}

		/// <summary>
		/// Shows the modal.
		/// Gets the title from the title element of the <p>htmlText</p> parameter.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="htmlText">The HTML text.</param>
		public static void ShowModal(IWin32Window owner, System.Drawing.Bitmap icon, string htmlText) {

			var doc = new HtmlAgilityPack.HtmlDocument();
			doc.Load(new StringMemoryStream(htmlText));

			// Concatenating with string.Empty turns a missing title element into an empty string,
			// so the next line never gets null.
			string title = string.Empty + doc.DocumentNode.Descendants("title").FirstOrDefault()?.InnerText;
			title = title.ReplaceMultiple(new[] { "\r", "\n", "\t" }, string.Empty).Trim();

			ShowModal(owner, icon, title, htmlText);
		}


		/// <summary>
		/// Shows the modal.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="text">The text for the Modal Title.</param>
		/// <param name="htmlText">The HTML text.</param>
		public static void ShowModal(IWin32Window owner, Bitmap icon, string text, string htmlText) {
			// A form shown with ShowDialog is not disposed when it closes, so the using block
			// releases it once the dialog returns.
			using(ModalRichViewer frm = new ModalRichViewer()) {
				frm.SetIcon(icon);
				frm.Text = text;
				frm.richEditExHTML.HtmlText = htmlText;
				frm.ShowDialog(owner);
			}
		}
	}
}

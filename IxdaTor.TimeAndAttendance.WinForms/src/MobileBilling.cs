/*
 * Shows the mobile service billing for the current account: a top panel of period dates, available
 * credits, employee count and per-employee amounts, and a grid of recent credit purchases whose
 * focused row drives invoice download. Data enters through Reload, which fetches a UserBilling
 * object and assigns it to the UserBilling property. The setter fills the labels, makes the grid
 * re-read its data through the SetDataSource handler, refreshes the button states and picks one of
 * several views in RefreshView. AdjustTopPanel recomputes column widths on layout, resize and
 * localization, and RefreshDates then picks short or long dates from the resulting width. Toolbar
 * buttons open or copy the purchase URL, reload, or fetch an invoice XML to preview it or save it
 * as XML or PDF.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.Mobile;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// Split-container panel whose instructor, info viewer and grid areas are switched on and off
	/// by RefreshView according to the loaded billing state.
	/// </summary>
	public class MobileBilling : SplitContainerEx
	{
		/// <summary>
		/// Created on the first save with overwriting allowed, then reused for later saves.
		/// </summary>
		private static FileSaver FileSaver;

		/// <summary>
		/// Created in the constructor and disposed explicitly in Dispose; enabled only while the
		/// focused credit can still be downloaded.
		/// </summary>
		private readonly BarButtonItem BarButtonItemDownloadInvoice;

		/// <summary>
		/// Enabled only when the billing carries an account e-mail; its drop-down copies the same
		/// URL instead of opening it.
		/// </summary>
		private readonly BarButtonItem BarButtonItemPurchaseCredits;

		/// <summary>
		/// Bound to F5 in the constructor and disabled for demo databases.
		/// </summary>
		private readonly BarButtonItem BarButtonItemReload;

		/// <summary>
		/// Bound to the "Qty" member; created by the grid's SetColumns handler, not by the
		/// designer.
		/// </summary>
		private GridColumn ColumnCredits;

		/// <summary>
		/// Unbound column whose values come from GridExLatestCredits_CustomUnboundColumnData as
		/// local times.
		/// </summary>
		private GridColumn ColumnDateTime;

		/// <summary>
		/// Backing field for UserBilling; write through the property so the view refreshes.
		/// </summary>
		private UserBilling _UserBilling;

		private IContainer components;

		internal InfoViewer infoViewerInfo;

		internal TableLayoutPanel tableLayoutPanelTop;

		internal LabelControl labelControlCurrentPeriodStart;

		internal LabelControl labelControlCurrentPeriodEnd;

		internal LabelControl labelControlEstimatedMaxDatePayed;

		internal LabelControl labelControlAvailableCredits;

		internal LabelControl labelControlMonthlyTotalValue;

		internal LabelControl labelControlCurrentPeriodStartValue;

		internal LabelControl labelControlTaxValue;

		internal LabelControl labelControlCurrentPeriodEndValue;

		internal LabelControl labelControlSubtotalValue;

		internal LabelControl labelControlEstimatedMaxDatePayedValue;

		internal LabelControl labelControlEmployeesCountValue;

		internal LabelControl labelControlAvailableCreditsValue;

		internal LabelControl labelControlEmployeesCount;

		internal LabelControl labelControlPricePerEmployeePerMonth;

		internal LabelControl labelControlSubtotal;

		internal LabelControl labelControlMonthlyTotal;

		internal LabelControl labelControlTax;

		internal LabelControl labelControlPricePerEmployeePerMonthValue;

		internal LayoutControl layoutControlMain;

		internal GridEx gridExLatestCredits;

		internal GridViewEx GridViewEx1;

		internal LayoutControlGroup layoutControlGroupMain;

		internal LayoutControlItem layoutControlItemBilling;

		/// <summary>
		/// Raised by Reload when the fetch returns null.
		/// </summary>
		public event EventHandler Cancelled;

		/// <summary>
		/// Raised by the instructor button outside demo databases; after handlers return, the
		/// mobile mode is checked again and the form may close.
		/// </summary>
		public event EventHandler OpenSettingsNeeded;

		/// <summary>
		/// Null-checked in RefreshEnableds; the download handler relies on that button state before
		/// reading Id.
		/// </summary>
		private Credit FocusedCredit
		{
			get
			{
				return (Credit)gridExLatestCredits.FocusedObject;
			}
		}

		/// <summary>
		/// Fetches billing with the parent form as owner, stores it through the property so the
		/// whole view refreshes, and returns the new object, which may be null.
		/// </summary>
		public UserBilling Reload(bool showErrorAlert)
		{
			// Captured before the assignment because the setter replaces the previous billing
			// object.
			int? a = UserBilling?.AvailableCredits;
			UserBilling = MobileGetter.GetUserBilling(FindForm(), showErrorAlert);
			// The server is asked again and the sync state is reset only when the available
			// credits grew since the previous load; a first load (no earlier value) never resets
			// it.
			if (UserBilling != null && a.HasValue && UserBilling.AvailableCredits > a & a.HasValue)
			{
				MobileClientServerSynchronizer.Reset();
			}
			// A null result means the fetch did not complete, so listeners are told the panel was
			// cancelled; the null is still stored and the view falls back to its reset state.
			if (UserBilling == null)
			{
				this.Cancelled?.Invoke(this, EventArgs.Empty);
			}
			return UserBilling;
		}

		/// <summary>
		/// Uses the skin's normal control text color for the header.
		/// </summary>
		public void SetInfo(Bitmap icon, string header, string body)
		{
			SetInfo(icon, SkinHelper.ControlTextColor, header, body);
		}

		/// <summary>
		/// Requires a loaded UserBilling because the price is read from it; RefreshView calls this
		/// only after its null check.
		/// </summary>
		public void SetInfo(Bitmap icon, Color headerColor, string header, string body)
		{
			if (body == null)
			{
				throw new ArgumentNullException("body");
			}
			body = body.Replace("[MOBILE_SERVICE_NAME]", "<b>" + Local.MobileServiceName + "</b>");
			// When the price is null the placeholder is simply removed, because string.Replace
			// with a null replacement deletes the occurrences.
			body = body.Replace("[PRICE]", ((UserBase)UserBilling).PricePerEmployeePerMonth?.ToLongHTML());
			infoViewerInfo.SetStandardContents(icon, headerColor, header, body);
		}

		/// <summary>
		/// Disposes the designer container, then the toolbar items and grid columns this class
		/// created, then the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			if (disposing && BarButtonItemDownloadInvoice != null)
			{
				BarButtonItemDownloadInvoice.Dispose();
			}
			if (disposing && BarButtonItemPurchaseCredits != null)
			{
				BarButtonItemPurchaseCredits.Dispose();
			}
			if (disposing && BarButtonItemReload != null)
			{
				BarButtonItemReload.Dispose();
			}
			if (disposing && ColumnCredits != null)
			{
				ColumnCredits.Dispose();
			}
			if (disposing && ColumnDateTime != null)
			{
				ColumnDateTime.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Setting a value runs the full refresh in order: labels, grid contents, button states,
		/// then the view.
		/// </summary>
		private UserBilling UserBilling
		{
			get
			{
				return _UserBilling;
			}
			set
			{
				_UserBilling = value;
				// Labels are refreshed only for a successful response; on an error or null the old
				// label texts stay, and only the grid, buttons and view state below are refreshed.
				if (value != null && ((ServerResponse)value).ResultCode == ResultCode.Success)
				{
					((Control)labelControlCurrentPeriodStartValue).Tag = value.CurrentPeriodStart;
					((Control)labelControlCurrentPeriodEndValue).Tag = value.CurrentPeriodEnd;
					((Control)labelControlEstimatedMaxDatePayedValue).Tag = value.EstimatedMaxDatePayed;
					// The dates are kept in the labels' Tag so RefreshDates can redraw them in
					// short or long form whenever the column width changes, without the billing
					// object.
					RefreshDates();
					// Without a price the count and amount labels keep their earlier text, though
					// the dates were already refreshed.
					if (((UserBase)value).PricePerEmployeePerMonth != null)
					{
						// Prefix shared by every amount: currency code, a tab, the symbol and two
						// spaces, so the figures line up after the currency.
						string a = string.Concat(((UserBase)value).PricePerEmployeePerMonth.Currency, "\t", ((UserBase)value).PricePerEmployeePerMonth.CurrencySymbol.ToString(), new string(' ', 2));
						((Control)labelControlAvailableCreditsValue).Text = value.AvailableCredits.ToString(CultureInfo.CurrentCulture);
						((Control)labelControlEmployeesCountValue).Text = value.EmployeesCount.ToString(CultureInfo.CurrentCulture);
						((Control)labelControlPricePerEmployeePerMonthValue).Text = string.Concat(a, ((UserBase)value).PricePerEmployeePerMonth.SubTotal.ToString("N", CultureInfo.CurrentCulture));
						Control control = labelControlSubtotalValue;
						// The count is widened to decimal so each product keeps decimal precision
						// before "N" formatting.
						decimal i = value.EmployeesCount;
						// Amounts are per-employee unit values times the employee count, e.g. 12
						// employees at a 50.00 subtotal shows 600.00; tax and total follow the
						// same rule.
						control.Text = string.Concat(a, (i * ((UserBase)value).PricePerEmployeePerMonth.SubTotal).ToString("N", CultureInfo.CurrentCulture));
						Control control2 = labelControlTaxValue;
						i = value.EmployeesCount;
						control2.Text = string.Concat(a, (i * ((UserBase)value).PricePerEmployeePerMonth.Tax).ToString("N", CultureInfo.CurrentCulture));
						Control control3 = labelControlMonthlyTotalValue;
						i = value.EmployeesCount;
						control3.Text = string.Concat(a, (i * ((UserBase)value).PricePerEmployeePerMonth.Total).ToString("N", CultureInfo.CurrentCulture));
					}
				}
				// The grid re-reads LatestCredits through the SetDataSource handler, so the field
				// must already hold the new billing object here.
				gridExLatestCredits.AcquireContents();
				RefreshEnableds();
				RefreshView();
			}
		}

		/// <summary>
		/// The button order here is the order they are added to the bar.
		/// </summary>
		public MobileBilling()
		{
			InitializeComponent();
			// Registers the image under the name that RefreshView's instructor text references as
			// <image=PageSetup>.
			base.Instructor.HtmlImages.AddImage(Bitmap16x16.PageSetup, "PageSetup");
			BarButtonItemPurchaseCredits = AddBarButtonItem(Bitmap16x16.Cart, BarButtonItemPurchaseCredits_Click);
			BarButtonItemDownloadInvoice = AddBarButtonItem(Bitmap16x16.ReceiptInvoice, BarButtonItemDownloadInvoice_Click, true);
			BarButtonItemReload = AddBarButtonItem(Bitmap16x16.Convert, BarButtonItemReload_Click, Keys.F5, true);
			BarButtonItemPurchaseCredits.AddDropDownItem(Bitmap16x16.Copy, Local.GetString("Copiar dirección"), CopyPuchaseCreditsURL_Click);
		}

		/// <summary>
		/// Recomputes absolute column widths to fit the panel: label columns take the widest
		/// borderless label, column 1 fits a long date, and column 2 absorbs whatever width
		/// remains.
		/// </summary>
		private void AdjustTopPanel()
		{
			// Layout is suspended so the row and column changes are applied together on
			// ResumeLayout.
			tableLayoutPanelTop.SuspendLayout();
			// Maps each column index to its live ColumnStyle, so widths set through the dictionary
			// change the panel directly.
			Dictionary<int, ColumnStyle> dictionary = new Dictionary<int, ColumnStyle>();
			for (int i = 0; i < tableLayoutPanelTop.ColumnCount; i++)
			{
				dictionary.Add(i, tableLayoutPanelTop.ColumnStyles[i]);
			}
			IEnumerable<Control> allControls = tableLayoutPanelTop.GetAllControls();
			// The largest padding and largest margin of any control in the panel are used for
			// every row and column.
			Padding padding = new Padding(allControls.Max((Control c) => c.Padding.Left), allControls.Max((Control c) => c.Padding.Top), allControls.Max((Control c) => c.Padding.Right), allControls.Max((Control c) => c.Padding.Bottom));
			Padding padding2 = new Padding(allControls.Max((Control c) => c.Margin.Left), allControls.Max((Control c) => c.Margin.Top), allControls.Max((Control c) => c.Margin.Right), allControls.Max((Control c) => c.Margin.Bottom));
			foreach (RowStyle rowStyle in tableLayoutPanelTop.RowStyles)
			{
				// For example, a 20-pixel editor height and a largest padding of 4 above and 4
				// below give rows of 20 + 8 + 2 = 30 pixels.
				rowStyle.Height = SkinHelper.StandardTextEdit.Height + padding.Vertical + 2;
			}
			// All rows share the height of the first, so the panel height is that row height times
			// the row count plus vertical padding.
			tableLayoutPanelTop.Height = ((int)tableLayoutPanelTop.RowStyles[0].Height * tableLayoutPanelTop.RowStyles.Count + tableLayoutPanelTop.Padding.Vertical);
			// Only borderless labels are measured; the value labels have a simple border in the
			// designer and are left out.
			IEnumerable<LabelControl> enumerable = from c in tableLayoutPanelTop.GetAllControls<LabelControl>()
				where ((BaseControl)c).BorderStyle == BorderStyles.NoBorder
				select c;
			// Columns 0, 3, 4 and 5 hold captions or amounts and are all given the width of the
			// widest caption label.
			foreach (int item in new List<int>
			{
				0,
				3,
				4,
				5
			})
			{
				// Max throws on an empty sequence, so at least one borderless label must remain in
				// the panel.
				dictionary[item].Width = enumerable.Max((LabelControl c) => ((Control)c).Width) + padding2.Horizontal;
			}
			dictionary[1].Width = SkinHelper.GetLargestDateWidth("D") + padding2.Horizontal;
			// This query is lazy, so each Sum below re-reads the current widths, including column
			// 1 after it shrinks.
			IEnumerable<ColumnStyle> source = from o in (IEnumerable<KeyValuePair<int, ColumnStyle>>)dictionary
				where o.Key != 2
				select o.Value;
			// When the long-date width would overflow the panel, column 1 shrinks to the
			// short-date width plus one character of slack.
			if (source.Sum((ColumnStyle c) => c.Width) + (float)tableLayoutPanelTop.Padding.Horizontal > (float)tableLayoutPanelTop.Width)
			{
				dictionary[1].Width = SkinHelper.GetLargestDateWidth(DateTimeFormatInfo.CurrentInfo.ShortDatePattern) + SkinHelper.LargestCharWidth + padding2.Horizontal;
			}
			// Clamped at zero so a very narrow panel never yields a negative width.
			dictionary[2].Width = Math.Max(0f, tableLayoutPanelTop.Width - tableLayoutPanelTop.Padding.Horizontal - source.Sum((ColumnStyle o) => o.Width));
			tableLayoutPanelTop.ResumeLayout();
			// Run last because the choice between short and long dates depends on the column width
			// just set.
			RefreshDates();
		}

		/// <summary>
		/// Runs only with a valid connection; the enabled state guarantees a focused credit for
		/// FocusedCredit.Id.
		/// </summary>
		private void BarButtonItemDownloadInvoice_Click(object sender, ItemClickEventArgs e)
		{
			if (Ws.EnsureValidConnection())
			{
				string xml = InvoiceDownloader.GetXML(FindForm(), FocusedCredit.Id);
				if (xml != null)
				{
					// Holding Shift previews the invoice instead of saving it.
					if (Control.ModifierKeys.HasFlag(Keys.Shift))
					{
						using (XtraReport report = GetInvoiceReport(xml))
						{
							using (ReportPrintTool reportPrintTool = new ReportPrintTool(report))
							{
								// The using blocks dispose the print tool and the report once the
								// modal preview closes.
								reportPrintTool?.ShowPreviewDialog();
								return;
							}
						}
					}
					// The saver is static so its settings survive between downloads and across
					// panels.
					FileSaver fileSaver = FileSaver = (FileSaver ?? new FileSaver
					{
						AllowOverwrite = true
					});
					// A null path means the dialog was cancelled and nothing is written.
					FilePath filePath = fileSaver.SaveFile(FindForm(), new FileFilter[] { CommonFileFilter.XML, CommonFileFilter.PDF });
					if (filePath != null)
					{
						try
						{
							// The saved format follows the chosen extension; a PDF is rendered
							// from the XML, anything else gets the raw XML in UTF-8.
							if (filePath.HasExtension("pdf"))
							{
								using (XtraReport xtraReport = GetInvoiceReport(xml))
								{
									// The report is null when the XML matches neither invoice
									// schema, in which case no file is written.
									xtraReport?.ExportToPdf((string)filePath);
								}
							}
							else
							{
								File.WriteAllText((string)filePath, xml, Encoding.UTF8);
							}
						}
						catch (Exception ex)
						{
							// Failures while exporting or writing are shown to the user rather
							// than rethrown.
							MsgBox.Alert(FindForm(), ex);
						}
					}
				}
				else
				{
					MsgBox.Alert(FindForm(), Local.GetString("La factura solicitada no está disponible."));
					// Refreshed because the downloader may now report this credit as failed, which
					// disables the download button.
					RefreshEnableds();
				}
			}
		}

		/// <summary>
		/// The 4.0 schema is tried before 3.3; null when the XML deserializes as neither.
		/// </summary>
		private XtraReport GetInvoiceReport(string xml)
		{
			XtraReport xtraReport = null;
			if (xtraReport == null)
			{
				xtraReport = GetInvoiceReport40(xml);
			}
			if (xtraReport == null)
			{
				xtraReport = GetInvoiceReport33(xml);
			}
			return xtraReport;
		}

		/// <summary>
		/// Opens the purchase URL built from the current billing in the system's default handler.
		/// </summary>
		private void BarButtonItemPurchaseCredits_Click(object sender, ItemClickEventArgs e)
		{
			Process.Start(Servers.GetMobilePurchaseURL(UserBilling).AbsoluteUri);
		}

		private void BarButtonItemReload_Click(object sender, ItemClickEventArgs e)
		{
			if (Ws.EnsureValidConnection())
			{
				Reload(showErrorAlert: false);
			}
		}

		/// <summary>
		/// Puts the same purchase URL on the clipboard instead of opening it.
		/// </summary>
		private void CopyPuchaseCreditsURL_Click(object sender, ItemClickEventArgs e)
		{
			SafeClipboard.SetText(Servers.GetMobilePurchaseURL(UserBilling).AbsoluteUri);
		}

		/// <summary>
		/// Builds a CFDI33 report over a one-element array so it renders the single parsed invoice;
		/// the caller owns and disposes the report.
		/// </summary>
		private CFDI33.InvoiceReport GetInvoiceReport33(string xml)
		{
			CFDI33.InvoiceReport result = null;
			if (XMLSerialization.TryDeserialize<CFDI33.ComprobanteEx>(xml, out CFDI33.ComprobanteEx o))
			{
				CFDI33.InvoiceReport invoiceReport = new CFDI33.InvoiceReport();
				((XtraReportBase)invoiceReport).DataSource = new CFDI33.ComprobanteEx[1]
				{
					o
				};
				result = invoiceReport;
			}
			return result;
		}

		/// <summary>
		/// Same as GetInvoiceReport33 but for the CFDI40 types; returns null when deserialization
		/// fails.
		/// </summary>
		private CFDI40.InvoiceReport GetInvoiceReport40(string xml)
		{
			CFDI40.InvoiceReport result = null;
			if (XMLSerialization.TryDeserialize<CFDI40.ComprobanteEx>(xml, out CFDI40.ComprobanteEx o))
			{
				CFDI40.InvoiceReport invoiceReport = new CFDI40.InvoiceReport();
				((XtraReportBase)invoiceReport).DataSource = new CFDI40.ComprobanteEx[1]
				{
					o
				};
				result = invoiceReport;
			}
			return result;
		}

		/// <summary>
		/// Only the date column is unbound; the stored Time is converted to local time for display.
		/// </summary>
		private void GridExLatestCredits_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			if (e.Column == ColumnDateTime)
			{
				Credit credit = (Credit)e.Row;
				e.Value = credit.Time.ToLocalTime();
			}
		}

		private void GridExLatestCredits_DataSourceSet(object sender, EventArgs e)
		{
			// Focuses the last row after each data load; with no rows this sets the handle to -1.
			gridExLatestCredits.FocusedRowHandle = gridExLatestCredits.RowCount - 1;
		}

		/// <summary>
		/// The download button depends on the focused credit, so it is re-evaluated whenever focus
		/// moves.
		/// </summary>
		private void GridExLatestCredits_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
		{
			RefreshEnableds();
		}

		private void GridExLatestCredits_Localize(object sender, EventArgs e)
		{
			ColumnDateTime.Caption = Local.GetString("Fecha y hora de pago");
			ColumnCredits.Caption = Local.GetString("Créditos adquiridos");
		}

		/// <summary>
		/// The date column uses the "F" format, the full date and long time pattern of the current
		/// culture.
		/// </summary>
		private void GridExLatestCredits_SetColumns(object sender, EventArgs e)
		{
			ColumnDateTime = gridExLatestCredits.AddUnboundColumn(UnboundColumnType.DateTime, FormatType.DateTime, "F");
			ColumnCredits = gridExLatestCredits.AddColumn("Qty");
		}

		/// <summary>
		/// Read back when the UserBilling setter calls AcquireContents; null when nothing is
		/// loaded.
		/// </summary>
		private void GridExLatestCredits_SetDataSource(object sender, DataSourceEventArgs e)
		{
			e.DataSource = UserBilling?.LatestCredits;
		}

		/// <summary>
		/// The order matters: settings open first, then the mode is checked, and only then is
		/// billing reloaded.
		/// </summary>
		private void Me_InstructorButtonClicked(object sender, EventArgs e)
		{
			// In a demo database the button only opens the product website.
			if (Ws.SystemTable.Demo)
			{
				Process.Start(Product.WebsiteURL.ToString());
				return;
			}
			this.OpenSettingsNeeded?.Invoke(this, EventArgs.Empty);
			// Opening settings can turn the mobile service off, in which case there is nothing
			// left to show and the form closes.
			if (Ws.Settings.MobileMode == SettingsMobileModes.Disabled)
			{
				FindForm().Close();
				return;
			}
			// Errors are shown here, unlike the toolbar reload, because the user asked for this
			// action.
			Reload(showErrorAlert: true);
			// A server error after reloading also closes the form, since the panel has nothing
			// else to offer then.
			if (UserBilling != null && ((ServerResponse)UserBilling).IsError)
			{
				FindForm().Close();
			}
		}

		/// <summary>
		/// Any layout pass of the panel recomputes the top panel widths.
		/// </summary>
		private void Me_Layout(object sender, LayoutEventArgs e)
		{
			AdjustTopPanel();
		}

		private void Me_Load(object sender, EventArgs e)
		{
			// The designer uses percent and auto sizes; switching to absolute lets AdjustTopPanel
			// set exact pixel widths and heights.
			foreach (ColumnStyle columnStyle in tableLayoutPanelTop.ColumnStyles)
			{
				columnStyle.SizeType = SizeType.Absolute;
			}
			foreach (RowStyle rowStyle in tableLayoutPanelTop.RowStyles)
			{
				rowStyle.SizeType = SizeType.Absolute;
			}
		}

		private void Me_Localize(object sender, EventArgs e)
		{
			BarButtonItemReload.Caption = Local.GetString("Actualizar");
			BarButtonItemDownloadInvoice.Caption = Local.GetString("Descargar factura");
			BarButtonItemPurchaseCredits.Caption = Local.GetString("Comprar créditos");
			((Control)labelControlAvailableCredits).Text = Local.GetString("Créditos disponibles");
			((Control)labelControlCurrentPeriodEnd).Text = Local.GetString("Fin de periodo");
			((Control)labelControlCurrentPeriodStart).Text = Local.GetString("Inicio de periodo");
			((Control)labelControlEmployeesCount).Text = Local.GetString("Empleados móviles");
			((Control)labelControlEstimatedMaxDatePayed).Text = Local.GetString("Fecha máxima pagada");
			((Control)labelControlMonthlyTotal).Text = Local.GetString("Total mensual");
			((Control)labelControlPricePerEmployeePerMonth).Text = Local.GetString("Costo por crédito");
			((Control)labelControlSubtotal).Text = Local.GetString("Subtotal");
			((Control)labelControlTax).Text = Local.GetString("Impuestos");
			// Captions change the widths of the label columns, so the layout is recomputed after
			// localizing.
			AdjustTopPanel();
		}

		/// <summary>
		/// Chooses short or long dates for the three date labels from the width of the period start
		/// label, which shares column 1 with the others.
		/// </summary>
		private void RefreshDates()
		{
			// Example: if the widest long date needs 180 pixels and the label is 150 wide, all
			// three labels show short dates.
			int largestDateWidth = SkinHelper.GetLargestDateWidth("D");
			LabelControl[] array = new LabelControl[3]
			{
				labelControlCurrentPeriodStartValue,
				labelControlCurrentPeriodEndValue,
				labelControlEstimatedMaxDatePayedValue
			};
			foreach (LabelControl labelControl in array)
			{
				// A missing Tag or a default date shows as blank.
				DateTime dateTime = (DateTime?)labelControl.Tag ?? default(DateTime);
				if (dateTime == default(DateTime))
				{
					((Control)labelControl).Text = string.Empty;
				}
				else if (((Control)labelControlCurrentPeriodStartValue).Width < largestDateWidth)
				{
					((Control)labelControl).Text = dateTime.ToShortDateString().FirstLetterToUpper();
				}
				else
				{
					((Control)labelControl).Text = dateTime.ToLongDateString().FirstLetterToUpper();
				}
			}
		}

		/// <summary>
		/// Called from the setter, on focus changes and after a failed download, so the states
		/// follow both the billing and the focused row.
		/// </summary>
		private void RefreshEnableds()
		{
			BarButtonItemPurchaseCredits.Enabled = (UserBilling != null && !((UserBase)UserBilling).EMail.IsEmptyOrNull());
			// Download needs an account e-mail, a focused credit and no earlier failed download
			// for that credit.
			BarButtonItemDownloadInvoice.Enabled = (UserBilling != null && !((UserBase)UserBilling).EMail.IsEmptyOrNull() && FocusedCredit != null && !InvoiceDownloader.DoesDownloadFailed(FocusedCredit.Id));
			// Reload depends only on whether the database is a demo, not on the loaded billing.
			BarButtonItemReload.Enabled = !Ws.SystemTable.Demo;
		}

		/// <summary>
		/// Chooses one of five states: nothing loaded, demo database with keys on record, plain
		/// demo, server error, no account or trial, and normal billing with the top panel shown.
		/// </summary>
		private void RefreshView()
		{
			base.Instructor.Reset();
			infoViewerInfo.Reset();
			if (UserBilling == null)
			{
				return;
			}
			bool demo = Ws.SystemTable.Demo;
			// Non-short-circuit and; both sides are plain values, so the result is the same as
			// with &&.
			if (ProductKey.ValidProductKeysInRegistry.Any() & demo)
			{
				splitContainerControlMain.PanelVisibility = SplitPanelVisibility.Panel1;
				((Control)tableLayoutPanelTop).Visible = false;
				((Control)base.Instructor).Text = Local.GetString("Para adquirir y consultar sus créditos, por favor abra una base de datos que no sea de demostración");
				base.Instructor.Button.Visible = false;
				ShowInstructor();
			}
			else if (demo)
			{
				splitContainerControlMain.PanelVisibility = SplitPanelVisibility.Both;
				((Control)tableLayoutPanelTop).Visible = false;
				((Control)base.Instructor).Text = Local.GetString("Visítenos para adquirir una licencia de uso de este software");
				base.Instructor.Button.Image = Bitmap16x16.FromWeb;
				base.Instructor.Button.Text = Local.GetString("Sitio web");
				base.Instructor.Button.Visible = true;
				ShowInstructor();
				string header = Local.GetString("Adquiera el software y contrate el servicio");
				string body = string.Format(CultureInfo.CurrentCulture, Local.GetString("[MOBILE_SERVICE_NAME] es un servicio opcional que puede contratar para los trabajadores que requieran marcar asistencias desde cualquier lugar. El costo mensual por empleado es de [PRICE]. {0}<br><br>Primero adquiera una licencia de uso de este software y posteriormente registre una cuenta para uso del servicio."), MobileCommon.GetPaymentInfoString(UserBilling));
				SetInfo(Bitmap32x32.LockOpen, header, body);
			}
			else if (((ServerResponse)UserBilling).IsError)
			{
				// Errors hide the instructor and the top panel and show the server's message in
				// crimson.
				splitContainerControlMain.PanelVisibility = SplitPanelVisibility.Panel2;
				HideInstructor();
				((Control)tableLayoutPanelTop).Visible = false;
				// The trailing period is dropped because the text is shown as a header.
				string header2 = ((ServerResponse)UserBilling).ErrorString.TrimEnd('.');
				string body2 = ((ServerResponse)UserBilling).ErrorStringExtension;
				SetInfo(Bitmap32x32.Error, Color.Crimson, header2, body2);
			}
			else if (!UserBilling.UserExists || ((ServerResponse)UserBilling).IsDemo)
			{
				splitContainerControlMain.PanelVisibility = SplitPanelVisibility.Both;
				((Control)tableLayoutPanelTop).Visible = false;
				((Control)base.Instructor).Text = (((ServerResponse)UserBilling).IsDemo && UserBilling.RemainingDays >= 0) ? Local.GetString("Para finalizar el periodo de prueba y comenzar el uso del servicio de pago, registre una cuenta para su empresa en la ventana {0}<b>Configuración</b>") : Local.GetString("Para comenzar, registre una cuenta para su empresa en la ventana {0}<b>Configuración</b>.");
				((Control)base.Instructor).Text = string.Format(CultureInfo.CurrentCulture, ((Control)base.Instructor).Text, "<image=PageSetup>&nbsp;");
				base.Instructor.Button.Image = Bitmap16x16.PageSetup;
				base.Instructor.Button.Text = Local.GetString("Configuración");
				// The settings button shows only to users allowed to view settings.
				base.Instructor.Button.Visible = (Ws.CurrentUser.SettingsPermissions).HasFlag(UserPermissions.View);
				ShowInstructor();
				string header3 = Local.GetString("Contrate el servicio sin restricciones");
				string body3 = string.Format(CultureInfo.CurrentCulture, Local.GetString("[MOBILE_SERVICE_NAME] es un servicio opcional que puede contratar para los trabajadores que requieran marcar asistencias desde cualquier lugar. El costo mensual por empleado es de [PRICE].<br><br>{0}"), MobileCommon.GetPaymentInfoString(UserBilling));
				SetInfo(Bitmap32x32.LockOpen, header3, body3);
			}
			else
			{
				// Normal billing: an existing paid account shows the top panel with its figures.
				splitContainerControlMain.PanelVisibility = SplitPanelVisibility.Panel1;
				HideInstructor();
				((Control)tableLayoutPanelTop).Visible = true;
			}
		}

		/// <summary>
		/// Resizing the panel recomputes widths so column 2 keeps absorbing the free space.
		/// </summary>
		private void TableLayoutPanelTop_SizeChanged(object sender, EventArgs e)
		{
			AdjustTopPanel();
		}

		/// <summary>
		/// Designer setup; the percent column styles and default row styles set here are turned
		/// absolute in Me_Load and resized by AdjustTopPanel. Captions and values sit in pairs:
		/// dates and credits in columns 0 and 1, employee count and price as caption over value in
		/// columns 3 and 4, subtotal caption over its value in column 5, and the tax and total
		/// captions in column 4 beside their values in column 5.
		/// </summary>
		private void InitializeComponent()
		{
			infoViewerInfo = new IxdaTor.WinForms.InfoViewer();
			tableLayoutPanelTop = new System.Windows.Forms.TableLayoutPanel();
			labelControlCurrentPeriodStart = new DevExpress.XtraEditors.LabelControl();
			labelControlCurrentPeriodEnd = new DevExpress.XtraEditors.LabelControl();
			labelControlEstimatedMaxDatePayed = new DevExpress.XtraEditors.LabelControl();
			labelControlAvailableCredits = new DevExpress.XtraEditors.LabelControl();
			labelControlMonthlyTotalValue = new DevExpress.XtraEditors.LabelControl();
			labelControlCurrentPeriodStartValue = new DevExpress.XtraEditors.LabelControl();
			labelControlTaxValue = new DevExpress.XtraEditors.LabelControl();
			labelControlCurrentPeriodEndValue = new DevExpress.XtraEditors.LabelControl();
			labelControlSubtotalValue = new DevExpress.XtraEditors.LabelControl();
			labelControlEstimatedMaxDatePayedValue = new DevExpress.XtraEditors.LabelControl();
			labelControlEmployeesCountValue = new DevExpress.XtraEditors.LabelControl();
			labelControlAvailableCreditsValue = new DevExpress.XtraEditors.LabelControl();
			labelControlEmployeesCount = new DevExpress.XtraEditors.LabelControl();
			labelControlPricePerEmployeePerMonth = new DevExpress.XtraEditors.LabelControl();
			labelControlSubtotal = new DevExpress.XtraEditors.LabelControl();
			labelControlMonthlyTotal = new DevExpress.XtraEditors.LabelControl();
			labelControlTax = new DevExpress.XtraEditors.LabelControl();
			labelControlPricePerEmployeePerMonthValue = new DevExpress.XtraEditors.LabelControl();
			layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
			gridExLatestCredits = new IxdaTor.WinForms.GridEx();
			GridViewEx1 = new IxdaTor.WinForms.GridViewEx();
			layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItemBilling = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(splitContainerControlMain)).BeginInit();
			splitContainerControlMain.SuspendLayout();
			splitContainerFirst.Panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(splitContainerFirst)).BeginInit();
			splitContainerFirst.SuspendLayout();
			splitContainerLast.Panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(splitContainerLast)).BeginInit();
			splitContainerLast.SuspendLayout();
			panelMain.SuspendLayout();
			tableLayoutPanelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(layoutControlMain)).BeginInit();
			layoutControlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(gridExLatestCredits)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(GridViewEx1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlGroupMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemBilling)).BeginInit();
			base.SuspendLayout();
			// 
			// splitContainerControlMain
			// 
			this.splitContainerControlMain.Horizontal = false;
			this.splitContainerControlMain.Location = new System.Drawing.Point(0, 1);
			this.splitContainerControlMain.Size = new System.Drawing.Size(800, 429);
			this.splitContainerControlMain.SplitterPosition = 130;
			// 
			// splitContainerFirst.Panel2
			// 
			this.splitContainerFirst.Panel2.Controls.Add(this.layoutControlMain);
			this.splitContainerFirst.Size = new System.Drawing.Size(800, 294);
			// 
			// splitContainerLast.Panel2
			// 
			this.splitContainerLast.Panel2.Controls.Add(this.infoViewerInfo);
			this.splitContainerLast.Size = new System.Drawing.Size(800, 130);
			// 
			// panelMain
			// 
			this.panelMain.Location = new System.Drawing.Point(0, 149);
			this.panelMain.Size = new System.Drawing.Size(800, 431);
			// 
			// infoViewerInfo
			// 
			this.infoViewerInfo.BackColor = System.Drawing.SystemColors.Window;
			this.infoViewerInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.infoViewerInfo.Location = new System.Drawing.Point(0, 0);
			this.infoViewerInfo.Name = "infoViewerInfo";
			this.infoViewerInfo.Size = new System.Drawing.Size(800, 130);
			this.infoViewerInfo.TabIndex = 2;
			// 
			// tableLayoutPanelTop
			// 
			this.tableLayoutPanelTop.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanelTop.ColumnCount = 6;
			this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
			this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
			this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
			this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
			this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
			this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanelTop.Controls.Add(this.labelControlCurrentPeriodStart, 0, 0);
			this.tableLayoutPanelTop.Controls.Add(this.labelControlCurrentPeriodEnd, 0, 1);
			this.tableLayoutPanelTop.Controls.Add(this.labelControlEstimatedMaxDatePayed, 0, 2);
			this.tableLayoutPanelTop.Controls.Add(this.labelControlAvailableCredits, 0, 3);
			this.tableLayoutPanelTop.Controls.Add(this.labelControlMonthlyTotalValue, 5, 3);
			this.tableLayoutPanelTop.Controls.Add(this.labelControlCurrentPeriodStartValue, 1, 0);
			this.tableLayoutPanelTop.Controls.Add(this.labelControlTaxValue, 5, 2);
			this.tableLayoutPanelTop.Controls.Add(this.labelControlCurrentPeriodEndValue, 1, 1);
			this.tableLayoutPanelTop.Controls.Add(this.labelControlSubtotalValue, 5, 1);
			this.tableLayoutPanelTop.Controls.Add(this.labelControlEstimatedMaxDatePayedValue, 1, 2);
			this.tableLayoutPanelTop.Controls.Add(this.labelControlEmployeesCountValue, 3, 1);
			this.tableLayoutPanelTop.Controls.Add(this.labelControlAvailableCreditsValue, 1, 3);
			this.tableLayoutPanelTop.Controls.Add(this.labelControlEmployeesCount, 3, 0);
			this.tableLayoutPanelTop.Controls.Add(this.labelControlPricePerEmployeePerMonth, 4, 0);
			this.tableLayoutPanelTop.Controls.Add(this.labelControlSubtotal, 5, 0);
			this.tableLayoutPanelTop.Controls.Add(this.labelControlMonthlyTotal, 4, 3);
			this.tableLayoutPanelTop.Controls.Add(this.labelControlTax, 4, 2);
			this.tableLayoutPanelTop.Controls.Add(this.labelControlPricePerEmployeePerMonthValue, 4, 1);
			this.tableLayoutPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanelTop.Location = new System.Drawing.Point(0, 21);
			this.tableLayoutPanelTop.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanelTop.Name = "tableLayoutPanelTop";
			this.tableLayoutPanelTop.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
			this.tableLayoutPanelTop.RowCount = 4;
			this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelTop.Size = new System.Drawing.Size(800, 128);
			this.tableLayoutPanelTop.TabIndex = 17;
			this.tableLayoutPanelTop.SizeChanged += new System.EventHandler(this.TableLayoutPanelTop_SizeChanged);
			// 
			// labelControlCurrentPeriodStart
			// 
			this.labelControlCurrentPeriodStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelControlCurrentPeriodStart.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlCurrentPeriodStart.Location = new System.Drawing.Point(13, 13);
			this.labelControlCurrentPeriodStart.Name = "labelControlCurrentPeriodStart";
			this.labelControlCurrentPeriodStart.Size = new System.Drawing.Size(11, 13);
			this.labelControlCurrentPeriodStart.TabIndex = 0;
			this.labelControlCurrentPeriodStart.Text = "￼";
			// 
			// labelControlCurrentPeriodEnd
			// 
			this.labelControlCurrentPeriodEnd.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelControlCurrentPeriodEnd.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlCurrentPeriodEnd.Location = new System.Drawing.Point(13, 43);
			this.labelControlCurrentPeriodEnd.Name = "labelControlCurrentPeriodEnd";
			this.labelControlCurrentPeriodEnd.Size = new System.Drawing.Size(11, 13);
			this.labelControlCurrentPeriodEnd.TabIndex = 1;
			this.labelControlCurrentPeriodEnd.Text = "￼";
			// 
			// labelControlEstimatedMaxDatePayed
			// 
			this.labelControlEstimatedMaxDatePayed.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelControlEstimatedMaxDatePayed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlEstimatedMaxDatePayed.Location = new System.Drawing.Point(13, 73);
			this.labelControlEstimatedMaxDatePayed.Name = "labelControlEstimatedMaxDatePayed";
			this.labelControlEstimatedMaxDatePayed.Size = new System.Drawing.Size(11, 13);
			this.labelControlEstimatedMaxDatePayed.TabIndex = 2;
			this.labelControlEstimatedMaxDatePayed.Text = "￼";
			// 
			// labelControlAvailableCredits
			// 
			this.labelControlAvailableCredits.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelControlAvailableCredits.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlAvailableCredits.Location = new System.Drawing.Point(13, 103);
			this.labelControlAvailableCredits.Name = "labelControlAvailableCredits";
			this.labelControlAvailableCredits.Size = new System.Drawing.Size(11, 13);
			this.labelControlAvailableCredits.TabIndex = 3;
			this.labelControlAvailableCredits.Text = "￼";
			// 
			// labelControlMonthlyTotalValue
			// 
			this.labelControlMonthlyTotalValue.Appearance.BorderColor = System.Drawing.Color.Silver;
			this.labelControlMonthlyTotalValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControlMonthlyTotalValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlMonthlyTotalValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControlMonthlyTotalValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControlMonthlyTotalValue.Location = new System.Drawing.Point(635, 100);
			this.labelControlMonthlyTotalValue.Margin = new System.Windows.Forms.Padding(5);
			this.labelControlMonthlyTotalValue.Name = "labelControlMonthlyTotalValue";
			this.labelControlMonthlyTotalValue.Padding = new System.Windows.Forms.Padding(4);
			this.labelControlMonthlyTotalValue.Size = new System.Drawing.Size(150, 20);
			this.labelControlMonthlyTotalValue.TabIndex = 15;
			// 
			// labelControlCurrentPeriodStartValue
			// 
			this.labelControlCurrentPeriodStartValue.Appearance.BorderColor = System.Drawing.Color.Silver;
			this.labelControlCurrentPeriodStartValue.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.labelControlCurrentPeriodStartValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlCurrentPeriodStartValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControlCurrentPeriodStartValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControlCurrentPeriodStartValue.Location = new System.Drawing.Point(139, 10);
			this.labelControlCurrentPeriodStartValue.Margin = new System.Windows.Forms.Padding(5);
			this.labelControlCurrentPeriodStartValue.Name = "labelControlCurrentPeriodStartValue";
			this.labelControlCurrentPeriodStartValue.Padding = new System.Windows.Forms.Padding(4);
			this.labelControlCurrentPeriodStartValue.Size = new System.Drawing.Size(114, 20);
			this.labelControlCurrentPeriodStartValue.TabIndex = 5;
			// 
			// labelControlTaxValue
			// 
			this.labelControlTaxValue.Appearance.BorderColor = System.Drawing.Color.Silver;
			this.labelControlTaxValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControlTaxValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlTaxValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControlTaxValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControlTaxValue.Location = new System.Drawing.Point(635, 70);
			this.labelControlTaxValue.Margin = new System.Windows.Forms.Padding(5);
			this.labelControlTaxValue.Name = "labelControlTaxValue";
			this.labelControlTaxValue.Padding = new System.Windows.Forms.Padding(4);
			this.labelControlTaxValue.Size = new System.Drawing.Size(150, 20);
			this.labelControlTaxValue.TabIndex = 13;
			// 
			// labelControlCurrentPeriodEndValue
			// 
			this.labelControlCurrentPeriodEndValue.Appearance.BorderColor = System.Drawing.Color.Silver;
			this.labelControlCurrentPeriodEndValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlCurrentPeriodEndValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControlCurrentPeriodEndValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControlCurrentPeriodEndValue.Location = new System.Drawing.Point(139, 40);
			this.labelControlCurrentPeriodEndValue.Margin = new System.Windows.Forms.Padding(5);
			this.labelControlCurrentPeriodEndValue.Name = "labelControlCurrentPeriodEndValue";
			this.labelControlCurrentPeriodEndValue.Padding = new System.Windows.Forms.Padding(4);
			this.labelControlCurrentPeriodEndValue.Size = new System.Drawing.Size(114, 20);
			this.labelControlCurrentPeriodEndValue.TabIndex = 6;
			// 
			// labelControlSubtotalValue
			// 
			this.labelControlSubtotalValue.Appearance.BorderColor = System.Drawing.Color.Silver;
			this.labelControlSubtotalValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControlSubtotalValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSubtotalValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControlSubtotalValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControlSubtotalValue.Location = new System.Drawing.Point(635, 40);
			this.labelControlSubtotalValue.Margin = new System.Windows.Forms.Padding(5);
			this.labelControlSubtotalValue.Name = "labelControlSubtotalValue";
			this.labelControlSubtotalValue.Padding = new System.Windows.Forms.Padding(4);
			this.labelControlSubtotalValue.Size = new System.Drawing.Size(150, 20);
			this.labelControlSubtotalValue.TabIndex = 11;
			// 
			// labelControlEstimatedMaxDatePayedValue
			// 
			this.labelControlEstimatedMaxDatePayedValue.Appearance.BorderColor = System.Drawing.Color.Silver;
			this.labelControlEstimatedMaxDatePayedValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlEstimatedMaxDatePayedValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControlEstimatedMaxDatePayedValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControlEstimatedMaxDatePayedValue.Location = new System.Drawing.Point(139, 70);
			this.labelControlEstimatedMaxDatePayedValue.Margin = new System.Windows.Forms.Padding(5);
			this.labelControlEstimatedMaxDatePayedValue.Name = "labelControlEstimatedMaxDatePayedValue";
			this.labelControlEstimatedMaxDatePayedValue.Padding = new System.Windows.Forms.Padding(4);
			this.labelControlEstimatedMaxDatePayedValue.Size = new System.Drawing.Size(114, 20);
			this.labelControlEstimatedMaxDatePayedValue.TabIndex = 7;
			// 
			// labelControlEmployeesCountValue
			// 
			this.labelControlEmployeesCountValue.Appearance.BorderColor = System.Drawing.Color.Silver;
			this.labelControlEmployeesCountValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControlEmployeesCountValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlEmployeesCountValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControlEmployeesCountValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControlEmployeesCountValue.Location = new System.Drawing.Point(387, 40);
			this.labelControlEmployeesCountValue.Margin = new System.Windows.Forms.Padding(5);
			this.labelControlEmployeesCountValue.Name = "labelControlEmployeesCountValue";
			this.labelControlEmployeesCountValue.Padding = new System.Windows.Forms.Padding(4);
			this.labelControlEmployeesCountValue.Size = new System.Drawing.Size(114, 20);
			this.labelControlEmployeesCountValue.TabIndex = 9;
			// 
			// labelControlAvailableCreditsValue
			// 
			this.labelControlAvailableCreditsValue.Appearance.BorderColor = System.Drawing.Color.Silver;
			this.labelControlAvailableCreditsValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControlAvailableCreditsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlAvailableCreditsValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControlAvailableCreditsValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControlAvailableCreditsValue.Location = new System.Drawing.Point(139, 100);
			this.labelControlAvailableCreditsValue.Margin = new System.Windows.Forms.Padding(5);
			this.labelControlAvailableCreditsValue.Name = "labelControlAvailableCreditsValue";
			this.labelControlAvailableCreditsValue.Padding = new System.Windows.Forms.Padding(4);
			this.labelControlAvailableCreditsValue.Size = new System.Drawing.Size(114, 20);
			this.labelControlAvailableCreditsValue.TabIndex = 8;
			// 
			// labelControlEmployeesCount
			// 
			this.labelControlEmployeesCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelControlEmployeesCount.Location = new System.Drawing.Point(387, 13);
			this.labelControlEmployeesCount.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
			this.labelControlEmployeesCount.Name = "labelControlEmployeesCount";
			this.labelControlEmployeesCount.Size = new System.Drawing.Size(11, 13);
			this.labelControlEmployeesCount.TabIndex = 9;
			this.labelControlEmployeesCount.Text = "￼";
			// 
			// labelControlPricePerEmployeePerMonth
			// 
			this.labelControlPricePerEmployeePerMonth.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelControlPricePerEmployeePerMonth.Location = new System.Drawing.Point(511, 13);
			this.labelControlPricePerEmployeePerMonth.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
			this.labelControlPricePerEmployeePerMonth.Name = "labelControlPricePerEmployeePerMonth";
			this.labelControlPricePerEmployeePerMonth.Size = new System.Drawing.Size(11, 13);
			this.labelControlPricePerEmployeePerMonth.TabIndex = 10;
			this.labelControlPricePerEmployeePerMonth.Text = "￼";
			// 
			// labelControlSubtotal
			// 
			this.labelControlSubtotal.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelControlSubtotal.Location = new System.Drawing.Point(635, 13);
			this.labelControlSubtotal.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
			this.labelControlSubtotal.Name = "labelControlSubtotal";
			this.labelControlSubtotal.Size = new System.Drawing.Size(11, 13);
			this.labelControlSubtotal.TabIndex = 11;
			this.labelControlSubtotal.Text = "￼";
			// 
			// labelControlMonthlyTotal
			// 
			this.labelControlMonthlyTotal.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelControlMonthlyTotal.Location = new System.Drawing.Point(511, 103);
			this.labelControlMonthlyTotal.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
			this.labelControlMonthlyTotal.Name = "labelControlMonthlyTotal";
			this.labelControlMonthlyTotal.Size = new System.Drawing.Size(11, 13);
			this.labelControlMonthlyTotal.TabIndex = 13;
			this.labelControlMonthlyTotal.Text = "￼";
			// 
			// labelControlTax
			// 
			this.labelControlTax.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelControlTax.Location = new System.Drawing.Point(511, 73);
			this.labelControlTax.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
			this.labelControlTax.Name = "labelControlTax";
			this.labelControlTax.Size = new System.Drawing.Size(11, 13);
			this.labelControlTax.TabIndex = 12;
			this.labelControlTax.Text = "￼";
			// 
			// labelControlPricePerEmployeePerMonthValue
			// 
			this.labelControlPricePerEmployeePerMonthValue.Appearance.BorderColor = System.Drawing.Color.Silver;
			this.labelControlPricePerEmployeePerMonthValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControlPricePerEmployeePerMonthValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlPricePerEmployeePerMonthValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControlPricePerEmployeePerMonthValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControlPricePerEmployeePerMonthValue.Location = new System.Drawing.Point(511, 40);
			this.labelControlPricePerEmployeePerMonthValue.Margin = new System.Windows.Forms.Padding(5);
			this.labelControlPricePerEmployeePerMonthValue.Name = "labelControlPricePerEmployeePerMonthValue";
			this.labelControlPricePerEmployeePerMonthValue.Padding = new System.Windows.Forms.Padding(4);
			this.labelControlPricePerEmployeePerMonthValue.Size = new System.Drawing.Size(114, 20);
			this.labelControlPricePerEmployeePerMonthValue.TabIndex = 10;
			// 
			// layoutControlMain
			// 
			this.layoutControlMain.Controls.Add(this.gridExLatestCredits);
			this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
			this.layoutControlMain.Name = "layoutControlMain";
			this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(597, 236, 525, 350);
			this.layoutControlMain.OptionsView.ShareLookAndFeelWithChildren = false;
			this.layoutControlMain.Root = this.layoutControlGroupMain;
			this.layoutControlMain.Size = new System.Drawing.Size(800, 294);
			this.layoutControlMain.TabIndex = 2;
			this.layoutControlMain.Text = "LayoutControl1";
			// 
			// gridExLatestCredits
			// 
			this.gridExLatestCredits.Location = new System.Drawing.Point(2, 2);
			this.gridExLatestCredits.MainView = this.GridViewEx1;
			this.gridExLatestCredits.Name = "gridExLatestCredits";
			this.gridExLatestCredits.Size = new System.Drawing.Size(796, 290);
			this.gridExLatestCredits.TabIndex = 0;
			this.gridExLatestCredits.UseDefaultCalcColumnBestWidth = false;
			this.gridExLatestCredits.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewEx1});
			this.gridExLatestCredits.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.GridExLatestCredits_CustomUnboundColumnData);
			this.gridExLatestCredits.DataSourceSet += new System.EventHandler(this.GridExLatestCredits_DataSourceSet);
			this.gridExLatestCredits.FocusedRowObjectChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventHandler(this.GridExLatestCredits_FocusedRowObjectChanged);
			this.gridExLatestCredits.Localize += new System.EventHandler(this.GridExLatestCredits_Localize);
			this.gridExLatestCredits.SetColumns += new System.EventHandler(this.GridExLatestCredits_SetColumns);
			this.gridExLatestCredits.SetDataSource += new System.EventHandler<IxdaTor.WinForms.DataSourceEventArgs>(this.GridExLatestCredits_SetDataSource);
			// 
			// GridViewEx1
			// 
			this.GridViewEx1.GridControl = this.gridExLatestCredits;
			this.GridViewEx1.Name = "GridViewEx1";
			// 
			// layoutControlGroupMain
			// 
			this.layoutControlGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroupMain.GroupBordersVisible = false;
			this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemBilling});
			this.layoutControlGroupMain.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupMain.Name = "Root";
			this.layoutControlGroupMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroupMain.Size = new System.Drawing.Size(800, 294);
			this.layoutControlGroupMain.TextVisible = false;
			// 
			// layoutControlItemBilling
			// 
			this.layoutControlItemBilling.Control = this.gridExLatestCredits;
			this.layoutControlItemBilling.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemBilling.Name = "layoutControlItemBilling";
			this.layoutControlItemBilling.Size = new System.Drawing.Size(800, 294);
			this.layoutControlItemBilling.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemBilling.TextVisible = false;
			// 
			// MobileBilling
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.tableLayoutPanelTop);
			this.Name = "MobileBilling";
			this.Size = new System.Drawing.Size(800, 600);
			this.InstructorButtonClick += new System.EventHandler(this.Me_InstructorButtonClicked);
			this.Localize += new System.EventHandler(this.Me_Localize);
			this.Load += new System.EventHandler(this.Me_Load);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.Me_Layout);
			this.Controls.SetChildIndex(this.tableLayoutPanelTop, 0);
			this.Controls.SetChildIndex(this.panelMain, 0);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMain)).EndInit();
			this.splitContainerControlMain.ResumeLayout(false);
			this.splitContainerFirst.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerFirst)).EndInit();
			this.splitContainerFirst.ResumeLayout(false);
			this.splitContainerLast.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerLast)).EndInit();
			this.splitContainerLast.ResumeLayout(false);
			this.panelMain.ResumeLayout(false);
			this.tableLayoutPanelTop.ResumeLayout(false);
			this.tableLayoutPanelTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
			this.layoutControlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridExLatestCredits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GridViewEx1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBilling)).EndInit();
			this.ResumeLayout(false);

		}
	}
}

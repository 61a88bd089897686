/*
 * Fills in the invoice report's label text just before each label prints. Voucher-level labels
 * read the report's current ComprobanteEx row, while the quantity, unit value and amount labels
 * read the current ComprobanteConcepto row of the Conceptos detail band. Numbers and dates are
 * formatted with LocalBase.MXCultureInfo, SAT codes for payment and tax are turned into readable
 * text, and the long seal and chain strings are rewritten in place.
 */
using System;
using System.Drawing.Printing;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.WinForms.CFDI33 {
	public partial class InvoiceReport: DevExpress.XtraReports.UI.XtraReport {
		public InvoiceReport() { this.InitializeComponent(); }
		/// <summary>
		/// Adds this report to the container before the layout is built; a null container throws.
		/// </summary>
		public InvoiceReport(System.ComponentModel.IContainer container) {
			if(container == null) throw new ArgumentNullException(nameof(container));
			container.Add(this);
			this.InitializeComponent();
		}

		/// <summary>
		/// Reads the row that detailReportBandConceptos is printing, so it is only meaningful
		/// inside handlers of controls in that band.
		/// </summary>
		ComprobanteConcepto CurrentConcept => (ComprobanteConcepto)detailReportBandConceptos.GetCurrentRow();
		ComprobanteEx CurrentVoucher => (ComprobanteEx)this.GetCurrentRow();

		/// <summary>
		/// Read once per type and written over the "$" placeholders of all five currency labels in
		/// InvoiceReport_BeforePrint.
		/// </summary>
		static string MXNCurrencySymbol { get; } = LocalBase.MXCultureInfo.NumberFormat.CurrencySymbol;
		/// <summary>
		/// Maps payment-form codes "01" to "06" to names; any other code, null included, gives "?".
		/// </summary>
		string GetPaymentWayName(string invoicePaymentWay) {
			switch(invoicePaymentWay) {
				case "01": return "Efectivo";
				case "02": return "Cheque nominativo";
				case "03": return "Transferencia electrónica de fondos";
				case "04": return "Tarjeta de crédito";
				case "05": return "Monedero electrónico";
				case "06": return "Dinero electrónico";
				default: return "?";
			}
		}
		void InvoiceReport_BeforePrint(object sender, PrintEventArgs e) {
			foreach(var label in
				new[] { this.xrLabelCurrency0, this.xrLabelCurrency1, this.xrLabelCurrency2, this.xrLabelCurrency3, this.xrLabelCurrency4 })
				label.Text = MXNCurrencySymbol;
		}
		/// <summary>
		/// Spaces become no-break spaces (U+00A0) and hyphens become U+2015; each caller passes the
		/// label's bound text and writes the result back.
		/// </summary>
		string ReplaceLineBreakers(string @string) => @string.ReplaceEx(" ", "\u00A0").ReplaceEx("-", "―");
		void XrLabelCadenaOriginal_BeforePrint(object sender, PrintEventArgs e) { this.xrLabelCadenaOriginal.Text = this.ReplaceLineBreakers(this.xrLabelCadenaOriginal.Text); }
		/// <summary>
		/// "N0" shows no decimals and uses that culture's group separator.
		/// </summary>
		void XrLabelCantidad_BeforePrint(object sender, PrintEventArgs e) { this.xrLabelCantidad.Text = this.CurrentConcept.Cantidad.ToString("N0", LocalBase.MXCultureInfo); }
		/// <summary>
		/// Code "002" prints as "IVA", others as-is; "P0" multiplies the rate by 100, so 0.16 shows
		/// as 16 with the culture's percent sign.
		/// </summary>
		void XrLabelComprobanteImpuestosTraslado_BeforePrint(object sender, PrintEventArgs e) { this.xrLabelComprobanteImpuestosTraslado_.Text = (this.CurrentVoucher.ComprobanteImpuestosTraslado.Impuesto == "002" ? "IVA" : this.CurrentVoucher.ComprobanteImpuestosTraslado.Impuesto) + " " + this.CurrentVoucher.ComprobanteImpuestosTraslado.TasaOCuota.ToString("P0", LocalBase.MXCultureInfo); }
		void XrLabelComprobanteImpuestosTrasladoImporte_BeforePrint(object sender, PrintEventArgs e) { this.xrLabelComprobanteImpuestosTrasladoImporte.Text = this.CurrentVoucher.ComprobanteImpuestosTraslado.Importe.ToString("N2", LocalBase.MXCultureInfo); }
		/// <summary>
		/// "s" is the sortable pattern, e.g. "2017-05-03T14:30:00", whatever the culture.
		/// </summary>
		void XrLabelFecha_BeforePrint(object sender, PrintEventArgs e) { this.xrLabelFecha.Text = this.CurrentVoucher.Fecha.ToString("s", LocalBase.MXCultureInfo); }
		void XrLabelFechaTimbrado_BeforePrint(object sender, PrintEventArgs e) { this.xrLabelFechaTimbrado.Text = this.CurrentVoucher.TimbreFiscalDigital.FechaTimbrado.ToString("s", LocalBase.MXCultureInfo); }
		void XrLabelImporte_BeforePrint(object sender, PrintEventArgs e) { this.xrLabelImporte.Text = this.CurrentConcept.Importe.ToString("N2", LocalBase.MXCultureInfo); }
		/// <summary>
		/// Only "PUE" is spelled out; e.g. "01" and "PUE" give "Efectivo - Pago en una sola
		/// exhibición".
		/// </summary>
		void XrLabelPayment_BeforePrint(object sender, PrintEventArgs e) { this.xrLabelPayment.Text = this.GetPaymentWayName(this.CurrentVoucher.FormaPago) + " - " + (this.CurrentVoucher.MetodoPago == "PUE" ? "Pago en una sola exhibición" : this.CurrentVoucher.MetodoPago); }
		void XrLabelSello_BeforePrint(object sender, PrintEventArgs e) { this.xrLabelSello.Text = this.ReplaceLineBreakers(this.xrLabelSello.Text); }
		void XrLabelSelloSat_BeforePrint(object sender, PrintEventArgs e) { this.xrLabelSelloSat.Text = this.ReplaceLineBreakers(this.xrLabelSelloSat.Text); }
		void XrLabelSubTotal_BeforePrint(object sender, PrintEventArgs e) { this.xrLabelSubTotal.Text = this.CurrentVoucher.SubTotal.ToString("N2", LocalBase.MXCultureInfo); }
		void XrLabelTotal_BeforePrint(object sender, PrintEventArgs e) { this.xrLabelTotal.Text = this.CurrentVoucher.Total.ToString("N2", LocalBase.MXCultureInfo); }
		void XrLabelValorUnitario_BeforePrint(object sender, PrintEventArgs e) { this.xrLabelValorUnitario.Text = this.CurrentConcept.ValorUnitario.ToString("N2", LocalBase.MXCultureInfo); }
	}
}

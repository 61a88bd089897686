/*
 * Gives XmlSerializer the shape of a CFDI 3.3 invoice. The root and its child types bind the
 * attributes and elements of the cfd/3 namespace, except the stamp, which Complemento reads from
 * its own namespace. Only members declared here are filled: the serializer skips other attributes
 * and elements, and an absent child element leaves its property null. The XmlIgnore properties
 * derive report values from what was read: the first transferred tax, the stamp's original chain
 * and the QR text. In the chain, null stamp fields join as empty strings, and FechaTimbrado is
 * written in the sortable pattern, to the second and without a zone.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

namespace IxdaTor.TimeAndAttendance.WinForms.CFDI33 {
	/// <summary>
	/// The invoice as the XML of the CFDI 3.3 schema carries it (root "Comprobante"), read with XmlSerializer,
	/// plus the values the report prints that the XML holds only indirectly.
	/// </summary>
	[XmlRoot("Comprobante", Namespace = Namespace)]
	[XmlType(Namespace = Namespace)]
	public class ComprobanteEx {
		/// <summary>
		/// The root must be in this namespace; a Comprobante in another namespace makes Deserialize
		/// throw instead of reading it.
		/// </summary>
		public const string Namespace = "http://www.sat.gob.mx/cfd/3";

		[XmlAttribute] public string Version { get; set; }
		[XmlAttribute] public string Serie { get; set; }
		[XmlAttribute] public string Folio { get; set; }
		[XmlAttribute] public DateTime Fecha { get; set; }
		[XmlAttribute] public string Sello { get; set; }
		[XmlAttribute] public string FormaPago { get; set; }
		[XmlAttribute] public string NoCertificado { get; set; }
		/// <summary>
		/// Decimals are parsed in the XML format, independent of the machine's culture, so
		/// "1160.00" reads as 1160.00 even where a comma is the decimal separator.
		/// </summary>
		[XmlAttribute] public decimal SubTotal { get; set; }
		[XmlAttribute] public string Moneda { get; set; }
		[XmlAttribute] public decimal Total { get; set; }
		[XmlAttribute] public string MetodoPago { get; set; }
		[XmlAttribute] public string LugarExpedicion { get; set; }
		/// <summary>
		/// Null when the Emisor element is absent; QRCodeData then leaves re= empty.
		/// </summary>
		public ComprobanteEmisor Emisor { get; set; }
		public ComprobanteReceptor Receptor { get; set; }
		[XmlArrayItem("Concepto")] public ComprobanteConcepto[] Conceptos { get; set; }
		public ComprobanteImpuestos Impuestos { get; set; }
		public ComprobanteComplemento Complemento { get; set; }

		[XmlIgnore] public TimbreFiscalDigital TimbreFiscalDigital => Complemento?.TimbreFiscalDigital;
		/// <summary>
		/// Only the first Traslado in document order. Null when Impuestos, its Traslados wrapper or
		/// every item is missing.
		/// </summary>
		[XmlIgnore] public ComprobanteImpuestosTraslado ComprobanteImpuestosTraslado => Impuestos?.Traslados?.FirstOrDefault();
		/// <summary>
		/// The original chain of the SAT's certification: ||Version|UUID|FechaTimbrado|RfcProvCertif|SelloCFD|NoCertificadoSAT||.
		/// </summary>
		[XmlIgnore] public string CadenaOriginalDelTimbreFiscalDigital => TimbreFiscalDigital == null ? null :
			"||" + string.Join("|", new[] { TimbreFiscalDigital.Version, TimbreFiscalDigital.UUID, TimbreFiscalDigital.FechaTimbrado.ToString("s", CultureInfo.InvariantCulture),
				TimbreFiscalDigital.RfcProvCertif, TimbreFiscalDigital.SelloCFD, TimbreFiscalDigital.NoCertificadoSAT }) + "||";
		/// <summary>
		/// The SAT's verification address of the invoice; the seal enters with its last eight characters.
		/// </summary>
		[XmlIgnore] public string QRCodeData => "https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx?id=" + TimbreFiscalDigital?.UUID +
			"&re=" + Emisor?.Rfc + "&rr=" + Receptor?.Rfc + "&tt=" + Total.ToString("0.######", CultureInfo.InvariantCulture) +
			"&fe=" + (Sello == null || Sello.Length < 8 ? Sello : Sello.Substring(Sello.Length - 8));
	}

	[XmlType(Namespace = ComprobanteEx.Namespace)]
	public class ComprobanteEmisor {
		/// <summary>
		/// Feeds the re= parameter of QRCodeData.
		/// </summary>
		[XmlAttribute] public string Rfc { get; set; }
		[XmlAttribute] public string Nombre { get; set; }
		[XmlAttribute] public string RegimenFiscal { get; set; }
	}

	[XmlType(Namespace = ComprobanteEx.Namespace)]
	public class ComprobanteReceptor {
		[XmlAttribute] public string Rfc { get; set; }
		[XmlAttribute] public string Nombre { get; set; }
		[XmlAttribute] public string UsoCFDI { get; set; }
	}

	[XmlType(Namespace = ComprobanteEx.Namespace)]
	public class ComprobanteConcepto {
		[XmlAttribute] public string ClaveProdServ { get; set; }
		[XmlAttribute] public decimal Cantidad { get; set; }
		[XmlAttribute] public string ClaveUnidad { get; set; }
		[XmlAttribute] public string Descripcion { get; set; }
		[XmlAttribute] public decimal ValorUnitario { get; set; }
		[XmlAttribute] public decimal Importe { get; set; }
	}

	[XmlType(Namespace = ComprobanteEx.Namespace)]
	public class ComprobanteImpuestos {
		[XmlAttribute] public decimal TotalImpuestosTrasladados { get; set; }
		/// <summary>
		/// Read from a Traslados wrapper holding Traslado elements; without the wrapper the array
		/// stays null.
		/// </summary>
		[XmlArrayItem("Traslado")] public ComprobanteImpuestosTraslado[] Traslados { get; set; }
	}

	[XmlType(Namespace = ComprobanteEx.Namespace)]
	public class ComprobanteImpuestosTraslado {
		[XmlAttribute] public string Impuesto { get; set; }
		[XmlAttribute] public string TipoFactor { get; set; }
		[XmlAttribute] public decimal TasaOCuota { get; set; }
		[XmlAttribute] public decimal Importe { get; set; }
	}

	[XmlType(Namespace = ComprobanteEx.Namespace)]
	public class ComprobanteComplemento {
		/// <summary>
		/// The stamp element belongs to the stamp's namespace, not to cfd/3. Without this Namespace
		/// it would not match and the property would stay null.
		/// </summary>
		[XmlElement(Namespace = TimbreFiscalDigital.Namespace)] public TimbreFiscalDigital TimbreFiscalDigital { get; set; }
	}

	/// <summary>
	/// The SAT's stamp, in the invoice's Complemento.
	/// </summary>
	[XmlType(Namespace = Namespace)]
	public class TimbreFiscalDigital {
		public const string Namespace = "http://www.sat.gob.mx/TimbreFiscalDigital";

		[XmlAttribute] public string Version { get; set; }
		[XmlAttribute] public string UUID { get; set; }
		[XmlAttribute] public DateTime FechaTimbrado { get; set; }
		[XmlAttribute] public string RfcProvCertif { get; set; }
		[XmlAttribute] public string SelloCFD { get; set; }
		[XmlAttribute] public string NoCertificadoSAT { get; set; }
		/// <summary>
		/// Read, but not part of CadenaOriginalDelTimbreFiscalDigital.
		/// </summary>
		[XmlAttribute] public string SelloSAT { get; set; }
	}
}

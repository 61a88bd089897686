namespace IxdaTor.TimeAndAttendance.WinForms.CFDI33
{
    partial class InvoiceReport
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraPrinting.BarCode.QRCodeGenerator qrCodeGenerator1 = new DevExpress.XtraPrinting.BarCode.QRCodeGenerator();
            this.topMarginBand = new DevExpress.XtraReports.UI.TopMarginBand();
            this.detailBand = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLabelTimbreFiscalDigitalUUID = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabelReceptorNombre = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelReceptorRFC = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelReceptor = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabelFecha_ = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelFolio_ = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEmisorRegimenFiscal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEmisorRegimenFiscal_ = new DevExpress.XtraReports.UI.XRLabel();
            this.xrEmisorRFC = new DevExpress.XtraReports.UI.XRLabel();
            this.xrEmisorRFC_ = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelFecha = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelLugarExpedicion = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelLugarExpedicion_ = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTimbreFiscalDigitalNoCertificadoSAT = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTimbreFiscalDigitalNoCertificadoSAT_ = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelFolio = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSerie = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSerie_ = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEmisorNombre = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTimbreFiscalDigitalUUID_ = new DevExpress.XtraReports.UI.XRLabel();
            this.bottomMarginBand = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.detailReportBandConceptos = new DevExpress.XtraReports.UI.DetailReportBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLabelClaveUnidad = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelImporte = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelValorUnitario = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDescripcion = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCantidad = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCurrency1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCurrency0 = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrLabelCantidad_ = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelClaveUnidad_ = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDescripcion_ = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelValorUnitario_ = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelImporte_ = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.xrLabelPayment = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine4 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabelLegend = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelFechaTimbrado_ = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelFechaTimbrado = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelNoCertificado = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelNoCertificado_ = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSello_ = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSello = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSelloSAT_ = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSelloSat = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCadenaOriginal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCadenaOriginal_ = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabelCurrency4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCurrency3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCurrency2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelComprobanteImpuestosTrasladoImporte = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelComprobanteImpuestosTraslado_ = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotal_ = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSubTotal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSubTotal_ = new DevExpress.XtraReports.UI.XRLabel();
            this.xrBarCodeQRCode = new DevExpress.XtraReports.UI.XRBarCode();
            this.objectDataSource = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objectDataSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // topMarginBand
            // 
            this.topMarginBand.HeightF = 100F;
            this.topMarginBand.Name = "topMarginBand";
            // 
            // detailBand
            // 
            this.detailBand.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelTimbreFiscalDigitalUUID,
            this.xrLine2,
            this.xrLabelReceptorNombre,
            this.xrLabelReceptorRFC,
            this.xrLabelReceptor,
            this.xrLine1,
            this.xrLabelFecha_,
            this.xrLabelFolio_,
            this.xrLabelEmisorRegimenFiscal,
            this.xrLabelEmisorRegimenFiscal_,
            this.xrEmisorRFC,
            this.xrEmisorRFC_,
            this.xrLabelFecha,
            this.xrLabelLugarExpedicion,
            this.xrLabelLugarExpedicion_,
            this.xrLabelTimbreFiscalDigitalNoCertificadoSAT,
            this.xrLabelTimbreFiscalDigitalNoCertificadoSAT_,
            this.xrLabelFolio,
            this.xrLabelSerie,
            this.xrLabelSerie_,
            this.xrLabelEmisorNombre,
            this.xrLabelTimbreFiscalDigitalUUID_});
            this.detailBand.HeightF = 206F;
            this.detailBand.Name = "detailBand";
            // 
            // xrLabelTimbreFiscalDigitalUUID
            // 
            this.xrLabelTimbreFiscalDigitalUUID.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "TimbreFiscalDigital.UUID")});
            this.xrLabelTimbreFiscalDigitalUUID.LocationFloat = new DevExpress.Utils.PointFloat(340.0015F, 60.00004F);
            this.xrLabelTimbreFiscalDigitalUUID.Name = "xrLabelTimbreFiscalDigitalUUID";
            this.xrLabelTimbreFiscalDigitalUUID.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelTimbreFiscalDigitalUUID.SizeF = new System.Drawing.SizeF(309.9994F, 20F);
            this.xrLabelTimbreFiscalDigitalUUID.StylePriority.UsePadding = false;
            this.xrLabelTimbreFiscalDigitalUUID.Text = "xrLabelTimbreFiscalDigitalUUID";
            // 
            // xrLine2
            // 
            this.xrLine2.ForeColor = System.Drawing.Color.SteelBlue;
            this.xrLine2.LineWidth = 2;
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 183F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new System.Drawing.SizeF(650F, 23F);
            this.xrLine2.StylePriority.UseBorderWidth = false;
            this.xrLine2.StylePriority.UseForeColor = false;
            // 
            // xrLabelReceptorNombre
            // 
            this.xrLabelReceptorNombre.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Receptor.Nombre")});
            this.xrLabelReceptorNombre.LocationFloat = new DevExpress.Utils.PointFloat(150.0007F, 163F);
            this.xrLabelReceptorNombre.Name = "xrLabelReceptorNombre";
            this.xrLabelReceptorNombre.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelReceptorNombre.SizeF = new System.Drawing.SizeF(500F, 20F);
            this.xrLabelReceptorNombre.Text = "xrLabelReceptorNombre";
            // 
            // xrLabelReceptorRFC
            // 
            this.xrLabelReceptorRFC.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Receptor.Rfc")});
            this.xrLabelReceptorRFC.LocationFloat = new DevExpress.Utils.PointFloat(0.0007470449F, 163F);
            this.xrLabelReceptorRFC.Name = "xrLabelReceptorRFC";
            this.xrLabelReceptorRFC.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelReceptorRFC.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabelReceptorRFC.StylePriority.UsePadding = false;
            this.xrLabelReceptorRFC.Text = "xrLabelReceptorRFC";
            // 
            // xrLabelReceptor
            // 
            this.xrLabelReceptor.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelReceptor.LocationFloat = new DevExpress.Utils.PointFloat(0.0007470449F, 143F);
            this.xrLabelReceptor.Name = "xrLabelReceptor";
            this.xrLabelReceptor.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelReceptor.SizeF = new System.Drawing.SizeF(649.9987F, 20F);
            this.xrLabelReceptor.StylePriority.UseFont = false;
            this.xrLabelReceptor.Text = "Receptor";
            // 
            // xrLine1
            // 
            this.xrLine1.ForeColor = System.Drawing.Color.SteelBlue;
            this.xrLine1.LineWidth = 2;
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(0.0007470449F, 120F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new System.Drawing.SizeF(650F, 23F);
            this.xrLine1.StylePriority.UseBorderWidth = false;
            this.xrLine1.StylePriority.UseForeColor = false;
            // 
            // xrLabelFecha_
            // 
            this.xrLabelFecha_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelFecha_.LocationFloat = new DevExpress.Utils.PointFloat(504.9993F, 0F);
            this.xrLabelFecha_.Name = "xrLabelFecha_";
            this.xrLabelFecha_.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelFecha_.SizeF = new System.Drawing.SizeF(145F, 20F);
            this.xrLabelFecha_.StylePriority.UseFont = false;
            this.xrLabelFecha_.StylePriority.UsePadding = false;
            this.xrLabelFecha_.Text = "Fecha y hora";
            // 
            // xrLabelFolio_
            // 
            this.xrLabelFolio_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelFolio_.LocationFloat = new DevExpress.Utils.PointFloat(394.9992F, 0F);
            this.xrLabelFolio_.Name = "xrLabelFolio_";
            this.xrLabelFolio_.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelFolio_.SizeF = new System.Drawing.SizeF(55F, 20F);
            this.xrLabelFolio_.StylePriority.UseFont = false;
            this.xrLabelFolio_.StylePriority.UsePadding = false;
            this.xrLabelFolio_.Text = "Folio";
            // 
            // xrLabelEmisorRegimenFiscal
            // 
            this.xrLabelEmisorRegimenFiscal.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Emisor.RegimenFiscal")});
            this.xrLabelEmisorRegimenFiscal.LocationFloat = new DevExpress.Utils.PointFloat(150F, 100F);
            this.xrLabelEmisorRegimenFiscal.Name = "xrLabelEmisorRegimenFiscal";
            this.xrLabelEmisorRegimenFiscal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEmisorRegimenFiscal.SizeF = new System.Drawing.SizeF(175F, 20F);
            this.xrLabelEmisorRegimenFiscal.StylePriority.UsePadding = false;
            // 
            // xrLabelEmisorRegimenFiscal_
            // 
            this.xrLabelEmisorRegimenFiscal_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelEmisorRegimenFiscal_.LocationFloat = new DevExpress.Utils.PointFloat(150F, 80.00005F);
            this.xrLabelEmisorRegimenFiscal_.Name = "xrLabelEmisorRegimenFiscal_";
            this.xrLabelEmisorRegimenFiscal_.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEmisorRegimenFiscal_.SizeF = new System.Drawing.SizeF(175F, 20F);
            this.xrLabelEmisorRegimenFiscal_.StylePriority.UseFont = false;
            this.xrLabelEmisorRegimenFiscal_.Text = "Régimen fiscal";
            // 
            // xrEmisorRFC
            // 
            this.xrEmisorRFC.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Emisor.Rfc")});
            this.xrEmisorRFC.LocationFloat = new DevExpress.Utils.PointFloat(0F, 100F);
            this.xrEmisorRFC.Name = "xrEmisorRFC";
            this.xrEmisorRFC.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrEmisorRFC.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrEmisorRFC.StylePriority.UsePadding = false;
            // 
            // xrEmisorRFC_
            // 
            this.xrEmisorRFC_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrEmisorRFC_.LocationFloat = new DevExpress.Utils.PointFloat(0F, 80.00002F);
            this.xrEmisorRFC_.Name = "xrEmisorRFC_";
            this.xrEmisorRFC_.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrEmisorRFC_.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrEmisorRFC_.StylePriority.UseFont = false;
            this.xrEmisorRFC_.Text = "RFC";
            // 
            // xrLabelFecha
            // 
            this.xrLabelFecha.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Fecha")});
            this.xrLabelFecha.LocationFloat = new DevExpress.Utils.PointFloat(504.9993F, 20.00001F);
            this.xrLabelFecha.Name = "xrLabelFecha";
            this.xrLabelFecha.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelFecha.SizeF = new System.Drawing.SizeF(144.9999F, 20F);
            this.xrLabelFecha.StylePriority.UsePadding = false;
            this.xrLabelFecha.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.XrLabelFecha_BeforePrint);
            // 
            // xrLabelLugarExpedicion
            // 
            this.xrLabelLugarExpedicion.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "LugarExpedicion")});
            this.xrLabelLugarExpedicion.LocationFloat = new DevExpress.Utils.PointFloat(449.9993F, 20.00001F);
            this.xrLabelLugarExpedicion.Name = "xrLabelLugarExpedicion";
            this.xrLabelLugarExpedicion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelLugarExpedicion.SizeF = new System.Drawing.SizeF(54.99997F, 20F);
            this.xrLabelLugarExpedicion.StylePriority.UsePadding = false;
            // 
            // xrLabelLugarExpedicion_
            // 
            this.xrLabelLugarExpedicion_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelLugarExpedicion_.LocationFloat = new DevExpress.Utils.PointFloat(449.9993F, 0F);
            this.xrLabelLugarExpedicion_.Name = "xrLabelLugarExpedicion_";
            this.xrLabelLugarExpedicion_.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelLugarExpedicion_.SizeF = new System.Drawing.SizeF(55F, 20F);
            this.xrLabelLugarExpedicion_.StylePriority.UseFont = false;
            this.xrLabelLugarExpedicion_.StylePriority.UsePadding = false;
            this.xrLabelLugarExpedicion_.Text = "Lugar";
            // 
            // xrLabelTimbreFiscalDigitalNoCertificadoSAT
            // 
            this.xrLabelTimbreFiscalDigitalNoCertificadoSAT.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "NoCertificado")});
            this.xrLabelTimbreFiscalDigitalNoCertificadoSAT.LocationFloat = new DevExpress.Utils.PointFloat(339.9999F, 100.0001F);
            this.xrLabelTimbreFiscalDigitalNoCertificadoSAT.Name = "xrLabelTimbreFiscalDigitalNoCertificadoSAT";
            this.xrLabelTimbreFiscalDigitalNoCertificadoSAT.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTimbreFiscalDigitalNoCertificadoSAT.SizeF = new System.Drawing.SizeF(309.9993F, 20F);
            this.xrLabelTimbreFiscalDigitalNoCertificadoSAT.StylePriority.UsePadding = false;
            // 
            // xrLabelTimbreFiscalDigitalNoCertificadoSAT_
            // 
            this.xrLabelTimbreFiscalDigitalNoCertificadoSAT_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelTimbreFiscalDigitalNoCertificadoSAT_.LocationFloat = new DevExpress.Utils.PointFloat(339.9994F, 80.00005F);
            this.xrLabelTimbreFiscalDigitalNoCertificadoSAT_.Name = "xrLabelTimbreFiscalDigitalNoCertificadoSAT_";
            this.xrLabelTimbreFiscalDigitalNoCertificadoSAT_.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTimbreFiscalDigitalNoCertificadoSAT_.SizeF = new System.Drawing.SizeF(309.9994F, 20F);
            this.xrLabelTimbreFiscalDigitalNoCertificadoSAT_.StylePriority.UseFont = false;
            this.xrLabelTimbreFiscalDigitalNoCertificadoSAT_.Text = "No. de serie del certificado del CSD";
            // 
            // xrLabelFolio
            // 
            this.xrLabelFolio.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Folio")});
            this.xrLabelFolio.LocationFloat = new DevExpress.Utils.PointFloat(394.9992F, 20.00001F);
            this.xrLabelFolio.Name = "xrLabelFolio";
            this.xrLabelFolio.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelFolio.SizeF = new System.Drawing.SizeF(55F, 20F);
            this.xrLabelFolio.StylePriority.UsePadding = false;
            // 
            // xrLabelSerie
            // 
            this.xrLabelSerie.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Serie")});
            this.xrLabelSerie.LocationFloat = new DevExpress.Utils.PointFloat(339.9992F, 20.00001F);
            this.xrLabelSerie.Name = "xrLabelSerie";
            this.xrLabelSerie.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelSerie.SizeF = new System.Drawing.SizeF(55F, 20F);
            this.xrLabelSerie.StylePriority.UsePadding = false;
            // 
            // xrLabelSerie_
            // 
            this.xrLabelSerie_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelSerie_.LocationFloat = new DevExpress.Utils.PointFloat(339.9992F, 0F);
            this.xrLabelSerie_.Name = "xrLabelSerie_";
            this.xrLabelSerie_.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelSerie_.SizeF = new System.Drawing.SizeF(55F, 20F);
            this.xrLabelSerie_.StylePriority.UseFont = false;
            this.xrLabelSerie_.StylePriority.UsePadding = false;
            this.xrLabelSerie_.Text = "Serie";
            // 
            // xrLabelEmisorNombre
            // 
            this.xrLabelEmisorNombre.BackColor = System.Drawing.Color.SteelBlue;
            this.xrLabelEmisorNombre.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Emisor.Nombre")});
            this.xrLabelEmisorNombre.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelEmisorNombre.ForeColor = System.Drawing.Color.White;
            this.xrLabelEmisorNombre.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabelEmisorNombre.Name = "xrLabelEmisorNombre";
            this.xrLabelEmisorNombre.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelEmisorNombre.SizeF = new System.Drawing.SizeF(325F, 60F);
            this.xrLabelEmisorNombre.StylePriority.UseBackColor = false;
            this.xrLabelEmisorNombre.StylePriority.UseFont = false;
            this.xrLabelEmisorNombre.StylePriority.UseForeColor = false;
            this.xrLabelEmisorNombre.StylePriority.UseTextAlignment = false;
            this.xrLabelEmisorNombre.Text = "xrLabelEmisorNombre";
            this.xrLabelEmisorNombre.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelTimbreFiscalDigitalUUID_
            // 
            this.xrLabelTimbreFiscalDigitalUUID_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelTimbreFiscalDigitalUUID_.LocationFloat = new DevExpress.Utils.PointFloat(339.9999F, 40.00003F);
            this.xrLabelTimbreFiscalDigitalUUID_.Name = "xrLabelTimbreFiscalDigitalUUID_";
            this.xrLabelTimbreFiscalDigitalUUID_.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTimbreFiscalDigitalUUID_.SizeF = new System.Drawing.SizeF(309.9995F, 20F);
            this.xrLabelTimbreFiscalDigitalUUID_.StylePriority.UseFont = false;
            this.xrLabelTimbreFiscalDigitalUUID_.Text = "Folio fiscal";
            // 
            // bottomMarginBand
            // 
            this.bottomMarginBand.HeightF = 100F;
            this.bottomMarginBand.Name = "bottomMarginBand";
            // 
            // detailReportBandConceptos
            // 
            this.detailReportBandConceptos.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.ReportHeader,
            this.ReportFooter});
            this.detailReportBandConceptos.DataMember = "Conceptos";
            this.detailReportBandConceptos.DataSource = this.objectDataSource;
            this.detailReportBandConceptos.Level = 0;
            this.detailReportBandConceptos.Name = "detailReportBandConceptos";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelClaveUnidad,
            this.xrLabelImporte,
            this.xrLabelValorUnitario,
            this.xrLabelDescripcion,
            this.xrLabelCantidad,
            this.xrLabelCurrency1,
            this.xrLabelCurrency0});
            this.Detail.HeightF = 20F;
            this.Detail.Name = "Detail";
            // 
            // xrLabelClaveUnidad
            // 
            this.xrLabelClaveUnidad.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Conceptos.ClaveUnidad")});
            this.xrLabelClaveUnidad.LocationFloat = new DevExpress.Utils.PointFloat(75F, 0F);
            this.xrLabelClaveUnidad.Name = "xrLabelClaveUnidad";
            this.xrLabelClaveUnidad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelClaveUnidad.SizeF = new System.Drawing.SizeF(65F, 20F);
            this.xrLabelClaveUnidad.Text = "xrLabelClaveUnidad";
            // 
            // xrLabelImporte
            // 
            this.xrLabelImporte.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Conceptos.Importe")});
            this.xrLabelImporte.LocationFloat = new DevExpress.Utils.PointFloat(575.0003F, 0F);
            this.xrLabelImporte.Name = "xrLabelImporte";
            this.xrLabelImporte.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelImporte.SizeF = new System.Drawing.SizeF(75F, 20F);
            this.xrLabelImporte.StylePriority.UseTextAlignment = false;
            this.xrLabelImporte.Text = "xrLabelImporte";
            this.xrLabelImporte.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrLabelImporte.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.XrLabelImporte_BeforePrint);
            // 
            // xrLabelValorUnitario
            // 
            this.xrLabelValorUnitario.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Conceptos.ValorUnitario")});
            this.xrLabelValorUnitario.LocationFloat = new DevExpress.Utils.PointFloat(459.9997F, 0F);
            this.xrLabelValorUnitario.Name = "xrLabelValorUnitario";
            this.xrLabelValorUnitario.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelValorUnitario.SizeF = new System.Drawing.SizeF(85F, 20F);
            this.xrLabelValorUnitario.StylePriority.UseTextAlignment = false;
            this.xrLabelValorUnitario.Text = "xrLabelValorUnitario";
            this.xrLabelValorUnitario.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrLabelValorUnitario.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.XrLabelValorUnitario_BeforePrint);
            // 
            // xrLabelDescripcion
            // 
            this.xrLabelDescripcion.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Conceptos.Descripcion")});
            this.xrLabelDescripcion.LocationFloat = new DevExpress.Utils.PointFloat(140.0001F, 0F);
            this.xrLabelDescripcion.Name = "xrLabelDescripcion";
            this.xrLabelDescripcion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelDescripcion.SizeF = new System.Drawing.SizeF(295F, 20F);
            this.xrLabelDescripcion.Text = "xrLabelDescripcion";
            // 
            // xrLabelCantidad
            // 
            this.xrLabelCantidad.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Conceptos.Cantidad")});
            this.xrLabelCantidad.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabelCantidad.Name = "xrLabelCantidad";
            this.xrLabelCantidad.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelCantidad.SizeF = new System.Drawing.SizeF(65F, 20F);
            this.xrLabelCantidad.StylePriority.UsePadding = false;
            this.xrLabelCantidad.StylePriority.UseTextAlignment = false;
            this.xrLabelCantidad.Text = "xrLabelCantidad";
            this.xrLabelCantidad.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrLabelCantidad.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.XrLabelCantidad_BeforePrint);
            // 
            // xrLabelCurrency1
            // 
            this.xrLabelCurrency1.LocationFloat = new DevExpress.Utils.PointFloat(559.9996F, 0F);
            this.xrLabelCurrency1.Name = "xrLabelCurrency1";
            this.xrLabelCurrency1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelCurrency1.SizeF = new System.Drawing.SizeF(15F, 20F);
            this.xrLabelCurrency1.StylePriority.UseFont = false;
            this.xrLabelCurrency1.StylePriority.UsePadding = false;
            this.xrLabelCurrency1.StylePriority.UseTextAlignment = false;
            this.xrLabelCurrency1.Text = "$";
            this.xrLabelCurrency1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabelCurrency0
            // 
            this.xrLabelCurrency0.LocationFloat = new DevExpress.Utils.PointFloat(444.9997F, 0F);
            this.xrLabelCurrency0.Name = "xrLabelCurrency0";
            this.xrLabelCurrency0.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelCurrency0.SizeF = new System.Drawing.SizeF(15F, 20F);
            this.xrLabelCurrency0.StylePriority.UseFont = false;
            this.xrLabelCurrency0.StylePriority.UsePadding = false;
            this.xrLabelCurrency0.StylePriority.UseTextAlignment = false;
            this.xrLabelCurrency0.Text = "$";
            this.xrLabelCurrency0.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelCantidad_,
            this.xrLabelClaveUnidad_,
            this.xrLabelDescripcion_,
            this.xrLabelValorUnitario_,
            this.xrLabelImporte_});
            this.ReportHeader.HeightF = 20F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // xrLabelCantidad_
            // 
            this.xrLabelCantidad_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelCantidad_.LocationFloat = new DevExpress.Utils.PointFloat(6.357829E-05F, 0F);
            this.xrLabelCantidad_.Name = "xrLabelCantidad_";
            this.xrLabelCantidad_.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelCantidad_.SizeF = new System.Drawing.SizeF(65F, 20F);
            this.xrLabelCantidad_.StylePriority.UseFont = false;
            this.xrLabelCantidad_.StylePriority.UsePadding = false;
            this.xrLabelCantidad_.Text = "Cantidad";
            // 
            // xrLabelClaveUnidad_
            // 
            this.xrLabelClaveUnidad_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelClaveUnidad_.LocationFloat = new DevExpress.Utils.PointFloat(75F, 0F);
            this.xrLabelClaveUnidad_.Name = "xrLabelClaveUnidad_";
            this.xrLabelClaveUnidad_.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelClaveUnidad_.SizeF = new System.Drawing.SizeF(65F, 20F);
            this.xrLabelClaveUnidad_.StylePriority.UseFont = false;
            this.xrLabelClaveUnidad_.StylePriority.UsePadding = false;
            this.xrLabelClaveUnidad_.Text = "Unidad";
            // 
            // xrLabelDescripcion_
            // 
            this.xrLabelDescripcion_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelDescripcion_.LocationFloat = new DevExpress.Utils.PointFloat(140.0001F, 0F);
            this.xrLabelDescripcion_.Name = "xrLabelDescripcion_";
            this.xrLabelDescripcion_.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelDescripcion_.SizeF = new System.Drawing.SizeF(295F, 20F);
            this.xrLabelDescripcion_.StylePriority.UseFont = false;
            this.xrLabelDescripcion_.StylePriority.UsePadding = false;
            this.xrLabelDescripcion_.Text = "Descripción";
            // 
            // xrLabelValorUnitario_
            // 
            this.xrLabelValorUnitario_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelValorUnitario_.LocationFloat = new DevExpress.Utils.PointFloat(444.9997F, 0F);
            this.xrLabelValorUnitario_.Multiline = true;
            this.xrLabelValorUnitario_.Name = "xrLabelValorUnitario_";
            this.xrLabelValorUnitario_.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelValorUnitario_.SizeF = new System.Drawing.SizeF(100F, 20F);
            this.xrLabelValorUnitario_.StylePriority.UseFont = false;
            this.xrLabelValorUnitario_.StylePriority.UsePadding = false;
            this.xrLabelValorUnitario_.StylePriority.UseTextAlignment = false;
            this.xrLabelValorUnitario_.Text = "Valor unitario\r\n";
            this.xrLabelValorUnitario_.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabelImporte_
            // 
            this.xrLabelImporte_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelImporte_.LocationFloat = new DevExpress.Utils.PointFloat(559.9997F, 0F);
            this.xrLabelImporte_.Name = "xrLabelImporte_";
            this.xrLabelImporte_.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelImporte_.SizeF = new System.Drawing.SizeF(90F, 20F);
            this.xrLabelImporte_.StylePriority.UseFont = false;
            this.xrLabelImporte_.StylePriority.UsePadding = false;
            this.xrLabelImporte_.StylePriority.UseTextAlignment = false;
            this.xrLabelImporte_.Text = "Importe";
            this.xrLabelImporte_.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelPayment,
            this.xrLine4,
            this.xrLabelLegend,
            this.xrLabelFechaTimbrado_,
            this.xrLabelFechaTimbrado,
            this.xrLabelNoCertificado,
            this.xrLabelNoCertificado_,
            this.xrLabelSello_,
            this.xrLabelSello,
            this.xrLabelSelloSAT_,
            this.xrLabelSelloSat,
            this.xrLabelCadenaOriginal,
            this.xrLabelCadenaOriginal_,
            this.xrLine3,
            this.xrLabelCurrency4,
            this.xrLabelCurrency3,
            this.xrLabelCurrency2,
            this.xrLabelComprobanteImpuestosTrasladoImporte,
            this.xrLabelComprobanteImpuestosTraslado_,
            this.xrLabelTotal_,
            this.xrLabelTotal,
            this.xrLabelSubTotal,
            this.xrLabelSubTotal_,
            this.xrBarCodeQRCode});
            this.ReportFooter.HeightF = 412.0001F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // xrLabelPayment
            // 
            this.xrLabelPayment.LocationFloat = new DevExpress.Utils.PointFloat(0.0009218852F, 40.00003F);
            this.xrLabelPayment.Name = "xrLabelPayment";
            this.xrLabelPayment.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelPayment.SizeF = new System.Drawing.SizeF(434.9992F, 20F);
            this.xrLabelPayment.StylePriority.UseFont = false;
            this.xrLabelPayment.StylePriority.UsePadding = false;
            this.xrLabelPayment.StylePriority.UseTextAlignment = false;
            this.xrLabelPayment.Text = "￼";
            this.xrLabelPayment.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.XrLabelPayment_BeforePrint);
            // 
            // xrLine4
            // 
            this.xrLine4.ForeColor = System.Drawing.Color.SteelBlue;
            this.xrLine4.LineWidth = 2;
            this.xrLine4.LocationFloat = new DevExpress.Utils.PointFloat(0.0009218852F, 369.0001F);
            this.xrLine4.Name = "xrLine4";
            this.xrLine4.SizeF = new System.Drawing.SizeF(650F, 23F);
            this.xrLine4.StylePriority.UseBorderWidth = false;
            this.xrLine4.StylePriority.UseForeColor = false;
            // 
            // xrLabelLegend
            // 
            this.xrLabelLegend.LocationFloat = new DevExpress.Utils.PointFloat(0.0009218852F, 392.0001F);
            this.xrLabelLegend.Name = "xrLabelLegend";
            this.xrLabelLegend.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelLegend.SizeF = new System.Drawing.SizeF(650F, 20F);
            this.xrLabelLegend.StylePriority.UseTextAlignment = false;
            this.xrLabelLegend.Text = "Este documento es una representación impresa de un CFDI";
            this.xrLabelLegend.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabelFechaTimbrado_
            // 
            this.xrLabelFechaTimbrado_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelFechaTimbrado_.LocationFloat = new DevExpress.Utils.PointFloat(209.9988F, 243.0004F);
            this.xrLabelFechaTimbrado_.Name = "xrLabelFechaTimbrado_";
            this.xrLabelFechaTimbrado_.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelFechaTimbrado_.SizeF = new System.Drawing.SizeF(440F, 20F);
            this.xrLabelFechaTimbrado_.StylePriority.UseFont = false;
            this.xrLabelFechaTimbrado_.Text = "Fecha y hora de certificación";
            // 
            // xrLabelFechaTimbrado
            // 
            this.xrLabelFechaTimbrado.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "TimbreFiscalDigital.FechaTimbrado")});
            this.xrLabelFechaTimbrado.LocationFloat = new DevExpress.Utils.PointFloat(210F, 263F);
            this.xrLabelFechaTimbrado.Multiline = true;
            this.xrLabelFechaTimbrado.Name = "xrLabelFechaTimbrado";
            this.xrLabelFechaTimbrado.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelFechaTimbrado.SizeF = new System.Drawing.SizeF(440F, 20F);
            this.xrLabelFechaTimbrado.StylePriority.UsePadding = false;
            this.xrLabelFechaTimbrado.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.XrLabelFechaTimbrado_BeforePrint);
            // 
            // xrLabelNoCertificado
            // 
            this.xrLabelNoCertificado.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "TimbreFiscalDigital.NoCertificadoSAT")});
            this.xrLabelNoCertificado.LocationFloat = new DevExpress.Utils.PointFloat(209.9987F, 223.0003F);
            this.xrLabelNoCertificado.Multiline = true;
            this.xrLabelNoCertificado.Name = "xrLabelNoCertificado";
            this.xrLabelNoCertificado.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelNoCertificado.SizeF = new System.Drawing.SizeF(440F, 20F);
            this.xrLabelNoCertificado.StylePriority.UsePadding = false;
            // 
            // xrLabelNoCertificado_
            // 
            this.xrLabelNoCertificado_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelNoCertificado_.LocationFloat = new DevExpress.Utils.PointFloat(209.9987F, 203.0003F);
            this.xrLabelNoCertificado_.Name = "xrLabelNoCertificado_";
            this.xrLabelNoCertificado_.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelNoCertificado_.SizeF = new System.Drawing.SizeF(440.0022F, 20F);
            this.xrLabelNoCertificado_.StylePriority.UseFont = false;
            this.xrLabelNoCertificado_.Text = "No. de serie del certificado del SAT";
            // 
            // xrLabelSello_
            // 
            this.xrLabelSello_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelSello_.LocationFloat = new DevExpress.Utils.PointFloat(209.9988F, 163.0003F);
            this.xrLabelSello_.Name = "xrLabelSello_";
            this.xrLabelSello_.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelSello_.SizeF = new System.Drawing.SizeF(440F, 20F);
            this.xrLabelSello_.StylePriority.UseFont = false;
            this.xrLabelSello_.Text = "Sello digital del emisor";
            // 
            // xrLabelSello
            // 
            this.xrLabelSello.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Sello")});
            this.xrLabelSello.LocationFloat = new DevExpress.Utils.PointFloat(209.9988F, 183.0003F);
            this.xrLabelSello.Multiline = true;
            this.xrLabelSello.Name = "xrLabelSello";
            this.xrLabelSello.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelSello.SizeF = new System.Drawing.SizeF(440F, 20F);
            this.xrLabelSello.StylePriority.UsePadding = false;
            this.xrLabelSello.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.XrLabelSello_BeforePrint);
            // 
            // xrLabelSelloSAT_
            // 
            this.xrLabelSelloSAT_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelSelloSAT_.LocationFloat = new DevExpress.Utils.PointFloat(0.0007470449F, 123.0003F);
            this.xrLabelSelloSAT_.Name = "xrLabelSelloSAT_";
            this.xrLabelSelloSAT_.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelSelloSAT_.SizeF = new System.Drawing.SizeF(650.0002F, 20F);
            this.xrLabelSelloSAT_.StylePriority.UseFont = false;
            this.xrLabelSelloSAT_.Text = "Sello digital del CFDI";
            // 
            // xrLabelSelloSat
            // 
            this.xrLabelSelloSat.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "TimbreFiscalDigital.SelloSAT")});
            this.xrLabelSelloSat.LocationFloat = new DevExpress.Utils.PointFloat(0.0009059906F, 143.0003F);
            this.xrLabelSelloSat.Multiline = true;
            this.xrLabelSelloSat.Name = "xrLabelSelloSat";
            this.xrLabelSelloSat.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelSelloSat.SizeF = new System.Drawing.SizeF(650F, 20F);
            this.xrLabelSelloSat.StylePriority.UsePadding = false;
            this.xrLabelSelloSat.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.XrLabelSelloSat_BeforePrint);
            // 
            // xrLabelCadenaOriginal
            // 
            this.xrLabelCadenaOriginal.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "CadenaOriginalDelTimbreFiscalDigital")});
            this.xrLabelCadenaOriginal.LocationFloat = new DevExpress.Utils.PointFloat(0.0005880992F, 103.0003F);
            this.xrLabelCadenaOriginal.Multiline = true;
            this.xrLabelCadenaOriginal.Name = "xrLabelCadenaOriginal";
            this.xrLabelCadenaOriginal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelCadenaOriginal.SizeF = new System.Drawing.SizeF(650F, 20F);
            this.xrLabelCadenaOriginal.StylePriority.UsePadding = false;
            this.xrLabelCadenaOriginal.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.XrLabelCadenaOriginal_BeforePrint);
            // 
            // xrLabelCadenaOriginal_
            // 
            this.xrLabelCadenaOriginal_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelCadenaOriginal_.LocationFloat = new DevExpress.Utils.PointFloat(0.0002702077F, 83.00011F);
            this.xrLabelCadenaOriginal_.Name = "xrLabelCadenaOriginal_";
            this.xrLabelCadenaOriginal_.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelCadenaOriginal_.SizeF = new System.Drawing.SizeF(650.0002F, 20F);
            this.xrLabelCadenaOriginal_.StylePriority.UseFont = false;
            this.xrLabelCadenaOriginal_.Text = "Cadena original del complemento de certificación digital del SAT";
            // 
            // xrLine3
            // 
            this.xrLine3.ForeColor = System.Drawing.Color.SteelBlue;
            this.xrLine3.LineWidth = 2;
            this.xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 60.00004F);
            this.xrLine3.Name = "xrLine3";
            this.xrLine3.SizeF = new System.Drawing.SizeF(650F, 23F);
            this.xrLine3.StylePriority.UseBorderWidth = false;
            this.xrLine3.StylePriority.UseForeColor = false;
            // 
            // xrLabelCurrency4
            // 
            this.xrLabelCurrency4.LocationFloat = new DevExpress.Utils.PointFloat(559.9993F, 40.00003F);
            this.xrLabelCurrency4.Name = "xrLabelCurrency4";
            this.xrLabelCurrency4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelCurrency4.SizeF = new System.Drawing.SizeF(15F, 20F);
            this.xrLabelCurrency4.StylePriority.UseFont = false;
            this.xrLabelCurrency4.StylePriority.UsePadding = false;
            this.xrLabelCurrency4.StylePriority.UseTextAlignment = false;
            this.xrLabelCurrency4.Text = "$";
            this.xrLabelCurrency4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabelCurrency3
            // 
            this.xrLabelCurrency3.LocationFloat = new DevExpress.Utils.PointFloat(559.9998F, 20.00001F);
            this.xrLabelCurrency3.Name = "xrLabelCurrency3";
            this.xrLabelCurrency3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelCurrency3.SizeF = new System.Drawing.SizeF(15F, 20F);
            this.xrLabelCurrency3.StylePriority.UseFont = false;
            this.xrLabelCurrency3.StylePriority.UsePadding = false;
            this.xrLabelCurrency3.StylePriority.UseTextAlignment = false;
            this.xrLabelCurrency3.Text = "$";
            this.xrLabelCurrency3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabelCurrency2
            // 
            this.xrLabelCurrency2.LocationFloat = new DevExpress.Utils.PointFloat(559.9998F, 0F);
            this.xrLabelCurrency2.Name = "xrLabelCurrency2";
            this.xrLabelCurrency2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelCurrency2.SizeF = new System.Drawing.SizeF(15F, 20F);
            this.xrLabelCurrency2.StylePriority.UseFont = false;
            this.xrLabelCurrency2.StylePriority.UsePadding = false;
            this.xrLabelCurrency2.StylePriority.UseTextAlignment = false;
            this.xrLabelCurrency2.Text = "$";
            this.xrLabelCurrency2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabelComprobanteImpuestosTrasladoImporte
            // 
            this.xrLabelComprobanteImpuestosTrasladoImporte.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ComprobanteImpuestosTraslado.Importe")});
            this.xrLabelComprobanteImpuestosTrasladoImporte.LocationFloat = new DevExpress.Utils.PointFloat(574.9998F, 20.00008F);
            this.xrLabelComprobanteImpuestosTrasladoImporte.Name = "xrLabelComprobanteImpuestosTrasladoImporte";
            this.xrLabelComprobanteImpuestosTrasladoImporte.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelComprobanteImpuestosTrasladoImporte.SizeF = new System.Drawing.SizeF(75F, 20F);
            this.xrLabelComprobanteImpuestosTrasladoImporte.StylePriority.UsePadding = false;
            this.xrLabelComprobanteImpuestosTrasladoImporte.StylePriority.UseTextAlignment = false;
            this.xrLabelComprobanteImpuestosTrasladoImporte.Text = "xrLabelComprobanteImpuestosTrasladoImporte";
            this.xrLabelComprobanteImpuestosTrasladoImporte.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrLabelComprobanteImpuestosTrasladoImporte.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.XrLabelComprobanteImpuestosTrasladoImporte_BeforePrint);
            // 
            // xrLabelComprobanteImpuestosTraslado_
            // 
            this.xrLabelComprobanteImpuestosTraslado_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelComprobanteImpuestosTraslado_.LocationFloat = new DevExpress.Utils.PointFloat(444.9997F, 20.00001F);
            this.xrLabelComprobanteImpuestosTraslado_.Name = "xrLabelComprobanteImpuestosTraslado_";
            this.xrLabelComprobanteImpuestosTraslado_.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelComprobanteImpuestosTraslado_.SizeF = new System.Drawing.SizeF(100F, 20F);
            this.xrLabelComprobanteImpuestosTraslado_.StylePriority.UseFont = false;
            this.xrLabelComprobanteImpuestosTraslado_.StylePriority.UsePadding = false;
            this.xrLabelComprobanteImpuestosTraslado_.StylePriority.UseTextAlignment = false;
            this.xrLabelComprobanteImpuestosTraslado_.Text = "￼";
            this.xrLabelComprobanteImpuestosTraslado_.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrLabelComprobanteImpuestosTraslado_.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.XrLabelComprobanteImpuestosTraslado_BeforePrint);
            // 
            // xrLabelTotal_
            // 
            this.xrLabelTotal_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelTotal_.LocationFloat = new DevExpress.Utils.PointFloat(445.0002F, 40.00003F);
            this.xrLabelTotal_.Name = "xrLabelTotal_";
            this.xrLabelTotal_.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTotal_.SizeF = new System.Drawing.SizeF(99.99945F, 20F);
            this.xrLabelTotal_.StylePriority.UseFont = false;
            this.xrLabelTotal_.StylePriority.UseTextAlignment = false;
            this.xrLabelTotal_.Text = "TOTAL";
            this.xrLabelTotal_.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabelTotal
            // 
            this.xrLabelTotal.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Total")});
            this.xrLabelTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelTotal.LocationFloat = new DevExpress.Utils.PointFloat(574.9993F, 40.00003F);
            this.xrLabelTotal.Name = "xrLabelTotal";
            this.xrLabelTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTotal.SizeF = new System.Drawing.SizeF(75F, 20F);
            this.xrLabelTotal.StylePriority.UseFont = false;
            this.xrLabelTotal.StylePriority.UsePadding = false;
            this.xrLabelTotal.StylePriority.UseTextAlignment = false;
            this.xrLabelTotal.Text = "xrLabelTotal";
            this.xrLabelTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrLabelTotal.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.XrLabelTotal_BeforePrint);
            // 
            // xrLabelSubTotal
            // 
            this.xrLabelSubTotal.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SubTotal")});
            this.xrLabelSubTotal.LocationFloat = new DevExpress.Utils.PointFloat(574.9998F, 0F);
            this.xrLabelSubTotal.Name = "xrLabelSubTotal";
            this.xrLabelSubTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelSubTotal.SizeF = new System.Drawing.SizeF(75F, 20F);
            this.xrLabelSubTotal.StylePriority.UsePadding = false;
            this.xrLabelSubTotal.StylePriority.UseTextAlignment = false;
            this.xrLabelSubTotal.Text = "xrLabelSubTotal";
            this.xrLabelSubTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrLabelSubTotal.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.XrLabelSubTotal_BeforePrint);
            // 
            // xrLabelSubTotal_
            // 
            this.xrLabelSubTotal_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelSubTotal_.LocationFloat = new DevExpress.Utils.PointFloat(444.9997F, 0F);
            this.xrLabelSubTotal_.Name = "xrLabelSubTotal_";
            this.xrLabelSubTotal_.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrLabelSubTotal_.SizeF = new System.Drawing.SizeF(99.99945F, 20F);
            this.xrLabelSubTotal_.StylePriority.UseFont = false;
            this.xrLabelSubTotal_.StylePriority.UsePadding = false;
            this.xrLabelSubTotal_.StylePriority.UseTextAlignment = false;
            this.xrLabelSubTotal_.Text = "Subtotal";
            this.xrLabelSubTotal_.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrBarCodeQRCode
            // 
            this.xrBarCodeQRCode.AutoModule = true;
            this.xrBarCodeQRCode.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "QRCodeData")});
            this.xrBarCodeQRCode.LocationFloat = new DevExpress.Utils.PointFloat(0.0007470449F, 169.0001F);
            this.xrBarCodeQRCode.Name = "xrBarCodeQRCode";
            this.xrBarCodeQRCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 10, 0, 0, 100F);
            this.xrBarCodeQRCode.ShowText = false;
            this.xrBarCodeQRCode.SizeF = new System.Drawing.SizeF(200F, 200F);
            qrCodeGenerator1.CompactionMode = DevExpress.XtraPrinting.BarCode.QRCodeCompactionMode.Byte;
            qrCodeGenerator1.ErrorCorrectionLevel = DevExpress.XtraPrinting.BarCode.QRCodeErrorCorrectionLevel.M;
            qrCodeGenerator1.Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.AutoVersion;
            this.xrBarCodeQRCode.Symbology = qrCodeGenerator1;
            // 
            // objectDataSource
            // 
            this.objectDataSource.DataSource = typeof(IxdaTor.TimeAndAttendance.WinForms.CFDI33.ComprobanteEx);
            this.objectDataSource.Name = "objectDataSource";
            // 
            // InvoiceReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.topMarginBand,
            this.detailBand,
            this.bottomMarginBand,
            this.detailReportBandConceptos});
            this.ComponentStorage.AddRange(new System.ComponentModel.IComponent[] {
            this.objectDataSource});
            this.DataSource = this.objectDataSource;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Version = "14.2";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.InvoiceReport_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.objectDataSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand;
        private DevExpress.XtraReports.UI.DetailBand detailBand;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEmisorNombre;
        private DevExpress.XtraReports.UI.XRLabel xrLabelFolio;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSerie;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSerie_;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTimbreFiscalDigitalUUID_;
        private DevExpress.XtraReports.UI.XRLabel xrLabelFecha;
        private DevExpress.XtraReports.UI.XRLabel xrLabelLugarExpedicion;
        private DevExpress.XtraReports.UI.XRLabel xrLabelLugarExpedicion_;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTimbreFiscalDigitalNoCertificadoSAT;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTimbreFiscalDigitalNoCertificadoSAT_;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEmisorRegimenFiscal;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEmisorRegimenFiscal_;
        private DevExpress.XtraReports.UI.XRLabel xrEmisorRFC;
        private DevExpress.XtraReports.UI.XRLabel xrEmisorRFC_;
        private DevExpress.XtraReports.UI.XRLabel xrLabelFolio_;
        private DevExpress.XtraReports.UI.XRLabel xrLabelFecha_;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        private DevExpress.XtraReports.UI.XRLabel xrLabelReceptorNombre;
        private DevExpress.XtraReports.UI.XRLabel xrLabelReceptorRFC;
        private DevExpress.XtraReports.UI.XRLabel xrLabelReceptor;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTimbreFiscalDigitalUUID;
        private DevExpress.XtraReports.UI.DetailReportBand detailReportBandConceptos;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRLabel xrLabelImporte;
        private DevExpress.XtraReports.UI.XRLabel xrLabelValorUnitario;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDescripcion;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCantidad;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLabel xrLabelClaveUnidad;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRLabel xrLabelComprobanteImpuestosTraslado_;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotal_;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotal;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSubTotal;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSubTotal_;
        private DevExpress.XtraReports.UI.XRLabel xrLabelComprobanteImpuestosTrasladoImporte;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCurrency1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCurrency0;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCurrency4;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCurrency3;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCurrency2;
        private DevExpress.XtraReports.UI.XRLine xrLine3;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCodeQRCode;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCadenaOriginal_;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCadenaOriginal;
        private DevExpress.XtraReports.UI.XRLabel xrLabelFechaTimbrado_;
        private DevExpress.XtraReports.UI.XRLabel xrLabelFechaTimbrado;
        private DevExpress.XtraReports.UI.XRLabel xrLabelNoCertificado;
        private DevExpress.XtraReports.UI.XRLabel xrLabelNoCertificado_;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSello_;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSello;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSelloSAT_;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSelloSat;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCantidad_;
        private DevExpress.XtraReports.UI.XRLabel xrLabelClaveUnidad_;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDescripcion_;
        private DevExpress.XtraReports.UI.XRLabel xrLabelValorUnitario_;
        private DevExpress.XtraReports.UI.XRLabel xrLabelImporte_;
        private DevExpress.XtraReports.UI.XRLabel xrLabelLegend;
        private DevExpress.XtraReports.UI.XRLine xrLine4;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPayment;
    }
}

/*
 * Shows a modal dialog that registers a product key, online when the registration server answers a
 * probe and through a file exchange otherwise. Register stores the key and opens the form. Load
 * prefills the fields and calls RefreshView, which probes the server and picks one of two layouts.
 * Online, the OK handler posts the encrypted registration info and passes the reply to
 * RegisterProductKey. Offline, the user saves the same info to a file and later loads a
 * confirmation file, which goes through the same check, while static fields keep the file dialogs
 * and last good data across instances.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;
using static System.Linq.Enumerable;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Relies on the base form for layoutControlMain, the button bar, the Buttons property, the
    /// OKClick event and the LoadImages and Localize hooks, all of which this class configures or
    /// overrides.
    /// </summary>
    public class ProductKeyRegistration : ModalFormWithLayoutControl
    {
        /// <summary>
        /// Created lazily on first use and then shared by every instance of the form.
        /// </summary>
        private static FileOpener FileOpener;
        /// <summary>
        /// Created on the first save in ButtonExSaveRegistrationFile_Click and shared by every
        /// instance, like FileOpener.
        /// </summary>
        private static FileSaver FileSaver;
        /// <summary>
        /// Static, so it outlives the form. It is set only after a successful registration and
        /// prefills the fields the next time the form opens in the same process.
        /// </summary>
        private static Data LastData;
        /// <summary>
        /// Must be set before the form is shown, as Register does, because every payload built by
        /// GetProductKeyRegistrationInfo carries it.
        /// </summary>
        private string PrintableKey;

        private IContainer components;
        private ButtonEx buttonExReloadInternet;
        private LayoutControlItem layoutControlItemReloadInternet;
        private LabelControl labelControlStep0;
        private LayoutControlItem layoutControlItemStep0;
        private ButtonEx buttonExSaveRegistrationFile;
        private LayoutControlItem layoutControlItemSaveRegistrationFile;
        private TextEdit textEditCompanyName;
        private LayoutControlItem layoutControlItemCompanyName;
        private TextEdit textEditTaxId;
        private LayoutControlItem layoutControlItemTaxId;
        private TextEdit textEditMainBusiness;
        private LayoutControlItem layoutControlItemMainBusiness;
        internal SpinEdit spinEditEmployeeCount;
        private LayoutControlItem layoutControlItemEmployeeCount;
        private LabelControl labelControlStep1;
        private LayoutControlItem layoutControlItemStep1;
        private ButtonEx buttonExCopyURL;
        private LayoutControlItem layoutControlItemCopyURL;
        private LabelControl labelControlStep3;
        private LayoutControlItem layoutControlItemStep3;
        private ButtonEx buttonExLoadConfirmationFile;
        private LayoutControlItem layoutControlItemLoadConfirmationFile;
        private LabelControl labelControlNoInternet0;
        private LabelControl labelControlStep2;
        private LayoutControlItem layoutControlItemNoInternet;
        private LayoutControlItem layoutControlItemStep2;
        private LayoutControlGroup layoutControlGroupNoInternet;
        private PictureBox pictureBoxAlert;
        private LayoutControlItem layoutControlItemAlert;
        private LabelControl labelControlNoInternet1;
        private LayoutControlItem layoutControlItemNoInternet1;
        private EmptySpaceItem emptySpaceItemBottom;

        public ProductKeyRegistration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns true only when a registration was accepted. DialogResult is set to OK only after
        /// RegisterProductKey returns null.
        /// </summary>
        public static bool Register(IWin32Window owner, string printableKey)
        {
            using (var form = new ProductKeyRegistration()) {

                // Assigned before ShowDialog, since the handlers that run while the dialog is open
                // read it.
                form.PrintableKey = printableKey;
                form.ShowDialog(owner);
                // DialogResult is read here, before the using block disposes the form.
                return form.DialogResult == DialogResult.OK;
            }
        }

        protected override void LoadImages()
        {
            base.LoadImages();

            SetIcon(Bitmap16x16.DigitalSignaturePen);
            pictureBoxAlert.Image = Bitmap16x16.Error;
            buttonExReloadInternet.Image = Bitmap16x16.Convert;
            buttonExSaveRegistrationFile.Image = Bitmap16x16.Save;
            // Steps 1 to 3 get bullets 2 to 4 here. Bullet 1 for step 0 is assigned in
            // RefreshView, and only in the offline layout, so the numbering starts at the intro
            // text.
            labelControlStep1.Appearance.Image = Bitmap16x16.NumberedBulletPoint2;
            buttonExCopyURL.Image = Bitmap16x16.Copy;
            labelControlStep2.Appearance.Image = Bitmap16x16.NumberedBulletPoint3;
            buttonExLoadConfirmationFile.Image = Bitmap16x16.Open;
            labelControlStep3.Appearance.Image = Bitmap16x16.NumberedBulletPoint4;

            // A one-pixel white bitmap, made visible, paints the offline notice group white so it
            // stands apart from the rest of the form.
            layoutControlGroupNoInternet.BackgroundImage = SkinHelper.CreatePixelBitmap(Color.White);
            layoutControlGroupNoInternet.BackgroundImageVisible = true;
        }

        protected override void Localize()
        {
            base.Localize();

            Text = Local.GetString("Registro de código de activación");
            labelControlNoInternet0.Text = Local.GetString("Ocurrió un problema al intentar conectar con el servicio. Asegúrese de contar con conexión a la red y de que la configuración de firewall permita a esta aplicación acceder a internet.");
            labelControlNoInternet1.Text = Local.GetString("Si esto no es posible, entonces siga las indicaciones mostradas a continuación para realizar el registro con ayuda de otro equipo.");
            buttonExReloadInternet.Text = Local.GetString("Reintentar");
            labelControlStep0.Text = Local.GetString("Ingrese la información solicitada. Los datos serán usados <b>exclusivamente para fines estadísticos</b> y no serán compartidos con terceros.");
            layoutControlItemCompanyName.Text = Local.GetString("Nombre de la empresa que adquirió este producto");
            layoutControlItemTaxId.Text = Local.GetString("RFC o código de identificación tributaria");
            layoutControlItemEmployeeCount.Text = Local.GetString("Número aproximado de empleados que laboran en la empresa");
            layoutControlItemMainBusiness.Text = Local.GetString("Actividad principal de la empresa");
            labelControlStep1.Text = Local.GetString("Guarde el archivo de registro en una unidad de almacenamiento extraíble, por ejemplo, una memoria USB.");
            buttonExSaveRegistrationFile.Text = Local.GetString("Guardar archivo de registro");

            var uri = Servers.GetUrl(IxdaTor.TimeAndAttendance.Core.Servers.URLKey.ProductKeyRegistrationClient);
            string href = string.Format(CultureInfo.InvariantCulture, @"<size=+2><href={0}>{0}</href></size>", uri.AbsoluteUri.Remove(0, uri.AbsoluteUri.IndexOf('/') + 2));
            labelControlStep2.Text = Local.GetString("Lleve el archivo de registro a un equipo con internet e ingrese al sitio web {0}.", href);
            buttonExCopyURL.Text = Local.GetString("Copiar dirección");
            labelControlStep3.Text = Local.GetString("El sitio web le devolverá un archivo de confirmación. Cargue a continuación el archivo de confirmación para completar el registro.");
            buttonExLoadConfirmationFile.Text = Local.GetString("Cargar archivo de confirmación");
        }

        private void ButtonExCopyURL_Click(object sender, EventArgs e)
        {
            // Copies the full URL with its scheme, unlike the shortened text shown in the step 2
            // label.
            SafeClipboard.SetText(Servers.GetUrl(Servers.URLKey.ProductKeyRegistrationClient).AbsoluteUri);
        }

        private void ButtonExLoadConfirmationFile_Click(object sender, EventArgs e)
        {
            // Created on first use, and later loads reuse the same opener.
            FileOpener = FileOpener ?? new FileOpener();

            var fileName = FileOpener.OpenFile(this, new[] { CommonFileFilter.PKRC });
            // A null name means no file was chosen, and nothing else happens.
            if (fileName != null) {

                string encryptedProductKeyRegistrationInfo;
                try {

                    encryptedProductKeyRegistrationInfo = File.ReadAllText(fileName);
                }
                catch (Exception ex) {

                    // A read failure is reported and the handler returns without re-probing the
                    // connection.
                    MsgBox.Alert(this, ex);
                    return;
                }

                // Validation is not repeated here, so the fields are read as they are when the
                // file is loaded.
                var error = RegisterProductKey(encryptedProductKeyRegistrationInfo);
                if (error == null) {

                    // Setting DialogResult on the modal form closes it, and Register then returns
                    // true.
                    DialogResult = DialogResult.OK;
                }
                else {

                    MsgBox.Alert(this, error);
                    // Re-probing after a failure may switch the form between the online and
                    // offline layouts.
                    RefreshView();
                }
            }
        }

        private void ButtonExReloadInternet_Click(object sender, EventArgs e)
        {
            // Lets the user re-run the probe after fixing the network. A success hides the offline
            // steps and restores the OK button.
            RefreshView();
        }

        private void ButtonExSaveRegistrationFile_Click(object sender, EventArgs e)
        {
            // Fields are checked before the save dialog opens, so an invalid registration is never
            // written.
            if (!ValidateFields())
                return;

            // AllowOverwrite is set only when the saver is first created.
            FileSaver = FileSaver ?? new FileSaver() {

                AllowOverwrite = true
            };

            var fileName = (string)FileSaver.SaveFile(this, CommonFileFilter.PKR.Caption, new[] { CommonFileFilter.PKR });
            if (fileName != null) {

                // Same encrypted payload that the online path posts to the server.
                var text = GetProductKeyRegistrationInfo().ToEncryptedRequest();
                try {

                    // Written as UTF-8. Any exception is shown and the form stays open on the same
                    // step.
                    File.WriteAllText(fileName, text, Encoding.UTF8);
                }
                catch (Exception ex) {

                    MsgBox.Alert(this, ex);
                }
            }
        }

        private bool ConnectionAvailable()
        {
            var uri = Servers.GetUrl(Servers.URLKey.ProductKeyRegistrationServer);
            // Probes the same server URL that GetResponseFromServer posts to, using a default GET
            // request with no body.
            var request = (HttpWebRequest)WebRequest.Create(uri);
            // The probe waits 15 seconds, while the actual registration post allows 30.
            request.Timeout = (int)TimeSpan.FromSeconds(15.0d).TotalMilliseconds;

            var response = Tryer.Try(
                () => (HttpWebResponse)request.GetResponse(),
                null);

            var ok = false;
            if(response != null) {

                // Only a 204 No Content reply counts as reachable. Any other status, or a null
                // response from Tryer.Try, switches the form to the offline steps.
                ok = response != null && response.StatusCode == HttpStatusCode.NoContent;
                // Any non-null response is closed, whatever its status, so the connection is
                // released.
                response.Close();
            }

            return ok;
        }

        private ProductKeyRegistrationInfo GetProductKeyRegistrationInfo()
        {
            // Shared by the online post, the saved file and the local side of RegisterProductKey,
            // so all three read the key and the fields as they are at the moment of the call.
            // Convert.ToInt32 turns the decimal EditValue into an int, and a null EditValue would
            // give 0.
            return new ProductKeyRegistrationInfo(
                PrintableKey,
                textEditCompanyName.Text,
                textEditTaxId.Text,
                Convert.ToInt32(spinEditEmployeeCount.EditValue, CultureInfo.CurrentCulture),
                textEditMainBusiness.Text);
        }

        private string GetResponseFromServer(ProductKeyRegistrationInfo productKeyRegistrationInfo)
        {
            string responseFromServer;

            var request = (HttpWebRequest)WebRequest.Create(Servers.GetUrl(Servers.URLKey.ProductKeyRegistrationServer));
            request.ContentType = "text/plain";
            request.Method = "POST";
            // HttpWebRequest applies this timeout to both GetRequestStream and GetResponse.
            request.Timeout = (int)TimeSpan.FromSeconds(30.0d).TotalMilliseconds;

            // Disposing the writer closes the request stream, which must be closed before
            // GetResponse can complete the POST.
            using (var streamWriter = new StreamWriter(request.GetRequestStream())) {

                streamWriter.Write(productKeyRegistrationInfo.ToEncryptedRequest());
                streamWriter.Flush();
                streamWriter.Close();
            }

            // GetResponse throws a WebException for non-success statuses, and those are mapped to
            // messages in the OK handler.
            using (var streamReader = new StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream())) {

                // The whole reply body is returned as text for RegisterProductKey to decode.
                // Exceptions from any step propagate to ProductKeyRegistration_OKClick.
                responseFromServer = streamReader.ReadToEnd();
            }

            return responseFromServer;
        }

        private void LabelControlStep2_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            // Opens the full URL through the shell, independent of the href text, whose scheme was
            // stripped in Localize.
            System.Diagnostics.Process.Start(Servers.GetUrl(Servers.URLKey.ProductKeyRegistrationClient).AbsoluteUri);
        }

        private void ProductKeyRegistration_Load(object sender, EventArgs e)
        {
            if (LastData != null) {

                textEditCompanyName.Text = LastData.CompanyName;
                textEditTaxId.Text = LastData.TaxId;
                spinEditEmployeeCount.Value = LastData.EmployeeCount;
                textEditMainBusiness.Text = LastData.MainBusiness;
            }

            // Runs after the prefill, so the connection probe decides which layout the restored
            // fields appear in.
            RefreshView();
        }

        private void ProductKeyRegistration_OKClick(object sender, EventArgs e)
        {
            if (!ValidateFields())
                return;

            string error = null;
            string response = null;
            try {

                // Fields are validated first. Any exception from building the request, sending it
                // or reading the reply lands in one of the catches below.
                response = GetResponseFromServer(GetProductKeyRegistrationInfo());
            }
            catch (WebException webEx) when (webEx.Response is HttpWebResponse response2) {

                var code = (int)response2.StatusCode;
                // 400 and 401 get specific texts, and any other status, such as 500, shows the
                // exception's own message.
                if(code == 400) {
                    error = Local.GetString("Protocolo incompatible. Por favor actualice esta aplicación e intente de nuevo.");
                }
                else if(code == 401) {
                    error = Local.GetString("El código de activación no es válido.");
                }
                else {
                    error = webEx.Message;
                }
            }
            catch (Exception ex) {

                error = ex.Message;
            }

            // RegisterProductKey runs only when the request produced no error, so response is
            // non-null here.
            error = error ?? RegisterProductKey(response);
            // A null error here means both the request and the confirmation check succeeded.
            if (error == null) {

                DialogResult = DialogResult.OK;
            }
            else {

                MsgBox.Alert(this, error);
                // Re-probing after a failure may switch the form between the online and offline
                // layouts.
                RefreshView();
            }
        }

        private void RefreshView()
        {
            // This probe runs synchronously on the UI thread, so Load, Retry and every failed
            // registration can freeze the form for up to the 15-second timeout.
            var connectionAvailable = ConnectionAvailable();
            var noConnectionAvailable = !connectionAvailable;

            // Must stay paired with ResumeDrawing below, or the form stops repainting.
            this.SuspendDrawing();

            // Every offline-only element follows the same flag, so a new offline item needs its
            // own line here and in the list below.
            layoutControlGroupNoInternet.Visibility = noConnectionAvailable.ToLayoutVisibility();
            labelControlStep0.Appearance.Image = connectionAvailable ? null : Bitmap16x16.NumberedBulletPoint1;
            // The OK button is offered only online. Offline, the dialog can succeed only by
            // loading a confirmation file.
            Buttons = connectionAvailable ? FormButtons.Ok : FormButtons.None;

            layoutControlItemStep1.Visibility = noConnectionAvailable.ToLayoutVisibility();
            layoutControlItemSaveRegistrationFile.Visibility = noConnectionAvailable.ToLayoutVisibility();
            layoutControlItemStep2.Visibility = noConnectionAvailable.ToLayoutVisibility();
            layoutControlItemCopyURL.Visibility = noConnectionAvailable.ToLayoutVisibility();
            layoutControlItemStep3.Visibility = noConnectionAvailable.ToLayoutVisibility();
            layoutControlItemLoadConfirmationFile.Visibility = noConnectionAvailable.ToLayoutVisibility();

            // Online, the step bullet is hidden and the fields get 10 pixels of extra top spacing.
            // Offline, the spacing is 0.
            layoutControlItemStep0.Spacing = layoutControlItemStep0.Spacing.SetBottom(connectionAvailable ? 10 : 0);
            layoutControlItemCompanyName.Spacing = layoutControlItemCompanyName.Spacing.SetTop(connectionAvailable ? 10 : 0);
            layoutControlItemTaxId.Spacing = layoutControlItemTaxId.Spacing.SetTop(connectionAvailable ? 10 : 0);
            layoutControlItemEmployeeCount.Spacing = layoutControlItemEmployeeCount.Spacing.SetTop(connectionAvailable ? 10 : 0);
            layoutControlItemMainBusiness.Spacing = layoutControlItemMainBusiness.Spacing.SetTop(connectionAvailable ? 10 : 0);

            this.ResumeDrawing();
        }

        /// <summary>
        /// Returns null on success, otherwise a user-facing message. The confirmation must decode,
        /// must not be prohibited, and must carry the same Windows and volume IDs as this
        /// installation. The local side is rebuilt from the current fields and key.
        /// </summary>
        private string RegisterProductKey(string encryptedProductKeyRegistrationInfo)
        {
            // The checks below compare only WindowsBasedId and VolumeBasedID of the two sides, so
            // differences in the company fields do not cause a rejection.
            var self = GetProductKeyRegistrationInfo();
            var other = ProductKeyRegistrationInfo.FromEncryptedResponse(encryptedProductKeyRegistrationInfo);

            // The checks run in order: an undecodable reply, then a prohibited key, then a machine
            // mismatch. The first that fails decides the message.
            if(other == null) {

                return Local.GetString("La confirmación no es válida. Por favor actualice esta aplicación e intente de nuevo.");
            }
            else if (other.Prohibited) {

                return Local.GetString("El código de activación fue rechazado. Por favor visite {0} para adquirir un código de activación válido.", Product.WebsiteHost);
            }
            else if (self.WindowsBasedId != other.WindowsBasedId || self.VolumeBasedID != other.VolumeBasedID) {

                return Local.GetString("La información de registro no corresponde con esta instalación.");
            }

            // Remembered only on success, so a failed attempt never overwrites the last good
            // prefill.
            LastData = new Data() { CompanyName = textEditCompanyName.Text, TaxId = textEditTaxId.Text, EmployeeCount = (int)spinEditEmployeeCount.Value, MainBusiness = textEditMainBusiness.Text };
            return null;
        }

        /// <summary>
        /// Trims first, so whitespace-only input fails. Each text needs at least 3 characters and
        /// the employee count must be above zero. The designer caps the count at 10000.
        /// </summary>
        private bool ValidateFields()
        {
            TrimTextEdits();

            // Example: a company name of " AB " is trimmed to "AB", length 2, and fails. The spin
            // editor starts at 0, so a count must be entered before anything passes.
            var ok = new TextEdit[] { textEditCompanyName, textEditTaxId, textEditMainBusiness }.All((o) => o.Text.Length >= 3) &&
                     spinEditEmployeeCount.Value > decimal.Zero;

            if (!ok) {

                MsgBox.Alert(this, Local.GetString("Datos no válidos. Por favor ingrese la información completa e intente de nuevo."));
            }

            return ok;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {

                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The placeholder Text values set here are replaced in Localize,
        /// images come from LoadImages, and the click, hyperlink, OKClick and Load handlers are
        /// wired alongside their controls. Items are placed by their Location, so
        /// layoutControlItemEmployeeCount sits between tax ID and main business although it is
        /// added last.
        /// </summary>
        private void InitializeComponent()
        {
            buttonExReloadInternet = new ButtonEx();
            layoutControlItemReloadInternet = new LayoutControlItem();
            labelControlStep0 = new LabelControl();
            layoutControlItemStep0 = new LayoutControlItem();
            buttonExSaveRegistrationFile = new ButtonEx();
            layoutControlItemSaveRegistrationFile = new LayoutControlItem();
            textEditCompanyName = new TextEdit();
            layoutControlItemCompanyName = new LayoutControlItem();
            textEditTaxId = new TextEdit();
            layoutControlItemTaxId = new LayoutControlItem();
            textEditMainBusiness = new TextEdit();
            layoutControlItemMainBusiness = new LayoutControlItem();
            spinEditEmployeeCount = new SpinEdit();
            layoutControlItemEmployeeCount = new LayoutControlItem();
            labelControlStep1 = new LabelControl();
            layoutControlItemStep1 = new LayoutControlItem();
            buttonExCopyURL = new ButtonEx();
            layoutControlItemCopyURL = new LayoutControlItem();
            labelControlStep3 = new LabelControl();
            layoutControlItemStep3 = new LayoutControlItem();
            buttonExLoadConfirmationFile = new ButtonEx();
            layoutControlItemLoadConfirmationFile = new LayoutControlItem();
            layoutControlItemStep2 = new LayoutControlItem();
            labelControlStep2 = new LabelControl();
            layoutControlItemNoInternet = new LayoutControlItem();
            labelControlNoInternet0 = new LabelControl();
            layoutControlGroupNoInternet = new LayoutControlGroup();
            layoutControlItemAlert = new LayoutControlItem();
            pictureBoxAlert = new PictureBox();
            layoutControlItemNoInternet1 = new LayoutControlItem();
            labelControlNoInternet1 = new LabelControl();
            emptySpaceItemBottom = new EmptySpaceItem();
            ((ISupportInitialize)layoutControlMain).BeginInit();
            layoutControlMain.SuspendLayout();
            ((ISupportInitialize)layoutControlGroupMain).BeginInit();
            ((ISupportInitialize)layoutControlButtons).BeginInit();
            layoutControlButtons.SuspendLayout();
            ((ISupportInitialize)layoutControlItemReloadInternet).BeginInit();
            ((ISupportInitialize)layoutControlItemStep0).BeginInit();
            ((ISupportInitialize)layoutControlItemSaveRegistrationFile).BeginInit();
            ((ISupportInitialize)textEditCompanyName.Properties).BeginInit();
            ((ISupportInitialize)layoutControlItemCompanyName).BeginInit();
            ((ISupportInitialize)textEditTaxId.Properties).BeginInit();
            ((ISupportInitialize)layoutControlItemTaxId).BeginInit();
            ((ISupportInitialize)textEditMainBusiness.Properties).BeginInit();
            ((ISupportInitialize)layoutControlItemMainBusiness).BeginInit();
            ((ISupportInitialize)spinEditEmployeeCount.Properties).BeginInit();
            ((ISupportInitialize)layoutControlItemEmployeeCount).BeginInit();
            ((ISupportInitialize)layoutControlItemStep1).BeginInit();
            ((ISupportInitialize)layoutControlItemCopyURL).BeginInit();
            ((ISupportInitialize)layoutControlItemStep3).BeginInit();
            ((ISupportInitialize)layoutControlItemLoadConfirmationFile).BeginInit();
            ((ISupportInitialize)layoutControlItemStep2).BeginInit();
            ((ISupportInitialize)layoutControlItemNoInternet).BeginInit();
            ((ISupportInitialize)layoutControlGroupNoInternet).BeginInit();
            ((ISupportInitialize)layoutControlItemAlert).BeginInit();
            ((ISupportInitialize)pictureBoxAlert).BeginInit();
            ((ISupportInitialize)layoutControlItemNoInternet1).BeginInit();
            ((ISupportInitialize)emptySpaceItemBottom).BeginInit();
            SuspendLayout();
            // 
            // layoutControlMain
            // 
            layoutControlMain.AllowCustomization = false;
            layoutControlMain.Controls.Add(labelControlNoInternet1);
            layoutControlMain.Controls.Add(pictureBoxAlert);
            layoutControlMain.Controls.Add(spinEditEmployeeCount);
            layoutControlMain.Controls.Add(textEditCompanyName);
            layoutControlMain.Controls.Add(buttonExSaveRegistrationFile);
            layoutControlMain.Controls.Add(labelControlStep0);
            layoutControlMain.Controls.Add(buttonExReloadInternet);
            layoutControlMain.Controls.Add(labelControlNoInternet0);
            layoutControlMain.Controls.Add(textEditTaxId);
            layoutControlMain.Controls.Add(textEditMainBusiness);
            layoutControlMain.Controls.Add(labelControlStep1);
            layoutControlMain.Controls.Add(labelControlStep2);
            layoutControlMain.Controls.Add(buttonExCopyURL);
            layoutControlMain.Controls.Add(labelControlStep3);
            layoutControlMain.Controls.Add(buttonExLoadConfirmationFile);
            layoutControlMain.Location = new Point(0, 0);
            layoutControlMain.Size = new Size(624, 464);
            // 
            // layoutControlGroupMain
            // 
            layoutControlGroupMain.Items.AddRange(new BaseLayoutItem[] {
                layoutControlItemStep0,
                layoutControlItemCompanyName,
                layoutControlItemTaxId,
                layoutControlItemMainBusiness,
                layoutControlItemStep1,
                layoutControlItemSaveRegistrationFile,
                layoutControlItemStep2,
                layoutControlItemCopyURL,
                layoutControlItemStep3,
                layoutControlItemLoadConfirmationFile,
                layoutControlGroupNoInternet,
                emptySpaceItemBottom,
                layoutControlItemEmployeeCount});
            layoutControlGroupMain.Name = "Root";
            layoutControlGroupMain.Size = new Size(624, 464);
            // 
            // layoutControlButtons
            // 
            layoutControlButtons.AllowCustomization = false;
            layoutControlButtons.Location = new Point(0, 464);
            layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(480, 338, 250, 350);
            layoutControlButtons.Size = new Size(624, 57);
            layoutControlButtons.Controls.SetChildIndex(buttonExCancel, 0);
            layoutControlButtons.Controls.SetChildIndex(panelExtra, 0);
            layoutControlButtons.Controls.SetChildIndex(buttonExOK, 0);
            layoutControlButtons.Controls.SetChildIndex(buttonExClose, 0);
            // 
            // buttonExCancel
            // 
            buttonExCancel.Location = new Point(518, 16);
            // 
            // buttonExOK
            // 
            buttonExOK.Location = new Point(424, 16);
            // 
            // buttonExClose
            // 
            buttonExClose.Location = new Point(330, 16);
            // 
            // panelExtra
            // 
            panelExtra.Size = new Size(310, 25);
            // 
            // buttonExReloadInternet
            // 
            buttonExReloadInternet.AllowFocus = false;
            buttonExReloadInternet.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            buttonExReloadInternet.ImageToTextIndent = 10;
            buttonExReloadInternet.Location = new Point(456, 28);
            buttonExReloadInternet.MaximumSize = new Size(140, 0);
            buttonExReloadInternet.MinimumSize = new Size(140, 0);
            buttonExReloadInternet.Name = "buttonExReloadInternet";
            buttonExReloadInternet.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            buttonExReloadInternet.Size = new Size(140, 22);
            buttonExReloadInternet.StyleController = layoutControlMain;
            buttonExReloadInternet.TabIndex = 6;
            buttonExReloadInternet.Text = "￼";
            buttonExReloadInternet.Click += new EventHandler(ButtonExReloadInternet_Click);
            // 
            // layoutControlItemReloadInternet
            // 
            layoutControlItemReloadInternet.Control = buttonExReloadInternet;
            layoutControlItemReloadInternet.Location = new Point(428, 0);
            layoutControlItemReloadInternet.Name = "layoutControlItemReloadInternet";
            layoutControlItemReloadInternet.Size = new Size(144, 26);
            layoutControlItemReloadInternet.TextSize = new Size(0, 0);
            layoutControlItemReloadInternet.TextVisible = false;
            // 
            // labelControlStep0
            // 
            labelControlStep0.AllowHtmlString = true;
            labelControlStep0.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControlStep0.ImageAlignToText = ImageAlignToText.LeftTop;
            labelControlStep0.Location = new Point(16, 93);
            labelControlStep0.Name = "labelControlStep0";
            labelControlStep0.Size = new Size(592, 13);
            labelControlStep0.StyleController = layoutControlMain;
            labelControlStep0.TabIndex = 7;
            labelControlStep0.Text = "￼";
            // 
            // layoutControlItemStep0
            // 
            layoutControlItemStep0.Control = labelControlStep0;
            layoutControlItemStep0.Location = new Point(0, 67);
            layoutControlItemStep0.Name = "layoutControlItemStep0";
            layoutControlItemStep0.Size = new Size(596, 27);
            layoutControlItemStep0.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            layoutControlItemStep0.TextSize = new Size(0, 0);
            layoutControlItemStep0.TextVisible = false;
            // 
            // buttonExSaveRegistrationFile
            // 
            buttonExSaveRegistrationFile.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            buttonExSaveRegistrationFile.ImageToTextIndent = 10;
            buttonExSaveRegistrationFile.Location = new Point(212, 315);
            buttonExSaveRegistrationFile.MaximumSize = new Size(200, 0);
            buttonExSaveRegistrationFile.Name = "buttonExSaveRegistrationFile";
            buttonExSaveRegistrationFile.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            buttonExSaveRegistrationFile.Size = new Size(200, 22);
            buttonExSaveRegistrationFile.StyleController = layoutControlMain;
            buttonExSaveRegistrationFile.TabIndex = 8;
            buttonExSaveRegistrationFile.Text = "￼";
            buttonExSaveRegistrationFile.Click += new EventHandler(ButtonExSaveRegistrationFile_Click);
            // 
            // layoutControlItemSaveRegistrationFile
            // 
            layoutControlItemSaveRegistrationFile.Control = buttonExSaveRegistrationFile;
            layoutControlItemSaveRegistrationFile.ControlAlignment = ContentAlignment.TopCenter;
            layoutControlItemSaveRegistrationFile.Location = new Point(0, 299);
            layoutControlItemSaveRegistrationFile.Name = "layoutControlItemSaveRegistrationFile";
            layoutControlItemSaveRegistrationFile.Size = new Size(596, 46);
            layoutControlItemSaveRegistrationFile.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 20);
            layoutControlItemSaveRegistrationFile.TextSize = new Size(0, 0);
            layoutControlItemSaveRegistrationFile.TextVisible = false;
            // 
            // textEditCompanyName
            // 
            textEditCompanyName.Location = new Point(46, 131);
            textEditCompanyName.Name = "textEditCompanyName";
            textEditCompanyName.Properties.MaxLength = 100;
            textEditCompanyName.Size = new Size(532, 20);
            textEditCompanyName.StyleController = layoutControlMain;
            textEditCompanyName.TabIndex = 9;
            // 
            // layoutControlItemCompanyName
            // 
            layoutControlItemCompanyName.Control = textEditCompanyName;
            layoutControlItemCompanyName.Location = new Point(0, 94);
            layoutControlItemCompanyName.Name = "layoutControlItemCompanyName";
            layoutControlItemCompanyName.Size = new Size(596, 45);
            layoutControlItemCompanyName.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 30, 5, 0);
            layoutControlItemCompanyName.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemCompanyName.TextSize = new Size(162, 13);
            // 
            // textEditTaxId
            // 
            textEditTaxId.Location = new Point(46, 171);
            textEditTaxId.MaximumSize = new Size(200, 0);
            textEditTaxId.MinimumSize = new Size(200, 0);
            textEditTaxId.Name = "textEditTaxId";
            textEditTaxId.Properties.MaxLength = 20;
            textEditTaxId.Size = new Size(200, 20);
            textEditTaxId.StyleController = layoutControlMain;
            textEditTaxId.TabIndex = 9;
            // 
            // layoutControlItemTaxId
            // 
            layoutControlItemTaxId.Control = textEditTaxId;
            layoutControlItemTaxId.Location = new Point(0, 139);
            layoutControlItemTaxId.MinSize = new Size(234, 40);
            layoutControlItemTaxId.Name = "layoutControlItemTaxId";
            layoutControlItemTaxId.Size = new Size(596, 44);
            layoutControlItemTaxId.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItemTaxId.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 30, 0, 0);
            layoutControlItemTaxId.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemTaxId.TextSize = new Size(162, 13);
            // 
            // textEditMainBusiness
            // 
            textEditMainBusiness.Location = new Point(46, 259);
            textEditMainBusiness.Name = "textEditMainBusiness";
            textEditMainBusiness.Properties.MaxLength = 100;
            textEditMainBusiness.Size = new Size(532, 20);
            textEditMainBusiness.StyleController = layoutControlMain;
            textEditMainBusiness.TabIndex = 9;
            // 
            // layoutControlItemMainBusiness
            // 
            layoutControlItemMainBusiness.Control = textEditMainBusiness;
            layoutControlItemMainBusiness.Location = new Point(0, 227);
            layoutControlItemMainBusiness.Name = "layoutControlItemMainBusiness";
            layoutControlItemMainBusiness.Size = new Size(596, 55);
            layoutControlItemMainBusiness.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 30, 0, 15);
            layoutControlItemMainBusiness.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemMainBusiness.TextSize = new Size(162, 13);
            // 
            // spinEditEmployeeCount
            // 
            spinEditEmployeeCount.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditEmployeeCount.Location = new Point(46, 215);
            spinEditEmployeeCount.MaximumSize = new Size(50, 0);
            spinEditEmployeeCount.Name = "spinEditEmployeeCount";
            spinEditEmployeeCount.Properties.AllowMouseWheel = false;
            spinEditEmployeeCount.Properties.Mask.EditMask = "d";
            spinEditEmployeeCount.Properties.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
            spinEditEmployeeCount.Size = new Size(50, 20);
            spinEditEmployeeCount.StyleController = layoutControlMain;
            spinEditEmployeeCount.TabIndex = 23;
            // 
            // layoutControlItemEmployeeCount
            // 
            layoutControlItemEmployeeCount.Control = spinEditEmployeeCount;
            layoutControlItemEmployeeCount.Location = new Point(0, 183);
            layoutControlItemEmployeeCount.MinSize = new Size(206, 40);
            layoutControlItemEmployeeCount.Name = "layoutControlItemEmployeeCount";
            layoutControlItemEmployeeCount.Size = new Size(596, 44);
            layoutControlItemEmployeeCount.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItemEmployeeCount.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 30, 0, 0);
            layoutControlItemEmployeeCount.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemEmployeeCount.TextSize = new Size(162, 13);
            // 
            // labelControlStep1
            // 
            labelControlStep1.AllowHtmlString = true;
            labelControlStep1.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControlStep1.ImageAlignToText = ImageAlignToText.LeftTop;
            labelControlStep1.Location = new Point(16, 298);
            labelControlStep1.Name = "labelControlStep1";
            labelControlStep1.Size = new Size(592, 13);
            labelControlStep1.StyleController = layoutControlMain;
            labelControlStep1.TabIndex = 7;
            labelControlStep1.Text = "￼";
            // 
            // layoutControlItemStep1
            // 
            layoutControlItemStep1.Control = labelControlStep1;
            layoutControlItemStep1.CustomizationFormText = "layoutControlItemNoInternetStep1";
            layoutControlItemStep1.Location = new Point(0, 282);
            layoutControlItemStep1.Name = "layoutControlItemStep1";
            layoutControlItemStep1.Size = new Size(596, 17);
            layoutControlItemStep1.Text = "layoutControlItemNoInternetStep1";
            layoutControlItemStep1.TextSize = new Size(0, 0);
            layoutControlItemStep1.TextVisible = false;
            // 
            // buttonExCopyURL
            // 
            buttonExCopyURL.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            buttonExCopyURL.ImageToTextIndent = 10;
            buttonExCopyURL.Location = new Point(468, 361);
            buttonExCopyURL.MaximumSize = new Size(140, 0);
            buttonExCopyURL.MinimumSize = new Size(140, 0);
            buttonExCopyURL.Name = "buttonExCopyURL";
            buttonExCopyURL.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            buttonExCopyURL.Size = new Size(140, 22);
            buttonExCopyURL.StyleController = layoutControlMain;
            buttonExCopyURL.TabIndex = 6;
            buttonExCopyURL.Text = "￼";
            buttonExCopyURL.Click += new EventHandler(ButtonExCopyURL_Click);
            // 
            // layoutControlItemCopyURL
            // 
            layoutControlItemCopyURL.Control = buttonExCopyURL;
            layoutControlItemCopyURL.CustomizationFormText = "layoutControlItemReloadInternet";
            layoutControlItemCopyURL.Location = new Point(452, 345);
            layoutControlItemCopyURL.Name = "layoutControlItemCopyURL";
            layoutControlItemCopyURL.Size = new Size(144, 41);
            layoutControlItemCopyURL.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 15);
            layoutControlItemCopyURL.Text = "layoutControlItemReloadInternet";
            layoutControlItemCopyURL.TextSize = new Size(0, 0);
            layoutControlItemCopyURL.TextVisible = false;
            // 
            // labelControlStep3
            // 
            labelControlStep3.AllowHtmlString = true;
            labelControlStep3.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControlStep3.ImageAlignToText = ImageAlignToText.LeftTop;
            labelControlStep3.Location = new Point(16, 402);
            labelControlStep3.Name = "labelControlStep3";
            labelControlStep3.Size = new Size(592, 13);
            labelControlStep3.StyleController = layoutControlMain;
            labelControlStep3.TabIndex = 7;
            labelControlStep3.Text = "￼";
            // 
            // layoutControlItemStep3
            // 
            layoutControlItemStep3.Control = labelControlStep3;
            layoutControlItemStep3.CustomizationFormText = "layoutControlItemNoInternetStep1";
            layoutControlItemStep3.Location = new Point(0, 386);
            layoutControlItemStep3.Name = "layoutControlItemStep3";
            layoutControlItemStep3.Size = new Size(596, 17);
            layoutControlItemStep3.Text = "layoutControlItemNoInternetStep1";
            layoutControlItemStep3.TextSize = new Size(0, 0);
            layoutControlItemStep3.TextVisible = false;
            // 
            // buttonExLoadConfirmationFile
            // 
            buttonExLoadConfirmationFile.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            buttonExLoadConfirmationFile.ImageToTextIndent = 10;
            buttonExLoadConfirmationFile.Location = new Point(212, 419);
            buttonExLoadConfirmationFile.MaximumSize = new Size(200, 0);
            buttonExLoadConfirmationFile.Name = "buttonExLoadConfirmationFile";
            buttonExLoadConfirmationFile.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            buttonExLoadConfirmationFile.Size = new Size(200, 22);
            buttonExLoadConfirmationFile.StyleController = layoutControlMain;
            buttonExLoadConfirmationFile.TabIndex = 8;
            buttonExLoadConfirmationFile.Text = "￼";
            buttonExLoadConfirmationFile.Click += new EventHandler(ButtonExLoadConfirmationFile_Click);
            // 
            // layoutControlItemLoadConfirmationFile
            // 
            layoutControlItemLoadConfirmationFile.Control = buttonExLoadConfirmationFile;
            layoutControlItemLoadConfirmationFile.ControlAlignment = ContentAlignment.TopCenter;
            layoutControlItemLoadConfirmationFile.CustomizationFormText = "layoutControlItemSaveRegistrationFile";
            layoutControlItemLoadConfirmationFile.Location = new Point(0, 403);
            layoutControlItemLoadConfirmationFile.Name = "layoutControlItemLoadConfirmationFile";
            layoutControlItemLoadConfirmationFile.Size = new Size(596, 26);
            layoutControlItemLoadConfirmationFile.Text = "layoutControlItemSaveRegistrationFile";
            layoutControlItemLoadConfirmationFile.TextSize = new Size(0, 0);
            layoutControlItemLoadConfirmationFile.TextVisible = false;
            // 
            // layoutControlItemStep2
            // 
            layoutControlItemStep2.Control = labelControlStep2;
            layoutControlItemStep2.Location = new Point(0, 345);
            layoutControlItemStep2.Name = "layoutControlItemStep2";
            layoutControlItemStep2.Size = new Size(452, 41);
            layoutControlItemStep2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 15);
            layoutControlItemStep2.TextSize = new Size(0, 0);
            layoutControlItemStep2.TextVisible = false;
            // 
            // labelControlStep2
            // 
            labelControlStep2.AllowHtmlString = true;
            labelControlStep2.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControlStep2.ImageAlignToText = ImageAlignToText.LeftTop;
            labelControlStep2.Location = new Point(16, 361);
            labelControlStep2.Name = "labelControlStep2";
            labelControlStep2.Size = new Size(448, 13);
            labelControlStep2.StyleController = layoutControlMain;
            labelControlStep2.TabIndex = 5;
            labelControlStep2.Text = "￼";
            labelControlStep2.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(LabelControlStep2_HyperlinkClick);
            // 
            // layoutControlItemNoInternet
            // 
            layoutControlItemNoInternet.Control = labelControlNoInternet0;
            layoutControlItemNoInternet.ImageAlignment = ContentAlignment.TopLeft;
            layoutControlItemNoInternet.Location = new Point(24, 0);
            layoutControlItemNoInternet.Name = "layoutControlItemNoInternet";
            layoutControlItemNoInternet.Size = new Size(404, 26);
            layoutControlItemNoInternet.TextSize = new Size(0, 0);
            layoutControlItemNoInternet.TextVisible = false;
            // 
            // labelControlNoInternet0
            // 
            labelControlNoInternet0.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControlNoInternet0.Location = new Point(52, 28);
            labelControlNoInternet0.Name = "labelControlNoInternet0";
            labelControlNoInternet0.Size = new Size(400, 13);
            labelControlNoInternet0.StyleController = layoutControlMain;
            labelControlNoInternet0.TabIndex = 5;
            labelControlNoInternet0.Text = "￼";
            // 
            // layoutControlGroupNoInternet
            // 
            layoutControlGroupNoInternet.Items.AddRange(new BaseLayoutItem[] {
                layoutControlItemNoInternet,
                layoutControlItemReloadInternet,
                layoutControlItemAlert,
                layoutControlItemNoInternet1});
            layoutControlGroupNoInternet.Location = new Point(0, 0);
            layoutControlGroupNoInternet.Name = "layoutControlGroupNoInternet";
            layoutControlGroupNoInternet.Size = new Size(596, 67);
            layoutControlGroupNoInternet.TextVisible = false;
            // 
            // layoutControlItemAlert
            // 
            layoutControlItemAlert.Control = pictureBoxAlert;
            layoutControlItemAlert.Location = new Point(0, 0);
            layoutControlItemAlert.Name = "layoutControlItemAlert";
            layoutControlItemAlert.Size = new Size(24, 43);
            layoutControlItemAlert.TextSize = new Size(0, 0);
            layoutControlItemAlert.TextVisible = false;
            // 
            // pictureBoxAlert
            // 
            pictureBoxAlert.BackColor = Color.Transparent;
            pictureBoxAlert.Location = new Point(28, 28);
            pictureBoxAlert.MaximumSize = new Size(16, 0);
            pictureBoxAlert.Name = "pictureBoxAlert";
            pictureBoxAlert.Size = new Size(16, 39);
            pictureBoxAlert.TabIndex = 24;
            pictureBoxAlert.TabStop = false;
            // 
            // layoutControlItemNoInternet1
            // 
            layoutControlItemNoInternet1.Control = labelControlNoInternet1;
            layoutControlItemNoInternet1.Location = new Point(24, 26);
            layoutControlItemNoInternet1.Name = "layoutControlItemNoInternet1";
            layoutControlItemNoInternet1.Size = new Size(548, 17);
            layoutControlItemNoInternet1.TextSize = new Size(0, 0);
            layoutControlItemNoInternet1.TextVisible = false;
            // 
            // labelControlNoInternet1
            // 
            labelControlNoInternet1.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControlNoInternet1.Location = new Point(52, 54);
            labelControlNoInternet1.Name = "labelControlNoInternet1";
            labelControlNoInternet1.Size = new Size(544, 13);
            labelControlNoInternet1.StyleController = layoutControlMain;
            labelControlNoInternet1.TabIndex = 25;
            labelControlNoInternet1.Text = "￼";
            // 
            // emptySpaceItemBottom
            // 
            emptySpaceItemBottom.AllowHotTrack = false;
            emptySpaceItemBottom.Location = new Point(0, 426);
            emptySpaceItemBottom.MinSize = new Size(1, 1);
            emptySpaceItemBottom.Name = "emptySpaceItemBottom";
            emptySpaceItemBottom.Size = new Size(596, 14);
            emptySpaceItemBottom.SizeConstraintsType = SizeConstraintsType.Custom;
            emptySpaceItemBottom.TextSize = new Size(0, 0);
            // 
            // ProductKeyRegistration
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            ClientSize = new Size(624, 521);
            HelpViewerVisible = false;
            Location = new Point(0, 0);
            Name = "ProductKeyRegistration";
            OKClick += new EventHandler(ProductKeyRegistration_OKClick);
            Load += new EventHandler(ProductKeyRegistration_Load);
            ((ISupportInitialize)layoutControlMain).EndInit();
            layoutControlMain.ResumeLayout(false);
            ((ISupportInitialize)layoutControlGroupMain).EndInit();
            ((ISupportInitialize)layoutControlButtons).EndInit();
            layoutControlButtons.ResumeLayout(false);
            ((ISupportInitialize)layoutControlItemReloadInternet).EndInit();
            ((ISupportInitialize)layoutControlItemStep0).EndInit();
            ((ISupportInitialize)layoutControlItemSaveRegistrationFile).EndInit();
            ((ISupportInitialize)textEditCompanyName.Properties).EndInit();
            ((ISupportInitialize)layoutControlItemCompanyName).EndInit();
            ((ISupportInitialize)textEditTaxId.Properties).EndInit();
            ((ISupportInitialize)layoutControlItemTaxId).EndInit();
            ((ISupportInitialize)textEditMainBusiness.Properties).EndInit();
            ((ISupportInitialize)layoutControlItemMainBusiness).EndInit();
            ((ISupportInitialize)spinEditEmployeeCount.Properties).EndInit();
            ((ISupportInitialize)layoutControlItemEmployeeCount).EndInit();
            ((ISupportInitialize)layoutControlItemStep1).EndInit();
            ((ISupportInitialize)layoutControlItemCopyURL).EndInit();
            ((ISupportInitialize)layoutControlItemStep3).EndInit();
            ((ISupportInitialize)layoutControlItemLoadConfirmationFile).EndInit();
            ((ISupportInitialize)layoutControlItemStep2).EndInit();
            ((ISupportInitialize)layoutControlItemNoInternet).EndInit();
            ((ISupportInitialize)layoutControlGroupNoInternet).EndInit();
            ((ISupportInitialize)layoutControlItemAlert).EndInit();
            ((ISupportInitialize)pictureBoxAlert).EndInit();
            ((ISupportInitialize)layoutControlItemNoInternet1).EndInit();
            ((ISupportInitialize)emptySpaceItemBottom).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Holds the field values of the last successful registration. It is written only by
        /// RegisterProductKey and read only by ProductKeyRegistration_Load.
        /// </summary>
        private class Data
        {
            public string CompanyName { get; set; }

            public int EmployeeCount { get; set; }

            public string MainBusiness { get; set; }

            public string TaxId { get; set; }
        }
    }
}

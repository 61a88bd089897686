/*
 * Edits a standalone time clock record, where the chosen model decides which connection interfaces
 * are offered, which connection fields are enabled and what defaults they get. A model change
 * updates the image and calls SetupProperties. SetupProperties rebuilds the interface list,
 * applies defaults through SetDefaultValues and HasDefaultValues, and then records the model and
 * interface it applied. Those two recorded fields are the shared state: the default logic reads
 * them to learn which model's defaults the fields hold, so they must be updated after defaults are
 * applied. The license separately decides whether the service import options are shown at all.
 */
#pragma warning disable IDE1006 // (naming rule violation) - they're simply txt fields on the form

using System;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.SATC;
using IxdaTor.Util;
using IxdaTor.WinForms;
using System.ComponentModel;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// Editor for a DbStandaloneTimeClock. The connection fields and the interface choices follow
	/// the selected model, and the service options follow the license.
	/// </summary>
	public class StandaloneTimeClockEditor : DataForm, IDigitalRightsAware
	{
		/// <summary>
		/// These hold the model and interface that SetupProperties last applied. They are null
		/// until its first run, so the first pass always rebuilds the interface list.
		/// </summary>
		private PCInterface? LastPCInterface;
		/// <summary>
		/// HasDefaultValues and SetDefaultValues read this to learn whose defaults the connection
		/// fields currently hold.
		/// </summary>
		private Model? lastSelectedModel;

		/// <summary>
		/// Selecting the first model right away gives SelectedModel a value to cast before any
		/// handler reads it.
		/// </summary>
		public StandaloneTimeClockEditor()
		{
			InitializeComponent();

			SetIcon(Bitmap16x16.ATM);

			// Models are sorted by display name. The radio group stores them as int, and
			// SelectedModel casts the value back to Model.
			var models = ModelInfo.GetModelsOfType<IPCInterfaceable>().OrderBy(o => new ModelInfo(o).Name);
			radioGroupExModel.AddValueRange(models.Select(o => o.ToIntegralType<int>()));
			radioGroupExModel.SelectedIndex = 0;
		}

		private Model SelectedModel => (Model)radioGroupExModel.Value;

		/// <summary>
		/// Only the Always visibility counts as visible, so any other layout visibility state reads
		/// as hidden.
		/// </summary>
		private bool ServiceSettingsVisible
		{
			get => layoutControlGroupServiceSettings.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			set
			{
				// The suspend and resume pair lets the height change and the visibility change
				// take effect in a single layout pass.
				SuspendLayout();

				// This is read before the assignment below because the getter reports live state,
				// which that assignment changes.
				var wasVisible = ServiceSettingsVisible;
				// The form is resized only on a real change, so setting the same value twice
				// leaves Height alone. Hiding subtracts the group's height before the group
				// disappears, and showing adds it after the group appears (97 pixels as designed).
				if (!value && wasVisible)
				{
					Height -= layoutControlGroupServiceSettings.Height;
				}

				layoutControlGroupServiceSettings.Visibility = value.ToLayoutVisibility();

				if (value && !wasVisible)
				{
					Height += layoutControlGroupServiceSettings.Height;
				}

				ResumeLayout();
			}
		}

		#region IDigitalRightsAware Members
		/// <summary>
		/// A second call with the same license leaves Height alone, since the setter resizes only
		/// on a real change.
		/// </summary>
		public void EnforceDigitalRights()
		{
			// The service group is shown only when the license includes the Service feature.
			ServiceSettingsVisible = ProductFeature.Service;
		}
		#endregion

		/// <summary>
		/// Example: textEditPassword with the selected model gives the control name followed by
		/// that model's enum name. If the value matches no Model member, GetName returns null and
		/// the identifier is the bare control name.
		/// </summary>
		public override string GetHelpIdentifier(Control control)
		{
			if (control == null) { throw new ArgumentNullException(nameof(control)); }

			// Connection fields get help that depends on the model: the control name followed by
			// the model's enum name.
			if (new[] { textEditIdentifier, textEditNetworkAddress, spinEditNetworkPort, textEditPassword }.Contains(control))
			{
				return control.Name + Enum.GetName(typeof(Model), radioGroupExModel.Value);
			}
			else
			{
				return base.GetHelpIdentifier(control);
			}
		}

		/// <summary>
		/// Tells the base form which record type this editor binds to.
		/// </summary>
		protected override Type GetEditObjectType() => typeof(DbStandaloneTimeClock);

		protected override void Localize()
		{
			base.Localize();

			Text = Local.GetString("Reloj checador");

			layoutControlItemName.Text = Local.GetString("Nombre");
			layoutControlGroupModel.Text = Local.GetString("Modelo");

			foreach (DevExpress.XtraEditors.Controls.RadioGroupItem item in radioGroupExModel.Properties.Items)
			{
				// The value is first unboxed to Model and then converted to ModelInfo, so the
				// captions are model names rather than localized keys.
				item.Description = ((ModelInfo)(Model)item.Value).Name;
			}

			hyperlinkLabelControlOtherModels.Text = Local.GetString("Otros modelos...");
			layoutControlItemPCInterface.Text = Local.GetString("Modo de conexión");
			layoutControlGroupConnection.Text = Local.GetString("Conexión");
			layoutControlItemIdentifier.Text = Local.GetString("Identificador");
			layoutControlItemPassword.Text = Local.GetString("Contraseña");
			layoutControlItemNetworkAddress.Text = Local.GetString("Dirección de red");
			layoutControlItemNetworkPort.Text = Local.GetString("Puerto");
			buttonExDefaultSettings.Text = Local.GetString("Valores predeterminados");
			layoutControlGroupServiceSettings.Text = Local.ServiceAppName;
			checkEditExImportUsingService.Text = LocalBase.GetString("Importar registros automáticamente");
			checkEditExDeleteAfterImportUsingService.Text = LocalBase.GetString("Eliminar registros luego de una importación exitosa (recomendado)");
		}

		/// <summary>
		/// Restoring the saved model matters. If it stayed null, the next SetupProperties would see
		/// a model change and rebuild the interface list, which would put the user's interface
		/// choice back to index 0.
		/// </summary>
		private void ButtonExDefaultSettings_Click(object sender, EventArgs e)
		{
			// A null model counts as all defaults, so the reset always applies.
			var model = lastSelectedModel;
			lastSelectedModel = null;
			SetDefaultValues();
			lastSelectedModel = model;
		}

		/// <summary>
		/// Only Enabled is toggled, so unchecking import leaves the delete box's checked state as
		/// it was.
		/// </summary>
		private void CheckEditExImportUsingService_CheckedChanged(object sender, EventArgs e)
		{
			// Deleting after import only applies when import is on, and this box starts disabled.
			checkEditExDeleteAfterImportUsingService.Enabled = checkEditExImportUsingService.Checked;
		}

		/// <summary>
		/// A blank field counts as holding its default. A null model, meaning nothing has been
		/// applied yet, counts as all defaults.
		/// </summary>
		private bool HasDefaultValues(Model? model)
		{
			if (model == null) { return true; }

			// The instance is created only to ask which capabilities the model has and what its
			// defaults are.
			var device = Device.CreateInstance(model.Value);

			if (device is IIdentifiable identifiable)
			{
				// Example: the default is "1". A field holding "5" returns false, while a blank
				// field is not compared at all.
				if (!string.IsNullOrWhiteSpace(textEditIdentifier.Text) && textEditIdentifier.Text != identifiable.GetDefaultIdentifier())
				{
					return false;
				}
			}

			if (device is IPasswordProtected passwordProtected)
			{
				if (!string.IsNullOrWhiteSpace(textEditPassword.Text) && textEditPassword.Text != passwordProtected.GetDefaultPassword())
				{
					return false;
				}
			}

			if (device is INetworkInterfaceable networkInterfaceable)
			{
				// The address and port are compared only when both are filled in. A blank address
				// or a zero port counts as default.
				if (!(string.IsNullOrWhiteSpace(textEditNetworkAddress.Text) || decimal.Zero == (decimal)spinEditNetworkPort.EditValue))
				{
					if (textEditNetworkAddress.Text != networkInterfaceable.GetDefaultNetworkAddress() || (decimal)spinEditNetworkPort.EditValue != networkInterfaceable.GetDefaultNetworkPort())
					{
						return false;
					}
				}
			}

			// A model that implements none of the three interfaces always reaches here.
			return true;
		}

		private void HyperlinkLabelControlOtherModels_Click(object sender, EventArgs e)
		{
			OtherStandaloneModels.ShowModal(this);
		}

		/// <summary>
		/// The image is updated first, and SetupProperties then rebuilds the fields for the new
		/// model.
		/// </summary>
		private void RadioGroupExModel_SelectedIndexChanged(object sender, EventArgs e)
		{
			var modelInfo = (ModelInfo)SelectedModel;
			pictureEditImage.Image = modelInfo.GetImage();

			SetupProperties();
		}

		/// <summary>
		/// The service group can be visible, because the license allows it, yet disabled, because
		/// USB is chosen. Visibility and enabled state are set in different places.
		/// </summary>
		private void RadioGroupExPCInterface_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetupProperties();

			// Service import is available only for clocks connected over TCP/IP.
			layoutControlGroupServiceSettings.Enabled = (PCInterface)radioGroupExPCInterface.Value == PCInterface.TCPIP;
		}

		/// <summary>
		/// The connection fields are overwritten only if they still hold the previous model's
		/// defaults or are blank, so values the user typed survive a model switch.
		/// </summary>
		private void SetDefaultValues()
		{
			// This relies on lastSelectedModel still naming the previous model. SetupProperties
			// updates it only after calling here.
			if (!HasDefaultValues(lastSelectedModel))
			{
				// A single non-default field keeps all four untouched. Example: if only the
				// password was changed, the identifier, address and port also keep their current
				// text.
				return;
			}

			var device = Device.CreateInstance(SelectedModel);

			// Fields the model does not use are blanked, and blanks count as default, so the next
			// model switch overwrites them again.
			textEditIdentifier.Text = device is IIdentifiable identifiable ? identifiable.GetDefaultIdentifier() : string.Empty;
			textEditPassword.Text = device is IPasswordProtected passwordProtected ? passwordProtected.GetDefaultPassword() : string.Empty;

			if (device is INetworkInterfaceable networkInterfaceable)
			{
				textEditNetworkAddress.Text = networkInterfaceable.GetDefaultNetworkAddress();
				spinEditNetworkPort.EditValue = networkInterfaceable.GetDefaultNetworkPort();
			}
			else
			{
				textEditNetworkAddress.Text = string.Empty;
				spinEditNetworkPort.EditValue = string.Empty;
			}
		}

		private void SetupProperties()
		{
			// The same instance and info are used both to build the interface list and to set
			// which fields are enabled.
			var modelInfo = (ModelInfo)SelectedModel;
			var device = Device.CreateInstance(SelectedModel);

			// The interface list is rebuilt only when the model changes. TCP/IP is added before
			// USB, so index 0 picks the network when the model supports both.
			if (!(lastSelectedModel == SelectedModel))
			{
				radioGroupExPCInterface.Properties.Items.Clear();
				if (device is INetworkInterfaceable)
				{
					radioGroupExPCInterface.AddValue(PCInterface.TCPIP);
					radioGroupExPCInterface[PCInterface.TCPIP].Description = Local.GetString("Red TCP/IP");
				}

				if (device is IUSBInterfaceable)
				{
					radioGroupExPCInterface.AddValue(PCInterface.USB);
					radioGroupExPCInterface[PCInterface.USB].Description = Local.GetString("Cable USB");
				}

				radioGroupExPCInterface.SelectedIndex = 0;
			}

			// This is read after any rebuild, so it reflects the new list's selection rather than
			// the previous model's.
			var pcInterface = (PCInterface)radioGroupExPCInterface.Value;

			// This block runs when either value changed. Example: same model, switching from
			// TCP/IP to USB keeps the list but reapplies defaults and the enabled states.
			if (!(lastSelectedModel == SelectedModel && LastPCInterface == pcInterface))
			{
				// An existing record keeps its stored values while the form loads. Defaults are
				// applied for new records, or for changes made after the form is shown.
				if (EditObject == null || WasShown)
				{
					SetDefaultValues();
				}

				// Which fields are enabled depends on both the model and the chosen interface.
				layoutControlItemIdentifier.Enabled = modelInfo.RequiresIdentifier(pcInterface);
				// The password field depends only on the model, not on the chosen interface.
				layoutControlItemPassword.Enabled = (device is IPasswordProtected);
				layoutControlItemNetworkAddress.Enabled = modelInfo.RequiresNetworkAddress(pcInterface);
				layoutControlItemNetworkPort.Enabled = modelInfo.RequiresNetworkPort(pcInterface);
			}

			// This must stay after SetDefaultValues, which compares the fields against the
			// previous model.
			lastSelectedModel = SelectedModel;
			LastPCInterface = pcInterface;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The layout is laid out designer style and wires the handlers above to their controls.
		/// The delete box starts disabled and the service group is 97 pixels tall, both of which
		/// the handlers and ServiceSettingsVisible depend on.
		/// </summary>
		private void InitializeComponent()
		{
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.radioGroupExPCInterface = new IxdaTor.WinForms.RadioGroupEx();
            this.radioGroupExModel = new IxdaTor.WinForms.RadioGroupEx();
            this.textEditIdentifier = new DevExpress.XtraEditors.TextEdit();
            this.textEditPassword = new DevExpress.XtraEditors.TextEdit();
            this.spinEditNetworkPort = new DevExpress.XtraEditors.SpinEdit();
            this.textEditNetworkAddress = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItemName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupModel = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemModel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOtherModels = new DevExpress.XtraLayout.LayoutControlItem();
            this.hyperlinkLabelControlOtherModels = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.layoutControlItemImage = new DevExpress.XtraLayout.LayoutControlItem();
            this.pictureEditImage = new DevExpress.XtraEditors.PictureEdit();
            this.layoutControlGroupConnection = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemNetworkPort = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemNetworkAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemIdentifier = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPCInterface = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDefaultSettings = new DevExpress.XtraLayout.LayoutControlItem();
            this.buttonExDefaultSettings = new IxdaTor.WinForms.ButtonEx();
            this.checkEditExDeleteAfterImportUsingService = new IxdaTor.WinForms.CheckEditEx();
            this.layoutControlItemDeleteAfterImportUsingService = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemImportUsingService = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditExImportUsingService = new IxdaTor.WinForms.CheckEditEx();
            this.layoutControlGroupServiceSettings = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
            this.layoutControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExPCInterface.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIdentifier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNetworkPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNetworkAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOtherModels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNetworkPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNetworkAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemIdentifier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPCInterface)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDefaultSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExDeleteAfterImportUsingService.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeleteAfterImportUsingService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImportUsingService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExImportUsingService.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupServiceSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.Controls.Add(this.pictureEditImage);
            this.layoutControlMain.Controls.Add(this.hyperlinkLabelControlOtherModels);
            this.layoutControlMain.Controls.Add(this.buttonExDefaultSettings);
            this.layoutControlMain.Controls.Add(this.checkEditExDeleteAfterImportUsingService);
            this.layoutControlMain.Controls.Add(this.checkEditExImportUsingService);
            this.layoutControlMain.Controls.Add(this.textEditName);
            this.layoutControlMain.Controls.Add(this.radioGroupExModel);
            this.layoutControlMain.Controls.Add(this.spinEditNetworkPort);
            this.layoutControlMain.Controls.Add(this.textEditNetworkAddress);
            this.layoutControlMain.Controls.Add(this.textEditPassword);
            this.layoutControlMain.Controls.Add(this.textEditIdentifier);
            this.layoutControlMain.Controls.Add(this.radioGroupExPCInterface);
            this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(689, 262, 250, 350);
            this.layoutControlMain.Size = new System.Drawing.Size(459, 514);
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemName,
            this.layoutControlGroupModel,
            this.layoutControlGroupConnection,
            this.layoutControlGroupServiceSettings});
            this.layoutControlGroupMain.Name = "Root";
            this.layoutControlGroupMain.Size = new System.Drawing.Size(459, 514);
            // 
            // layoutControlButtons
            // 
            this.layoutControlButtons.Location = new System.Drawing.Point(200, 514);
            this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
            this.layoutControlButtons.Size = new System.Drawing.Size(459, 57);
            this.layoutControlButtons.Controls.SetChildIndex(this.panelExtra, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
            // 
            // buttonExCancel
            // 
            this.buttonExCancel.Location = new System.Drawing.Point(353, 16);
            // 
            // buttonExOK
            // 
            this.buttonExOK.Location = new System.Drawing.Point(259, 16);
            // 
            // buttonExClose
            // 
            this.buttonExClose.Location = new System.Drawing.Point(165, 16);
            // 
            // panelExtra
            // 
            this.panelExtra.Size = new System.Drawing.Size(145, 25);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(186, 16);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(257, 20);
            this.textEditName.StyleController = this.layoutControlMain;
            this.textEditName.TabIndex = 4;
            // 
            // radioGroupExPCInterface
            // 
            this.radioGroupExPCInterface.Location = new System.Drawing.Point(28, 299);
            this.radioGroupExPCInterface.Margin = new System.Windows.Forms.Padding(3, 3, 3, 16);
            this.radioGroupExPCInterface.Name = "radioGroupExPCInterface";
            this.radioGroupExPCInterface.Properties.Columns = 1;
            this.radioGroupExPCInterface.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.radioGroupExPCInterface.Size = new System.Drawing.Size(168, 14);
            this.radioGroupExPCInterface.StyleController = this.layoutControlMain;
            this.radioGroupExPCInterface.TabIndex = 12;
            this.radioGroupExPCInterface.SelectedIndexChanged += new System.EventHandler(this.RadioGroupExPCInterface_SelectedIndexChanged);
            // 
            // radioGroupExModel
            // 
            this.radioGroupExModel.Location = new System.Drawing.Point(27, 70);
            this.radioGroupExModel.Name = "radioGroupExModel";
            this.radioGroupExModel.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupExModel.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupExModel.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupExModel.Properties.Columns = 1;
            this.radioGroupExModel.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.radioGroupExModel.Size = new System.Drawing.Size(182, 145);
            this.radioGroupExModel.StyleController = this.layoutControlMain;
            this.radioGroupExModel.TabIndex = 10;
            this.radioGroupExModel.SelectedIndexChanged += new System.EventHandler(this.RadioGroupExModel_SelectedIndexChanged);
            // 
            // textEditIdentifier
            // 
            this.textEditIdentifier.Location = new System.Drawing.Point(380, 283);
            this.textEditIdentifier.Name = "textEditIdentifier";
            this.textEditIdentifier.Size = new System.Drawing.Size(51, 20);
            this.textEditIdentifier.StyleController = this.layoutControlMain;
            this.textEditIdentifier.TabIndex = 13;
            // 
            // textEditPassword
            // 
            this.textEditPassword.Location = new System.Drawing.Point(380, 315);
            this.textEditPassword.Name = "textEditPassword";
            this.textEditPassword.Properties.UseSystemPasswordChar = true;
            this.textEditPassword.Size = new System.Drawing.Size(51, 20);
            this.textEditPassword.StyleController = this.layoutControlMain;
            this.textEditPassword.TabIndex = 14;
            // 
            // spinEditNetworkPort
            // 
            this.spinEditNetworkPort.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditNetworkPort.Location = new System.Drawing.Point(380, 383);
            this.spinEditNetworkPort.Name = "spinEditNetworkPort";
            this.spinEditNetworkPort.Properties.AllowMouseWheel = false;
            this.spinEditNetworkPort.Properties.Mask.EditMask = "d";
            this.spinEditNetworkPort.Size = new System.Drawing.Size(51, 20);
            this.spinEditNetworkPort.StyleController = this.layoutControlMain;
            this.spinEditNetworkPort.TabIndex = 23;
            // 
            // textEditNetworkAddress
            // 
            this.textEditNetworkAddress.Location = new System.Drawing.Point(380, 349);
            this.textEditNetworkAddress.Name = "textEditNetworkAddress";
            this.textEditNetworkAddress.Size = new System.Drawing.Size(51, 20);
            this.textEditNetworkAddress.StyleController = this.layoutControlMain;
            this.textEditNetworkAddress.TabIndex = 15;
            // 
            // layoutControlItemName
            // 
            this.layoutControlItemName.Control = this.textEditName;
            this.layoutControlItemName.CustomizationFormText = "#Name";
            this.layoutControlItemName.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemName.Name = "layoutControlItemName";
            this.layoutControlItemName.Size = new System.Drawing.Size(431, 34);
            this.layoutControlItemName.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemName.TextSize = new System.Drawing.Size(166, 13);
            // 
            // layoutControlGroupModel
            // 
            this.layoutControlGroupModel.CustomizationFormText = "#Model";
            this.layoutControlGroupModel.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemModel,
            this.layoutControlItemOtherModels,
            this.layoutControlItemImage});
            this.layoutControlGroupModel.Location = new System.Drawing.Point(0, 34);
            this.layoutControlGroupModel.Name = "layoutControlGroupModel";
            this.layoutControlGroupModel.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupModel.Size = new System.Drawing.Size(431, 194);
            // 
            // layoutControlItemModel
            // 
            this.layoutControlItemModel.Control = this.radioGroupExModel;
            this.layoutControlItemModel.CustomizationFormText = "lciModel";
            this.layoutControlItemModel.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemModel.MinSize = new System.Drawing.Size(50, 8);
            this.layoutControlItemModel.Name = "layoutControlItemModel";
            this.layoutControlItemModel.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.layoutControlItemModel.Size = new System.Drawing.Size(192, 145);
            this.layoutControlItemModel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemModel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemModel.TextVisible = false;
            // 
            // layoutControlItemOtherModels
            // 
            this.layoutControlItemOtherModels.Control = this.hyperlinkLabelControlOtherModels;
            this.layoutControlItemOtherModels.Location = new System.Drawing.Point(0, 145);
            this.layoutControlItemOtherModels.Name = "layoutControlItemOtherModels";
            this.layoutControlItemOtherModels.Size = new System.Drawing.Size(192, 24);
            this.layoutControlItemOtherModels.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Minimum;
            this.layoutControlItemOtherModels.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemOtherModels.TextVisible = false;
            // 
            // hyperlinkLabelControlOtherModels
            // 
            this.hyperlinkLabelControlOtherModels.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.hyperlinkLabelControlOtherModels.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hyperlinkLabelControlOtherModels.Location = new System.Drawing.Point(19, 217);
            this.hyperlinkLabelControlOtherModels.Name = "hyperlinkLabelControlOtherModels";
            this.hyperlinkLabelControlOtherModels.Padding = new System.Windows.Forms.Padding(12, 0, 0, 7);
            this.hyperlinkLabelControlOtherModels.Size = new System.Drawing.Size(188, 20);
            this.hyperlinkLabelControlOtherModels.StyleController = this.layoutControlMain;
            this.hyperlinkLabelControlOtherModels.TabIndex = 28;
            this.hyperlinkLabelControlOtherModels.Text = "#OtherModels";
            this.hyperlinkLabelControlOtherModels.Click += new System.EventHandler(this.HyperlinkLabelControlOtherModels_Click);
            // 
            // layoutControlItemImage
            // 
            this.layoutControlItemImage.Control = this.pictureEditImage;
            this.layoutControlItemImage.Location = new System.Drawing.Point(192, 0);
            this.layoutControlItemImage.MinSize = new System.Drawing.Size(24, 24);
            this.layoutControlItemImage.Name = "layoutControlItemImage";
            this.layoutControlItemImage.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            this.layoutControlItemImage.Size = new System.Drawing.Size(233, 169);
            this.layoutControlItemImage.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemImage.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemImage.TextVisible = false;
            // 
            // pictureEditImage
            // 
            this.pictureEditImage.Location = new System.Drawing.Point(211, 72);
            this.pictureEditImage.Name = "pictureEditImage";
            this.pictureEditImage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditImage.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditImage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditImage.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEditImage.Size = new System.Drawing.Size(229, 157);
            this.pictureEditImage.StyleController = this.layoutControlMain;
            this.pictureEditImage.TabIndex = 29;
            // 
            // layoutControlGroupConnection
            // 
            this.layoutControlGroupConnection.CustomizationFormText = "#Connection";
            this.layoutControlGroupConnection.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemNetworkPort,
            this.layoutControlItemNetworkAddress,
            this.layoutControlItemPassword,
            this.layoutControlItemIdentifier,
            this.layoutControlItemPCInterface,
            this.layoutControlItemDefaultSettings});
            this.layoutControlGroupConnection.Location = new System.Drawing.Point(0, 228);
            this.layoutControlGroupConnection.Name = "layoutControlGroupConnection";
            this.layoutControlGroupConnection.Size = new System.Drawing.Size(431, 175);
            this.layoutControlGroupConnection.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
            // 
            // layoutControlItemNetworkPort
            // 
            this.layoutControlItemNetworkPort.Control = this.spinEditNetworkPort;
            this.layoutControlItemNetworkPort.CustomizationFormText = "#NetworkPort";
            this.layoutControlItemNetworkPort.Location = new System.Drawing.Point(182, 100);
            this.layoutControlItemNetworkPort.Name = "layoutControlItemNetworkPort";
            this.layoutControlItemNetworkPort.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItemNetworkPort.TextSize = new System.Drawing.Size(166, 13);
            // 
            // layoutControlItemNetworkAddress
            // 
            this.layoutControlItemNetworkAddress.Control = this.textEditNetworkAddress;
            this.layoutControlItemNetworkAddress.CustomizationFormText = "#NetworkAddress";
            this.layoutControlItemNetworkAddress.Location = new System.Drawing.Point(182, 66);
            this.layoutControlItemNetworkAddress.Name = "layoutControlItemNetworkAddress";
            this.layoutControlItemNetworkAddress.Size = new System.Drawing.Size(225, 34);
            this.layoutControlItemNetworkAddress.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemNetworkAddress.TextSize = new System.Drawing.Size(166, 13);
            // 
            // layoutControlItemPassword
            // 
            this.layoutControlItemPassword.Control = this.textEditPassword;
            this.layoutControlItemPassword.CustomizationFormText = "#Password";
            this.layoutControlItemPassword.Location = new System.Drawing.Point(182, 32);
            this.layoutControlItemPassword.Name = "layoutControlItemPassword";
            this.layoutControlItemPassword.Size = new System.Drawing.Size(225, 34);
            this.layoutControlItemPassword.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemPassword.TextSize = new System.Drawing.Size(166, 13);
            // 
            // layoutControlItemIdentifier
            // 
            this.layoutControlItemIdentifier.Control = this.textEditIdentifier;
            this.layoutControlItemIdentifier.CustomizationFormText = "#Identifier";
            this.layoutControlItemIdentifier.Location = new System.Drawing.Point(182, 0);
            this.layoutControlItemIdentifier.Name = "layoutControlItemIdentifier";
            this.layoutControlItemIdentifier.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            this.layoutControlItemIdentifier.Size = new System.Drawing.Size(225, 32);
            this.layoutControlItemIdentifier.TextSize = new System.Drawing.Size(166, 13);
            // 
            // layoutControlItemPCInterface
            // 
            this.layoutControlItemPCInterface.Control = this.radioGroupExPCInterface;
            this.layoutControlItemPCInterface.CustomizationFormText = "#PCInterface";
            this.layoutControlItemPCInterface.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemPCInterface.Name = "layoutControlItemPCInterface";
            this.layoutControlItemPCInterface.Size = new System.Drawing.Size(182, 34);
            this.layoutControlItemPCInterface.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 10, 0, 0);
            this.layoutControlItemPCInterface.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemPCInterface.TextSize = new System.Drawing.Size(166, 13);
            // 
            // layoutControlItemDefaultSettings
            // 
            this.layoutControlItemDefaultSettings.Control = this.buttonExDefaultSettings;
            this.layoutControlItemDefaultSettings.ControlAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.layoutControlItemDefaultSettings.FillControlToClientArea = false;
            this.layoutControlItemDefaultSettings.Location = new System.Drawing.Point(0, 34);
            this.layoutControlItemDefaultSettings.MinSize = new System.Drawing.Size(30, 24);
            this.layoutControlItemDefaultSettings.Name = "layoutControlItemDefaultSettings";
            this.layoutControlItemDefaultSettings.Size = new System.Drawing.Size(182, 90);
            this.layoutControlItemDefaultSettings.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemDefaultSettings.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 10, 0, 0);
            this.layoutControlItemDefaultSettings.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDefaultSettings.TextVisible = false;
            // 
            // buttonExDefaultSettings
            // 
            this.buttonExDefaultSettings.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Convert;
            this.buttonExDefaultSettings.ImageToTextIndent = 10;
            this.buttonExDefaultSettings.Location = new System.Drawing.Point(28, 378);
            this.buttonExDefaultSettings.MaximumSize = new System.Drawing.Size(0, 25);
            this.buttonExDefaultSettings.Name = "buttonExDefaultSettings";
            this.buttonExDefaultSettings.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.buttonExDefaultSettings.Size = new System.Drawing.Size(168, 25);
            this.buttonExDefaultSettings.StyleController = this.layoutControlMain;
            this.buttonExDefaultSettings.TabIndex = 27;
            this.buttonExDefaultSettings.Click += new System.EventHandler(this.ButtonExDefaultSettings_Click);
            // 
            // checkEditExDeleteAfterImportUsingService
            // 
            this.checkEditExDeleteAfterImportUsingService.Enabled = false;
            this.checkEditExDeleteAfterImportUsingService.Location = new System.Drawing.Point(58, 481);
            this.checkEditExDeleteAfterImportUsingService.Name = "checkEditExDeleteAfterImportUsingService";
            this.checkEditExDeleteAfterImportUsingService.Properties.Caption = "";
            this.checkEditExDeleteAfterImportUsingService.Size = new System.Drawing.Size(373, 19);
            this.checkEditExDeleteAfterImportUsingService.StyleController = this.layoutControlMain;
            this.checkEditExDeleteAfterImportUsingService.TabIndex = 26;
            this.checkEditExDeleteAfterImportUsingService.Value = false;
            // 
            // layoutControlItemDeleteAfterImportUsingService
            // 
            this.layoutControlItemDeleteAfterImportUsingService.Control = this.checkEditExDeleteAfterImportUsingService;
            this.layoutControlItemDeleteAfterImportUsingService.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItemDeleteAfterImportUsingService.Name = "layoutControlItemDeleteAfterImportUsingService";
            this.layoutControlItemDeleteAfterImportUsingService.Size = new System.Drawing.Size(407, 23);
            this.layoutControlItemDeleteAfterImportUsingService.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemDeleteAfterImportUsingService.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDeleteAfterImportUsingService.TextVisible = false;
            // 
            // layoutControlItemImportUsingService
            // 
            this.layoutControlItemImportUsingService.Control = this.checkEditExImportUsingService;
            this.layoutControlItemImportUsingService.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemImportUsingService.Name = "layoutControlItemImportUsingService";
            this.layoutControlItemImportUsingService.Size = new System.Drawing.Size(407, 23);
            this.layoutControlItemImportUsingService.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemImportUsingService.TextVisible = false;
            // 
            // checkEditExImportUsingService
            // 
            this.checkEditExImportUsingService.Location = new System.Drawing.Point(28, 458);
            this.checkEditExImportUsingService.Name = "checkEditExImportUsingService";
            this.checkEditExImportUsingService.Properties.Caption = "";
            this.checkEditExImportUsingService.Size = new System.Drawing.Size(403, 19);
            this.checkEditExImportUsingService.StyleController = this.layoutControlMain;
            this.checkEditExImportUsingService.TabIndex = 25;
            this.checkEditExImportUsingService.Value = false;
            this.checkEditExImportUsingService.CheckedChanged += new System.EventHandler(this.CheckEditExImportUsingService_CheckedChanged);
            // 
            // layoutControlGroupServiceSettings
            // 
            this.layoutControlGroupServiceSettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemImportUsingService,
            this.layoutControlItemDeleteAfterImportUsingService});
            this.layoutControlGroupServiceSettings.Location = new System.Drawing.Point(0, 403);
            this.layoutControlGroupServiceSettings.Name = "layoutControlGroupServiceSettings";
            this.layoutControlGroupServiceSettings.Size = new System.Drawing.Size(431, 97);
            this.layoutControlGroupServiceSettings.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
            // 
            // StandaloneTimeClockEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(659, 571);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "StandaloneTimeClockEditor";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
            this.layoutControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExPCInterface.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIdentifier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNetworkPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNetworkAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOtherModels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNetworkPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNetworkAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemIdentifier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPCInterface)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDefaultSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExDeleteAfterImportUsingService.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeleteAfterImportUsingService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImportUsingService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExImportUsingService.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupServiceSettings)).EndInit();
            this.ResumeLayout(false);

		}

		private IContainer components;
		private DevExpress.XtraEditors.TextEdit textEditName;
		/// <summary>
		/// Holds the model values as ints, in the order they were sorted in the constructor.
		/// </summary>
		private IxdaTor.WinForms.RadioGroupEx radioGroupExModel;
		private DevExpress.XtraEditors.SpinEdit spinEditNetworkPort;
		private DevExpress.XtraEditors.TextEdit textEditNetworkAddress;
		private DevExpress.XtraEditors.TextEdit textEditPassword;
		private DevExpress.XtraEditors.TextEdit textEditIdentifier;
		/// <summary>
		/// Its items are PCInterface values that SetupProperties clears and re-adds whenever the
		/// model changes.
		/// </summary>
		private IxdaTor.WinForms.RadioGroupEx radioGroupExPCInterface;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemName;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupModel;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemModel;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupConnection;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNetworkPort;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNetworkAddress;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPassword;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemIdentifier;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPCInterface;
		private IxdaTor.WinForms.CheckEditEx checkEditExDeleteAfterImportUsingService;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDeleteAfterImportUsingService;
		private IxdaTor.WinForms.CheckEditEx checkEditExImportUsingService;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemImportUsingService;
		/// <summary>
		/// Hidden or shown by license through ServiceSettingsVisible, and enabled only when TCP/IP
		/// is the chosen interface.
		/// </summary>
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupServiceSettings;
		private IxdaTor.WinForms.ButtonEx buttonExDefaultSettings;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDefaultSettings;
		private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlOtherModels;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOtherModels;
		private DevExpress.XtraEditors.PictureEdit pictureEditImage;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemImage;
	}
}
#pragma warning restore IDE1006 // (naming rule violation)

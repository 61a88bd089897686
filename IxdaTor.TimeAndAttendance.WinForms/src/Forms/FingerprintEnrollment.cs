/*
 * Runs a wizard that captures one fingerprint template from a reader the user picks. GetTemplate
 * creates the form, fills the reader list and shows the wizard only when readers exist. It then
 * returns Result, which stays null unless enrollment completes. The pages run welcome, finger,
 * instructions, enrollment, completion. Selecting a list item makes that reader the shared Reader
 * and routes its messages to Reader_Message. SelectedPageChanging opens the reader when leaving
 * the welcome page and restarts enrollment when entering the enrollment page. Reader messages
 * update the prompt, scan image and progress row, and the last one sets Result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraWizard;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.WinForms.Properties;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms.Forms
{
	public partial class FingerprintEnrollment : FormBase
	{
		/// <summary>
		/// Assigned by GetTemplate before the wizard is shown and read on each finger change and on
		/// each move to the finger page, so it must not be null by then.
		/// </summary>
		private IEnumerable<FingerprintTemplate> ExistingFingerprintTemplates;
		
		/// <summary>
		/// Built fresh on each read. The update hint is added only when the driver installer exists
		/// in the app folder. The joined text then goes through string.Format, so the first message
		/// must not contain literal braces.
		/// </summary>
		private static string ConnectionErrorMessage
		{
			get
			{
				string errorMessage = Local.GetString("Error al acceder al dispositivo. Compruebe que el lector de huella digital esté conectado y correctamente configurado, y cierre cualquier otra aplicación que pueda estar usándolo en este momento.");
				var driversUpdaterPath = Dir.GetFullPathInAppFolder("Redist", "DeviceDrivers.exe");
				if (Dir.FileExistsSafe(driversUpdaterPath))
				{
					errorMessage += Environment.NewLine + Environment.NewLine;
					errorMessage += Local.GetString("Adicionalmente, intente actualizar los controladores de los dispositivos compatibles ejecutando el archivo {0} en este equipo.");
					// The driver path is wrapped in double quotes before it replaces {0} in the
					// second message.
					errorMessage = string.Format(CultureInfo.InvariantCulture, errorMessage, "\"" + driversUpdaterPath + "\"");
				}
				return errorMessage;
			}
		}

		/// <summary>
		/// The reader selected in the list, and the only one whose Message event is subscribed. It
		/// is non-null on every later page because the welcome page allows Next only once a reader
		/// is selected. OnClosed disposes it.
		/// </summary>
		private FingerprintReader Reader;
		/// <summary>
		/// Stays null unless the reader reports EnrollmentComplete. GetTemplate returns it as the
		/// wizard's result.
		/// </summary>
		private FingerprintTemplate Result;
		private IContainer components;

		private WizardControl wizardControlMain;
		private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage;
		private DevExpress.XtraWizard.WizardPage wizardPageFinger;
		private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage;
		private DevExpress.XtraLayout.LayoutControl layoutControlWelcome;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupWelcome;
		private DevExpress.XtraEditors.ListBoxControl listBoxControlReaders;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDevices;
		private DevExpress.XtraLayout.LayoutControl layoutControlFinger;
		private Controls.FingerSelector fingerSelectorFinger;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupFinger;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFinger;
		private DevExpress.XtraEditors.LabelControl labelControlExistingFingerprintAlert;
		private DevExpress.XtraEditors.LabelControl labelControlFingerSelectionTip;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFingerSelectionTip;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemExistingFingerprintAlert;
		private DevExpress.XtraWizard.WizardPage wizardPageInstructions;
		private DevExpress.XtraLayout.LayoutControl layoutControlInstructions;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupInstructions;
		private DevExpress.XtraEditors.LabelControl labelControlDeleteWater;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDeleteWater;
		private System.Windows.Forms.PictureBox pictureBoxDeleteWater;
		private DevExpress.XtraEditors.LabelControl labelControlFingerPlacement;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFingerPlacement;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDeleteWaterImage;
		private System.Windows.Forms.PictureBox pictureBoxFingerPlacement;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFingerPlacementImage;
		private DevExpress.XtraWizard.WizardPage wizardPageEnrollment;
		private DevExpress.XtraLayout.LayoutControl layoutControlEnrollment;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupEnrollment;
		private DevExpress.XtraEditors.LabelControl labelControlEnrollmentCommand;
		private System.Windows.Forms.PictureBox pictureBoxFingerprint;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFingerprint;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEnrollmentCommand;
		private TableLayoutPanel tableLayoutPanelProgress;
		private DevExpress.XtraEditors.LabelControl labelControlProgress7;
		private DevExpress.XtraEditors.LabelControl labelControlProgress6;
		private DevExpress.XtraEditors.LabelControl labelControlProgress5;
		private DevExpress.XtraEditors.LabelControl labelControlProgress4;
		private DevExpress.XtraEditors.LabelControl labelControlProgress3;
		private DevExpress.XtraEditors.LabelControl labelControlProgress2;
		private DevExpress.XtraEditors.LabelControl labelControlProgress1;
		private DevExpress.XtraEditors.LabelControl labelControlProgress0;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProgress;

		/// <summary>
		/// InitializeComponent must run first, because Localize writes to the controls it creates.
		/// </summary>
		public FingerprintEnrollment()
		{
			InitializeComponent();
			SetIcon(Bitmap16x16.Fingerprint);
			Localize();
		}

		/// <summary>
		/// The window title is set first and then reused as the welcome page title.
		/// </summary>
		protected override void Localize()
		{
			base.Localize();

			Text = Local.GetString("Asistente para la captura de huella digital");
			welcomeWizardPage.Text = Text;
			welcomeWizardPage.IntroductionText = Local.GetString("Este asistente le guiará en la captura de una huella digital para el empleado.");
			layoutControlItemDevices.Text = Local.GetString("Elija el dispositvo con el que desea realizar la captura:");
			wizardPageFinger.Text = Local.GetString("Selección de huella digital");
			wizardPageFinger.DescriptionText = Local.GetString("Haga clic sobre el dedo de la ilustración que contiene la huella digital que desea capturar.");
			labelControlFingerSelectionTip.Text = Local.GetString("Preferentemente capture la huella digital del dedo índice o medio.");
			labelControlExistingFingerprintAlert.Text = Local.GetString("La huella digital seleccionada ya fue capturada.");
			wizardPageInstructions.Text = Local.GetString("Indicaciones generales");
			wizardPageInstructions.DescriptionText = Local.GetString("Una correcta captura de la huella digital permitirá una identificación exitosa. Antes de iniciar el proceso por favor lea la siguiente información y asegúrese de seguir las indicaciones presentadas.");
			labelControlDeleteWater.Text = Local.GetString("Remueva el exceso de polvo y humedad del dedo del empleado.\n\nAdicionalmente, si la piel del trabajador se encuentra en extremo reseca, pídale que toque su frente con la yema del dedo antes de iniciar.");
			labelControlFingerPlacement.Text = Local.GetString("Indique al trabajador que deberá colocar el centro de la yema del dedo en el lector, <b>no la punta ni los costados</b>.\n\nEn la punta y costados de los dedos no hay información suficiente para identificar a una persona, por lo tanto, para lograr un adecuado reconocimiento, <b>la parte central de la huella digital debe hacer contacto con el lector</b>.");
			wizardPageEnrollment.Text = Local.GetString("Captura");
			wizardPageEnrollment.DescriptionText = Local.GetString("Use el lector para capturar la huella digital del empleado.");
			completionWizardPage.Text = Local.GetString("Huella digital capturada correctamente");
			completionWizardPage.FinishText = Local.GetString("Asegúrese de guardar los cambios haciendo clic en el botón Aceptar en la ventana Empleado.");
		}

		/// <summary>
		/// Runs however the form closes: Cancel, Finish, declining a retry, or an error path. It
		/// releases the last scan image and the selected reader.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			if (pictureBoxFingerprint.Image != null)
			{
				pictureBoxFingerprint.Image.Dispose();
			}
			if (Reader != null)
			{
				Reader.Dispose();
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			// Places the command label and progress row near the vertical middle of the
			// fingerprint image. With the designer sizes, 396 / 2 - 13 - 20 = 165 pixels of top
			// spacing.
			layoutControlItemEnrollmentCommand.Spacing = layoutControlItemEnrollmentCommand.Spacing.SetTop(layoutControlItemFingerprint.Height / 2 - labelControlEnrollmentCommand.Height - layoutControlItemProgress.Spacing.Top);
		}

		/// <summary>
		/// Picks the labels by the name prefix of labelControlProgress0 with its digits trimmed.
		/// The sort is by name as text, so it follows column order only while the suffixes stay
		/// single digits; Progress10 would sort right after Progress1.
		/// </summary>
		private IEnumerable<LabelControl> ProgressLabels
		{
			get
			{
				var progressLabelControlName = labelControlProgress0.Name.TrimEndDigits();
				return this.GetAllControls<LabelControl>().Where(o => o.Name.StartsWithIgnoreCase(progressLabelControlName)).OrderBy(o => o.Name);
			}
		}

		/// <summary>
		/// Enabled doubles as the lit flag, because PowerProgressLabelControl sets it alongside the
		/// colours.
		/// </summary>
		private bool IsProgressLabelControlPoweredOn(LabelControl labelControl)
		{
			return labelControl.Visible && labelControl.Enabled;
		}

		/// <summary>
		/// A null label is ignored, so callers may pass the result of FirstOrDefault directly.
		/// </summary>
		private static void PowerProgressLabelControl(LabelControl labelControl, bool turnOn)
		{
			if (labelControl == null)
			{
				return;
			}
			labelControl.Appearance.BorderColor = turnOn ? Color.FromArgb(56, 142, 60) : Color.Silver;
			labelControl.BackColor = turnOn ? Color.FromArgb(76, 175, 80) : Color.FromArgb(236, 239, 241);
			labelControl.Enabled = turnOn;
			labelControl.ForeColor = turnOn ? Color.White : Color.Silver;
		}

		/// <summary>
		/// Returns null when no reader is found or when the wizard closes before a Done message.
		/// Result is read inside the using block, before the form is disposed.
		/// </summary>
		internal static FingerprintTemplate GetTemplate(IWin32Window owner, IEnumerable<FingerprintTemplate> existingFingerprintTemplates)
		{
			// The using block disposes the form only after Result has been read and returned.
			using (var form = new FingerprintEnrollment())
			{
				form.ExistingFingerprintTemplates = existingFingerprintTemplates;
				// Reader is still null here, so no earlier selection is restored.
				form.RefreshFingerprintReaders();
				// With an empty reader list the wizard is never shown; only the connection alert
				// appears.
				if (form.listBoxControlReaders.Items.Count > 0)
				{
					form.ShowDialog(owner);
				}
				else
				{
					// Result is still null on this path, so the caller gets null.
					MsgBox.Alert(owner, ConnectionErrorMessage);
				}
				return form.Result;
			}
		}

		private void FingerSelectorFinger_ValueChanged(object sender, EventArgs e)
		{
			// Warns only when a stored template matches both the reader model and the finger. The
			// same finger captured on another model raises no alert.
			layoutControlItemExistingFingerprintAlert.ContentVisible = ExistingFingerprintTemplates.Any(o => Reader.Model == o.ReaderModel && o.Finger == fingerSelectorFinger.Value);
		}

		/// <summary>
		/// Moves the Message subscription from the old reader to the new one, so a reader that was
		/// selected earlier no longer drives the display.
		/// </summary>
		private void ListBoxControlDevices_SelectedValueChanged(object sender, EventArgs e)
		{
			if (Reader != null) Reader.Message -= Reader_Message;
			Reader = (FingerprintReader)listBoxControlReaders.SelectedItem;
			if (Reader != null) Reader.Message += Reader_Message;
			welcomeWizardPage.AllowNext = Reader != null;
		}

		/// <summary>
		/// Dispatches on the message code. The Refresh at the end repaints the form so each update
		/// shows at once.
		/// </summary>
		private void Reader_Message(object sender, FingerprintReaderMessageEventArgs e)
		{
			void SetFingerName()
			{
				// Uses the current Text as the format string. It must run right after Text is set
				// to a template containing {0}; a second call would format text that is already
				// formatted.
				labelControlEnrollmentCommand.Text = string.Format(CultureInfo.CurrentCulture, labelControlEnrollmentCommand.Text, "<b>" + Local.GetName(fingerSelectorFinger.Value).ToLower(CultureInfo.CurrentCulture) + "</b>");
			}

			if (e.Message.Code == FingerprintReaderMessageCode.PlaceAndLiftFingerRequest)
			{
				// The prompt template is assigned first, and SetFingerName then fills {0} with the
				// selected finger's name, bold and in lower case.
				labelControlEnrollmentCommand.Text = Local.GetString("Coloque y levante la huella digital del dedo {0} del lector varias veces.");
				SetFingerName();
			}
			else if (e.Message.Code == FingerprintReaderMessageCode.LiftAndPlaceFingerRequest)
			{
				labelControlEnrollmentCommand.Text = Local.GetString("Levante la huella digital del dedo {0} del lector y colóquela nuevamente.");
				SetFingerName();
			}
			else if (e.Message.Code == FingerprintReaderMessageCode.ImageAcquired)
			{
				// The previous scan image is disposed before the new one replaces it. The last
				// image is disposed in OnClosed.
				if (pictureBoxFingerprint.Image != null)
				{
					pictureBoxFingerprint.Image.Dispose();
					pictureBoxFingerprint.Image = null;
				}
				// The picture box now holds the image from the message, and RestartEnrollment, the
				// next ImageAcquired or OnClosed disposes it.
				pictureBoxFingerprint.Image = e.Message.Image;
			}
			else if (e.Message.Code == FingerprintReaderMessageCode.EnrollmentFeatureAcquired)
			{
				// Lights the first label in name order that is not lit. Once every label is lit,
				// FirstOrDefault yields null and nothing changes.
				PowerProgressLabelControl(ProgressLabels.FirstOrDefault(o => !IsProgressLabelControlPoweredOn(o)), true);
			}
			else if (e.Message.Code is FingerprintReaderMessageCode.Error or FingerprintReaderMessageCode.EnrollmentFailed)
			{
				string message = Local.GetString("La captura de la huella digital falló. ¿Desea reintentar?");
				// Retry restarts from an empty progress row. Cancel closes the form with Result
				// still unset.
				if (MsgBox.AskRetryCancel(this, message) == DialogResult.Retry)
				{
					RestartEnrollment();
				}
				else
				{
					Close();
				}
			}
			else if (e.Message.Code == FingerprintReaderMessageCode.EnrollmentComplete)
			{
				// Every label is lit here, whatever number of valid scans was shown before.
				ProgressLabels.ForEach(o => PowerProgressLabelControl(o, true));
				// This is the only place Result is set.
				Result = new FingerprintTemplate(Reader.Model, fingerSelectorFinger.Value, e.Message.Template);
				// Changing the page raises SelectedPageChanging with the enrollment page as
				// PrevPage, which queues Reader.CancelEnrollment.
				wizardControlMain.SelectedPage = completionWizardPage;
			}
			Refresh();
		}
		
		/// <summary>
		/// Closing leaves Result as it is, so GetTemplate returns null unless enrollment had
		/// completed.
		/// </summary>
		private void WizardControlMain_CancelClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Finish is reached only from the completion page, after Result has been set.
		/// </summary>
		private void WizardControlMain_FinishClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// The branches are tested in order. Entering the enrollment page is checked before leaving
		/// it, so going from enrollment straight back to enrollment restarts the capture instead of
		/// cancelling it. A FingerprintReaderException from any branch cancels the page change.
		/// </summary>
		private void WizardControlMain_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
		{
			// Set only when closing or reloading the reader fails. The form then closes after the
			// alert instead of just staying on the current page.
			bool closeAfterDevicesExceptionHandled = false;
			try
			{
				if (e.PrevPage == wizardPageFinger && e.Page == welcomeWizardPage)
				{
					try
					{
						// The reader is closed before the list is rebuilt, so the new list
						// reflects the devices present now. RefreshFingerprintReaders reselects
						// the current reader through Equals.
						Reader.Close();
						RefreshFingerprintReaders();
					}
					catch (FingerprintReaderException)
					{
						closeAfterDevicesExceptionHandled = true;
						throw;
					}
				}
				else if (e.PrevPage == welcomeWizardPage && e.Page == wizardPageFinger)
				{
					// The reader is opened only when moving forward from the welcome page and
					// closed again when going back to it.
					Reader.Open();
					// Called directly so the duplicate alert matches the finger already shown,
					// starting from the RightRing default set in InitializeComponent, without
					// waiting for the user to change it.
					FingerSelectorFinger_ValueChanged(fingerSelectorFinger, EventArgs.Empty);
				}
				else if (e.Page == wizardPageEnrollment)
				{
					// Runs on entering the enrollment page from any page, so returning to it
					// always starts a new capture.
					RestartEnrollment();
					// Queued so focus is set after the page change has finished.
					this.BeginInvokeEx(() => wizardPageEnrollment.Focus());
				}
				else if (e.PrevPage == wizardPageEnrollment)
				{
					// Queued so the cancel runs after the page change finishes. This also runs
					// when EnrollmentComplete moves the wizard to the completion page.
					this.BeginInvokeEx(() => Reader.CancelEnrollment());
				}
			}
			catch (FingerprintReaderException exception)
			{
				// The general connection text comes first, then a blank line, then the reader's
				// own exception message.
				MsgBox.Alert(this, ConnectionErrorMessage + "\n\n" + exception.Message);
				// Keeps the wizard on the page it was leaving.
				e.Cancel = true;
				if (closeAfterDevicesExceptionHandled)
				{
					Close();
				}
			}
		}
		
		/// <summary>
		/// Rebuilds the reader list. Only a reader equal to the current Reader is reselected, so
		/// when it has disappeared nothing is selected.
		/// </summary>
		private void RefreshFingerprintReaders()
		{
			// The previous selection is restored by Equals against the newly listed readers, which
			// are sorted by display text.
			FingerprintReader selectedReader = this.Reader;
			listBoxControlReaders.Items.Clear();
			// Each listed reader is created with the SynchronizationContext of the thread running
			// this method, which is the form's thread in both callers.
			foreach (FingerprintReader reader in FingerprintReader.GetAllAvailableReaders(SynchronizationContext.Current).OrderBy(o => o.ToString()))
			{
				listBoxControlReaders.Items.Add(reader);
				if (reader.Equals(selectedReader))
				{
					listBoxControlReaders.SelectedItem = reader;
				}
			}
		}
		
		/// <summary>
		/// Resets the capture display, sizes the progress row for the reader's feature count, then
		/// asks the device to start over. Called on entering the enrollment page and on Retry after
		/// a failure.
		/// </summary>
		private void RestartEnrollment()
		{
			// Set to a space rather than emptied.
			labelControlEnrollmentCommand.Text = " ";
			if (pictureBoxFingerprint.Image != null)
			{
				pictureBoxFingerprint.Image.Dispose();
				pictureBoxFingerprint.Image = null;
			}
			ProgressLabels.ForEach(o => PowerProgressLabelControl(o, false));
			// Example: when MaxEnrollmentFeaturesRequired is 4, labels 0 to 3 are shown and labels
			// 4 to 7 are hidden. Because the preceding line turns every label off, a restart
			// always begins with nothing lit.
			SetProgressIndicatorsCount(Reader.MaxEnrollmentFeaturesRequired);
			// The device restart is queued after the display reset. Any failure shows an alert and
			// closes the form.
			this.BeginInvokeEx(() =>
			{
				try
				{
					// Runs after the display reset has been processed, so a failure here closes a
					// form that already shows an empty progress row.
					Reader.RestartEnrollment();
				}
				catch (Exception exception)
				{
					MsgBox.Alert(this, exception);
					Close();
				}
			});
		}
		
		/// <summary>
		/// Each label's column is looked up with GetColumn instead of assuming its position,
		/// because the labels are ordered by name while widths belong to table columns. The columns
		/// use Percent sizing, which TableLayoutPanel shares out by proportion, so fractions such
		/// as 0.2 give the same split as 20. When count is 0, columnWidth is infinity, but every
		/// label is hidden and every column gets 0. When count is above 8, all eight labels are
		/// shown.
		/// </summary>
		private void SetProgressIndicatorsCount(int count)
		{
			var labels = ProgressLabels;
			// For count 5 each shown column gets 0.2 and the three remaining columns get 0. Labels
			// past count are hidden.
			float columnWidth = 1F / count;
			for (int i = 0; i < labels.Count(); i++)
			{
				labels.ElementAt(i).Visible = i < count;
				int column = tableLayoutPanelProgress.GetColumn(labels.ElementAt(i));
				tableLayoutPanelProgress.ColumnStyles[column].Width = i < count ? columnWidth : 0;
			}
		}

		/// <summary>
		/// Builds the five pages in the order welcome, finger, instructions, enrollment,
		/// completion, and wires the list, finger selector and wizard events to the handlers above.
		/// The completion page cannot go back or cancel, and the enrollment page starts with Next
		/// disabled, so only EnrollmentComplete moves the wizard past the enrollment page.
		/// </summary>
		private void InitializeComponent()
		{
			this.wizardControlMain = new DevExpress.XtraWizard.WizardControl();
			this.welcomeWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
			this.layoutControlWelcome = new DevExpress.XtraLayout.LayoutControl();
			this.listBoxControlReaders = new DevExpress.XtraEditors.ListBoxControl();
			this.layoutControlGroupWelcome = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemDevices = new DevExpress.XtraLayout.LayoutControlItem();
			this.wizardPageFinger = new DevExpress.XtraWizard.WizardPage();
			this.layoutControlFinger = new DevExpress.XtraLayout.LayoutControl();
			this.labelControlExistingFingerprintAlert = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFingerSelectionTip = new DevExpress.XtraEditors.LabelControl();
			this.fingerSelectorFinger = new IxdaTor.TimeAndAttendance.WinForms.Controls.FingerSelector();
			this.layoutControlGroupFinger = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemFinger = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemExistingFingerprintAlert = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemFingerSelectionTip = new DevExpress.XtraLayout.LayoutControlItem();
			this.completionWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
			this.wizardPageInstructions = new DevExpress.XtraWizard.WizardPage();
			this.layoutControlInstructions = new DevExpress.XtraLayout.LayoutControl();
			this.pictureBoxFingerPlacement = new System.Windows.Forms.PictureBox();
			this.pictureBoxDeleteWater = new System.Windows.Forms.PictureBox();
			this.labelControlFingerPlacement = new DevExpress.XtraEditors.LabelControl();
			this.labelControlDeleteWater = new DevExpress.XtraEditors.LabelControl();
			this.layoutControlGroupInstructions = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemDeleteWater = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemFingerPlacement = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemDeleteWaterImage = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemFingerPlacementImage = new DevExpress.XtraLayout.LayoutControlItem();
			this.wizardPageEnrollment = new DevExpress.XtraWizard.WizardPage();
			this.layoutControlEnrollment = new DevExpress.XtraLayout.LayoutControl();
			this.tableLayoutPanelProgress = new System.Windows.Forms.TableLayoutPanel();
			this.labelControlProgress7 = new DevExpress.XtraEditors.LabelControl();
			this.labelControlProgress6 = new DevExpress.XtraEditors.LabelControl();
			this.labelControlProgress5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControlProgress4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControlProgress3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControlProgress2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControlProgress1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControlProgress0 = new DevExpress.XtraEditors.LabelControl();
			this.labelControlEnrollmentCommand = new DevExpress.XtraEditors.LabelControl();
			this.pictureBoxFingerprint = new System.Windows.Forms.PictureBox();
			this.layoutControlGroupEnrollment = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemFingerprint = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemEnrollmentCommand = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemProgress = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.wizardControlMain)).BeginInit();
			this.wizardControlMain.SuspendLayout();
			this.welcomeWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlWelcome)).BeginInit();
			this.layoutControlWelcome.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlReaders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupWelcome)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDevices)).BeginInit();
			this.wizardPageFinger.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlFinger)).BeginInit();
			this.layoutControlFinger.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFinger)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFinger)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemExistingFingerprintAlert)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFingerSelectionTip)).BeginInit();
			this.wizardPageInstructions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlInstructions)).BeginInit();
			this.layoutControlInstructions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFingerPlacement)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDeleteWater)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupInstructions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeleteWater)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFingerPlacement)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeleteWaterImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFingerPlacementImage)).BeginInit();
			this.wizardPageEnrollment.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlEnrollment)).BeginInit();
			this.layoutControlEnrollment.SuspendLayout();
			this.tableLayoutPanelProgress.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFingerprint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEnrollment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFingerprint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEnrollmentCommand)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProgress)).BeginInit();
			this.SuspendLayout();
			// 
			// wizardControlMain
			// 
			this.wizardControlMain.Controls.Add(this.welcomeWizardPage);
			this.wizardControlMain.Controls.Add(this.wizardPageFinger);
			this.wizardControlMain.Controls.Add(this.completionWizardPage);
			this.wizardControlMain.Controls.Add(this.wizardPageInstructions);
			this.wizardControlMain.Controls.Add(this.wizardPageEnrollment);
			this.wizardControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardControlMain.Location = new System.Drawing.Point(0, 0);
			this.wizardControlMain.Name = "wizardControlMain";
			this.wizardControlMain.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage,
            this.wizardPageFinger,
            this.wizardPageInstructions,
            this.wizardPageEnrollment,
            this.completionWizardPage});
			this.wizardControlMain.Size = new System.Drawing.Size(784, 561);
			this.wizardControlMain.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.WizardControlMain_SelectedPageChanging);
			this.wizardControlMain.CancelClick += new System.ComponentModel.CancelEventHandler(this.WizardControlMain_CancelClick);
			this.wizardControlMain.FinishClick += new System.ComponentModel.CancelEventHandler(this.WizardControlMain_FinishClick);
			// 
			// welcomeWizardPage
			// 
			this.welcomeWizardPage.Controls.Add(this.layoutControlWelcome);
			this.welcomeWizardPage.Name = "welcomeWizardPage";
			this.welcomeWizardPage.Size = new System.Drawing.Size(567, 428);
			// 
			// layoutControlWelcome
			// 
			this.layoutControlWelcome.Controls.Add(this.listBoxControlReaders);
			this.layoutControlWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControlWelcome.Location = new System.Drawing.Point(0, 0);
			this.layoutControlWelcome.Name = "layoutControlWelcome";
			this.layoutControlWelcome.Root = this.layoutControlGroupWelcome;
			this.layoutControlWelcome.Size = new System.Drawing.Size(567, 428);
			this.layoutControlWelcome.TabIndex = 0;
			this.layoutControlWelcome.Text = "layoutControl1";
			// 
			// listBoxControlReaders
			// 
			this.listBoxControlReaders.Location = new System.Drawing.Point(2, 75);
			this.listBoxControlReaders.MaximumSize = new System.Drawing.Size(0, 100);
			this.listBoxControlReaders.Name = "listBoxControlReaders";
			this.listBoxControlReaders.Size = new System.Drawing.Size(563, 100);
			this.listBoxControlReaders.StyleController = this.layoutControlWelcome;
			this.listBoxControlReaders.TabIndex = 5;
			this.listBoxControlReaders.SelectedValueChanged += new System.EventHandler(this.ListBoxControlDevices_SelectedValueChanged);
			// 
			// layoutControlGroupWelcome
			// 
			this.layoutControlGroupWelcome.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroupWelcome.GroupBordersVisible = false;
			this.layoutControlGroupWelcome.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDevices});
			this.layoutControlGroupWelcome.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupWelcome.Name = "layoutControlGroupWelcome";
			this.layoutControlGroupWelcome.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroupWelcome.Size = new System.Drawing.Size(567, 428);
			this.layoutControlGroupWelcome.TextVisible = false;
			// 
			// layoutControlItemDevices
			// 
			this.layoutControlItemDevices.Control = this.listBoxControlReaders;
			this.layoutControlItemDevices.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemDevices.Name = "layoutControlItemDevices";
			this.layoutControlItemDevices.Size = new System.Drawing.Size(567, 428);
			this.layoutControlItemDevices.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 50, 0);
			this.layoutControlItemDevices.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItemDevices.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItemDevices.TextSize = new System.Drawing.Size(124, 13);
			this.layoutControlItemDevices.TextToControlDistance = 10;
			// 
			// wizardPageFinger
			// 
			this.wizardPageFinger.Controls.Add(this.layoutControlFinger);
			this.wizardPageFinger.Name = "wizardPageFinger";
			this.wizardPageFinger.Size = new System.Drawing.Size(752, 416);
			// 
			// layoutControlFinger
			// 
			this.layoutControlFinger.Controls.Add(this.labelControlExistingFingerprintAlert);
			this.layoutControlFinger.Controls.Add(this.labelControlFingerSelectionTip);
			this.layoutControlFinger.Controls.Add(this.fingerSelectorFinger);
			this.layoutControlFinger.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControlFinger.Location = new System.Drawing.Point(0, 0);
			this.layoutControlFinger.Name = "layoutControlFinger";
			this.layoutControlFinger.Root = this.layoutControlGroupFinger;
			this.layoutControlFinger.Size = new System.Drawing.Size(752, 416);
			this.layoutControlFinger.TabIndex = 1;
			this.layoutControlFinger.Text = "layoutControl1";
			// 
			// labelControlExistingFingerprintAlert
			// 
			this.labelControlExistingFingerprintAlert.Appearance.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Error;
			this.labelControlExistingFingerprintAlert.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlExistingFingerprintAlert.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.labelControlExistingFingerprintAlert.Location = new System.Drawing.Point(12, 384);
			this.labelControlExistingFingerprintAlert.Name = "labelControlExistingFingerprintAlert";
			this.labelControlExistingFingerprintAlert.Size = new System.Drawing.Size(728, 20);
			this.labelControlExistingFingerprintAlert.StyleController = this.layoutControlFinger;
			this.labelControlExistingFingerprintAlert.TabIndex = 6;
			// 
			// labelControlFingerSelectionTip
			// 
			this.labelControlFingerSelectionTip.Appearance.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Lightbulb;
			this.labelControlFingerSelectionTip.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlFingerSelectionTip.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.labelControlFingerSelectionTip.Location = new System.Drawing.Point(12, 360);
			this.labelControlFingerSelectionTip.Name = "labelControlFingerSelectionTip";
			this.labelControlFingerSelectionTip.Size = new System.Drawing.Size(728, 20);
			this.labelControlFingerSelectionTip.StyleController = this.layoutControlFinger;
			this.labelControlFingerSelectionTip.TabIndex = 5;
			// 
			// fingerSelectorFinger
			// 
			this.fingerSelectorFinger.Location = new System.Drawing.Point(126, 59);
			this.fingerSelectorFinger.MaximumSize = new System.Drawing.Size(500, 250);
			this.fingerSelectorFinger.MinimumSize = new System.Drawing.Size(500, 250);
			this.fingerSelectorFinger.Name = "fingerSelectorFinger";
			this.fingerSelectorFinger.Size = new System.Drawing.Size(500, 250);
			this.fingerSelectorFinger.TabIndex = 4;
			this.fingerSelectorFinger.Value = IxdaTor.TimeAndAttendance.Core.Fingers.RightRing;
			this.fingerSelectorFinger.ValueChanged += new System.EventHandler(this.FingerSelectorFinger_ValueChanged);
			// 
			// layoutControlGroupFinger
			// 
			this.layoutControlGroupFinger.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroupFinger.GroupBordersVisible = false;
			this.layoutControlGroupFinger.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemFinger,
            this.layoutControlItemExistingFingerprintAlert,
            this.layoutControlItemFingerSelectionTip});
			this.layoutControlGroupFinger.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupFinger.Name = "layoutControlGroupFinger";
			this.layoutControlGroupFinger.Size = new System.Drawing.Size(752, 416);
			this.layoutControlGroupFinger.TextVisible = false;
			// 
			// layoutControlItemFinger
			// 
			this.layoutControlItemFinger.Control = this.fingerSelectorFinger;
			this.layoutControlItemFinger.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.layoutControlItemFinger.FillControlToClientArea = false;
			this.layoutControlItemFinger.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemFinger.MinSize = new System.Drawing.Size(504, 254);
			this.layoutControlItemFinger.Name = "layoutControlItemFinger";
			this.layoutControlItemFinger.Size = new System.Drawing.Size(732, 348);
			this.layoutControlItemFinger.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemFinger.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemFinger.TextVisible = false;
			this.layoutControlItemFinger.TrimClientAreaToControl = false;
			// 
			// layoutControlItemExistingFingerprintAlert
			// 
			this.layoutControlItemExistingFingerprintAlert.Control = this.labelControlExistingFingerprintAlert;
			this.layoutControlItemExistingFingerprintAlert.Location = new System.Drawing.Point(0, 372);
			this.layoutControlItemExistingFingerprintAlert.Name = "layoutControlItemExistingFingerprintAlert";
			this.layoutControlItemExistingFingerprintAlert.Size = new System.Drawing.Size(732, 24);
			this.layoutControlItemExistingFingerprintAlert.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemExistingFingerprintAlert.TextVisible = false;
			// 
			// layoutControlItemFingerSelectionTip
			// 
			this.layoutControlItemFingerSelectionTip.Control = this.labelControlFingerSelectionTip;
			this.layoutControlItemFingerSelectionTip.Location = new System.Drawing.Point(0, 348);
			this.layoutControlItemFingerSelectionTip.Name = "layoutControlItemFingerSelectionTip";
			this.layoutControlItemFingerSelectionTip.Size = new System.Drawing.Size(732, 24);
			this.layoutControlItemFingerSelectionTip.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemFingerSelectionTip.TextVisible = false;
			// 
			// completionWizardPage
			// 
			this.completionWizardPage.AllowBack = false;
			this.completionWizardPage.AllowCancel = false;
			this.completionWizardPage.Name = "completionWizardPage";
			this.completionWizardPage.Size = new System.Drawing.Size(567, 428);
			// 
			// wizardPageInstructions
			// 
			this.wizardPageInstructions.Controls.Add(this.layoutControlInstructions);
			this.wizardPageInstructions.Name = "wizardPageInstructions";
			this.wizardPageInstructions.Size = new System.Drawing.Size(752, 416);
			// 
			// layoutControlInstructions
			// 
			this.layoutControlInstructions.Controls.Add(this.pictureBoxFingerPlacement);
			this.layoutControlInstructions.Controls.Add(this.pictureBoxDeleteWater);
			this.layoutControlInstructions.Controls.Add(this.labelControlFingerPlacement);
			this.layoutControlInstructions.Controls.Add(this.labelControlDeleteWater);
			this.layoutControlInstructions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControlInstructions.Location = new System.Drawing.Point(0, 0);
			this.layoutControlInstructions.Name = "layoutControlInstructions";
			this.layoutControlInstructions.Root = this.layoutControlGroupInstructions;
			this.layoutControlInstructions.Size = new System.Drawing.Size(752, 416);
			this.layoutControlInstructions.TabIndex = 0;
			this.layoutControlInstructions.Text = "layoutControl1";
			// 
			// pictureBoxFingerPlacement
			// 
			this.pictureBoxFingerPlacement.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap_FingerPlacement;
			this.pictureBoxFingerPlacement.Location = new System.Drawing.Point(319, 56);
			this.pictureBoxFingerPlacement.Name = "pictureBoxFingerPlacement";
			this.pictureBoxFingerPlacement.Size = new System.Drawing.Size(401, 328);
			this.pictureBoxFingerPlacement.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxFingerPlacement.TabIndex = 8;
			this.pictureBoxFingerPlacement.TabStop = false;
			// 
			// pictureBoxDeleteWater
			// 
			this.pictureBoxDeleteWater.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap_DeleteParticlesWater;
			this.pictureBoxDeleteWater.Location = new System.Drawing.Point(79, 156);
			this.pictureBoxDeleteWater.MaximumSize = new System.Drawing.Size(128, 128);
			this.pictureBoxDeleteWater.MinimumSize = new System.Drawing.Size(128, 128);
			this.pictureBoxDeleteWater.Name = "pictureBoxDeleteWater";
			this.pictureBoxDeleteWater.Size = new System.Drawing.Size(128, 128);
			this.pictureBoxDeleteWater.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxDeleteWater.TabIndex = 7;
			this.pictureBoxDeleteWater.TabStop = false;
			// 
			// labelControlFingerPlacement
			// 
			this.labelControlFingerPlacement.AllowHtmlString = true;
			this.labelControlFingerPlacement.Appearance.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_NumberedBulletPoint2;
			this.labelControlFingerPlacement.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlFingerPlacement.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
			this.labelControlFingerPlacement.Location = new System.Drawing.Point(299, 12);
			this.labelControlFingerPlacement.Name = "labelControlFingerPlacement";
			this.labelControlFingerPlacement.Size = new System.Drawing.Size(441, 20);
			this.labelControlFingerPlacement.StyleController = this.layoutControlInstructions;
			this.labelControlFingerPlacement.TabIndex = 6;
			// 
			// labelControlDeleteWater
			// 
			this.labelControlDeleteWater.Appearance.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_NumberedBulletPoint1;
			this.labelControlDeleteWater.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlDeleteWater.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
			this.labelControlDeleteWater.Location = new System.Drawing.Point(12, 12);
			this.labelControlDeleteWater.Name = "labelControlDeleteWater";
			this.labelControlDeleteWater.Size = new System.Drawing.Size(263, 20);
			this.labelControlDeleteWater.StyleController = this.layoutControlInstructions;
			this.labelControlDeleteWater.TabIndex = 5;
			// 
			// layoutControlGroupInstructions
			// 
			this.layoutControlGroupInstructions.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroupInstructions.GroupBordersVisible = false;
			this.layoutControlGroupInstructions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDeleteWater,
            this.layoutControlItemFingerPlacement,
            this.layoutControlItemDeleteWaterImage,
            this.layoutControlItemFingerPlacementImage});
			this.layoutControlGroupInstructions.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupInstructions.Name = "layoutControlGroupInstructions";
			this.layoutControlGroupInstructions.Size = new System.Drawing.Size(752, 416);
			this.layoutControlGroupInstructions.TextVisible = false;
			// 
			// layoutControlItemDeleteWater
			// 
			this.layoutControlItemDeleteWater.Control = this.labelControlDeleteWater;
			this.layoutControlItemDeleteWater.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemDeleteWater.Name = "layoutControlItemDeleteWater";
			this.layoutControlItemDeleteWater.Size = new System.Drawing.Size(267, 24);
			this.layoutControlItemDeleteWater.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemDeleteWater.TextVisible = false;
			// 
			// layoutControlItemFingerPlacement
			// 
			this.layoutControlItemFingerPlacement.Control = this.labelControlFingerPlacement;
			this.layoutControlItemFingerPlacement.Location = new System.Drawing.Point(267, 0);
			this.layoutControlItemFingerPlacement.Name = "layoutControlItemFingerPlacement";
			this.layoutControlItemFingerPlacement.Size = new System.Drawing.Size(465, 24);
			this.layoutControlItemFingerPlacement.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
			this.layoutControlItemFingerPlacement.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemFingerPlacement.TextVisible = false;
			// 
			// layoutControlItemDeleteWaterImage
			// 
			this.layoutControlItemDeleteWaterImage.Control = this.pictureBoxDeleteWater;
			this.layoutControlItemDeleteWaterImage.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.layoutControlItemDeleteWaterImage.FillControlToClientArea = false;
			this.layoutControlItemDeleteWaterImage.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItemDeleteWaterImage.MinSize = new System.Drawing.Size(132, 132);
			this.layoutControlItemDeleteWaterImage.Name = "layoutControlItemDeleteWaterImage";
			this.layoutControlItemDeleteWaterImage.Size = new System.Drawing.Size(267, 372);
			this.layoutControlItemDeleteWaterImage.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemDeleteWaterImage.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemDeleteWaterImage.TextVisible = false;
			// 
			// layoutControlItemFingerPlacementImage
			// 
			this.layoutControlItemFingerPlacementImage.Control = this.pictureBoxFingerPlacement;
			this.layoutControlItemFingerPlacementImage.Location = new System.Drawing.Point(267, 24);
			this.layoutControlItemFingerPlacementImage.Name = "layoutControlItemFingerPlacementImage";
			this.layoutControlItemFingerPlacementImage.Size = new System.Drawing.Size(465, 372);
			this.layoutControlItemFingerPlacementImage.Spacing = new DevExpress.XtraLayout.Utils.Padding(40, 20, 20, 20);
			this.layoutControlItemFingerPlacementImage.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemFingerPlacementImage.TextVisible = false;
			// 
			// wizardPageEnrollment
			// 
			this.wizardPageEnrollment.AllowNext = false;
			this.wizardPageEnrollment.Controls.Add(this.layoutControlEnrollment);
			this.wizardPageEnrollment.Name = "wizardPageEnrollment";
			this.wizardPageEnrollment.Size = new System.Drawing.Size(752, 416);
			// 
			// layoutControlEnrollment
			// 
			this.layoutControlEnrollment.Controls.Add(this.tableLayoutPanelProgress);
			this.layoutControlEnrollment.Controls.Add(this.labelControlEnrollmentCommand);
			this.layoutControlEnrollment.Controls.Add(this.pictureBoxFingerprint);
			this.layoutControlEnrollment.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControlEnrollment.Location = new System.Drawing.Point(0, 0);
			this.layoutControlEnrollment.Name = "layoutControlEnrollment";
			this.layoutControlEnrollment.OptionsView.ShareLookAndFeelWithChildren = false;
			this.layoutControlEnrollment.Root = this.layoutControlGroupEnrollment;
			this.layoutControlEnrollment.Size = new System.Drawing.Size(752, 416);
			this.layoutControlEnrollment.TabIndex = 0;
			this.layoutControlEnrollment.Text = "layoutControl1";
			// 
			// tableLayoutPanelProgress
			// 
			this.tableLayoutPanelProgress.ColumnCount = 8;
			this.tableLayoutPanelProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanelProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanelProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanelProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanelProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanelProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanelProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanelProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanelProgress.Controls.Add(this.labelControlProgress7, 7, 0);
			this.tableLayoutPanelProgress.Controls.Add(this.labelControlProgress6, 6, 0);
			this.tableLayoutPanelProgress.Controls.Add(this.labelControlProgress5, 5, 0);
			this.tableLayoutPanelProgress.Controls.Add(this.labelControlProgress4, 4, 0);
			this.tableLayoutPanelProgress.Controls.Add(this.labelControlProgress3, 3, 0);
			this.tableLayoutPanelProgress.Controls.Add(this.labelControlProgress2, 2, 0);
			this.tableLayoutPanelProgress.Controls.Add(this.labelControlProgress1, 1, 0);
			this.tableLayoutPanelProgress.Controls.Add(this.labelControlProgress0, 0, 0);
			this.tableLayoutPanelProgress.Location = new System.Drawing.Point(384, 49);
			this.tableLayoutPanelProgress.MaximumSize = new System.Drawing.Size(0, 30);
			this.tableLayoutPanelProgress.MinimumSize = new System.Drawing.Size(0, 30);
			this.tableLayoutPanelProgress.Name = "tableLayoutPanelProgress";
			this.tableLayoutPanelProgress.RowCount = 1;
			this.tableLayoutPanelProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelProgress.Size = new System.Drawing.Size(286, 30);
			this.tableLayoutPanelProgress.TabIndex = 6;
			// 
			// labelControlProgress7
			// 
			this.labelControlProgress7.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.labelControlProgress7.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelControlProgress7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControlProgress7.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.labelControlProgress7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlProgress7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControlProgress7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControlProgress7.Location = new System.Drawing.Point(253, 0);
			this.labelControlProgress7.Margin = new System.Windows.Forms.Padding(8, 0, 8, 8);
			this.labelControlProgress7.Name = "labelControlProgress7";
			this.labelControlProgress7.Size = new System.Drawing.Size(25, 22);
			this.labelControlProgress7.TabIndex = 7;
			this.labelControlProgress7.Text = "8";
			// 
			// labelControlProgress6
			// 
			this.labelControlProgress6.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.labelControlProgress6.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelControlProgress6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControlProgress6.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.labelControlProgress6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlProgress6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControlProgress6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControlProgress6.Location = new System.Drawing.Point(218, 0);
			this.labelControlProgress6.Margin = new System.Windows.Forms.Padding(8, 0, 8, 8);
			this.labelControlProgress6.Name = "labelControlProgress6";
			this.labelControlProgress6.Size = new System.Drawing.Size(19, 22);
			this.labelControlProgress6.TabIndex = 6;
			this.labelControlProgress6.Text = "7";
			// 
			// labelControlProgress5
			// 
			this.labelControlProgress5.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.labelControlProgress5.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelControlProgress5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControlProgress5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.labelControlProgress5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlProgress5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControlProgress5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControlProgress5.Location = new System.Drawing.Point(183, 0);
			this.labelControlProgress5.Margin = new System.Windows.Forms.Padding(8, 0, 8, 8);
			this.labelControlProgress5.Name = "labelControlProgress5";
			this.labelControlProgress5.Size = new System.Drawing.Size(19, 22);
			this.labelControlProgress5.TabIndex = 5;
			this.labelControlProgress5.Text = "6";
			// 
			// labelControlProgress4
			// 
			this.labelControlProgress4.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.labelControlProgress4.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelControlProgress4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControlProgress4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.labelControlProgress4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlProgress4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControlProgress4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControlProgress4.Location = new System.Drawing.Point(148, 0);
			this.labelControlProgress4.Margin = new System.Windows.Forms.Padding(8, 0, 8, 8);
			this.labelControlProgress4.Name = "labelControlProgress4";
			this.labelControlProgress4.Size = new System.Drawing.Size(19, 22);
			this.labelControlProgress4.TabIndex = 4;
			this.labelControlProgress4.Text = "5";
			// 
			// labelControlProgress3
			// 
			this.labelControlProgress3.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.labelControlProgress3.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelControlProgress3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControlProgress3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.labelControlProgress3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlProgress3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControlProgress3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControlProgress3.Location = new System.Drawing.Point(113, 0);
			this.labelControlProgress3.Margin = new System.Windows.Forms.Padding(8, 0, 8, 8);
			this.labelControlProgress3.Name = "labelControlProgress3";
			this.labelControlProgress3.Size = new System.Drawing.Size(19, 22);
			this.labelControlProgress3.TabIndex = 3;
			this.labelControlProgress3.Text = "4";
			// 
			// labelControlProgress2
			// 
			this.labelControlProgress2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.labelControlProgress2.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelControlProgress2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControlProgress2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.labelControlProgress2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlProgress2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControlProgress2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControlProgress2.Location = new System.Drawing.Point(78, 0);
			this.labelControlProgress2.Margin = new System.Windows.Forms.Padding(8, 0, 8, 8);
			this.labelControlProgress2.Name = "labelControlProgress2";
			this.labelControlProgress2.Size = new System.Drawing.Size(19, 22);
			this.labelControlProgress2.TabIndex = 2;
			this.labelControlProgress2.Text = "3";
			// 
			// labelControlProgress1
			// 
			this.labelControlProgress1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.labelControlProgress1.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelControlProgress1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControlProgress1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.labelControlProgress1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlProgress1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControlProgress1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControlProgress1.Location = new System.Drawing.Point(43, 0);
			this.labelControlProgress1.Margin = new System.Windows.Forms.Padding(8, 0, 8, 8);
			this.labelControlProgress1.Name = "labelControlProgress1";
			this.labelControlProgress1.Size = new System.Drawing.Size(19, 22);
			this.labelControlProgress1.TabIndex = 1;
			this.labelControlProgress1.Text = "2";
			// 
			// labelControlProgress0
			// 
			this.labelControlProgress0.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.labelControlProgress0.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelControlProgress0.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControlProgress0.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.labelControlProgress0.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlProgress0.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControlProgress0.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControlProgress0.Location = new System.Drawing.Point(8, 0);
			this.labelControlProgress0.Margin = new System.Windows.Forms.Padding(8, 0, 8, 8);
			this.labelControlProgress0.Name = "labelControlProgress0";
			this.labelControlProgress0.Size = new System.Drawing.Size(19, 22);
			this.labelControlProgress0.TabIndex = 0;
			this.labelControlProgress0.Text = "1";
			// 
			// labelControlEnrollmentCommand
			// 
			this.labelControlEnrollmentCommand.AllowHtmlString = true;
			this.labelControlEnrollmentCommand.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControlEnrollmentCommand.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlEnrollmentCommand.Location = new System.Drawing.Point(314, 12);
			this.labelControlEnrollmentCommand.Name = "labelControlEnrollmentCommand";
			this.labelControlEnrollmentCommand.Size = new System.Drawing.Size(426, 13);
			this.labelControlEnrollmentCommand.TabIndex = 5;
			this.labelControlEnrollmentCommand.Text = "￼";
			// 
			// pictureBoxFingerprint
			// 
			this.pictureBoxFingerprint.BackColor = System.Drawing.Color.White;
			this.pictureBoxFingerprint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxFingerprint.Location = new System.Drawing.Point(61, 98);
			this.pictureBoxFingerprint.MaximumSize = new System.Drawing.Size(200, 220);
			this.pictureBoxFingerprint.MinimumSize = new System.Drawing.Size(200, 220);
			this.pictureBoxFingerprint.Name = "pictureBoxFingerprint";
			this.pictureBoxFingerprint.Size = new System.Drawing.Size(200, 220);
			this.pictureBoxFingerprint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxFingerprint.TabIndex = 4;
			this.pictureBoxFingerprint.TabStop = false;
			// 
			// layoutControlGroupEnrollment
			// 
			this.layoutControlGroupEnrollment.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroupEnrollment.GroupBordersVisible = false;
			this.layoutControlGroupEnrollment.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemFingerprint,
            this.layoutControlItemEnrollmentCommand,
            this.layoutControlItemProgress});
			this.layoutControlGroupEnrollment.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupEnrollment.Name = "layoutControlGroupEnrollment";
			this.layoutControlGroupEnrollment.Size = new System.Drawing.Size(752, 416);
			this.layoutControlGroupEnrollment.TextVisible = false;
			// 
			// layoutControlItemFingerprint
			// 
			this.layoutControlItemFingerprint.Control = this.pictureBoxFingerprint;
			this.layoutControlItemFingerprint.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.layoutControlItemFingerprint.FillControlToClientArea = false;
			this.layoutControlItemFingerprint.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemFingerprint.MinSize = new System.Drawing.Size(302, 204);
			this.layoutControlItemFingerprint.Name = "layoutControlItemFingerprint";
			this.layoutControlItemFingerprint.Size = new System.Drawing.Size(302, 396);
			this.layoutControlItemFingerprint.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemFingerprint.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemFingerprint.TextVisible = false;
			// 
			// layoutControlItemEnrollmentCommand
			// 
			this.layoutControlItemEnrollmentCommand.Control = this.labelControlEnrollmentCommand;
			this.layoutControlItemEnrollmentCommand.Location = new System.Drawing.Point(302, 0);
			this.layoutControlItemEnrollmentCommand.Name = "layoutControlItemEnrollmentCommand";
			this.layoutControlItemEnrollmentCommand.Size = new System.Drawing.Size(430, 17);
			this.layoutControlItemEnrollmentCommand.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemEnrollmentCommand.TextVisible = false;
			// 
			// layoutControlItemProgress
			// 
			this.layoutControlItemProgress.Control = this.tableLayoutPanelProgress;
			this.layoutControlItemProgress.Location = new System.Drawing.Point(302, 17);
			this.layoutControlItemProgress.Name = "layoutControlItemProgress";
			this.layoutControlItemProgress.Size = new System.Drawing.Size(430, 379);
			this.layoutControlItemProgress.Spacing = new DevExpress.XtraLayout.Utils.Padding(70, 70, 20, 0);
			this.layoutControlItemProgress.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemProgress.TextVisible = false;
			// 
			// FingerprintEnrollment
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(784, 561);
			this.Controls.Add(this.wizardControlMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Location = new System.Drawing.Point(0, 0);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FingerprintEnrollment";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.wizardControlMain)).EndInit();
			this.wizardControlMain.ResumeLayout(false);
			this.welcomeWizardPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlWelcome)).EndInit();
			this.layoutControlWelcome.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlReaders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupWelcome)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDevices)).EndInit();
			this.wizardPageFinger.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlFinger)).EndInit();
			this.layoutControlFinger.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFinger)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFinger)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemExistingFingerprintAlert)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFingerSelectionTip)).EndInit();
			this.wizardPageInstructions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlInstructions)).EndInit();
			this.layoutControlInstructions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFingerPlacement)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDeleteWater)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupInstructions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeleteWater)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFingerPlacement)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeleteWaterImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFingerPlacementImage)).EndInit();
			this.wizardPageEnrollment.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlEnrollment)).EndInit();
			this.layoutControlEnrollment.ResumeLayout(false);
			this.tableLayoutPanelProgress.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFingerprint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEnrollment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFingerprint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEnrollmentCommand)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProgress)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Only the components container is released here. The reader and the scan image are
		/// released in OnClosed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

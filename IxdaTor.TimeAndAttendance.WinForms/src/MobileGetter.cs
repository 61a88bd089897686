  /*
   * Runs requests against the mobile service and, when needed, asks the user for the password in a
   * modal dialog. Each public static wrapper captures its arguments in a getter lambda and passes
   * it to GetResponse. GetResponse picks the credentials and calls RunGetter, which times each
   * call and keeps a running average stored in Config. When the dialog is needed, a form instance
   * is given the getter and alert flag, and its OK handler runs the request and records the
   * successful identification in a static field. Every path ends in DoPostGetOperations, and then
   * the response is cast back to the caller's type.
   */
  using System;
  using System.Diagnostics;
  using System.Linq;
  using System.Windows.Forms;
  using IxdaTor.TimeAndAttendance.Core;
  using IxdaTor.TimeAndAttendance.Core.Mobile;
  using static IxdaTor.TimeAndAttendance.Core.Ws;
  using IxdaTor.Util;
  using IxdaTor.WinForms;
  using Mobile = IxdaTor.TimeAndAttendance.Core.Mobile;

  namespace IxdaTor.TimeAndAttendance.WinForms
  {
    /// <summary>
    /// Obtiene respuestas del servicio mobile y, cuando hace falta,
    /// pide de forma modal las credenciales del usuario.
    /// </summary>
    public class MobileGetter : ModalFormWithLayoutControl
    {
      /// <summary>
      /// Shared by all calls in the process. It is set only after a successful OK and cleared just
      /// before the dialog is shown. GetResponse reuses it only when both its GUID and its e-mail
      /// match the current ones.
      /// </summary>
      private static ServerIdentification? LastGoodServerIdentification;
      /// <summary>
      /// Assigned by GetResponse before ShowDialog and invoked by Me_OKClick, so it must be set
      /// before the user can press OK.
      /// </summary>
      private Func<ServerIdentification, ServerResponse> Getter;
      /// <summary>
      /// Holds the response of the latest OK attempt and is null until OK has run a request.
      /// GetResponse reads it after the dialog closes.
      /// </summary>
      private ServerResponse? ServerResponse;
      /// <summary>
      /// Copied from the GetResponse argument so that the OK handler's RunGetter call alerts, or
      /// stays silent, the same way.
      /// </summary>
      private bool ShowErrorAlert;


      public MobileGetter()
      {
        InitializeComponent();

        // The handler closes the dialog when the connection drops. The subscription is removed in
        // Dispose, which the using block in GetResponse triggers.
        Ws.ConnectionStatusChanged += Ws_ConnectionStatusChanged;
      }

      /// <summary>
      /// Este valor se usa para elegir el tipo de barra de espera a usar 
      /// </summary>
      private static TimeSpan AverageMobileServerResponseTime
        => TimeSpan.FromMilliseconds(Math.Min(Config.AverageMobileServerResponseTime, 60 * 1000));

      /// <summary>
      /// The password box gets first focus because the e-mail box is prefilled and read-only.
      /// </summary>
      protected override Control FirstFocusableControl => textEditPassword;

      /// <summary>
      /// Ws.SystemTable.GUID is read inside the lambda, so it is read each time the getter runs,
      /// including repeated attempts from the dialog.
      /// </summary>
      public static DeactivateEmployee? DeactivateEmployee(Form owner, bool showErrorAlert, int idEmployee)
          => GetResponse(owner, showErrorAlert, serverIdentification =>
            Mobile.DeactivateEmployee.Get(serverIdentification, Ws.SystemTable.GUID, idEmployee));

      public static DeleteEmployee? DeleteEmployee(Form owner, bool showErrorAlert, int idEmployee)
          => GetResponse(owner, showErrorAlert, serverIdentification =>
            Mobile.DeleteEmployee.Get(serverIdentification, Ws.SystemTable.GUID, idEmployee));

      /// <summary>
      /// All arguments, nulls included, are forwarded to EditUser.Get unchanged. Only the server
      /// identification is supplied here.
      /// </summary>
      public static EditUser? GetEditUser(Form owner, bool showErrorAlert, string? cookie, string? eMail, string? friendlyCompanyName,
        string? oldPassword, string? newPassword, IxdaTor.Util.Country country, string? companyName, string? taxId, string? zipCode, string? regime, string? captcha)
        => GetResponse(owner, showErrorAlert, serverIdentification =>
            Mobile.EditUser.Get(serverIdentification, cookie, eMail, friendlyCompanyName, oldPassword, newPassword,
              country, companyName, taxId, zipCode, regime, captcha));

      public static Invoice? GetInvoice(Form owner, bool showErrorAlert, int idCredit)
        => GetResponse(owner, showErrorAlert, serverIdentification =>
          Mobile.Invoice.Get(serverIdentification, idCredit));

      /// <summary>
      /// This is the only wrapper that passes an e-mail. A non-null e-mail makes GetResponse use
      /// credentials even in Control mode.
      /// </summary>
      public static Test? GetTest(Form owner, string? eMail, bool showErrorAlert)
        => GetResponse(owner, eMail, showErrorAlert, serverIdentification =>
          Mobile.Test.Get(serverIdentification));

      public static UserBilling? GetUserBilling(Form owner, bool showErrorAlert)
        => GetResponse(owner, showErrorAlert, serverIdentification =>
          Mobile.UserBilling.Get(serverIdentification));

      public static UserEmployees? GetUserEmployees(Form owner, bool showErrorAlert)
          => GetResponse(owner, showErrorAlert, serverIdentification =>
            Mobile.UserEmployees.Get(serverIdentification));

      /// <summary>
      /// The identifier and time zone are captured by the closure and sent unchanged on every
      /// attempt.
      /// </summary>
      public static InsertOrUpdateEmployee? InsertOrUpdateEmployee(Form owner, bool showErrorAlert, int idEmployee, string identifier, Core.TimeZone timeZone)
          => GetResponse(owner, showErrorAlert, serverIdentification =>
              Mobile.InsertOrUpdateEmployee.Get(serverIdentification, Ws.SystemTable.GUID, idEmployee, identifier, timeZone));

      /// <summary>
      /// Only the password is required, because GetResponse fills the e-mail box itself.
      /// </summary>
      public override void ValidateData()
      {
        if (textEditPassword.Text.IsEmpty())
        { ValidationErrors.Add(StandardValidationErrorReason.ControlMustHaveValue, textEditPassword); }
      }

      /// <summary>
      /// components is disposed only when disposing and when it is non-null.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
        if (disposing && components != null)
        { components.Dispose(); }

        // Unsubscribes from the static event, which would otherwise keep this form reachable after
        // disposal.
        if (disposing)
        { Ws.ConnectionStatusChanged -= Ws_ConnectionStatusChanged; }

        base.Dispose(disposing);
      }

      protected override void LoadImages()
      {
        base.LoadImages();
        SetIcon(Bitmap16x16.ServerConnect);
      }

      protected override void Localize()
      {
        base.Localize();

        Text = Local.GetString("Conexión al servicio {0}", Local.MobileServiceName);
        layoutControlItemEMail.Text = Local.GetString("Correo electrónico");
        layoutControlItemPassword.Text = Local.GetString("Contraseña");
        checkEditRememberPassword.Text = Local.GetString("Recordar contraseña en este equipo");
        labelControlPasswordLost.Text = Local.GetString("¿Olvidó su contraseña?");
      }

      /// <summary>
      /// Called once per GetResponse, whatever path produced the response, including the null left
      /// by a dialog closed without a request.
      /// </summary>
      private static void DoPostGetOperations(ServerResponse? serverResponse)
      {
        // Low-level errors carry no reliable payload, so no licensing or synchronisation state is
        // changed from them.
        if (serverResponse == null || serverResponse.IsLowLevelError)
        { return; }

        // Only responses of type UserBase can flag the demo as expired; other response types skip
        // this check.
        if (serverResponse is UserBase userBase && userBase.IsDemoExpired)
        { Licensing.MarkMobileDemoAsExpired(); }

        // Only a non-empty employee list marks the database as having used mobile mode.
        if (serverResponse is UserEmployees userEmployees && userEmployees.Employees?.Any() == true)
        { Ws.SystemTable.MakeMobileAtLeastOnce(); }
      }

      /// <summary>
      /// Passes a null e-mail, so in Control mode these requests go out with the GUID alone.
      /// </summary>
      private static TResult? GetResponse<TResult>(Form owner, bool showErrorAlert, Func<ServerIdentification, TResult> getter)
          where TResult : ServerResponse
        => GetResponse(owner, eMail: null, showErrorAlert, getter);

      /// <summary>
      /// Example: outside Control mode, a cached password gets InvalidPassword. The password is
      /// removed from the cache, the dialog opens, and the caller gets whatever the dialog left. If
      /// the cache is empty and no identification matches, the response stays null and the dialog
      /// opens at once.
      /// </summary>
      private static TResult? GetResponse<TResult>(Form owner, string? eMail, bool showErrorAlert, Func<ServerIdentification, TResult> getter)
          where TResult : ServerResponse
      {
        // Staying null is meaningful here: it tells the code below that no stored credentials were
        // tried.
        ServerResponse? serverResponse = null;

        // In Control mode the call goes out with only the database GUID and no credentials, unless
        // the caller gave an e-mail explicitly.
        if (Ws.Settings.MobileMode == SettingsMobileModes.Control && eMail == null)
        {
          var serverIdentification = new ServerIdentification(Ws.SystemTable.GUID);
          serverResponse = RunGetter(owner, serverIdentification, getter, showErrorAlert);
        }
        else
        {
          // An explicit e-mail wins. Otherwise the configured mobile e-mail is used both for the
          // cache lookup and for the dialog.
          eMail ??= Ws.Settings.MobileEMail;

          // Order of attempts: remembered password, then the identification from the last
          // successful dialog in this process, then the dialog. The first two run with alerts off
          // so a stale password does not pop an error before the dialog.
          var password = PasswordCache.RetrievePassword(Ws.SystemTable.GUID, eMail);
          // If the cached password gets an error other than InvalidPassword, no dialog appears.
          // Because this attempt ran silently, the alert is then shown once in the else branch
          // after the dialog block, if requested.
          if (password != null)
          {
            serverResponse = RunGetter(owner, new ServerIdentification(Ws.SystemTable.GUID, eMail, password), getter, showErrorAlert: false);
            // A remembered password the server rejects is dropped, so the next call goes straight
            // to the dialog instead of failing again.
            if (serverResponse.ResultCode == ResultCode.InvalidPassword)
            { PasswordCache.RemovePassword(eMail); }
          }
          else if (LastGoodServerIdentification != null && LastGoodServerIdentification.ClientDbGUID == Ws.SystemTable.GUID && LastGoodServerIdentification.EMail == eMail)
          { serverResponse = RunGetter(owner, LastGoodServerIdentification, getter, showErrorAlert: false); }

          // A null response here means no stored or in-memory credentials were tried. The static
          // identification is cleared so a rejected password is not retried on later calls.
          if (serverResponse == null || serverResponse.ResultCode == ResultCode.InvalidPassword)
          {
            LastGoodServerIdentification = null;

            using MobileGetter mobileGetter = new MobileGetter();
            // Both fields must be set before ShowDialog, because Me_OKClick reads them.
            mobileGetter.Getter = getter;
            mobileGetter.ShowErrorAlert = showErrorAlert;
            // The e-mail box is read-only, so the user can change only the password.
            mobileGetter.textEditEMail.Text = eMail;
            // Blocks until the form closes, either after a successful OK, on cancel, or when the
            // connection drops.
            mobileGetter.ShowDialog(owner);

            // Stays null if the dialog was closed without a successful OK, including when the
            // connection drops.
            serverResponse = mobileGetter.ServerResponse;
          }
          else if (showErrorAlert && serverResponse.IsError)
          { MsgBox.Alert(owner, serverResponse.ExtendedErrorString); }
        }

        // A null response is ignored inside. The cast below then returns null to the caller.
        DoPostGetOperations(serverResponse);

        // Valid because the getter returned TResult; a null response passes through as null.
        return (TResult?)serverResponse;
      }

      /// <summary>
      /// Example: a stored average of 6000 ms exceeds 5 s, so the call runs through
      /// BackgroundProcessor with a caption. At 3000 ms it runs directly on the calling thread.
      /// </summary>
      private static ServerResponse? RunGetter(Form owner, ServerIdentification serverIdentification, Func<ServerIdentification, ServerResponse> getter, bool showErrorAlert)
      {
        // Only when the running average exceeds 5 s is the call run through BackgroundProcessor
        // with a caption; otherwise it blocks the UI thread directly. The average is updated
        // afterwards either way, so one slow call moves the next decision.
        bool showWaitCursor = AverageMobileServerResponseTime > TimeSpan.FromSeconds(5);

        var stopwatch = Stopwatch.StartNew();
        // The getter is passed as the state argument and comes back as getterFunc, while the
        // identification is captured by the closure.
        var serverResponse = showWaitCursor ?
          BackgroundProcessor.Start(owner, (BackgroundProcessor backgroundProcessor, Func<ServerIdentification, ServerResponse> getterFunc) =>
          {
            backgroundProcessor.Caption = Local.GetString("Comunicando con el servidor...");
            return getterFunc.Invoke(serverIdentification);
          }, getter) :
          getter.Invoke(serverIdentification);
        stopwatch.Stop();

        // Runs after every call, failed or successful, including calls from the dialog, so the
        // measured time includes any BackgroundProcessor overhead.
        UpdateAverageMobileServerResponseTime(stopwatch.Elapsed);

        // The non-short-circuit & evaluates both sides; the result is the same as && here.
        if (serverResponse.IsError & showErrorAlert)
        { MsgBox.Alert(owner, serverResponse.ExtendedErrorString); }

        return serverResponse;
      }

      /// <summary>
      /// Example of the cap: with a stored 60000 ms average and a 600000 ms call, (60000*9 +
      /// 600000) / 10 = 114000 ms is stored. The property reads that value back as 60000 ms.
      /// </summary>
      private static void UpdateAverageMobileServerResponseTime(TimeSpan lastServerResponseTime)
      {
        // Exponential moving average with weight 1/10 for the new sample: with a 2000 ms average
        // and a 12000 ms call, (2000*9 + 12000) / 10 = 3000 ms. The old value is read through the
        // property, so it is already capped at 60 s.
        var average = TimeSpan.FromMilliseconds(AverageMobileServerResponseTime.TotalMilliseconds * 9 + lastServerResponseTime.TotalMilliseconds);
        // The cast binds before the division, so this is integer division and truncates toward
        // zero.
        Config.AverageMobileServerResponseTime = (int)average.TotalMilliseconds / 10;
      }

      #region GUI

      /// <summary>
      /// Uses the read-only e-mail box, so the reset is requested for the same e-mail that
      /// GetResponse filled in.
      /// </summary>
      private void LabelControlPasswordLost_Click(object? sender, EventArgs e)
      {
        MobileUserPasswordResetter.ResetMobileUserPassword(this, textEditEMail.Text);
      }

      /// <summary>
      /// A failed attempt leaves the form open with ServerResponse holding that failed response,
      /// and the user can retry.
      /// </summary>
      private void Me_OKClick(object? sender, EventArgs e)
      {
        // Without a valid connection the handler returns early, so neither a request nor
        // ServerResponse changes.
        if (!Ws.EnsureValidConnection())
        { return; }

        ServerIdentification serverIdentification = new ServerIdentification(Ws.SystemTable.GUID, textEditEMail.Text, textEditPassword.Text);

        // The dialog stays open on failure so the user can correct the password; RunGetter has
        // already shown the alert if requested.
        ServerResponse = RunGetter(this, serverIdentification, Getter, ShowErrorAlert);
        if (ServerResponse?.IsSuccess == true)
        {
          // Kept statically so that later GetResponse calls with the same GUID and e-mail skip the
          // dialog, even when the password was not remembered.
          LastGoodServerIdentification = new ServerIdentification(Ws.SystemTable.GUID, textEditEMail.Text, textEditPassword.Text);

          // A changed password is stored and the synchronizer is reset; an unchanged one skips
          // both.
          if (Ws.SystemTable.LastKnownMobilePassword != LastGoodServerIdentification.Password)
          {
            Ws.SystemTable.LastKnownMobilePassword = LastGoodServerIdentification.Password;
            Ws.SystemTable.Store();

            MobileClientServerSynchronizer.Reset();
          }

          // Stored only after the server accepted the password.
          if (checkEditRememberPassword.Checked)
          { PasswordCache.StorePassword(Ws.SystemTable.GUID, textEditEMail.Text, textEditPassword.Text); }

          // Closing ends ShowDialog in GetResponse, which then reads the successful
          // ServerResponse.
          Close();
        }
      }

      /// <summary>
      /// HasFlag is true whenever the Disconnected bit is set, even when other status flags are
      /// combined with it.
      /// </summary>
      private void Ws_ConnectionStatusChanged(object? sender, ConnectionStatusEventArgs e)
      {
        // The modal dialog cannot work without a connection, so it closes and the caller receives
        // a null response.
        if (e.ConnectionStatus.HasFlag(ConnectionStatuses.Disconnected))
        { Close(); }
      }

      #endregion GUI

      #region Designer

      private System.ComponentModel.IContainer? components;
      private DevExpress.XtraEditors.TextEdit textEditEMail;
      private DevExpress.XtraEditors.TextEdit textEditPassword;
      private DevExpress.XtraEditors.CheckEdit checkEditRememberPassword;
      private DevExpress.XtraEditors.LabelControl labelControlPasswordLost;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEMail;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPassword;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRemember;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPasswordLost;

      /// <summary>
      /// The e-mail box is read-only and lower-cases its text, and the password box masks its
      /// characters. OKClick is wired here to Me_OKClick, and the label click to the password
      /// reset.
      /// </summary>
      private void InitializeComponent()
      {
        textEditEMail = new DevExpress.XtraEditors.TextEdit();
        labelControlPasswordLost = new DevExpress.XtraEditors.LabelControl();
        textEditPassword = new DevExpress.XtraEditors.TextEdit();
        checkEditRememberPassword = new DevExpress.XtraEditors.CheckEdit();
        layoutControlItemEMail = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItemPassword = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItemRemember = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItemPasswordLost = new DevExpress.XtraLayout.LayoutControlItem();
        ((System.ComponentModel.ISupportInitialize)layoutControlMain).BeginInit();
        layoutControlMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroupMain).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlButtons).BeginInit();
        layoutControlButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)textEditEMail.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)textEditPassword.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)checkEditRememberPassword.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItemEMail).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItemPassword).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItemRemember).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItemPasswordLost).BeginInit();
        SuspendLayout();
        // 
        // layoutControlMain
        // 
        layoutControlMain.AllowCustomization = false;
        layoutControlMain.Controls.Add(textEditEMail);
        layoutControlMain.Controls.Add(textEditPassword);
        layoutControlMain.Controls.Add(checkEditRememberPassword);
        layoutControlMain.Controls.Add(labelControlPasswordLost);
        layoutControlMain.Size = new System.Drawing.Size(234, 204);
        // 
        // layoutControlGroupMain
        // 
        layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
          layoutControlItemEMail,
          layoutControlItemPassword,
          layoutControlItemRemember,
          layoutControlItemPasswordLost});
        layoutControlGroupMain.Size = new System.Drawing.Size(234, 204);
        // 
        // layoutControlButtons
        // 
        layoutControlButtons.AllowCustomization = false;
        layoutControlButtons.Location = new System.Drawing.Point(200, 204);
        layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
        layoutControlButtons.Size = new System.Drawing.Size(234, 57);
        layoutControlButtons.Controls.SetChildIndex(buttonExCancel, 0);
        layoutControlButtons.Controls.SetChildIndex(panelExtra, 0);
        layoutControlButtons.Controls.SetChildIndex(buttonExOK, 0);
        layoutControlButtons.Controls.SetChildIndex(buttonExClose, 0);
        // 
        // buttonExCancel
        // 
        buttonExCancel.Location = new System.Drawing.Point(205, 16);
        // 
        // buttonExOK
        // 
        buttonExOK.Location = new System.Drawing.Point(111, 16);
        // 
        // buttonExClose
        // 
        buttonExClose.Location = new System.Drawing.Point(17, 16);
        // 
        // panelExtra
        // 
        panelExtra.Size = new System.Drawing.Size(0, 25);
        // 
        // textEditEMail
        // 
        textEditEMail.Location = new System.Drawing.Point(16, 32);
        textEditEMail.Name = "textEditEMail";
        textEditEMail.Properties.CharacterCasing = CharacterCasing.Lower;
        textEditEMail.Properties.ReadOnly = true;
        textEditEMail.Size = new System.Drawing.Size(202, 20);
        textEditEMail.StyleController = layoutControlMain;
        textEditEMail.TabIndex = 12;
        // 
        // labelControlPasswordLost
        // 
        labelControlPasswordLost.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
        labelControlPasswordLost.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        labelControlPasswordLost.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
        labelControlPasswordLost.Cursor = Cursors.Hand;
        labelControlPasswordLost.Location = new System.Drawing.Point(144, 189);
        labelControlPasswordLost.Name = "labelControlPasswordLost";
        labelControlPasswordLost.Size = new System.Drawing.Size(74, 13);
        labelControlPasswordLost.StyleController = layoutControlMain;
        labelControlPasswordLost.TabIndex = 15;
        labelControlPasswordLost.Text = "#PasswordLost";
        labelControlPasswordLost.Click += LabelControlPasswordLost_Click;
        // 
        // textEditPassword
        // 
        textEditPassword.Location = new System.Drawing.Point(16, 82);
        textEditPassword.Name = "textEditPassword";
        textEditPassword.Properties.UseSystemPasswordChar = true;
        textEditPassword.Size = new System.Drawing.Size(202, 20);
        textEditPassword.StyleController = layoutControlMain;
        textEditPassword.TabIndex = 13;
        // 
        // checkEditRememberPassword
        // 
        checkEditRememberPassword.Location = new System.Drawing.Point(16, 116);
        checkEditRememberPassword.Name = "checkEditRememberPassword";
        checkEditRememberPassword.Properties.Caption = "";
        checkEditRememberPassword.Size = new System.Drawing.Size(202, 19);
        checkEditRememberPassword.StyleController = layoutControlMain;
        checkEditRememberPassword.TabIndex = 14;
        // 
        // layoutControlItemEMail
        // 
        layoutControlItemEMail.Control = textEditEMail;
        layoutControlItemEMail.CustomizationFormText = "layoutControlItemEMail";
        layoutControlItemEMail.Location = new System.Drawing.Point(0, 0);
        layoutControlItemEMail.Name = "layoutControlItemEMail";
        layoutControlItemEMail.Size = new System.Drawing.Size(206, 50);
        layoutControlItemEMail.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
        layoutControlItemEMail.Text = "￼";
        layoutControlItemEMail.TextLocation = DevExpress.Utils.Locations.Top;
        layoutControlItemEMail.TextSize = new System.Drawing.Size(14, 13);
        // 
        // layoutControlItemPassword
        // 
        layoutControlItemPassword.Control = textEditPassword;
        layoutControlItemPassword.CustomizationFormText = "layoutControlItemPassword";
        layoutControlItemPassword.Location = new System.Drawing.Point(0, 50);
        layoutControlItemPassword.Name = "layoutControlItemPassword";
        layoutControlItemPassword.Size = new System.Drawing.Size(206, 50);
        layoutControlItemPassword.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
        layoutControlItemPassword.Text = "￼ ";
        layoutControlItemPassword.TextLocation = DevExpress.Utils.Locations.Top;
        layoutControlItemPassword.TextSize = new System.Drawing.Size(14, 13);
        // 
        // layoutControlItemRemember
        // 
        layoutControlItemRemember.Control = checkEditRememberPassword;
        layoutControlItemRemember.CustomizationFormText = "layoutControlItemRemember";
        layoutControlItemRemember.Location = new System.Drawing.Point(0, 100);
        layoutControlItemRemember.Name = "layoutControlItemRemember";
        layoutControlItemRemember.Size = new System.Drawing.Size(206, 23);
        layoutControlItemRemember.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItemRemember.TextVisible = false;
        // 
        // layoutControlItemPasswordLost
        // 
        layoutControlItemPasswordLost.Control = labelControlPasswordLost;
        layoutControlItemPasswordLost.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
        layoutControlItemPasswordLost.CustomizationFormText = "layoutControlItemPasswordLost";
        layoutControlItemPasswordLost.FillControlToClientArea = false;
        layoutControlItemPasswordLost.Location = new System.Drawing.Point(0, 123);
        layoutControlItemPasswordLost.MinSize = new System.Drawing.Size(78, 17);
        layoutControlItemPasswordLost.Name = "layoutControlItemPasswordLost";
        layoutControlItemPasswordLost.Size = new System.Drawing.Size(206, 67);
        layoutControlItemPasswordLost.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        layoutControlItemPasswordLost.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItemPasswordLost.TextVisible = false;
        // 
        // MobileGetter
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        ClientSize = new System.Drawing.Size(434, 261);
        Location = new System.Drawing.Point(0, 0);
        Name = "MobileGetter";
        OKClick += Me_OKClick;
        ((System.ComponentModel.ISupportInitialize)layoutControlMain).EndInit();
        layoutControlMain.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)layoutControlGroupMain).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlButtons).EndInit();
        layoutControlButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)textEditEMail.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)textEditPassword.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)checkEditRememberPassword.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItemEMail).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItemPassword).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItemRemember).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItemPasswordLost).EndInit();
        ResumeLayout(false);
      }

      #endregion Designer
    }
  }

/*
 * Base for modal dialogs that fetch a captcha when constructed, keeping its cookie, any error text
 * and the decoded image. Subclasses supply the picture and answer controls by overriding the two
 * properties. ReloadCaptcha clears the typed answer and reports success. The image can only be
 * shown once the window handle exists, so Load shows it again.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using IxdaTor.TimeAndAttendance.Core.Mobile;
using IxdaTor.Util;
using IxdaTor.WinForms;
using Captcha = IxdaTor.TimeAndAttendance.Core.Mobile.Captcha;

namespace IxdaTor.TimeAndAttendance.WinForms
{
  public class ModalFormWithCaptcha : ModalFormWithLayoutControl
  {
    protected string CaptchaLoadError;
    protected string Cookie;
    private Image CaptchaImage;
    private IContainer components;

    public ModalFormWithCaptcha()
    {
      InitializeComponent();
      // Runs before the handle exists, so the image is not shown yet and Me_Load displays it
      // later.
      ReloadCaptcha();
    }

    protected virtual PictureEdit CaptchaImageControl { get; }

    protected virtual TextEdit CaptchaTextControl { get; }

    protected virtual bool ReloadCaptcha()
    {
      CaptchaImage = null;
      Captcha captcha = Captcha.Get();

      // A fetch failure records its text here, and a decode failure below overwrites it with the
      // exception message.
      CaptchaLoadError = captcha.IsError ? captcha.ExtendedErrorString : null;
      if (!captcha.IsError)
      {
        Cookie = captcha.SetCookie;
        try
        {
          CaptchaImage = ImageProcessing.Base64StringToImage(captcha.ImageBase64);
        }
        catch (Exception ex)
        {
          CaptchaLoadError = ex.Message;
        }
      }

      if (CaptchaTextControl != null)
        CaptchaTextControl.Text = String.Empty;

      ShowCaptcha();
      // True when no error text was recorded.
      return CaptchaLoadError == null;
    }

    private void Me_Load(object sender, EventArgs e)
    {
      ShowCaptcha();
    }

    private void ShowCaptcha()
    {
      // Skipped until the handle exists or when a subclass supplies no picture control.
      if (IsHandleCreated && CaptchaImageControl != null)
        CaptchaImageControl.Image = CaptchaImage;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      ((ISupportInitialize)(layoutControlMain)).BeginInit();
      ((ISupportInitialize)(layoutControlGroupMain)).BeginInit();
      SuspendLayout();
      // 
      // layoutControlMain
      // 
      layoutControlMain.AllowCustomization = false;
      layoutControlMain.Size = new Size(484, 454);
      // 
      // layoutControlGroupMain
      // 
      layoutControlGroupMain.Size = new Size(484, 454);
      // 
      // buttonExOK
      // 
      buttonExOK.Location = new Point(284, 16);
      // 
      // buttonExClose
      // 
      buttonExClose.Location = new Point(190, 16);
      // 
      // ModalFormWithCaptcha
      // 
      AutoScaleDimensions = new SizeF(96f, 96f);
      ClientSize = new Size(684, 511);
      Location = new Point(0, 0);
      Name = "ModalFormWithCaptcha";
      Load += Me_Load;
      ((ISupportInitialize)(layoutControlMain)).EndInit();
      ((ISupportInitialize)(layoutControlGroupMain)).EndInit();
      ResumeLayout(false);
    }
    #endregion Windows Form Designer generated code
  }
}

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
  /// <summary>
  /// Values follow HTTP status numbers where one exists; the 5xx values from 506 on are meanings
  /// agreed with the server.
  /// </summary>
  public enum ResultCode {
    Success = 0,
    BadRequest = 400,
    Unauthorized = 401,
    Payment = 402,
    Forbidden = 403,
    NotFound = 404,
    WrongVersion = 409,
    InternalServerError = 500,
    MethodNotImplemented = 501,
    DemoExpired = 422,
    NoMoreAllowed = 506,
    WrongCaptcha = 507,
    AlreadyExists = 508,
    WrongPassword = 509,
    InvalidData = 510,
    Error = 511,
    InsufficientCredits = 512,
    /// <summary>
    /// Answered while a new account awaits its activation by e-mail.
    /// </summary>
    ActivationPending = 513,
    /// <summary>
    /// Other names the windows use for the codes above.
    /// </summary>
    InvalidPassword = Unauthorized,
    InvalidCaptcha = WrongCaptcha,
    CaptchaDoesNotMatch = WrongCaptcha,
    EMailAlreadyExists = AlreadyExists,
    CurrentPasswordDoesNotMatch = WrongPassword
  }
}

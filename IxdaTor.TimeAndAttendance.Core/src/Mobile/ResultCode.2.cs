namespace IxdaTor.TimeAndAttendance.Core.Mobile
{
    /// <summary>
    /// These codes travel between the mobile client and the server, so the numbers must not change.
    /// </summary>
    public enum ResultCode
    {
        Success                 = 0,     // 'Todo salió bien.
        Error                   = 1,     // 'Algo salió mal -> Displayer
        BadRequest              = 2,     // 'El Id de acción no es válido.
        WrongVersion            = 3,     // 'La versión del Cliente no coincide.
        Unauthorized            = 4,     // 'El PK no es válido o la funcion no es permitida para el producto key.
        InvalidData             = 5,     // 'Datos no cumplen con la longitud o XML no es válido.
        DemoExpired             = 6,     // 'El demo ya se vencido
        NoMoreAllowed           = 7,     // 'No se permitten más altas de trabajadores
        AlreadyExists           = 8,     // 'El trabajador ya existe.
        WrongCaptcha            = 9,     // 'Captcha incorrecto.
        /// <summary>
        /// Returned when the account does not hold enough credits for the requested action.
        /// </summary>
        InsufficientCredits     = 10,
        WrongPassword           = 11,    // 'Contraseña incorrecta en ReactivateProductKeyMobile
    }
}

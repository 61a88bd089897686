/*
 * Base for the mobile API replies. Reply JSON fills the public properties, and transport failures
 * are recorded in HttpStatusCode and WebExceptionStatus. A reply is a low-level error when either
 * of these differs from OK or Success, and an error when that holds or ResultCode is not Success.
 * ErrorString, ErrorStringExtension and ExtendedErrorString turn this state into a message and an
 * optional hint.
 */
using System;
using System.Net;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
  public abstract class ServerResponse {
    public int Version { get; set; }
    public ResultCode ResultCode { get; set; }
    public bool IsDemo { get; set; }
    public string RemoteAddress { get; set; }
    public string SetCookie { get; set; }
    public string ServerIdentifier { get; set; }
    public object Info { get; set; }

    public System.Net.HttpStatusCode HttpStatusCode { get; set; }
    public System.Net.WebExceptionStatus WebExceptionStatus { get; set; }

    public ServerResponse() {
      HttpStatusCode = System.Net.HttpStatusCode.OK;
      WebExceptionStatus = System.Net.WebExceptionStatus.Success;
    }
    /// <summary>
    /// A timeout has no response, so HttpStatusCode stays OK and only WebExceptionStatus becomes
    /// Timeout, which still makes IsLowLevelError true. An HTTP error reply, such as 404, sets its
    /// own status code.
    /// </summary>
    public ServerResponse(System.Net.WebException ex) : this() {
      if(ex.Response != null)
        this.HttpStatusCode = ((System.Net.HttpWebResponse)ex.Response).StatusCode;
      this.WebExceptionStatus = ex.Status;
    }

    /// <summary>
    /// IsSuccess and IsError are always opposites.
    /// </summary>
    public bool IsSuccess { get { return !IsLowLevelError && ResultCode == ResultCode.Success; } }
    public bool IsError { get { return IsLowLevelError || ResultCode != ResultCode.Success; } }
    public bool IsLowLevelError { get { return HttpStatusCode != System.Net.HttpStatusCode.OK || WebExceptionStatus != System.Net.WebExceptionStatus.Success; } }
    /// <summary>
    /// Checks in order: HTTP 500, then any other non-OK HTTP status shown by its enum name such as
    /// HttpStatusCode.NotFound, then the transport status, then ResultCode. Success and codes
    /// without a case, such as DemoExpired, give null, and subclasses override to cover those.
    /// </summary>
    public virtual string ErrorString { get {
      switch(HttpStatusCode) {
        case System.Net.HttpStatusCode.InternalServerError:
          return Local.GetString("Error en el servidor.");
        default: {
          if(HttpStatusCode != System.Net.HttpStatusCode.OK)
            return "HttpStatusCode." + Enum.GetName(HttpStatusCode.GetType(), HttpStatusCode);
          else {
            switch(WebExceptionStatus) {
              case WebExceptionStatus.ConnectFailure:
                return Local.GetString("Error en la conexión.");
              case WebExceptionStatus.ServerProtocolViolation:
                return Local.GetString("Error al decodificar respuesta.");
              case WebExceptionStatus.Timeout:
                return Local.GetString("Se superó el tiempo de espera.");
              default: {
                if(WebExceptionStatus != WebExceptionStatus.Success)
                  return string.Format("WebExceptionStatus.{0}", Enum.GetName(WebExceptionStatus.GetType(), WebExceptionStatus));
                else
                  switch(ResultCode) {
                    case ResultCode.Error:
                      return Local.GetString("Error.");
                    case ResultCode.BadRequest:
                      return Local.GetString("Error en la solicitud.");
                    case ResultCode.WrongVersion:
                      return Local.GetString("Versión icorrecta.");
                    case ResultCode.Unauthorized:
                      return Local.GetString("Datos de acceso incorrectos.");
                    case ResultCode.InvalidData:
                      return Local.GetString("Datos no válidos.");
                    case ResultCode.WrongCaptcha:
                      return Local.GetString("Texto de seguridad incorrecto.");
                    case ResultCode.InsufficientCredits:
                      return Local.GetString("No se cuenta con créditos suficientes.");
                    case ResultCode.WrongPassword:
                      return Local.GetString("Contraseña incorrecta.");
                    default:
                      return null;
                  }
              }
            }
          }
        }
      }
    } }
    /// <summary>
    /// Connection and timeout advice comes first. Other low-level errors get a generic retry hint.
    /// WrongVersion and Unauthorized get their hints only when the transport succeeded.
    /// </summary>
    public virtual string ErrorStringExtension { get {
      switch(WebExceptionStatus) {
        case WebExceptionStatus.ConnectFailure:
          return Local.GetString("Asegúrese de contar con conexión a la red y de que la configuración de firewall permita a esta aplicación acceder a internet.");
        case WebExceptionStatus.Timeout:
          return Local.GetString("Por favor intente de nuevo más tarde.");
        default:
          if(IsLowLevelError)
            return Local.GetString("Por favor intente de nuevo y si el problema persiste contacte al fabricante de este producto.");
          else
            switch(ResultCode) {
              case ResultCode.WrongVersion:
                return Local.GetString("Por favor descargue e instale la última actualización de este programa e intente de nuevo.");
              case ResultCode.Unauthorized:
                return Local.GetString("Por favor ingrese los datos de acceso correctos.");
              default:
                return null;
            }
      }
    } }
    /// <summary>
    /// Joins message and hint with a blank line; with no hint it equals ErrorString, which can be
    /// null.
    /// </summary>
    public string ExtendedErrorString { get {
      string result = ErrorString;
      if(ErrorStringExtension != null)
        result += Environment.NewLine + Environment.NewLine + ErrorStringExtension;
      return result;
    } }
  }
}

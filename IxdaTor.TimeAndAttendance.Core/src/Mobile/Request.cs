/*
 * Sends one typed call to the mobile API and turns the reply into the ServerResponse subtype T.
 * The request object itself is serialized as the JSON body, so its public TypeName, Version,
 * ServerIdentification and Parameters are what the server receives. Failures return a T instead of
 * throwing: transport errors go through T's WebException constructor, and empty or unparsable
 * bodies get an error status on a default instance.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
  public class Request<T> where T : ServerResponse {
    private const int VERSION = 2;

    public string TypeName { get { return typeof(T).Name; } }
    public int Version { get; } = VERSION;
    public ServerIdentification ServerIdentification { get; private set; }
    public IDictionary<string, object> Parameters { get; } = new Dictionary<string, object>();

    /// <summary>
    /// Private, so Json.NET leaves it out of the serialized body; demo identifications go to the
    /// demo API.
    /// </summary>
    private Uri Url { get {
      if(!ServerIdentification.IsDemo)
        return Servers.GetUrl(Servers.URLKey.AppsistenciaAPI);
      return Servers.GetUrl(Servers.URLKey.AppsistenciaDemoAPI);
    } }

    public Request(ServerIdentification serverIdentification) {
      ServerIdentification = serverIdentification;
    }

    protected string ToJObject() {
      return JsonConvert.SerializeObject(this);
    }

    public T Make() {
      return Make(Timeout.Short);
    }

    public T Make(TimeSpan timeout) {
      return Make(timeout, null);
    }

    /// <summary>
    /// Both WebException catches build T through a constructor that takes a WebException, so each T
    /// used here must declare one, as the response classes do.
    /// </summary>
    public T Make(TimeSpan timeout, string cookie) {
      HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Url);
      httpWebRequest.ContentType = "application/json";
      httpWebRequest.Method = "POST";
      httpWebRequest.Timeout = (int)timeout.TotalMilliseconds;
      if(cookie != null)
        httpWebRequest.Headers.Add(HttpRequestHeader.Cookie, cookie);
      try {
        using(StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream())) {
          streamWriter.Write(ToJObject());
          streamWriter.Flush();
          streamWriter.Close();
        }
      } catch(WebException ex) {
        return (T)Activator.CreateInstance(typeof(T), ex);
      }
      HttpWebResponse httpWebResponse;
      try {
        httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
      } catch(WebException ex) {
        return (T)Activator.CreateInstance(typeof(T), ex);
      }
      string jsonText;
      using(StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream())) {
        jsonText = streamReader.ReadToEnd();
      }
      // An empty body is reported as HTTP 500, which ErrorString shows as a server error.
      if(jsonText.IsEmptyOrNull()) {
        T result = (T)Activator.CreateInstance(typeof(T));
        result.HttpStatusCode = HttpStatusCode.InternalServerError;
        return result;
      }
      T response;
      try {
        // Ignoring nulls keeps the defaults set by the parameterless constructor, such as the OK
        // and Success statuses, when the JSON sends null.
        JsonSerializerSettings settings = new JsonSerializerSettings() {
          NullValueHandling = NullValueHandling.Ignore
        };
        response = JsonConvert.DeserializeObject<T>(jsonText, settings);
      } catch {
        // Unparsable JSON is marked ServerProtocolViolation, which ErrorString shows as a decoding
        // error.
        response = (T)Activator.CreateInstance(typeof(T));
        response.WebExceptionStatus = WebExceptionStatus.ServerProtocolViolation;
        return response;
      }
      // Copies the Set-Cookie header, or null when it is absent, into the response.
      response.SetCookie = httpWebResponse.Headers[HttpResponseHeader.SetCookie];
      httpWebResponse.Close();
      return response;
    }

    private static void ConvertDates(object obj) {
      PropertyInfo[] objProps = obj.GetType().GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Public);
      foreach(var prop in objProps) {
        Type objPropType = prop.GetMemberType();
        if(!objPropType.IsValueType)
          ConvertDates(prop.GetValue(obj, null));
        else if(objPropType.EqualsTo<DateTime>()) {
          DateTime dateTimeLocal = (DateTime)prop.GetValue(obj, null);
          Mirror.SetValue(obj, prop, dateTimeLocal.ToLocalTime());
        }
      }
    }
  }
}

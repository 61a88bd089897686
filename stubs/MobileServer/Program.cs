// Stand-in for the maker's mobile server, written for this project (the real one can't be had). It serves, on
// 127.0.0.1 only, the servers the program talks to:
//   POST .../api/get.php                 the mobile API: a JSON request {TypeName, Version, ServerIdentification,
//                                        Parameters}, answered with the JSON of the response class named by TypeName;
//                                        "?demo=true" (or no e-mail and password) is the demo endpoint (DB GUID only).
//   .../appsistenciaADMIN/1.php/appCode  the mobile admin app server: app codes (PUT, GET /appCode/{K}) and
//   .../appsistenciaADMIN/1.php/document the report document upload (multipart POST).
//   GET /ipdata, /ipapi/check            the geolocation look-ups of the client's country ("Country" of the state).
// Accounts, demos, employees, activation codes, punches and app codes are kept in a JSON state file, read at each
// request and written back after it; so are the prices per credit that the account and trial answers carry
// ("PricesPerCredit", MXN and USD by default). Billing is not rebuilt: an account has no credits and no invoices
// unless the state file gives it some ("AvailableCredits", "Credits": [{"Id", "Time", "Qty", "InvoiceXML"}]).
// Punches made "on a phone" are lines in files dropped into a "punches" folder beside the state file, taken in at
// the next request (see Store.TakeInPunches); the "punch" command writes such a file.
// Usage:
//   mono MobileServer.exe <state.json> [port]                                   serve (port 8088 by default)
//   mono MobileServer.exe punch <state.json> <code> [yyyy-MM-ddTHH:mm:ss [latitude longitude [flags]]]
//     <code> is the employee's activation code or device code; a pending activation code activates the device
//     (it becomes the device code); without a time the line only activates.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

namespace MobileServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length > 0 && args[0] == "punch")
                return Punch(args);
            if (args.Length > 2 || args.Length > 0 && args[0].StartsWith("-", StringComparison.Ordinal))
            {
                Console.Error.WriteLine("usage: MobileServer.exe <state.json> [port] | punch <state.json> <code> [time [lat lng [flags]]]");
                return 2;
            }
            var store = new Store(args.Length > 0 ? args[0] : "MobileServer.json");
            int port = args.Length > 1 ? int.Parse(args[1], CultureInfo.InvariantCulture) : 8088;
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            Console.WriteLine("MobileServer listening on http://127.0.0.1:{0}/, state {1}", port, store.Path);
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Handle(store, context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    try { context.Response.StatusCode = 500; } catch { }
                }
                finally
                {
                    try { context.Response.Close(); } catch { }
                }
            }
        }

        private static void Handle(Store store, HttpListenerContext context)
        {
            var request = context.Request;
            string path = request.Url.AbsolutePath;
            Console.WriteLine("{0:HH:mm:ss} {1} {2}", DateTime.Now, request.HttpMethod, request.Url.PathAndQuery);
            // Answers the reachability probe of Servers.GetUrl (HEAD on each server root).
            if (request.HttpMethod == "HEAD")
                return;
            int admin = path.IndexOf("/appsistenciaADMIN/1.php", StringComparison.OrdinalIgnoreCase);
            if (path.EndsWith("/api/get.php", StringComparison.OrdinalIgnoreCase) && request.HttpMethod == "POST")
            {
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                bool demo = request.QueryString["demo"] == "true";
                string json = Api.Handle(store, body, demo, request.Headers["Cookie"], request.RemoteEndPoint?.Address.ToString(), out string setCookie);
                if (setCookie != null)
                    context.Response.AddHeader("Set-Cookie", setCookie);
                Write(context.Response, 200, "application/json", json);
            }
            else if (request.HttpMethod == "GET" && (path.Equals("/ipdata", StringComparison.OrdinalIgnoreCase) || path.Equals("/ipapi/check", StringComparison.OrdinalIgnoreCase)))
            {
                // The geolocation look-ups of the client's country (Mobile/ClientLocation.cs).
                var state = store.Load();
                store.Save(state);
                Write(context.Response, 200, "application/json", new Newtonsoft.Json.Linq.JObject { ["country_code"] = state.Country }.ToString(Newtonsoft.Json.Formatting.None));
            }
            else if (admin >= 0)
                Write(context.Response, 200, "application/json", AdminApp.Handle(store, request, path.Substring(admin + "/appsistenciaADMIN/1.php".Length)));
            else if (request.HttpMethod == "GET" && path.StartsWith("/ui/", StringComparison.OrdinalIgnoreCase))
                // The pages the program opens in the browser (usage policy, credit purchase): billing is not rebuilt.
                Write(context.Response, 200, "text/html; charset=utf-8",
                    "<html><body><p>Local mobile server stand-in: " + WebUtility.HtmlEncode(path) + " is not available here; no credits can be purchased.</p></body></html>");
            else
                Write(context.Response, 404, "text/plain", "Not found");
        }

        private static void Write(HttpListenerResponse response, int status, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Writes one punch line into a new file of the punches folder beside the state file; the running server takes
        /// it in at its next request.
        /// </summary>
        private static int Punch(string[] args)
        {
            if (args.Length < 3 || args.Length == 5 || args.Length > 7 || args.Length > 3 && !Store.TryParseTime(args[3], out _))
            {
                Console.Error.WriteLine("usage: MobileServer.exe punch <state.json> <code> [yyyy-MM-ddTHH:mm:ss [latitude longitude [flags]]]");
                return 2;
            }
            string folder = Store.PunchesFolder(System.IO.Path.GetFullPath(args[1]));
            Directory.CreateDirectory(folder);
            string name = DateTime.UtcNow.ToString("yyyyMMddHHmmssfffffff", CultureInfo.InvariantCulture) + "-" + Guid.NewGuid().ToString("N");
            string temporary = System.IO.Path.Combine(folder, name + ".tmp");
            File.WriteAllText(temporary, string.Join(" ", args, 2, args.Length - 2) + "\n");
            File.Move(temporary, System.IO.Path.Combine(folder, name + ".txt"));
            return 0;
        }
    }
}

// Stand-in for the maker's mobile admin app server, written for this project (appsistenciaADMIN/1.php): app codes
// by key string, and the upload of the report documents, kept in a "documents" folder beside the state file. Answers
// are the JSON of MobileApp.ServerResponse: Code (ServerResponseCode, Success is -1) and Data.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MobileServer
{
    internal static class AdminApp
    {
        private const int Success = -1, InvalidRequest = 2, InvalidProductKey = 3, InvalidDataSize = 4;
        /// <summary>The client halves the report range until the compressed document is at most this size.</summary>
        private const int MaxDocumentSize = 1024 * 1024 / 4;

        /// <summary>
        /// PUT /appCode {"plainKString"} gives the key string a new app code; GET /appCode/{K} gives its code (no Data
        /// when it has none yet); POST /document (multipart: file "document", field "K") stores the document.
        /// </summary>
        public static string Handle(Store store, HttpListenerRequest request, string suffix)
        {
            var state = store.Load();
            int code;
            string data = null;
            if (request.HttpMethod == "PUT" && suffix == "/appCode")
            {
                string k = null;
                try
                {
                    using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                        k = (string)JObject.Parse(reader.ReadToEnd())["plainKString"];
                }
                catch (JsonException)
                {
                }
                code = string.IsNullOrEmpty(k) ? InvalidProductKey : Success;
                if (code == Success)
                {
                    do
                        data = Store.NewCode(6, "ACDEFHJKLMNPRTUVWXY34679");
                    while (state.AppCodes.ContainsValue(data));
                    state.AppCodes[Store.Hash(k)] = data;
                }
            }
            else if (request.HttpMethod == "GET" && suffix.StartsWith("/appCode/", StringComparison.Ordinal))
            {
                string k = WebUtility.UrlDecode(suffix.Substring("/appCode/".Length));
                code = k.Length == 0 ? InvalidProductKey : Success;
                if (code == Success)
                    state.AppCodes.TryGetValue(Store.Hash(k), out data);
            }
            else if (request.HttpMethod == "POST" && suffix == "/document")
                code = Document(store, request);
            else
                code = InvalidRequest;
            store.Save(state);
            var response = new JObject { ["Code"] = code };
            if (data != null)
                response["Data"] = data;
            return response.ToString(Formatting.None);
        }

        private static int Document(Store store, HttpListenerRequest request)
        {
            var boundary = Regex.Match(request.ContentType ?? string.Empty, "boundary=\"?([^\";]+)\"?");
            if (!boundary.Success)
                return InvalidRequest;
            var parts = ReadMultipart(request.InputStream, boundary.Groups[1].Value);
            var k = parts.FirstOrDefault(o => o.Name == "K" && o.FileName == null);
            var document = parts.FirstOrDefault(o => o.Name == "document" && o.FileName != null);
            if (k == null || k.Data.Length == 0)
                return InvalidProductKey;
            if (document == null || document.FileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || document.FileName.Length == 0)
                return InvalidRequest;
            if (document.Data.Length == 0 || document.Data.Length > MaxDocumentSize)
                return InvalidDataSize;
            string folder = Path.Combine(Path.GetDirectoryName(store.Path), "documents", Store.Hash(Encoding.UTF8.GetString(k.Data)));
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, document.FileName), document.Data);
            Console.WriteLine("document stored: {0} ({1} bytes)", document.FileName, document.Data.Length);
            return Success;
        }

        private class Part
        {
            public string Name;
            public string FileName;
            public byte[] Data;
        }

        /// <summary>Splits a multipart/form-data body; Latin-1 maps each byte to one char, so the data round-trips.</summary>
        private static List<Part> ReadMultipart(Stream stream, string boundary)
        {
            var latin1 = Encoding.GetEncoding(28591);
            string body;
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                body = latin1.GetString(memory.ToArray());
            }
            var result = new List<Part>();
            foreach (string section in body.Split(new[] { "--" + boundary }, StringSplitOptions.None).Skip(1))
            {
                int headersEnd = section.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (headersEnd < 0)
                    continue;
                string headers = section.Substring(0, headersEnd);
                string content = section.Substring(headersEnd + 4);
                if (content.EndsWith("\r\n", StringComparison.Ordinal))
                    content = content.Substring(0, content.Length - 2);
                var name = Regex.Match(headers, "[; ]name=\"?([^\";\r\n]*)\"?");
                var fileName = Regex.Match(headers, "filename=\"?([^\";\r\n]*)\"?");
                result.Add(new Part
                {
                    Name = name.Groups[1].Value,
                    FileName = fileName.Success ? fileName.Groups[1].Value : null,
                    Data = latin1.GetBytes(content)
                });
            }
            return result;
        }
    }
}

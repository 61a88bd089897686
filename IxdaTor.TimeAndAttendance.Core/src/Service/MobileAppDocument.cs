/*
 * Holds the sorter names and reports sent to the mobile app and serializes them to JSON or BSON
 * through MobileAppDocumentContractResolver. Each instance gets a new GUID, and reference loops
 * make serialization throw rather than be skipped.
 */
using Newtonsoft.Json;
using IxdaTor.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace IxdaTor.TimeAndAttendance.Core.Service
{
    public class MobileAppDocument
    {
        public string GUID { get; set; } = System.Guid.NewGuid().ToString();

        public int MinCompatibleVersion { get; set; } = 1;

        public int Version { get; set; } = 2;

        public MobileAppDocument(IEnumerable<string> sorters, IEnumerable<Report> reports)
        {
            // ToArray copies the sequences, so later changes to them do not reach the document; a
            // null argument throws ArgumentNullException.
            Reports = reports.ToArray();
            SorterNames = sorters.ToArray();
        }

        public Report[] Reports { get; set; }

        public string[] SorterNames { get; set; }

        public byte[] ToBSON()
        {
            using (var stream = new MemoryStream())
            using (var writer = new Newtonsoft.Json.Bson.BsonDataWriter(stream))
            {
                var serializer =
                    new JsonSerializer
                    {
                        ContractResolver = new MobileAppDocumentContractResolver(),
                        ReferenceLoopHandling = ReferenceLoopHandling.Error
                    };
                serializer.Serialize(writer, this);
                return stream.ToArray();
            }
        }
        public string ToJSON()
        {
            // Indented output only in debug builds keeps release payloads compact.
            var formatting =
                Runtime.IsDebug()
                    ? Formatting.Indented
                    : Formatting.None;

            var settings =
                new JsonSerializerSettings
                {
                    ContractResolver = new MobileAppDocumentContractResolver(),
                    ReferenceLoopHandling = ReferenceLoopHandling.Error
                };

            return JsonConvert.SerializeObject(this, formatting, settings);
        }
    }
}

/*
 * Fetches the invoice for a credit id from the server; the reply carries the XML as
 * gzip-compressed bytes in base64.
 */
using IxdaTor.Util;
using System.Net;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
    public class Invoice : ServerResponse {
        public string GZippedXML {
            get;
            set;
        }

        public string XML {
            get {
                // Decodes the base64, decompresses it, then reads the result as UTF-8; any
                // exception in that chain yields null instead of propagating.
                try {
                    return System.Text.Encoding.UTF8.GetString(GZip.Extract(Base64.DecodeToByteArray(GZippedXML), true));
                } catch {
                    return null;
                }
            }
        }

        public Invoice() {
        }

        public Invoice(WebException ex) : base(ex) {
        }

        static public Invoice Get(ServerIdentification serverIdentification, int idCredit) {
            return new Request<Invoice>(serverIdentification) { Parameters = { { "IdCredit", idCredit } } }.Make();
        }
    }
}

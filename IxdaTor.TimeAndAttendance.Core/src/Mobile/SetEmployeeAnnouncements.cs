/*
 * Sends announcement text for a client database GUID to the server in one request, using the large
 * timeout, and returns the server's response. The second constructor passes a WebException to the
 * base response.
 */
using System;
using System.Net;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
    public class SetEmployeeAnnouncements : ServerResponse {
        public SetEmployeeAnnouncements() {
        }

        public SetEmployeeAnnouncements(WebException ex) : base(ex) {
        }

        static public SetEmployeeAnnouncements Get(ServerIdentification serverIdentification, Guid clientDbGUID, string announcements) {
            return new Request<SetEmployeeAnnouncements>(serverIdentification) { Parameters = { { "ClientDbGUID", clientDbGUID }, { "Announcements", announcements } } }.Make(Timeout.Large);
        }
    }
}

/*
 * Sends the client's employee summaries to the mobile server in one request and carries back the
 * reply: demo status, server identifier, punches and credits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Authentication;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
    public class ClientServerSync : ServerResponse {
        public ClientServerSync() {
            // Both constructors set Punches to an empty list, and its setter is private, so
            // callers can enumerate it without a null check.
            Punches = new List<MobilePunch>();
        }

        public ClientServerSync(WebException ex) : base(ex) {
            Punches = new List<MobilePunch>();
        }

        public bool IsDemo {
            get;
            set;
        }

        public string ServerIdentifier {
            get;
            set;
        }

        public IEnumerable<MobilePunch> Punches {
            get;
            private set;
        }

        public IEnumerable<Credit> Credits {
            get;
            set;
        }

        public static ClientServerSync Get(ServerIdentification serverIdentification, IEnumerable<ClientEmployee> clientEmployees) {
            var request = new Request<ClientServerSync>(serverIdentification);
            request.Parameters.Add("ClientEmployees", ToJson(clientEmployees));
            var ret = request.Make();
            // Only Unauthorized becomes an exception; every other result code, failures included,
            // is returned for the caller to inspect.
            if (ret.ResultCode == ResultCode.Unauthorized) throw new InvalidCredentialException();
            return ret;
        }

        private static string ToJson(IEnumerable<ClientEmployee> clientEmployees) {
            // Projects each employee to exactly four fields, so only those are serialized into the
            // ClientEmployees parameter.
            return IxdaTor.Util.Json.StringifyObject((from cemp in clientEmployees select new { cemp.ClientIDEmployee, cemp.Flags, cemp.Identifier, cemp.ServerIdentifiersMaxIdPunches }).ToArray()); 
        }
    }
}

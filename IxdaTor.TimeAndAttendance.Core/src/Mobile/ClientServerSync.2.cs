/*
 * Exchanges punch data with the server. Get sends one pipe-separated line per employee and server
 * identifier. The reply's PunchData text is parsed in its setter into read-only MobilePunch
 * records. Each punch takes its employee id from the latest "[id]" line before it, and lines
 * matching neither pattern are skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using IxdaTor.TimeAndAttendance.Core.MySQL;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
  public class ClientServerSync: ServerResponse {
    private string _PunchData;

    public ClientServerSync() {}
    public ClientServerSync(System.Net.WebException ex): base(ex) {}

    public bool DemoExpired { get; set; }
    public bool DownloadCompleted { get; private set; }

    public string PunchData {
      get { return _PunchData; }
      // A malformed header, a bad punch field or an EOF that is not the last line stops parsing
      // and sets Punches to null, dropping punches already read. The raw text is kept either way,
      // and DownloadCompleted is true only when EOF ends the text.
      set {
        bool lMalformedData = false;
        // Punch lines that come before any header line get employee id 0.
        int clientIDEmployee = 0;
        DownloadCompleted = false;

        List<MobilePunch> punches = new List<MobilePunch>();
        string[] lines = value.SplitInLines(StringSplitOptions.RemoveEmptyEntries);
        for(int i = 0; i < lines.Length; i++) {
          string line = lines[i];
          if(line == "EOF")
          if(i != lines.Length - 1)
            lMalformedData = true;
          else
            DownloadCompleted = true;
          else if(line.IsMatch(@"^\[\d+\]$")) {
            // Strips the brackets: "[42]" has length 4, Remove(0,1) gives "42]", and Remove(2)
            // leaves "42".
            if(!int.TryParse(line.Remove(0, 1).Remove(line.Length - 2), out clientIDEmployee))
              lMalformedData = true;
          } else if(line.IsMatch(@"^\d+ \d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2} -?\d+\.?\d* -?\d+\.?\d* \d+$")) {
            string[] parts = line.Split(' ');
            if(!ulong.TryParse(parts[0], out ulong idPunch) ||
              !InvariantParser.DateTimeTryParseExact(parts[1] + " " + parts[2], "yyyy-MM-dd HH:mm:ss", out DateTime DateTime) ||
              !InvariantParser.FloatTryParse(parts[3], out float latitude) ||
              !InvariantParser.FloatTryParse(parts[4], out float longitude) ||
              !byte.TryParse(parts[5], out byte status))
              lMalformedData = true;
            else
              punches.Add(new MobilePunch(clientIDEmployee, idPunch, DateTime, latitude, longitude, status));
          }
          if(lMalformedData)
            break;
        }
        Punches = lMalformedData ? null : punches.AsReadOnly();
        _PunchData = value; 
      }
    }

    /// <summary>
    /// Set only by the PunchData setter; null means the last data was malformed.
    /// </summary>
    public IEnumerable<MobilePunch> Punches { get; private set; }

    public static ClientServerSync Get(ServerIdentification serverIdentification, IEnumerable<ClientEmployee> clientEmployees) {
      if(clientEmployees == null)
        throw new ArgumentNullException("clientEmployees");

      Request<ClientServerSync> serverRequest = new Request<ClientServerSync>(serverIdentification) {
        Parameters = { { "ClientEmployees", GetClientEmployeesString(clientEmployees) } }
      };
      return serverRequest.Make(IxdaTor.TimeAndAttendance.Core.Mobile.Timeout.Large);
    }

    /// <summary>
    /// Builds lines as serverIdentifier|clientIDEmployee|identifier|flags|maxIdPunch, for example
    /// "S1|5|ABC|1|100". Pipes are removed from the identifier so it cannot shift the fields. An
    /// employee without server entries gets one line with an empty server identifier and max id 0.
    /// </summary>
    private static string GetClientEmployeesString(IEnumerable<ClientEmployee> clientEmployees) {
      StringBuilder result = new StringBuilder();
      Action<string, int, string, ClientEmployeeFlags, ulong> append = (serverIdentifier, clientIDEmployee, employeeIdentifier, flags, maxIdPunch) => {
        result.Append(serverIdentifier + "|" + clientIDEmployee + "|" + employeeIdentifier.Replace("|", string.Empty) + "|" + (byte)flags + "|" + maxIdPunch + "\n");
      };
      foreach(ClientEmployee clientEmployee in clientEmployees) {
        if(clientEmployee.ServerIdentifiersMaxIdPunches.Any()) {
          foreach(var item in clientEmployee.ServerIdentifiersMaxIdPunches)
            append(item.ServerIdentifier, clientEmployee.ClientIDEmployee, clientEmployee.Identifier, clientEmployee.Flags, item.MaxIdPunch);
        } else
          append(string.Empty, clientEmployee.ClientIDEmployee, clientEmployee.Identifier, clientEmployee.Flags, default);
      }
      // Drops the trailing newline; an empty input gives an empty string.
      if(result.Length > 0)
        result.Remove(result.Length - 1, 1);
      return result.ToString();
    }

    /// <summary>
    /// One shared instance, so a change made through Empty is seen by every caller.
    /// </summary>
    private static ClientServerSync _Empty = new ClientServerSync();
    public static ClientServerSync Empty { get { return _Empty; } }
  }
}

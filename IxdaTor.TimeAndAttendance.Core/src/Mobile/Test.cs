/*
 * Sends a parameterless request for the given identification on the short timeout; only the base
 * response fields are read.
 */
using System.Net;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
  public class Test: ServerResponse {
    public Test() { }
    public Test(WebException ex) : base(ex) { }

    public static Test Get(ServerIdentification serverIdentification) {
      Request<Test> serverRequest = new Request<Test>(serverIdentification);
      return serverRequest.Make();
    }
  }
}

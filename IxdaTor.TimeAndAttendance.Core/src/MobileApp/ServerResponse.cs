/*
 * Result of a server call: a code, an optional string payload and any exception caught while
 * sending. Its properties tell whether the code is Success, whether a payload exists and whether
 * the failure was a WebException.
 */
using System;

namespace IxdaTor.TimeAndAttendance.Core.MobileApp
{
	public class ServerResponse
	{
		public ServerResponse()
		{
		}

		public ServerResponse(ServerResponseCode code)
		{
			Code = code;
		}

		public ServerResponseCode Code { get; set; }
		public string Data { get; set; }
		public Exception Exception { get; set; }

		public bool HasData
		{
			get
			{
				return Data != null;
			}
		}

		public bool IsSuccess
		{
			get
			{
				return Code == ServerResponseCode.Success;
			}
		}

		public bool IsWebException
		{
			get
			{
				return Exception is System.Net.WebException;
			}
		}
	}
}

/*
 * A serializable exception offering only message, message-plus-inner-exception and parameterless
 * constructors.
 */
using System;

namespace IxdaTor.TimeAndAttendance.Core
{
	[Serializable]
	public class ServerDatabaseChangedException : Exception
	{
		public ServerDatabaseChangedException(string message) : base(message) { }
		public ServerDatabaseChangedException(string message, Exception innerException) : base(message, innerException) { }
		public ServerDatabaseChangedException() { }
	}
}

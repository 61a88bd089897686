/*
 * A serializable exception with message, message-plus-inner-exception and parameterless
 * constructors that pass straight to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace IxdaTor.TimeAndAttendance.Core
{
	[Serializable]
	public class FingerprintReaderException : Exception
	{
		public FingerprintReaderException(string message) : base(message) { }
		public FingerprintReaderException(string message, Exception innerException) : base(message, innerException) { }
		public FingerprintReaderException() { }
		/// <summary>
		/// Lets the runtime rebuild the exception from serialized data through the base class.
		/// </summary>
		protected FingerprintReaderException(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext) { }
	}
}

/*
 * A serializable exception that adds nothing to Exception except its own type, so callers can
 * catch it separately.
 */
using System;


namespace IxdaTor.Util
{
	[Serializable]
	public class ProductKeyValidationException : Exception
	{
		public ProductKeyValidationException(string message) : base(message)
		{
		}

		public ProductKeyValidationException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// The base Exception supplies a default message.
		/// </summary>
		public ProductKeyValidationException()
		{
		}
	}
}

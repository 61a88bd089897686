/*
 * Declares three serializable exceptions: one holding a database URI given at construction, one
 * for an unrecognized database format, and one for states treated as impossible, optionally with a
 * message.
 */
using System;
using System.Xml.Serialization;

namespace IxdaTor.TimeAndAttendance.Core
{
	[Serializable]
    public class DatabaseException : Exception
	{
		[NonSerialized]
		readonly string _URI;

		public DatabaseException(string uri)
		{
			this._URI = uri;
		}

		public string URI
		{
			get
			{
				return this._URI;
			}
		}

	}

	[Serializable]
    public class InvalidDatabaseFormatException : Exception
	{
		public InvalidDatabaseFormatException()
		{
		} 
	}

	[Serializable]
    public class MustNeverHappenException : Exception
	{
		public MustNeverHappenException()
		{
		}
   
		public MustNeverHappenException(string message) : base(message)
		{
		}
	}
}

using System;

namespace IxdaTor.TimeAndAttendance.Core
{
    /// <summary>
    /// The database file to open does not exist.
    /// </summary>
    [Serializable]
    public class DatabaseNotFoundException : Exception
    {
    }

    /// <summary>
    /// The database belongs to another product (DbSystem.ApplicationID).
    /// </summary>
    [Serializable]
    public class InvalidDatabaseApplicationIdException : Exception
    {
    }

    /// <summary>
    /// The schema version of the database is not the one this program works with.
    /// </summary>
    [Serializable]
    public class InvalidDatabaseVersionException : Exception
    {
        public InvalidDatabaseVersionException(int expectedVersion, int foundVersion)
        {
            ExpectedVersion = expectedVersion;
            FoundVersion = foundVersion;
        }

        public int ExpectedVersion { get; }

        public int FoundVersion { get; }
    }
}

/*
 * Attribute carrying one integer maximum length, set once by its constructor and read-only
 * afterwards.
 */
using System;
namespace IxdaTor.TimeAndAttendance.Core
{
    public sealed class MaxLengthAttribute : Attribute
    {
        /// <summary>
        /// Any value is stored as given, including zero or negative.
        /// </summary>
        public MaxLengthAttribute( int maxLength )
        {
            MaxLength = maxLength;
        }
        public int MaxLength
        {
            get;
        }
    }
}

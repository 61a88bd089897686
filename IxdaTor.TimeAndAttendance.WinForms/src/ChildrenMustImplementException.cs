using System;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Thrown by a base member that each derived class is meant to override.
    /// </summary>
    public class ChildrenMustImplementException : NotImplementedException
    {
        public ChildrenMustImplementException()
            : base("Derived classes must implement this member.")
        {
        }
    }
}

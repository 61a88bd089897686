/*
 * Marker for properties; it holds no data, only its presence counts.
 */
using System;

namespace IxdaTor.TimeAndAttendance.Core
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class FormPersistentAttribute : Attribute
    {
        public FormPersistentAttribute() { }
    }
}

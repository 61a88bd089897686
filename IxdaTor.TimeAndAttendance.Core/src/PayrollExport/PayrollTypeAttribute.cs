/*
 * Attribute that links a class to a configuration Type, which it exposes read-only through
 * ConfigType.
 */
using System;

namespace IxdaTor.TimeAndAttendance.Core.PayrollExport
{
    public sealed class PayrollTypeAttribute : Attribute
    {
        public Type ConfigType { get; private set; }

        public PayrollTypeAttribute(Type configType)
        {
            this.ConfigType = configType;
        }
    }
}

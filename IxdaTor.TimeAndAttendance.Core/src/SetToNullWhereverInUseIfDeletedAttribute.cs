/*
 * Class-level marker attribute without data; DbBranch carries it.
 */
using System;

namespace IxdaTor.TimeAndAttendance.Core
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SetToNullWhereverInUseIfDeletedAttribute : Attribute
    {
    }
}

/*
 * Attribute that links a class, property or field to another Type, kept in Type.
 */
using System;


namespace IxdaTor.TimeAndAttendance.Core
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class RelatedTypeAttribute : Attribute
	{
		public RelatedTypeAttribute(Type type)
		{
			Type = type;
		}

		public Type Type { get; }
	}
}

/*
 * Marks a concrete reader class with its model value and display name, which
 * FingerprintReaderModelInfo reads by reflection.
 */
using System;

namespace IxdaTor.TimeAndAttendance.Core {
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class FingerprintReaderModelAttribute : Attribute {

		public FingerprintReaderModelAttribute(FingerprintReaderModel model, string name) {
			Model = model;
			Name = name;
		}

		public FingerprintReaderModel Model { get; }
		public string Name { get; }
	}
}

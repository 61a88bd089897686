/*
 * Maps a model value to the reader class and display name found through
 * FingerprintReaderModelAttribute. Lookups scan the assembly's concrete FingerprintReader
 * subclasses each time, so nothing is cached.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Reflection;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core {

	public class FingerprintReaderModelInfo {
		public FingerprintReaderModelInfo(FingerprintReaderModel model) {
			Model = model;
		}

		public static IEnumerable<Type> FingerprintReaderClassTypes =>
			typeof(FingerprintReader).Assembly.GetTypes()
				.Where(o => !o.IsAbstract&&o.IsSubclassOf(typeof(FingerprintReader)));

		/// <summary>
		/// Single throws unless exactly one concrete reader class carries this model.
		/// </summary>
		public Type ClassType => FingerprintReaderClassTypes.Single(o => Model==o.GetAttribute<FingerprintReaderModelAttribute>().Model);
		public FingerprintReaderModel Model { get; private set; }
		public string Name => ClassType.GetAttribute<FingerprintReaderModelAttribute>().Name;

		public static explicit operator FingerprintReaderModelInfo(FingerprintReaderModel model) => ToFingerprintReaderModelInfo(model);

		public static IEnumerable<FingerprintReaderModel> GetModelsOfType<T>() where T : FingerprintReader
			=> FingerprintReaderClassTypes.Where(o => o.Is<T>()).Select(o => o.GetAttribute<FingerprintReaderModelAttribute>().Model);

		public static FingerprintReaderModelInfo ToFingerprintReaderModelInfo(FingerprintReaderModel model)
			=> new FingerprintReaderModelInfo(model);
	}
}

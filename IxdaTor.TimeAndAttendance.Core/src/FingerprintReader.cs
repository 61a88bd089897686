using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
	
	/// <summary>
	/// A concrete reader must carry FingerprintReaderModelAttribute and declare a public static
	/// GetAvailableReaders(SynchronizationContext) that returns
	/// IEnumerable&lt;FingerprintReader&gt;.
	/// </summary>
	public abstract class FingerprintReader : IDisposable, IEquatable<FingerprintReader>
	{
		public event EventHandler<FingerprintReaderMessageEventArgs> Message;

		public FingerprintReaderModel Model { get; }

		public SynchronizationContext SynchronizationContext { get; protected set; }

		bool Disposed;

		public abstract int MaxEnrollmentFeaturesRequired { get; }

		public void Dispose()
		{
			Dispose(true);
			// An explicit Dispose stops the finalizer from running Dispose(false) later.
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// A null or non-reader argument reaches the typed Equals as null, so overrides must return
		/// false for null.
		/// </summary>
		public override bool Equals(object obj) => Equals(obj as FingerprintReader);

		public abstract void CancelEnrollment();
		public abstract void Close();
		public abstract bool Equals(FingerprintReader other);
		public abstract override int GetHashCode();
		public abstract FingerprintTemplate Identify(string subject, IEnumerable<FingerprintTemplate> templates);
		public virtual bool InstallComponents() => true;

		public abstract void Open();
		public abstract void RestartCapture();
		public abstract void RestartEnrollment();

		protected FingerprintReader(SynchronizationContext synchronizationContext)
		{
			// The model comes from the attribute on the concrete type, so that attribute is
			// required.
			Model = GetType().GetAttribute<FingerprintReaderModelAttribute>().Model;
			SynchronizationContext = synchronizationContext;
		}
		~FingerprintReader()
		{
			Dispose(false);
		}
		protected virtual void Dispose(bool disposing)
		{
			// A repeated Dispose does nothing; overrides should call this base method.
			if (Disposed)
			{
				return;
			}

			Disposed = true;
		}
		protected void OnMessage(FingerprintReaderMessageEventArgs e)
		{
			// Execute synchronously only if necessary, i.e. a synchronization context has been captured upon connection...
			SynchronizationContext.RunSynchronously(() => Message?.Invoke(this, e));
		}

		/// <summary>
		/// Runs lazily: a model's readers are only queried when enumeration reaches that model.
		/// </summary>
		public static IEnumerable<FingerprintReader> GetAllAvailableReaders(SynchronizationContext synchronizationContext)
		{
			foreach (FingerprintReaderModel readerModel in Enum.GetValues(typeof(FingerprintReaderModel)))
			{
				// The class that implements the reader model is a public class within this assembly that must be marked with the FingerprintReaderModelAttribute attribute...
				var readerClass = ((FingerprintReaderModelInfo)readerModel).ClassType;

				// Call the static GetAvailableReaders method of the class to get the list of readers of the current model available in the system...
				// Yield return this set of readers to the caller...
				// The method will carry out any potential initialization required for the reader to be available as such...
				const System.Reflection.BindingFlags staticMethod = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.InvokeMethod;
				// If the class has no matching public static method, InvokeMember throws
				// MissingMethodException. A null result fails in the foreach below.
				var readers = (IEnumerable<FingerprintReader>)readerClass.InvokeMember(nameof(GetAvailableReaders), staticMethod, binder: null, target: null, args: new[] { synchronizationContext }, culture: System.Globalization.CultureInfo.CurrentCulture);

				foreach (var reader in readers)
				{
					yield return reader;
				}
			}
		}
		/// <summary>
		/// Not an iterator, so a null type throws at the call itself, not on first enumeration.
		/// </summary>
		public static IEnumerable<FingerprintReader> GetAllAvailableReaders(SynchronizationContext synchronizationContext, Type fingerprintReaderType)
		{
			if (fingerprintReaderType == null)
			{
				throw new ArgumentNullException(nameof(fingerprintReaderType));
			}

			// The class that implements the reader model is a public class within this assembly that must be marked with the FingerprintReaderModelAttribute attribute...
			// Call the static GetAvailableReaders method of the class to get the list of readers of the current model available in the system...
			// Yield return this set of readers to the caller...
			// The method will carry out any potential initialization required for the reader to be available as such...

			return (IEnumerable<FingerprintReader>)fingerprintReaderType.InvokeMember(nameof(GetAvailableReaders), binder: null, invokeAttr: System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, target: null, args: new[] { synchronizationContext }, culture: null);
		}
		/// <summary>
		/// Cast&lt;T&gt; fails only during enumeration, on an element that is not a T.
		/// </summary>
		public static IEnumerable<T> GetAllAvailableReaders<T>(SynchronizationContext synchronizationContext) where T : FingerprintReader => GetAllAvailableReaders(synchronizationContext, typeof(T)).Cast<T>();

		/// <summary>
		/// Only here so nameof yields the method name that derived classes must declare.
		/// </summary>
		private static void GetAvailableReaders(SynchronizationContext synchronizationContext)
		{
		}
	}
}

/*
 * Runs a delegate inside try/catch and turns failure into false or a fallback value. A null
 * delegate is rejected before the try block, so that ArgumentNullException reaches the caller
 * instead of becoming false.
 */
using System;

namespace IxdaTor.Util
{
	public static class Tryer
	{
		public static bool Try(Action action)
		{
			if (action == null)
				throw new ArgumentNullException("action");

			try
			{
				action();
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// A failure and a call that returns the same value as resultIfError look identical to the
		/// caller.
		/// </summary>
		public static TResult Try<TResult>(Func<TResult> func, TResult resultIfError)
		{
			if (func == null)
				throw new ArgumentNullException("func");

			try
			{
				return func();
			}
			catch
			{
				return resultIfError;
			}
		}

		/// <summary>
		/// Only exceptions of type <typeparamref name="TException"/> are swallowed and reported as
		/// false; any other propagates.
		/// </summary>
		public static bool Try<TException>(Action action) where TException : Exception
		{
			if (action == null)
				throw new ArgumentNullException("action");

			try
			{
				action();
				return true;
			}
			catch (TException)
			{
				return false;
			}
		}

		public static bool Try(Action action, Action<Exception> @catch)
		{
			if (action == null)
				throw new ArgumentNullException("action");

			try
			{
				action();
				return true;
			}
			catch (Exception ex)
			{
				// If the handler itself throws, that exception leaves Try and false is not
				// returned.
				@catch(ex);
				return false;
			}
		}
	}
}

using System;
using System.Collections.Generic;

namespace IxdaTor.Util
{
	public static class FlowControl
	{
		public static TResult If<TResult>(TResult @else, params (bool condition, TResult value)[] args)
		{
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i].condition)
					return args[i].value;
			}
			return @else;
		}

		/// <summary>
		/// Predicates run in order and stop at the first that returns true, so later predicates are
		/// never invoked.
		/// </summary>
		public static TResult Switch<TValue, TResult>(TValue value, TResult @default, params (Func<TValue, bool> testValue, TResult result)[] args)
		{
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i].testValue(value))
					return args[i].result;
			}
			return @default;
		}

		/// <summary>
		/// The result paired with the first case equal to the value, else <paramref name="default"/>.
		/// </summary>
		public static TResult Switch<TValue, TResult>(this TValue value, TResult @default, params (TValue testValue, TResult result)[] args)
		{
			for (int i = 0; i < args.Length; i++)
			{
				// The default comparer accepts null on either side, so a null case can match a
				// null value without throwing.
				if (EqualityComparer<TValue>.Default.Equals(args[i].testValue, value))
					return args[i].result;
			}
			return @default;
		}
	}
}

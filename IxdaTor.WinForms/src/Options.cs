using System;

namespace IxdaTor.WinForms
{
	/// <summary>
	///  Delegate for an asynchronous, background method that returns no value, specifically for those
	///  methods that take no parameters.
	/// </summary>
	/// <param name="backgroundProcessor">
	///  The <see cref="BackgroundProcessor"/> providing the background thread on which the executing method should
	///  be run.
	/// </param>
	public delegate void BackgroundProcessorAction
	(
		BackgroundProcessor backgroundProcessor
	);

	/// <summary>
	///  Delegate for an asynchronous, background method that returns no value, specifically for those
	///  methods that take exactly one parameter.
	/// </summary>
	/// <typeparam name="T1">
	///  The <see cref="Type"/> of the one argument.
	/// </typeparam>
	/// <param name="backgroundProcessor">
	///  The <see cref="BackgroundProcessor"/> providing the background thread on which the executing method should
	///  be run.
	/// </param>
	public delegate void BackgroundProcessorAction<T1>
	(
		BackgroundProcessor backgroundProcessor,
		T1 argument1
	);

	/// <summary>
	///  Delegate for an asynchronous, background method that returns no value, specifically for those
	///  methods that take exactly two parameters.
	/// </summary>
	/// <typeparam name="T1">
	///  The <see cref="Type"/> of the first argument.
	/// </typeparam>
	/// <typeparam name="T2">
	///  The <see cref="Type"/> of the second argument.
	/// </typeparam>
	/// <param name="backgroundProcessor">
	///  The <see cref="BackgroundProcessor"/> providing the background thread on which the executing method should
	///  be run.
	/// </param>
	public delegate void BackgroundProcessorAction<T1, T2>
	(
		BackgroundProcessor backgroundProcessor,
		T1 argument1,
		T2 argument2
	);

	/// <summary>
	///  Delegate for an asynchronous, background method that returns no value, specifically for those
	///  methods that take exactly three parameters.
	/// </summary>
	/// <typeparam name="T1">
	///  The <see cref="Type"/> of the first argument.
	/// </typeparam>
	/// <typeparam name="T2">
	///  The <see cref="Type"/> of the second argument.
	/// </typeparam>
	/// <typeparam name="T3">
	///  The <see cref="Type"/> of the third argument.
	/// </typeparam>
	/// <param name="backgroundProcessor">
	///  The <see cref="BackgroundProcessor"/> providing the background thread on which the executing method should
	///  be run.
	/// </param>
	public delegate void BackgroundProcessorAction<T1, T2, T3>
	(
		BackgroundProcessor backgroundProcessor,
		T1 argument1,
		T2 argument2,
		T3 argument3
	);

	/// <summary>
	///  Delegate for a result-returning, asynchronous, background method, specifically for those
	///  methods that take no parameters.
	/// </summary>
	/// <typeparam name="TResult">
	///  The <see cref="Type"/> of value returned by the current <see cref="BackgroundProcessorFunc{TReturnType}"/>.
	/// </typeparam>
	/// <param name="backgroundProcessor">
	///  The <see cref="BackgroundProcessor"/> providing the background thread on which the executing method should
	///  be run.
	/// </param>
	/// <returns>
	///   A value of type <typeparamref name="TResult"/> produced by the background method.
	/// </returns>
	public delegate TResult BackgroundProcessorFunc<TResult>
	(
		BackgroundProcessor backgroundProcessor
	);

	/// <summary>
	///  Delegate for a result-returning, asynchronous, background method, specifically for those
	///  methods that take exactly one parameter.
	/// </summary>
	/// <typeparam name="T1">
	///  The <see cref="Type"/> of the one argument.
	/// </typeparam>
	/// <typeparam name="TResult">
	///  The <see cref="Type"/> of value returned by the current <see cref="BackgroundProcessorFunc{T1, TResult}"/>.
	/// </typeparam>
	/// <param name="backgroundProcessor">
	///  The <see cref="BackgroundProcessor"/> providing the background thread on which the executing method should
	///  be run.
	/// </param>
	/// <returns>
	///   A value of type <typeparamref name="TResult"/> produced by the background method.
	/// </returns>
	public delegate TResult BackgroundProcessorFunc<T1, TResult>
	(
		BackgroundProcessor backgroundProcessor,
		T1 arument1
	);

	/// <summary>
	///  Delegate for a result-returning, asynchronous, background method, specifically for those
	///  methods that take exactly two parameters.
	/// </summary>
	/// <typeparam name="T1">
	///  The <see cref="Type"/> of the first argument.
	/// </typeparam>
	/// <typeparam name="T2">
	///  The <see cref="Type"/> of the second argument.
	/// </typeparam>
	/// <typeparam name="TResult">
	///  The <see cref="Type"/> of value returned by the current <see cref="BackgroundProcessorFunc{T1, T2, TResult}"/>.
	/// </typeparam>
	/// <param name="backgroundProcessor">
	///  The <see cref="BackgroundProcessor"/> providing the background thread on which the executing method should
	///  be run.
	/// </param>
	/// <returns>
	///   A value of type <typeparamref name="TResult"/> produced by the background method.
	/// </returns>
	public delegate TResult BackgroundProcessorFunc<T1, T2, TResult>
	(
		BackgroundProcessor backgroundProcessor,
		T1 arument1,
		T2 argument2
	);

	/// <summary>
	///  Delegate for a result-returning, asynchronous, background method, specifically for those
	///  methods that take exactly three parameters.
	/// </summary>
	/// <typeparam name="T1">
	///  The <see cref="Type"/> of the first argument.
	/// </typeparam>
	/// <typeparam name="T2">
	///  The <see cref="Type"/> of the second argument.
	/// </typeparam>
	/// <typeparam name="T3">
	///  The <see cref="Type"/> of the third argument.
	/// </typeparam>
	/// <typeparam name="TResult">
	///  The <see cref="Type"/> of value returned by the current <see cref="BackgroundProcessorFunc{T1, T2, T3, TResult}"/>.
	/// </typeparam>
	/// <param name="backgroundProcessor">
	///  The <see cref="BackgroundProcessor"/> providing the background thread on which the executing method should
	///  be run.
	/// </param>
	/// <returns>
	///   A value of type <typeparamref name="TResult"/> produced by the background method.
	/// </returns>
	public delegate TResult BackgroundProcessorFunc<T1, T2, T3, TResult>
	(
		BackgroundProcessor backgroundProcessor,
		T1 arument1,
		T2 argument2,
		T3 argument3
	);
}

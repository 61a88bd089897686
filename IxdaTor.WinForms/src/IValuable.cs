/*
 * Two value-access contracts: untyped get and set methods, or a typed read-write Value property.
 */
namespace IxdaTor.WinForms
{
	public interface IValuable
	{
		#region Methods

		object? GetValue();

		void SetValue(object? value);

		#endregion Methods
	}

	public interface IValuable<T>
	{
		#region Properties

		T Value { get; set; }

		#endregion Properties
	}
}

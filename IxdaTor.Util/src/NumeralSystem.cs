using System;

namespace IxdaTor.Util
{
	/// <summary>
	/// Define métodos de conversión entre sistemas de numeración.
	/// </summary>
	public static class NumeralSystem
	{
		private const string DEFAULT_DIGITS = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

		/// <summary>
		/// Convierte un número decimal a la base especificada.
		/// </summary>
		public static string DecimalToAnySystem(long decimalNumber, int radix)
		{
			// Substring throws when radix is above 36 or negative; a radix of 0 or 1 reaches the
			// overload below and is rejected there.
			string digits = DEFAULT_DIGITS.Substring(0, radix);
			return DecimalToAnySystem(decimalNumber, digits);
		}

		/// <summary>
		/// Convierte un número decimal al sistema definido por los dígitos especificados.
		/// </summary>
		/// <exception cref="ArgumentNullException"><paramref name="digits" /> es nulo.</exception>
		public static string DecimalToAnySystem(long decimalNumber, string digits)
		{
			if (digits == null)
				throw new ArgumentNullException("digits");

			int radix = digits.Length;
			if (radix < 2)
				throw new ArgumentException("The radix must be >= 2");

			// Zero is returned as "0" even when digits does not start with '0'.
			if (decimalNumber == 0L)
				return "0";

			int index = 63;
			// Math.Abs throws OverflowException for long.MinValue.
			long value = Math.Abs(decimalNumber);
			// 64 characters are enough for the longest output, which is binary.
			char[] buffer = new char[64];
			string result;

			while (value != 0L)
			{
				int remainder = (int)(value % radix);
				buffer[index--] = digits[remainder];
				value /= radix;
			}

			// The digits were written from the end of the buffer backwards, so the result starts
			// at index + 1.
			result = new string(buffer, index + 1, 64 - index - 1);
			if (decimalNumber < 0L)
				result = "-" + result;

			return result;
		}

		/// <summary>
		/// Convierte un número en la base especificada a decimal.
		/// </summary>
		public static long ToDecimalSystem(string number, int radix)
		{
			string digits = DEFAULT_DIGITS.Substring(0, radix);
			return ToDecimalSystem(number, digits);
		}

		/// <summary>
		/// Convierte un número en el sistema definido por los dígitos especificados a decimal.
		/// </summary>
		/// <exception cref="ArgumentNullException"><paramref name="digits" /> es nulo.</exception>
		public static long ToDecimalSystem(string number, string digits)
		{
			if (digits == null)
				throw new ArgumentNullException("digits");

			int radix = digits.Length;
			if (radix < 2)
				throw new ArgumentException("The radix must be >= 2");

			// A null or empty number becomes 0.
			if (number.IsEmptyOrNull())
				return 0L;

			long result = 0L;
			long multiplier = 1L;

			for (int i = number.Length - 1; i >= 0; i--)
			{
				char character = number[i];
				// A minus sign counts only as the first character; the digits after it have
				// already been added, so negating ends the loop.
				if (i == 0 && character == '-')
				{
					result = -result;
					break;
				}

				// The upper-case form is looked up first, so lowercase letters match the default
				// digits; a character it does not find is looked up as given.
				int digitIndex = digits.IndexOf(char.ToUpperInvariant(character));
				if (digitIndex == -1)
					digitIndex = digits.IndexOf(character);
				if (digitIndex == -1)
					throw new ArgumentException("Invalid character in the arbitrary numeral system number", "number");

				// Position values grow from the right, for example "1F" in base 16 gives 15·1 +
				// 1·16 = 31. Nothing checks for overflow.
				result += digitIndex * multiplier;
				multiplier *= radix;
			}

			return result;
		}
	}
}

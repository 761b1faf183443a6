/*
 * Folds values into one int hash FNV-style: XOR each value's hash in, then multiply by the prime.
 */
using System.Collections;
using System.Linq;

internal static class FnvHasher
{
	public static readonly int FnvOffsetBasis = -2128831035;
	public static readonly int FnvPrime = 16777619;

	public static int ComputeHash(object[] values) =>
		values.Aggregate(FnvOffsetBasis, (hash, value) =>
		{
			if (value == null)
				return hash * FnvPrime;
			// Tested before IEnumerable, which a string also implements.
			if (value is string text)
				return (hash ^ text.GetHashCode()) * FnvPrime;
			if (value is IEnumerable sequence)
				return (hash ^ ComputeHash(sequence)) * FnvPrime;
			return (hash ^ value.GetHashCode()) * FnvPrime;
		});

	/// <summary>
	/// One level only: OfType drops null elements, and items hash via GetHashCode.
	/// </summary>
	private static int ComputeHash(IEnumerable values) =>
		values.OfType<object>().Aggregate(FnvOffsetBasis, (hash, value) => (hash ^ GetHash(value)) * FnvPrime);

	private static int GetHash(object value) => value.GetHashCode();
}

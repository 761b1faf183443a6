/// <summary>
/// Interface for a sequence that provides access to all of its values.
/// </summary>
/// <typeparam name="T">Value type.</typeparam>
internal interface ISequence<T> : IHolderProvider
{
    /// <summary>
    /// Provider that iterates through all values.
    /// </summary>
    /// <returns>All values from the sequence.</returns>
    IValueProvider<T> GetEnumerator();
}

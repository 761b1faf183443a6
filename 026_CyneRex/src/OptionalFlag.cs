internal sealed partial class OptionalFlag {
  private readonly bool? value;

  /// <summary>
  /// GetValue then returns pValue; a null result means no value was set.
  /// </summary>
  public OptionalFlag(bool pValue) {
    this.value = new bool?(pValue);
  }

  public static OptionalFlag Default = new OptionalFlag();

  public bool? GetValue() {
    return this.value;
  }
}

internal sealed partial class OptionalFlag {
  public OptionalFlag() {
  }
}

/*
 * Configuration entry holding two strings; it equals another only when the base entry matches and
 * both strings are equal.
 */
using System;

internal sealed class StringPair : ConfigEntry {
  private string first;
  private string second;

  public string GetFirst() {
    return this.first;
  }

  public void SetFirst(string pValue) {
    this.first = pValue;
  }

  public string GetSecond() {
    return this.second;
  }

  public void SetSecond(string pValue) {
    this.second = pValue;
  }

  public override bool Equals(object pObject) {
    if (this == pObject)
      return true;
    StringPair other = pObject as StringPair;
    // Strings compare by value with ==, so two nulls count as equal.
    return other != null && base.Equals(other) && this.GetFirst() == other.GetFirst() && this.GetSecond() == other.GetSecond();
  }

  /// <summary>
  /// Hashes the same three parts that Equals compares, through FnvHasher.
  /// </summary>
  public override int GetHashCode() {
    return FnvHasher.ComputeHash(new object[3] {
      base.GetHashCode(),
      this.GetFirst(),
      this.GetSecond()
    });
  }
}

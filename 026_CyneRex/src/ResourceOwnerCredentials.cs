internal sealed class ResourceOwnerCredentials : ConfigEntry {
  private string userName;
  private string password;

  public string GetUserName() {
    return this.userName;
  }

  public void SetUserName(string pValue) {
    this.userName = pValue;
  }

  public string GetPassword() {
    return this.password;
  }

  public void SetPassword(string pValue) {
    this.password = pValue;
  }
}

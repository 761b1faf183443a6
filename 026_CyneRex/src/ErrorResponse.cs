/*
 * JSON shape of an error reply: a typed error code, a message and free-form extra data, serialized
 * by Newtonsoft under the lower-camel keys named in the attributes.
 */
using Newtonsoft.Json;

internal sealed class ErrorResponse {
  private ErrorCode type;
  private string message;
  private object additionalData;

  [JsonProperty("type")]
  public ErrorCode Type {
    get {
      return this.type;
    }
    set {
      this.type = value;
    }
  }

  [JsonProperty("message")]
  public string Message {
    get {
      return this.message;
    }
    set {
      this.message = value;
    }
  }

  [JsonProperty("additionalData")]
  public object AdditionalData {
    get {
      return this.additionalData;
    }
    set {
      this.additionalData = value;
    }
  }
}

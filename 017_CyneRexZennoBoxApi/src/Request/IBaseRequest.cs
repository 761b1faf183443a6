namespace CyneRex.ZennoBox.Api.Request;

/// <summary>
/// Marks the bodies that the API accepts.
/// </summary>
public interface IBaseRequest
{
}

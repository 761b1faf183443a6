using IServer.Browser;

namespace ServerGecko.Empties
{
	/// <summary>
	/// Tab with no browser behind it, handed out by EmptyInstance for every tab asked for.
	/// </summary>
	public class EmptyTab : ITab
	{
	}
}

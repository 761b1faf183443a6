namespace Global.Browser
{
	public class WindowlessWebView
	{
	}
}

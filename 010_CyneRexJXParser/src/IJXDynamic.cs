namespace CyneRex.JXParser
{
	public interface IJXDynamic
	{
	}
}

namespace CyneRex.JXParser
{
	public interface IJXDynamicMemebers
	{
		object GetMember(string name);

		object GetIndex(object index);

		void SetMember(string name, object value);

		void SetIndex(object index, object value);
	}
}

internal interface IValueHolder
{
	bool IsReady();
	object GetValue();
	void Release();
}

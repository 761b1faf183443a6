internal interface IDataSource
{
	int GetCount();
	byte[] GetPayload();
	long GetTotalSize();
}

internal interface IHolderProvider
{
	IValueHolder GetHolder();
}

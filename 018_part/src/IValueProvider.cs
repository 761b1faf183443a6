internal interface IValueProvider<T> : IValueHolder, IResettable
{
	new T GetValue();
}

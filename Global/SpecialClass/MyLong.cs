namespace Global.SpecialClass
{
    /// <summary>
    /// Изменяемая обёртка над long, которую можно передать по ссылке.
    /// </summary>
    public class MyLong
    {
        public long value;

        public MyLong()
        {
        }

        public long GetValue()
        {
            return value;
        }
    }
}

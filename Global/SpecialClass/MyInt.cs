namespace Global.SpecialClass
{
    /// <summary>
    /// Изменяемая обёртка над int, которую можно передать по ссылке.
    /// </summary>
    public class MyInt
    {
        public int value;

        public MyInt(int value)
        {
            this.value = value;
        }

        public int GetValue()
        {
            return value;
        }
    }
}

namespace InstInterface
{
    public enum ProductTypeEnum
    {
        TEST
    }
}

internal enum OrderDirection
{
    Ascending,
    Descending,
}

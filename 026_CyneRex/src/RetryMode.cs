internal enum RetryMode
{
    Fixed,
    Exponential,
}

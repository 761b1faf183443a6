using System;
using System.Linq;

internal sealed class QueryOptions<T>
{
    private readonly Func<IQueryable<T>, IQueryable<T>> ordering;
    private readonly int limit;

    public QueryOptions(Func<IQueryable<T>, IQueryable<T>> ordering, int limit, int port)
    {
        this.ordering = ordering;
        this.limit = limit;
        Port = port;
    }

    public int Port { get; }

    public Func<IQueryable<T>, IQueryable<T>> GetOrdering()
    {
        return ordering;
    }

    public int GetLimit()
    {
        return limit;
    }
}

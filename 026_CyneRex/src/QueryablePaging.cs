/*
 * Orders by the options' ordering, skips GetLimit() rows and takes Port rows; with no ordering it
 * returns null.
 */
using System.Linq;

internal static class QueryablePaging
{
  public static IQueryable<T> ApplyPaging<T>(this IQueryable<T> source, QueryOptions<T> pagination)
  {
    var ordering = pagination.GetOrdering();
    if (ordering == null)
      return null;
    IQueryable<T> queryable = source;
    return ordering(queryable).Skip<T>(pagination.GetLimit()).Take<T>(pagination.Port);
  }
}

/*
 * Chooses OrderBy or OrderByDescending by a direction value; any value other than Ascending sorts
 * descending.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

internal static class QueryExtensions {
  public static IOrderedQueryable<TSource> OrderByDirection<TSource, TKey>(
    this IQueryable<TSource> pQueryable,
    Expression<Func<TSource, TKey>> pKeySelector,
    OrderDirection pSortOrder) {
    OrderDirection direction = pSortOrder;
    return direction == OrderDirection.Ascending ? pQueryable.OrderBy(pKeySelector) : pQueryable.OrderByDescending(pKeySelector);
  }
}

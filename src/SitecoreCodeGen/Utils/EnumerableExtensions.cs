/*
 * Flattens a tree depth first: the item comes first, then each child's subtree in order. Union
 * drops repeated entries, and a null child list counts as none.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SitecoreCodeGen.Utils
{
  public static class EnumerableExtensions
  {
    public static IEnumerable<T> GetRecursively<T>(this T item, Func<T, IEnumerable<T>> selector) =>
      new[] { item }.Union(selector(item)?.Select(x => x.GetRecursively(selector)).SelectMany(x => x) ?? new List<T>());
  }
}

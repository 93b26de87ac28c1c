/*
 * Gives an item's name as the last path segment once trailing separators are trimmed, so
 * '/sitecore/templates/Foo/' gives 'Foo'.
 */
using SitecoreCodeGen.Model.Item;

namespace SitecoreCodeGen.Utils
{
  public static class ItemDataExtensions
  {
    public const char SitecorePathSeparator = '/';

    public static string ItemName(this IItemData itemData)
    {
      var path = itemData?.Path?.TrimEnd(SitecorePathSeparator);
      // Null paths, empty paths and paths with no separator come back as they are, apart from the
      // trimming.
      if (string.IsNullOrEmpty(path) || path.IndexOf(SitecorePathSeparator) < 0)
        return path;

      return path.Substring(path.LastIndexOf(SitecorePathSeparator) + 1);
    }
  }
}

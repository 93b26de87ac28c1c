/*
 * Converts phrases to Pascal or camel case. The phrase is split on spaces, hyphens and dots, empty
 * pieces are dropped, and the rest are joined with their first letters recased, so 'my-item name'
 * gives 'MyItemName' or 'myItemName'. Characters after the first in each segment keep their case.
 */
using System;
using System.Linq;
using System.Text;

namespace SitecoreCodeGen.Utils
{
  public static class StringHelper
  {
    public static string ToPascalCase(this string phrase) =>
      ProcessSegmentedName(
        phrase,
        segment => FormatFirstChar(segment, x => x.ToUpper()),
        segment => FormatFirstChar(segment, x => x.ToUpper()));

    public static string ToCamelCase(this string phrase) =>
      ProcessSegmentedName(
        phrase,
        segment => segment.IsUpper() ? segment.ToLower() : FormatFirstChar(segment, x => x.ToLower()),
        segment => FormatFirstChar(segment, x => x.ToUpper()));

    private static bool IsUpper(this string str) => str.All(ch => !char.IsLower(ch));

    private static bool IsLower(this string str) => str.All(ch => !char.IsUpper(ch));

    private static string ProcessSegmentedName(string phrase, Func<string, string> firstSegmentFunc, Func<string, string> otherSegmentFunc)
    {
      // Null or empty input is returned unchanged.
      if (string.IsNullOrEmpty(phrase))
        return phrase;

      var segments = phrase.Split(' ', '-', '.');
      var stringBuilder = new StringBuilder();
      bool isFirstSegment = true;

      foreach (var segment in segments)
      {
        // Empty pieces from leading or doubled separators are skipped without clearing the
        // first-segment flag, so in '-foo' the piece 'foo' is still treated as first.
        if (segment.Length <= 0)
          continue;

        var processedSegment = isFirstSegment
          ? firstSegmentFunc?.Invoke(segment) ?? segment
          : otherSegmentFunc?.Invoke(segment) ?? segment;

        stringBuilder.Append(processedSegment);
        isFirstSegment = false;
      }

      return stringBuilder.ToString();
    }

    private static string FormatFirstChar(string str, Func<string, string> formatter)
    {
      // Only nonempty segments reach this method, so Substring(0, 1) stays in range.
      var firstLetter = formatter(str.Substring(0, 1));
      var theRest = str.Substring(1);

      return firstLetter + theRest;
    }
  }
}

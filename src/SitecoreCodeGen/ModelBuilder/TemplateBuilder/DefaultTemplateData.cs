/*
 * Maps a field type name to a C# type for the Glass Mapper template and a TypeScript type for the
 * JSS template. Both public methods share one case-insensitive lookup, and a null or unlisted name
 * falls back to the string pair.
 */
using System;
using System.Collections.Generic;

namespace SitecoreCodeGen.ModelBuilder.TemplateBuilder
{
  public static class DefaultTemplateData
  {
    private static readonly (string GlassMapperCsharp, string JssTypescript) DefaultType = ("string", "Field<string>");

    private static readonly IDictionary<string, (string GlassMapperCsharp, string JssTypescript)> FieldTypes =
      new Dictionary<string, (string, string)>(StringComparer.OrdinalIgnoreCase)
      {
        { "Rich Text", ("string", "RichTextField") },
        { "Checkbox", ("bool", "Field<boolean>") },
        { "Date", ("DateTime", "Field<string>") },
        { "Datetime", ("DateTime", "Field<string>") },
        { "Integer", ("int", "Field<number>") },
        { "Number", ("decimal", "Field<number>") },
        { "Image", ("Image", "ImageField") },
        { "General Link", ("Link", "LinkField") },
        { "File", ("File", "FileField") },
        { "Droplink", ("Guid", "Item") },
        { "Droptree", ("Guid", "Item") },
        { "Multilist", ("IEnumerable<Guid>", "Item[]") },
        { "Treelist", ("IEnumerable<Guid>", "Item[]") }
      };

    public static string ToGlassMapperCsharpType(string fieldType) => Find(fieldType).GlassMapperCsharp;

    public static string ToJssTypescriptType(string fieldType) => Find(fieldType).JssTypescript;

    /// <summary>
    /// Null is checked first because Dictionary.TryGetValue throws on a null key. For example,
    /// "name value list" is not in the table, so it yields ("string", "Field&lt;string&gt;").
    /// </summary>
    private static (string GlassMapperCsharp, string JssTypescript) Find(string fieldType) =>
      fieldType != null && FieldTypes.TryGetValue(fieldType, out var types) ? types : DefaultType;
  }
}

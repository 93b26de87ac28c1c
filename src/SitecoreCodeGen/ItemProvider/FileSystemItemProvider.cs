/*
 * Lazily finds every .yml file under a folder and its subfolders, and yields each file's parsed
 * item data in turn.
 */
using SitecoreCodeGen.FormatReader.RainbowYaml;
using SitecoreCodeGen.Model.Item;
using System.Collections.Generic;
using System.IO;

namespace SitecoreCodeGen.ItemProvider
{
  public class FileSystemItemProvider
  {
    public IEnumerable<IItemData> Provide(string location)
    {
      var formatReader = new RainbowYamlFormatReader();
      var files = Directory.EnumerateFiles(location, "*.yml", SearchOption.AllDirectories);

      foreach (var file in files)
      {
        using (var fileStreamReader = File.OpenText(file))
        {
          // Each reader is disposed when the caller moves past this file or stops enumerating.
          yield return formatReader.ReadMetadata(fileStreamReader);
        }
      }
    }
  }
}

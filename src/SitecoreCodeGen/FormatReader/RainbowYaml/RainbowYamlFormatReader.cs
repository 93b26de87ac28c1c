/*
 * Parses one Rainbow YAML item file into item data, using a single deserializer kept for the life
 * of the reader.
 */
using SitecoreCodeGen.FormatReader.RainbowYaml.Model;
using SitecoreCodeGen.Model.Item;
using System.IO;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NamingConventions;

namespace SitecoreCodeGen.FormatReader.RainbowYaml
{
  public class RainbowYamlFormatReader
  {
    /// <summary>
    /// YAML keys with no matching property on the model are skipped instead of failing
    /// deserialization.
    /// </summary>
    private readonly IDeserializer deserializer = new DeserializerBuilder()
      .IgnoreUnmatchedProperties()
      .Build();

    public IItemData ReadMetadata(StreamReader itemStream)
    {
      return deserializer.Deserialize<RainbowYamlItemData>(itemStream);
    }
  }
}

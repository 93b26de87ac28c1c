/*
 * Raw top-level YAML document: serialization folder strings and generation entries, each left
 * empty when its key is absent.
 */
using System.Collections.Generic;
using System.Linq;

using YamlDotNet.Serialization;

namespace Cake.SitecoreCodegen.ConfigLoader.Model
{
  public class YamlRootConfig
  {
    [YamlMember(Alias = "serialization")]
    public IEnumerable<string> Serialization { get; set; } = Enumerable.Empty<string>();

    [YamlMember(Alias = "generation")]
    public IEnumerable<YamlGenerationConfig> Generation { get; set; } = Enumerable.Empty<YamlGenerationConfig>();

  }
}

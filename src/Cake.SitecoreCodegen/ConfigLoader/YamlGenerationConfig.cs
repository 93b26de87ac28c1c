/*
 * One YAML generation entry: template name, output file relative to the config file, and free-form
 * options that default to empty.
 */
using System.Collections.Generic;

using YamlDotNet.Serialization;

namespace Cake.SitecoreCodegen.ConfigLoader
{
  public class YamlGenerationConfig
  {
    [YamlMember(Alias = "templateName")]
    public string TemplateName { get; set; }

    [YamlMember(Alias = "outputFile")]
    public string OutputFile { get; set; }

    [YamlMember(Alias = "options")]
    public IDictionary<string, object> Options { get; set; } = new Dictionary<string, object>();
  }
}

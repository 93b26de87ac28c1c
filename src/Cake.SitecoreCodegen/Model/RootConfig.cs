/*
 * Loader output: absolute serialization folders plus template options carrying absolute output
 * locations.
 */
using SitecoreCodeGen.Model.Configuration;

using Cake.Core.IO;

namespace Cake.SitecoreCodegen.Model
{
  public class RootConfig
  {
    public DirectoryPath[] Serialization { get; set; }
    public ProjectTemplateOptions[] TemplateOptions { get; set; }
  }
}

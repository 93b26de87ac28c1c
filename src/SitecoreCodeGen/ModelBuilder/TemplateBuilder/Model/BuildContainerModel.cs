/*
 * Model handed to the template engine: the list of templates, each with its own options, plus
 * options for the whole build.
 */
using SitecoreCodeGen.Model.Configuration;
using System.Collections.Generic;
using System.Linq;

namespace SitecoreCodeGen.ModelBuilder.TemplateBuilder.Model
{
  public class BuildContainerModel
  {
    /// <summary>
    /// Defaults to empty, so a build with no templates iterates nothing instead of null.
    /// </summary>
    public IEnumerable<BuildTemplateContainerModel> Templates { get; set; } = Enumerable.Empty<BuildTemplateContainerModel>();
    public IDictionary<string, object> Options { get; set; }
  }

  public class BuildTemplateContainerModel
  {
    public TemplateModel Model { get; set; }
    public IDictionary<string, object> Options { get; set; }
  }
}

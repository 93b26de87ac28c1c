/*
 * Configuration shapes for a project: the folders to scan for items, and for each template an
 * output location and a free-form bag of options.
 */
using System.Collections.Generic;

namespace SitecoreCodeGen.Model.Configuration
{
  public class ProjectOptions
  {
    public IEnumerable<string> Locations { get; set; }
    public ICollection<ProjectTemplateOptions> TemplateOptions { get; set; }
  }

  public class ProjectTemplateOptions
  {
    public string TemplateName { get; set; }
    public string OutputLocation { get; set; }
    public IDictionary<string, object> Options { get; set; }
  }
}

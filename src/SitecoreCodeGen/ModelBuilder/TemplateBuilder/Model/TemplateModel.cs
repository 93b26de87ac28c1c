/*
 * Template model tree: a template with its own fields and its resolved base templates, and a
 * container that tags it with its source project and that project's template options.
 */
using SitecoreCodeGen.Model.Configuration;
using SitecoreCodeGen.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SitecoreCodeGen.ModelBuilder.TemplateBuilder.Model
{
  public class TemplateContainerModel
  {
    public TemplateModel Template { get; set; }
    public Guid ProjectUniqueId { get; set; }
    public ICollection<ProjectTemplateOptions> ProjectTemplateOptions { get; set; }
  }

  public class TemplateModel
  {
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string Path { get; set; }
    /// <summary>
    /// Recomputed on each read. It walks this template and then each base template depth first,
    /// drops repeated instances, and concatenates their own fields. For example, A with base B
    /// gives A's fields, then B's. A null BaseTemplates counts as having no bases.
    /// </summary>
    public IEnumerable<FieldModel> Fields => this.GetRecursively(x => x.BaseTemplates).SelectMany(x => x.OwnFields);

    public IEnumerable<TemplateModel> BaseTemplates { get; set; } = Enumerable.Empty<TemplateModel>();
    public IEnumerable<FieldModel> OwnFields { get; set; } = Enumerable.Empty<FieldModel>();
  }
}

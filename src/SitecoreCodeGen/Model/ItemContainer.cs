/*
 * Pairs one item's data with the id of the project it came from and that project's template
 * options.
 */
using SitecoreCodeGen.Model.Configuration;
using SitecoreCodeGen.Model.Item;
using System;
using System.Collections.Generic;

namespace SitecoreCodeGen.Model
{
  public class ItemContainer
  {
    public IItemData ItemData { get; set; }
    public Guid ProjectUniqueId { get; set; }
    public ICollection<ProjectTemplateOptions> ProjectTemplateOptions { get; set; }
  }
}

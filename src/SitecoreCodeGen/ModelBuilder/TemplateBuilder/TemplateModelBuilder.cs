/*
 * Builds template models from loaded items in three passes. First, items whose template id is the
 * template template become TemplateModels, sorted by path. Next, each template gets the field
 * items found beneath its path. Last, each template is linked to the loaded templates listed in
 * its base template field. The later passes change the TemplateModel instances held by the
 * returned containers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SitecoreCodeGen.ModelBuilder.TemplateBuilder.Model;
using SitecoreCodeGen.Model;
using SitecoreCodeGen.Utils;
using SitecoreCodeGen.Model.Item;

namespace SitecoreCodeGen.ModelBuilder.TemplateBuilder
{
  public class TemplateModelBuilder
  {
    /// <summary>
    /// These ids are compared with each item's TemplateId and with the FieldId of its shared
    /// fields.
    /// </summary>
    public Guid TemplateTemplateGuid = Guid.Parse("ab86861a-6030-46c5-b394-e8f99e8b87db");
    public Guid FieldTemplateGuid = Guid.Parse("455a3e98-a627-4b40-8035-e683a0331ac7");
    public Guid FieldTypeGuid = Guid.Parse("ab162cc0-dc80-4abf-8871-998ee5d7ba32");
    public Guid SharedFieldGuid = Guid.Parse("be351a73-fcb0-4213-93fa-c302d8ab4f51");
    public Guid UnversionedFieldGuid = Guid.Parse("39847666-389d-409b-95bd-f2016f11eed5");
    public Guid BaseTemplateField = Guid.Parse("12c33f3f-86c5-43a5-aeb4-5598cec45116");
    public Guid StandardTemplateGuid = Guid.Parse("1930bbeb-7805-471a-a3be-4858ac7cf696");

    public IList<TemplateContainerModel> BuildModel(ICollection<ItemContainer> allItems)
    {
      return BuildTemplates(allItems);
    }

    private IList<TemplateContainerModel> BuildTemplates(ICollection<ItemContainer> items)
    {
      var templateItems = items.Where(x => x.ItemData.TemplateId == TemplateTemplateGuid).ToList();
      // Sorting by Path gives a fixed output order, whatever order the files were enumerated in.
      var templates = templateItems.Select(BuildTemplateModel).OrderBy(x => x.Template.Path).ToList();

      // Both passes mutate the same TemplateModel objects referenced by templates, so the returned
      // containers carry the fields and base links.
      ExtendTemplateWithOwnFields(templates.Select(x => x.Template), items);
      ExtendTemplateWithBaseTemplates(templates.Select(x => x.Template), items);

      return templates;
    }

    private TemplateContainerModel BuildTemplateModel(ItemContainer templateItemContainer)
    {
      var itemData = templateItemContainer.ItemData;
      return new TemplateContainerModel
      {
        Template = new TemplateModel
        {
          Id = itemData.Id,
          Name = itemData.ItemName(),
          Path = itemData.Path
        },
        ProjectUniqueId = templateItemContainer.ProjectUniqueId,
        ProjectTemplateOptions = templateItemContainer.ProjectTemplateOptions
      };
    }

    private void ExtendTemplateWithOwnFields(IEnumerable<TemplateModel> templateModels, ICollection<ItemContainer> items)
    {
      foreach (var templateModel in templateModels)
      {
        // Matches items at any depth below the template. Trailing separators are trimmed and one
        // is appended, so '/a/T' matches '/a/T/Section/F' but not '/a/T2' or '/a/T' itself. Case
        // is ignored.
        var fields = items.Where(x => x.ItemData.Path.StartsWith(string.Format("{0}{1}", templateModel.Path.TrimEnd(ItemDataExtensions.SitecorePathSeparator), ItemDataExtensions.SitecorePathSeparator), StringComparison.OrdinalIgnoreCase));
        // Only items whose template is the field template count, so section items under the path
        // are dropped. Type is the shared field type value, or null when that field is absent.
        templateModel.OwnFields = fields.Where(x => x.ItemData.TemplateId == FieldTemplateGuid)
          .Select(x => x.ItemData)
          .Select(x => new FieldModel
          {
            Id = x.Id,
            Name = x.ItemName(),
            Path = x.Path,
            Type = x.SharedFields.FirstOrDefault(sf => sf.FieldId == FieldTypeGuid)?.Value
          }).ToList();
      }
    }

    private void ExtendTemplateWithBaseTemplates(IEnumerable<TemplateModel> templates, ICollection<ItemContainer> items)
    {
      // ToDictionary throws if two templates share an id.
      var templateArray = templates as TemplateModel[] ?? templates.ToArray();
      var templateDict = templateArray.ToDictionary(x => x.Id, x => x);

      foreach (var templateModel in templateArray)
      {
        // Looks up the template's own item to read its base template field. A missing item or
        // field leaves BaseTemplates null, which Fields treats as having no bases.
        var templateItem = items.FirstOrDefault(x => x.ItemData.Id == templateModel.Id);
        var baseTemplates = templateItem?.ItemData.SharedFields.FirstOrDefault(x => x.FieldId == BaseTemplateField)?.Value;
        // Ids are separated by pipes or line breaks. For example, '{A}|\r\n{B}' splits into '{A}',
        // '', '', '{B}', and the blank pieces are dropped after trimming. Guid.Parse throws on any
        // entry that is not a valid id.
        var baseTemplateIdsArray = baseTemplates?.Split('|', '\n', '\r');

        var baseTemplateIds = baseTemplateIdsArray
          ?.Select(x => x.Trim())
          .Where(x => !string.IsNullOrEmpty(x))
          .Select(Guid.Parse)
          .Where(x => x != StandardTemplateGuid)
          .ToList();
        // Base ids with no loaded template are silently skipped, so only templates from this item
        // set become bases.
        var loadedBaseTemplateIds = baseTemplateIds?.Where(x => templateDict.ContainsKey(x));

        templateModel.BaseTemplates = loadedBaseTemplateIds?.Select(x => templateDict[x]).ToList();
      }
    }
  }
}

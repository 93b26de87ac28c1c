/*
 * Checks the naming and mapping rules one at a time. These cover case conversion of names split on
 * spaces, hyphens and dots, and item names taken from the last path segment. They also cover
 * case-insensitive field type mapping with its fallback and building template models from the
 * example serialization items.
 */
using System.Linq;
using SitecoreCodeGen.FormatReader.RainbowYaml.Model;
using SitecoreCodeGen.ItemProvider;
using SitecoreCodeGen.Model;
using SitecoreCodeGen.ModelBuilder.TemplateBuilder;
using SitecoreCodeGen.Utils;
using Xunit;

namespace SitecoreCodeGen.Tests
{
  public class RulesTests
  {
    [Theory]
    [InlineData("news article", "NewsArticle", "newsArticle")]
    [InlineData("Meta-Description", "MetaDescription", "metaDescription")]
    [InlineData("page.title", "PageTitle", "pageTitle")]
    [InlineData("SEO Title", "SEOTitle", "seoTitle")]
    [InlineData("URL", "URL", "url")]
    [InlineData("", "", "")]
    public void CasesSegmentedNames(string name, string pascalCase, string camelCase)
    {
      Assert.Equal(pascalCase, name.ToPascalCase());
      Assert.Equal(camelCase, name.ToCamelCase());
    }

    [Theory]
    [InlineData("/sitecore/templates/Page Base/", "Page Base")]
    [InlineData("Page", "Page")]
    public void ItemNameIsTheLastPathSegment(string path, string name)
    {
      Assert.Equal(name, new RainbowYamlItemData { Path = path }.ItemName());
    }

    [Theory]
    [InlineData("rich text", "string", "RichTextField")]
    [InlineData("Treelist", "IEnumerable<Guid>", "Item[]")]
    [InlineData("Name Value List", "string", "Field<string>")]
    public void MapsFieldTypesIgnoringCase(string fieldType, string glassType, string jssType)
    {
      Assert.Equal(glassType, DefaultTemplateData.ToGlassMapperCsharpType(fieldType));
      Assert.Equal(jssType, DefaultTemplateData.ToJssTypescriptType(fieldType));
    }

    [Fact]
    public void BuildsTemplatesFromLoadedBaseTemplatesAndOwnPathOnly()
    {
      // Each provided item is wrapped in an ItemContainer because BuildModel takes containers
      // rather than raw item data.
      var items = new FileSystemItemProvider().Provide(ExamplePaths.Serialization)
        .Select(x => new ItemContainer { ItemData = x }).ToList();

      var templates = new TemplateModelBuilder().BuildModel(items).ToDictionary(x => x.Template.Name, x => x.Template);

      Assert.Equal(new[] { "Page", "Page Base" }, templates.Keys);
      Assert.Equal(new[] { "Page Base" }, templates["Page"].BaseTemplates.Select(x => x.Name));
      // OwnFields holds only the template's own fields, while Fields on Page also includes those
      // inherited from Page Base. Names are sorted so the checks do not depend on file order.
      Assert.Equal(new[] { "Meta-Description", "Title" }, templates["Page Base"].OwnFields.Select(x => x.Name).OrderBy(x => x));
      Assert.Equal(new[] { "Body", "Hero Image", "Meta-Description", "Related Pages", "Title" }, templates["Page"].Fields.Select(x => x.Name).OrderBy(x => x));
    }
  }
}

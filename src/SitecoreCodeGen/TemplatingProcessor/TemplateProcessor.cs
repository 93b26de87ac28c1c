/*
 * Renders a Nustache template string against a build model and returns the resulting text. Before
 * loading the template, it registers four string helpers: camel case, Pascal case, and field type
 * mappings to Glass Mapper C# types and JSS TypeScript types. Each name is registered only once in
 * Nustache's global helper registry, so repeated calls reuse the first registration.
 */
using Nustache.Core;
using SitecoreCodeGen.ModelBuilder;
using SitecoreCodeGen.ModelBuilder.TemplateBuilder;
using SitecoreCodeGen.ModelBuilder.TemplateBuilder.Model;
using SitecoreCodeGen.Utils;
using System.IO;

namespace SitecoreCodeGen.TemplatingProcessor
{
  public static class TemplateProcessor
  {
    public static string GenerateByTemplateEngine(string templateText, BuildContainerModel containerModel)
    {
      // Each helper takes the first argument passed in the template, and a missing or non-string
      // argument renders nothing.
      HelperExtensions.RegisterIfNot("toCamelCase", HelperExtensions.ToHelper<string>(x => x.ToCamelCase()));
      HelperExtensions.RegisterIfNot("toPascalCase", HelperExtensions.ToHelper<string>(x => x.ToPascalCase()));

      HelperExtensions.RegisterIfNot("toDefaultGlassMapperCsharpType", HelperExtensions.ToHelper<string>(x => DefaultTemplateData.ToGlassMapperCsharpType(x)));
      HelperExtensions.RegisterIfNot("toDefaultJssTypescriptType", HelperExtensions.ToHelper<string>(x => DefaultTemplateData.ToJssTypescriptType(x)));

      var template = new Template();
      template.Load(new StringReader(templateText));

      var writer = new StringWriter();

      template.Render(containerModel, writer, null);
      return writer.ToString();
    }
  }
}

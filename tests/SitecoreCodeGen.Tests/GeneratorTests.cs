/*
 * Tests Generator directly against the example serialization. A helper loads the serialization
 * with one template option whose output location is "out" and returns the text generated under
 * that key. Two tests split the output on the interface keyword, so index 0 is the text before the
 * first interface and each later index is one interface in generated order. A third test renders a
 * template registered at runtime that calls the naming and type helpers.
 */
using System;
using System.Collections.Generic;
using SitecoreCodeGen.Core;
using SitecoreCodeGen.Model.Configuration;
using Xunit;

namespace SitecoreCodeGen.Tests
{
  public class GeneratorTests
  {
    /// <summary>
    /// LoadSerialization must run before Generate. Generate returns text keyed by output location,
    /// which is why the "out" key here matches OutputLocation.
    /// </summary>
    private static string Generate(Generator generator, string templateName, IDictionary<string, object> options)
    {
      generator.LoadSerialization(new ProjectOptions
      {
        Locations = new[] { ExamplePaths.Serialization },
        TemplateOptions = new List<ProjectTemplateOptions>
        {
          new ProjectTemplateOptions { TemplateName = templateName, OutputLocation = "out", Options = options }
        }
      });
      return generator.Generate()["out"];
    }

    [Fact]
    public void GeneratesGlassMapperInterfaces()
    {
      var output = Generate(new Generator(), "glass-cs", new Dictionary<string, object> { { "namespace", "Example.Models" } });
      // The SitecoreType attribute sits above "public interface IPage", so it lands in
      // interfaces[0] rather than interfaces[1].
      var interfaces = output.Split("public interface ");

      Assert.Contains("namespace Example.Models", output);
      Assert.Contains("[SitecoreType(TemplateId = \"df915fa6-51d8-4c53-aa32-e0b98869258e\")]", interfaces[0]);
      Assert.StartsWith("IPage\n", interfaces[1]);
      Assert.Contains("[SitecoreField(FieldId = \"39f4b148-5106-45f3-b55b-5bd5c071e6a4\")]", interfaces[1]);
      Assert.Contains("string Title { get; set; }", interfaces[1]);
      Assert.Contains("Image HeroImage { get; set; }", interfaces[1]);
      Assert.Contains("IEnumerable<Guid> RelatedPages { get; set; }", interfaces[1]);
      Assert.StartsWith("IPageBase\n", interfaces[2]);
      Assert.Contains("string MetaDescription { get; set; }", interfaces[2]);
      // HeroImage is one of Page's own fields, so its absence here shows the base interface does
      // not take fields from templates that inherit it.
      Assert.DoesNotContain("HeroImage", interfaces[2]);
    }

    [Fact]
    public void GeneratesJssTypescriptInterfaces()
    {
      var output = Generate(new Generator(), "jss-ts", new Dictionary<string, object>());
      var interfaces = output.Split("export interface ");

      // Field names are camel-cased, and each field's JSS type comes from the mapping table, e.g.
      // a rich text field becomes RichTextField.
      Assert.StartsWith("Page {", interfaces[1]);
      Assert.Contains("body: RichTextField;", interfaces[1]);
      Assert.Contains("heroImage: ImageField;", interfaces[1]);
      Assert.Contains("relatedPages: Item[];", interfaces[1]);
      Assert.Contains("metaDescription: Field<string>;", interfaces[1]);
      Assert.StartsWith("PageBase {", interfaces[2]);
    }

    [Fact]
    public void RendersRegisteredTemplateWithHelpers()
    {
      var generator = new Generator();
      // For each template, the output is its camel-cased name in brackets, then each own field as
      // a PascalCase name with its C# type. For example, Related Pages becomes
      // RelatedPages:IEnumerable<Guid>;.
      generator.RegisterTemplate("names", "{{#Templates}}[{{toCamelCase Model.Name}}]{{#Model}}{{#OwnFields}}{{toPascalCase Name}}:{{toDefaultGlassMapperCsharpType Type}};{{/OwnFields}}{{/Model}}{{/Templates}}");

      var output = Generate(generator, "names", new Dictionary<string, object>());

      Assert.StartsWith("[page]", output);
      Assert.Contains("RelatedPages:IEnumerable<Guid>;", output);
      Assert.Contains("[pageBase]", output);
      // An empty template name is rejected with ArgumentException.
      Assert.Throws<ArgumentException>(() => generator.RegisterTemplate("", "text"));
    }
  }
}

/*
 * Runs the Cake alias end to end. Each test writes a codegen.yml into a fresh temporary directory
 * and points a substituted Cake context's working directory at it. It then calls SitecoreCodegen
 * with the relative file name. One test checks that every generation entry writes its own output
 * file. The other checks that a config whose generation key is a plain string fails with a message
 * naming the full path.
 */
using System;
using System.IO;
using Cake.Core;
using Cake.Core.IO;
using Cake.SitecoreCodegen;
using NSubstitute;
using Xunit;
using Path = System.IO.Path;

namespace SitecoreCodeGen.Tests
{
  public class CodeGeneratorTests
  {
    private readonly string directory = Directory.CreateTempSubdirectory().FullName;
    private readonly ICakeContext context = Substitute.For<ICakeContext>();

    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own temporary directory,
    /// and the relative names in the config resolve against it.
    /// </summary>
    public CodeGeneratorTests() => context.Environment.WorkingDirectory.Returns(new DirectoryPath(directory));

    [Fact]
    public void WritesEachConfiguredOutput()
    {
      File.WriteAllText(Path.Combine(directory, "codegen.yml"), $@"serialization:
  - '{ExamplePaths.Serialization}'
generation:
  - templateName: glass-cs
    outputFile: Models.generated.cs
    options:
      namespace: Example.Models
  - templateName: jss-ts
    outputFile: models.generated.ts
");

      context.SitecoreCodegen("codegen.yml");

      Assert.Contains("public interface IPageBase", File.ReadAllText(Path.Combine(directory, "Models.generated.cs")));
      Assert.Contains("export interface PageBase {", File.ReadAllText(Path.Combine(directory, "models.generated.ts")));
    }

    [Fact]
    public void RefusesConfigOfAnotherShape()
    {
      File.WriteAllText(Path.Combine(directory, "codegen.yml"), "serialization:\n  - serialization\ngeneration: glass-cs\n");

      // Assert.Throws matches the exact type, so a subclass of Exception would fail this test.
      var error = Assert.Throws<Exception>(() => context.SitecoreCodegen("codegen.yml"));

      Assert.Equal($"Unable to load configuration from `{Path.Combine(directory, "codegen.yml")}`", error.Message);
    }
  }
}

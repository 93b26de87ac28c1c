/*
 * Reads a YAML config file into a RootConfig, resolving relative folder and output paths against
 * the config file's own directory.
 */
using System;
using System.IO;
using System.Linq;

using Cake.Core.IO;

using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NamingConventions;

using Cake.SitecoreCodegen.Model;
using Cake.SitecoreCodegen.ConfigLoader.Model;

namespace Cake.SitecoreCodegen.ConfigLoader
{
  public class YamlConfigLoader
  {
    /// <summary>
    /// Unknown YAML keys are skipped instead of failing deserialization, because
    /// IgnoreUnmatchedProperties is set.
    /// </summary>
    private readonly IDeserializer deserializer = new DeserializerBuilder()
                              .IgnoreUnmatchedProperties()
                              .Build();

    public RootConfig Load(FilePath filePath)
    {
      // Reading happens outside the try, so a missing file throws its own IO exception unwrapped.
      var yaml = File.ReadAllText(filePath.FullPath);

      try
      {
        var yamlConfig = deserializer.Deserialize<YamlRootConfig>(yaml);

        return new RootConfig
        {
          Serialization = yamlConfig.Serialization.Select(x => BuildDirPath(filePath, x)).ToArray(),
          TemplateOptions = yamlConfig.Generation.Select(x => new SitecoreCodeGen.Model.Configuration.ProjectTemplateOptions
          {
            TemplateName = x.TemplateName,
            OutputLocation = BuildFilePath(filePath, x.OutputFile).FullPath,
            Options = x.Options
          }).ToArray()
        };
      }
      catch (Exception ex)
      {
        // Parse or path errors are rethrown naming the file, with the original kept as the inner
        // exception.
        throw new Exception($"Unable to load configuration from `{filePath.FullPath}`", ex);
      }
    }

    private FilePath BuildFilePath(FilePath configFilePath, string filePathStr)
    {
        // Example: "gen/T.cs" beside /repo/cg.yml becomes /repo/gen/T.cs; absolute paths are kept
        // as given.
        return FilePath.FromString(filePathStr).MakeAbsolute(configFilePath.GetDirectory());
    }

    private DirectoryPath BuildDirPath(FilePath configFilePath, string dirPathStr)
    {
        return DirectoryPath.FromString(dirPathStr).MakeAbsolute(configFilePath.GetDirectory());
    }


  }
}

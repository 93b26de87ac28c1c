using System.IO;
using System.Linq;

using Cake.Core;
using Cake.Core.Annotations;
using Cake.Core.IO;
using SitecoreCodeGen.Core;
using SitecoreCodeGen.Model.Configuration;

using Cake.SitecoreCodegen.ConfigLoader;
using Cake.SitecoreCodegen.Model;

namespace Cake.SitecoreCodegen {
    /// <summary>
    /// Contains functionality related to Code generation.
    /// </summary>
    [CakeAliasCategory("SitecoreCodegen")]
    public static class CodeGenerator {
        /// <summary>
        /// Generates code from the serialized templates as the YAML config file says.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="configFile">The config file: serialization folders and generation outputs.</param>
        [CakeMethodAlias]
        public static void SitecoreCodegen(this ICakeContext context, FilePath configFile) {
            // A relative config path resolves against the Cake working directory; the loader then
            // resolves the paths inside the file against the config file's own folder.
            RootConfig config = new YamlConfigLoader().Load(configFile.MakeAbsolute(context.Environment));

            var generator = new Generator();
            generator.LoadSerialization(new ProjectOptions {
                Locations = config.Serialization.Select(x => x.FullPath).ToArray(),
                TemplateOptions = config.TemplateOptions
            });

            // Each key is an output path and each value is that file's full text. Existing files
            // are overwritten, and a missing target folder makes the write throw.
            foreach (var output in generator.Generate()) {
                File.WriteAllText(output.Key, output.Value);
            }
        }
    }
}

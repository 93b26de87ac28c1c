using Cake.Core;
using Cake.Core.Annotations;
using Cake.Core.IO;
using SitecoreCodeGen.Model.Configuration;

using Cake.SitecoreCodegen.ConfigLoader;
using Cake.SitecoreCodegen.Model;

namespace Cake.SitecoreCodegen {
    /// <summary>
    /// Contains functionality related to Code generation.
    /// </summary>
    [CakeAliasCategory("SitecoreCodegen")]
    public static class CodeGenerator {
    }
}

/*
 * Holds one numbered version within a language block, with its own field values read from the
 * Fields key.
 */
using System.Collections.Generic;
using System.Linq;
using YamlDotNet.Serialization;
using SitecoreCodeGen.Model.Item;

namespace SitecoreCodeGen.FormatReader.RainbowYaml.Model
{
    public class RainbowYamlItemVersion : IItemVersion
    {
        [ YamlMember( Alias = "Version" ) ]
        public int VersionNumber { get; set; }
        
        [ YamlIgnore ]
        public IEnumerable< IItemFieldValue > Fields => FieldsCasted;
        
        /// <summary>
        /// Defaults to empty so a version listing no fields enumerates as nothing rather than null.
        /// </summary>
        [ YamlMember( Alias = "Fields" ) ]
        public IEnumerable< RainbowYamlItemFieldValue > FieldsCasted { get; set; } = Enumerable.Empty< RainbowYamlItemFieldValue >();
    }
}

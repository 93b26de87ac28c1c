/*
 * Holds one language block of a Rainbow YAML item: its language name, its unversioned fields and
 * its numbered versions.
 */
using System.Collections.Generic;
using System.Linq;
using YamlDotNet.Serialization;
using SitecoreCodeGen.Model.Item;

namespace SitecoreCodeGen.FormatReader.RainbowYaml.Model
{
    public class RainbowYamlItemLanguage : IItemLanguage
    {
        [ YamlMember( Alias = "Language" ) ]
        public string Language { get; set; }
        
        /// <summary>
        /// Fields and Versions return the concrete lists below typed as interface sequences; both
        /// are YamlIgnore so each YAML key binds only once.
        /// </summary>
        [ YamlIgnore ]
        public IEnumerable< IItemFieldValue > Fields => FieldsCasted;
        
        [ YamlIgnore ]
        public IEnumerable< IItemVersion > Versions => VersionsCasted;
        
        /// <summary>
        /// Empty defaults keep a language without Fields or Versions keys enumerable.
        /// </summary>
        [ YamlMember( Alias = "Fields" ) ]
        public IEnumerable< RainbowYamlItemFieldValue > FieldsCasted { get; set; } = Enumerable.Empty< RainbowYamlItemFieldValue >();
        
        [ YamlMember( Alias = "Versions" ) ]
        public IEnumerable< RainbowYamlItemVersion > VersionsCasted { get; set; } = Enumerable.Empty< RainbowYamlItemVersion >();
    }
}

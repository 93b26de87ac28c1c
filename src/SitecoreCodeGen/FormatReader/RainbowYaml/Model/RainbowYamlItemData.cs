/*
 * Holds one item read from Rainbow YAML, mapping the keys ID, Parent, Template, Path and DB onto
 * IItemData through YamlDotNet aliases. The concrete field and language lists are what YamlDotNet
 * fills. The interface members return the same objects typed as interface sequences.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using YamlDotNet.Serialization;
using SitecoreCodeGen.Model.Item;


namespace SitecoreCodeGen.FormatReader.RainbowYaml.Model
{
    [ DebuggerDisplay( "{DatabaseName} {Id} {Path}" ) ]
    public class RainbowYamlItemData : IItemData
    {
        [ YamlMember( Alias = "ID" ) ]
        public Guid Id { get; set; }
        
        [ YamlMember( Alias = "Parent" ) ]
        public Guid ParentId { get; set; }
        
        [ YamlMember( Alias = "Template" ) ]
        public Guid TemplateId { get; set; }
        
        [ YamlMember( Alias = "Path" ) ]
        public string Path { get; set; }
        
        [ YamlMember( Alias = "DB" ) ]
        public string DatabaseName { get; set; }
        
        /// <summary>
        /// Marked YamlIgnore so that only SharedFieldsCasted is bound to the SharedFields key, and
        /// the interface view is never written on its own.
        /// </summary>
        [ YamlIgnore ]
        public IEnumerable< IItemFieldValue > SharedFields => SharedFieldsCasted;
        
        [ YamlIgnore ]
        public IEnumerable< IItemLanguage > Languages => LanguagesCasted;

        /// <summary>
        /// Defaults to an empty sequence so an item without a SharedFields key gives no fields
        /// instead of null; values are serialized as a List.
        /// </summary>
        [ YamlMember( Alias = "SharedFields", SerializeAs = typeof( List< RainbowYamlItemFieldValue > ) ) ]
        public IEnumerable< RainbowYamlItemFieldValue > SharedFieldsCasted { get; set; } = Enumerable.Empty< RainbowYamlItemFieldValue >();

        [ YamlMember( Alias = "Languages" ) ]
        public IEnumerable< RainbowYamlItemLanguage > LanguagesCasted { get; set; } = Enumerable.Empty< RainbowYamlItemLanguage >();
    }
}

/*
 * One field entry of a Rainbow YAML item, with the keys ID, Hint and Value mapped onto
 * IItemFieldValue.
 */
using System;
using YamlDotNet.Serialization;
using SitecoreCodeGen.Model.Item;

namespace SitecoreCodeGen.FormatReader.RainbowYaml.Model
{
    public class RainbowYamlItemFieldValue : IItemFieldValue
    {
        [ YamlMember( Alias = "ID" ) ]
        public Guid FieldId { get; set; }
        
        [ YamlMember( Alias = "Hint" ) ]
        public string Hint { get; set; }
        
        [ YamlMember( Alias = "Value" ) ]
        public string Value { get; set; }
    }
}

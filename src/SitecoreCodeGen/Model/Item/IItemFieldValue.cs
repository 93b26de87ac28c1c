/*
 * Describes one field value, identified by field Guid, with an optional hint.
 */
using System;


namespace SitecoreCodeGen.Model.Item
{
    public interface IItemFieldValue
    {
        Guid   FieldId { get; }
        string Value   { get; }
        string Hint    { get; }
    }
}

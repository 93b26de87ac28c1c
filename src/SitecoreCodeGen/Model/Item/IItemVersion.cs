/*
 * Describes one numbered version of an item language and its field values.
 */
using System.Collections.Generic;


namespace SitecoreCodeGen.Model.Item
{
    public interface IItemVersion
    {
        int                              VersionNumber { get; }
        IEnumerable< IItemFieldValue >   Fields        { get; }
    }
}

/*
 * Describes one language of an item, holding its unversioned fields and its versions.
 */
using System.Collections.Generic;


namespace SitecoreCodeGen.Model.Item
{
    public interface IItemLanguage
    {
        string                          Language { get; }
        IEnumerable< IItemFieldValue >  Fields   { get; }
        IEnumerable< IItemVersion >     Versions { get; }
    }
}

/*
 * Describes an item as the generator consumes it: identifiers, path, database, shared fields and
 * per-language data.
 */
using System;
using System.Collections.Generic;


namespace SitecoreCodeGen.Model.Item
{
    public interface IItemData
    {
        Guid   Id           { get; }
        Guid   ParentId     { get; }
        Guid   TemplateId   { get; }
        string Path         { get; }
        /// <summary>
        /// DatabaseName is the only member that callers may also set.
        /// </summary>
        string DatabaseName { get; set; }

        IEnumerable< IItemFieldValue > SharedFields { get; }
        IEnumerable< IItemLanguage >   Languages    { get; }
    }
}

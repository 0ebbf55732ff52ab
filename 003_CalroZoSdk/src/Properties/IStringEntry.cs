/*
 * String table entry whose counts are settable while its placeholder and replacement lists are
 * read-only, so nothing here ties a count to its list.
 */
using System.Collections.Generic;

namespace CalroZo.Sdk.Properties
{
    public interface IStringEntry
    {
        int Id { get; }
        int Iteration { get; set; }
        int PlaceHolderCount { get; set; }
        IReadOnlyList<int> PlaceHolders { get; }
        int ReplacementCount { get; set; }
        IReadOnlyList<string> Replacements { get; }
        string Value { get; set; }
    }
}

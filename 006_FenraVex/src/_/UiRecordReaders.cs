/*
 * Holds a fixed table of eight ushort keys, each mapped to a 죸 built from a lambda that takes a
 * reader. Key 1466 uses UiQuestRecord.Read.
 */
using System.Collections.Generic;

namespace 죗;
internal static class UiRecordReaders
{
    /// <summary>
    /// As an expression-bodied property, Readers returns the field when it is called, so its place
    /// before the field's initializer does not matter.
    /// </summary>
    public static IReadOnlyDictionary<ushort, 죸> Readers
        => readers;
    static readonly IReadOnlyDictionary<ushort, 죸> readers = new Dictionary<ushort, 죸>
    {
        [1466] = new 죸(reader => UiQuestRecord.Read(reader)),
        [1907] = new 죸(reader => 죓.줅(reader)),
        [2375] = new 죸(reader => 좫.줅(reader)),
        [3264] = new 죸(reader => 좝.줅(reader)),
        [1743] = new 죸(reader => 좬.줅(reader)),
        [2877] = new 죸(reader => 죈.줅(reader)),
        [2852] = new 죸(reader => 죋.줅(reader)),
        [441] = new 죸(reader => 줄.줅(reader)),
    };
}

/*
 * Groups three read-only lists of handles, ids and objects. The constructor stores the given lists
 * as they are, without copying them or comparing their lengths.
 */
using System.Collections.Generic;

namespace FenraVex
{
    internal sealed class ObjectListSet
    {
        public ObjectListSet(IReadOnlyList<ulong> handles, IReadOnlyList<uint> ids, IReadOnlyList<object> objects)
        {
            Handles = handles;
            Ids = ids;
            Objects = objects;
        }

        public IReadOnlyList<ulong> Handles { get; }
        public IReadOnlyList<uint> Ids { get; }
        public IReadOnlyList<object> Objects { get; }
    }
}

/*
 * Keeps a lock-guarded set of marked group and id pairs, each packed into one uint with the group
 * in the high 16 bits, so group 2 and id 5 become 0x00020005.
 */
using System.Collections.Generic;

namespace FenraVex
{
    internal static class MessageFilter
    {
        private static readonly object _lock = new object();
        private static readonly HashSet<uint> _keys = new HashSet<uint>();

        private static uint MakeKey(ushort group, ushort id)
        {
            return (uint)group << 16 | id;
        }

        public static bool IsMarked(ushort group, ushort id)
        {
            lock (_lock)
            {
                // When nothing is marked, the Count check returns false without building a key or
                // probing the set.
                return _keys.Count > 0 && _keys.Contains(MakeKey(group, id));
            }
        }

        public static void SetMarked(ushort group, ushort id, bool marked)
        {
            lock (_lock)
            {
                if (marked)
                {
                    _keys.Add(MakeKey(group, id));
                    return;
                }
                // Unmarking a pair that was never marked leaves the set unchanged.
                _keys.Remove(MakeKey(group, id));
            }
        }

        public static void Clear()
        {
            lock (_lock)
            {
                _keys.Clear();
            }
        }
    }
}

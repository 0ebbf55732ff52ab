/*
 * The structured values a record may carry, as DungeonVictoryMessages.cs and CardEntryInfo.cs read
 * them: a keyed container (죗.죗), a package record with its cells (줅.죕, 줅.줃) and a string-info
 * value (죮.죶). The host's value reader (ValueReader) does not build them; the client's codec does.
 */
using System.Collections.Generic;

namespace 죗
{
    /// <summary>A container: its keys and the values at the same positions.</summary>
    internal sealed class 죗
    {
        private readonly List<uint> keys;
        private readonly List<object> values;

        public 죗(List<uint> keys, List<object> values)
        {
            this.keys = keys;
            this.values = values;
        }

        public List<uint> 줅() => keys;

        public List<object> awj() => values;
    }
}

namespace 줅
{
    /// <summary>A package record: its package id and its cells in slot order.</summary>
    internal sealed partial class 죕
    {
        private readonly ushort packageId;
        private readonly List<줃> cells;

        public 죕(ushort packageId, List<줃> cells)
        {
            this.packageId = packageId;
            this.cells = cells;
        }

        public ushort 줅() => packageId;

        public List<줃> 죗() => cells;
    }

    /// <summary>One cell: its number and the value attached to it (a string payload or a nested value).</summary>
    internal sealed partial class 줃
    {
        private readonly ulong value;
        private object attached;

        public 줃(ulong value, object attached = null)
        {
            this.value = value;
            this.attached = attached;
        }

        public uint 죭() => (uint)value;

        public object 죛() => attached;
    }
}

namespace 죮
{
    /// <summary>A string-info value: its text.</summary>
    internal partial class 죶
    {
        public string Text { get; set; }
    }
}

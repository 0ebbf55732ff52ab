/*
 * What the WSL handlers read from the values of WslValues.cs beyond what that file holds: a package
 * record's cell values in slot order (죮) and the cell of a member found by its name hash
 * (줅(hash, out cell)), a cell's whole 64-bit value, the keyed list record (줅.좰), and a string-info
 * value's string-table reference and variables.
 */
using System.Collections.Generic;
using CalroZo.Sdk.Common;

namespace 줅
{
    internal sealed partial class 죕
    {
        /// <summary>Each cell's attached value, or its number where nothing is attached.</summary>
        public List<object> 죮()
        {
            var values = new List<object>(cells.Count);
            foreach (줃 cell in cells)
                values.Add(cell.죛() ?? cell.죭());
            return values;
        }

        /// <summary>The cell whose member has that name hash.</summary>
        public bool 줅(uint nameHash, out 줃 cell)
        {
            foreach (줃 candidate in cells)
            {
                if (candidate.줅()?.NameHash == nameHash)
                {
                    cell = candidate;
                    return true;
                }
            }
            cell = null;
            return false;
        }
    }

    internal sealed partial class 줃
    {
        private readonly WslMember member;

        public 줃(WslMember member, ulong value, object attached = null) : this(value, attached)
        {
            this.member = member;
        }

        /// <summary>The library member the cell belongs to; null for a cell read without a layout.</summary>
        public WslMember 줅() => member;

        /// <summary>The whole value, both cells of a two-cell member.</summary>
        public ulong 죮() => value;
    }

    /// <summary>A keyed list: its keys, each value's type and the values, at the same positions.</summary>
    internal sealed class 좰
    {
        private readonly List<ulong> keys;
        private readonly List<uint> types;
        private readonly List<object> values;

        public 좰(List<ulong> keys, List<uint> types, List<object> values)
        {
            this.keys = keys;
            this.types = types;
            this.values = values;
        }

        public List<ulong> 줅() => keys;

        public List<uint> 죗() => types;

        public IReadOnlyList<object> 죮() => values;
    }
}

namespace 죮
{
    /// <summary>A string-info value: the string table and key it names and its variables by id.</summary>
    internal partial class 죶
    {
        private readonly Dictionary<uint, 죶> variables = new();

        public uint? Table { get; set; }

        public uint? Key { get; set; }

        public IReadOnlyDictionary<uint, 죶> 죗() => variables;

        /// <summary>Sets the variable of that id.</summary>
        public void 줅(uint id, 죶 value) => variables[id] = value;
    }
}

/*
 * What the WSL handlers read from a package record beyond WslValues.cs: the values of its cells in
 * slot order (죮) and the cell of a member found by its name hash (줅(hash, out cell)).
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
    }
}

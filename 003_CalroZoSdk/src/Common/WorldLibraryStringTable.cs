/*
 * Reads a string-table chunk: a list of Unicode string literals, then a uint count followed by
 * that many lists of Int32 offsets, consumed in this fixed order.
 */
using System.Collections.Generic;
using System.IO;

namespace CalroZo.Sdk.Common
{
    /// <summary>
    /// String literal
    /// </summary>
    public class WorldLibraryStringTable
    {
        private IReadOnlyList<string> messages;
        public IReadOnlyList<string> Messages { get { return this.messages; } private set { this.messages = value; } }

        private IReadOnlyList<IReadOnlyList<int>> offsets;
        public IReadOnlyList<IReadOnlyList<int>> Offsets { get { return this.offsets; } private set { this.offsets = value; } }

        internal WorldLibraryStringTable(BinaryReader br)
        {
            this.Messages = br.ReadList(br.ReadUnicodeString);
            // A count of zero leaves Offsets as an empty list rather than null.
            uint queueCount = br.ReadUInt32();
            var offsetsList = new List<IReadOnlyList<int>>((int)queueCount);
            for (uint i = 0; i < queueCount; i++)
            {
                offsetsList.Add(br.ReadList(br.ReadInt32));
            }
            this.Offsets = offsetsList;
        }
    }
}

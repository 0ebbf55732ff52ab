/*
 * Reads one neighbor entry as a 32-bit cell index, a 16-bit neighbor index and 9 raw bytes, 15
 * bytes in all, which Cell's counted loop depends on.
 */
using CalroZo.Sdk.Dat;

namespace CalroZo.Sdk.Common;

public class CellNeighbor
{
    public byte[]  Raw { get; private set; }
    public uint CellIndex { get; private set; }
    public ushort NeighborIndex { get; private set; }

    public uint Count { get; private set; }
    public List<ushort> Neighbors { get; private set; } = new List<ushort>();

    public byte Unknown { get; private set; }

    internal CellNeighbor(BinaryReader reader)
    {
        CellIndex = reader.ReadUInt32();
        NeighborIndex = reader.ReadUInt16();
        Raw = reader.ReadBytes(9);
    }
}

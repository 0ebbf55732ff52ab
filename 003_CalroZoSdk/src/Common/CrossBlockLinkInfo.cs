/*
 * Reads one link record as four consecutive little-endian 32-bit unsigned values, 16 bytes in all,
 * in the order the properties are declared.
 */
namespace CalroZo.Sdk.Common;

public class CrossBlockLinkInfo
{
    public uint Index { get; private set; }
    public uint OutputId { get; private set; }
    public uint InputId { get; private set; }
    public uint LinkType { get; private set; }

    internal CrossBlockLinkInfo(BinaryReader reader)
    {
        Index = reader.ReadUInt32();
        OutputId = reader.ReadUInt32();
        InputId = reader.ReadUInt32();
        LinkType = reader.ReadUInt32();
    }
}

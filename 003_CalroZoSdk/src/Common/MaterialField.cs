/*
 * Reads a fixed 12-byte record: two 16-bit values for slot and data type, then 32-bit layer and
 * stage indices.
 */
namespace CalroZo.Sdk.Common;

public class MaterialField
{
    public ushort Slot { get; private set; }

    public ushort DataType { get; private set; }

    public uint LayerIndex { get; private set; }

    public uint StageIndex { get; private set; }

    internal MaterialField(BinaryReader reader)
    {
        Slot = reader.ReadUInt16();
        DataType = reader.ReadUInt16();
        LayerIndex = reader.ReadUInt32();
        StageIndex = reader.ReadUInt32();
    }
}

/*
 * Reads one layer stage as a name followed by a fixed run of unnamed 32-bit fields and single-byte
 * flags, and stores each value exactly as it was read.
 */
namespace CalroZo.Sdk.Common;

public class LayerStage
{
    public string Name { get; private set; }

    public uint Field0 { get; private set; }

    public uint Field1 { get; private set; }

    public byte Flag0 { get; private set; }

    public byte Flag1 { get; private set; }

    public byte Flag2 { get; private set; }

    public byte Flag3 { get; private set; }

    public byte Flag4 { get; private set; }

    public uint Field2 { get; private set; }

    public byte Flag5 { get; private set; }

    public uint Field3 { get; private set; }

    public uint Field4 { get; private set; }

    public byte Flag6 { get; private set; }

    public uint Field5 { get; private set; }

    public uint Field6 { get; private set; }

    public uint Field7 { get; private set; }

    public byte Flag7 { get; private set; }

    /// <summary>
    /// Values are read strictly in this order with no padding. After the name, each stage consumes
    /// 40 bytes: eight uints and eight flag bytes. Reordering any assignment shifts every later
    /// value and misaligns the next record in the stream.
    /// </summary>
    internal LayerStage(BinaryReader reader)
    {
        Name = reader.ReadDatString();
        Field0 = reader.ReadUInt32();
        Field1 = reader.ReadUInt32();
        Flag0 = reader.ReadByte();
        Flag1 = reader.ReadByte();
        Flag2 = reader.ReadByte();
        Flag3 = reader.ReadByte();
        Flag4 = reader.ReadByte();
        Field2 = reader.ReadUInt32();
        Flag5 = reader.ReadByte();
        Field3 = reader.ReadUInt32();
        Field4 = reader.ReadUInt32();
        Flag6 = reader.ReadByte();
        Field5 = reader.ReadUInt32();
        Field6 = reader.ReadUInt32();
        Field7 = reader.ReadUInt32();
        Flag7 = reader.ReadByte();
    }
}

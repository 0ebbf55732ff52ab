/*
 * Holds sound metadata read as a fixed 32-byte record: two uints, five floats and a trailing sound
 * id.
 */
namespace CalroZo.Sdk.Common;

public class SoundInfo : IPackable
{
    public uint FileId { get; set; }
    public uint SoundDid { get; set; }
    public SoundFileType SoundFileType { get; set; }
    public float Unknown0x08 { get; set; }
    public float Unknown0x0C { get; set; }
    public float Unknown0x10 { get; set; }
    public float Unknown0x14 { get; set; }
    public float Unknown0x18 { get; set; }

    public SoundInfo() { }
    public SoundInfo(BinaryReader reader) => Unpack(reader);

    public void Unpack(BinaryReader reader)
    {
        FileId = reader.ReadUInt32();
        SoundFileType = (SoundFileType)reader.ReadUInt32();
        Unknown0x08 = reader.ReadSingle();
        Unknown0x0C = reader.ReadSingle();
        Unknown0x10 = reader.ReadSingle();
        Unknown0x14 = reader.ReadSingle();
        Unknown0x18 = reader.ReadSingle();
        // Read last, at offset 0x1C, though declared second. The Unknown names match their byte
        // offsets; for example, 0x08 is the third four-byte field.
        SoundDid = reader.ReadUInt32();
    }
}

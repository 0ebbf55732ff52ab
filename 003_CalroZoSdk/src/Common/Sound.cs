/*
 * Holds a raw sound file blob with its id and byte length.
 */
namespace CalroZo.Sdk.Common;

public class Sound : IPackable
{
    public uint FileId { get; set; }
    public uint FileSize { get; set; }
    public byte[] SoundFile { get; set; }

    public Sound() { }
    public Sound(BinaryReader reader) => Unpack(reader);

    public void Unpack(BinaryReader reader)
    {
        FileId = reader.ReadUInt32();
        FileSize = reader.ReadUInt32();
        // FileSize is cast to int, so a size above int.MaxValue turns negative and ReadBytes
        // throws.
        SoundFile = reader.ReadBytes((int)FileSize);
    }
}

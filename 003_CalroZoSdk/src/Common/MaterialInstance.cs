/*
 * Reads a material instance from a client file: three 32-bit ids followed by a counted list of
 * modifier values.
 */
using CalroZo.Sdk.Dat;

namespace CalroZo.Sdk.Common;

public class MaterialInstance
{
    public uint Id { get; private set; }

    public uint RenderMaterialDid { get; private set; }

    public uint MaterialTypeId { get; private set; }

    public List<uint> Modifiers { get; private set; } = [];

    internal MaterialInstance(BinaryReader reader)
    {
        Id = reader.ReadUInt32();
        RenderMaterialDid = reader.ReadUInt32();
        MaterialTypeId = reader.ReadUInt32();

        // The count is signed; zero or a negative count leaves Modifiers as the empty list and
        // reads no further bytes.
        var count = reader.ReadInt32();
        if (count > 0)
        {
            Modifiers = new(count);
            while (count-- > 0)
            {
                Modifiers.Add(reader.ReadUInt32());
            }
        }
    }

    /// <summary>
    /// Fetches the file's bytes by id and parses them; the stream and reader are disposed when the
    /// method returns.
    /// </summary>
    public static MaterialInstance Load(IDatFile clientGeneral, uint id)
    {
        using var stream = new MemoryStream(clientGeneral.GetFileContents(id));
        using var reader = new BinaryReader(stream);

        return new MaterialInstance(reader);
    }
}

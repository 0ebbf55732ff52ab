/*
 * Loads every map note from one file of the client portal archive and answers queries by area or
 * landblock. Both query methods share a single static cache filled on first use, so the first
 * installPath given decides the data for all later calls.
 */
using CalroZo.Sdk.Dat;
using CalroZo.Sdk.Properties;
using 콍;

namespace CalroZo.Sdk.Common;

public class MapNoteCollection
{
    private static MapNoteCollection? cache;

    public static MapNoteCollection Load(string installPath)
    {
        var clientPortal = 켐.콍(Path.Combine(installPath, f.bs.콠켹()));
        var bytes = clientPortal.GetFileContents(0x0E000006u);
        var factory = PropertyMasterFactory.콍(installPath);

        using var reader = new BinaryReader(new MemoryStream(bytes));
        return new MapNoteCollection(reader, factory);
    }

    public static List<MapNote> GetMapNotesForArea(string installPath, uint areaDid)
    {
        cache ??= Load(installPath);

        return cache.Notes.Where(x => x.AreaDid == areaDid).ToList();
    }

    public static List<MapNote> GetMapNotesForLandblock(string installPath, byte region, byte landblockX, byte landblockY)
    {
        cache ??= Load(installPath);

        return cache.Notes.Where(x => x.Position?.Region == region && x.Position?.X == landblockX && x.Position?.Y == landblockY).ToList();
    }

    public uint Did { get; private set; }

    public List<MapNote> Notes { get; private set; } = [];

    /// <summary>
    /// Reads the collection id and a note count, then that many notes back to back. Each note must
    /// consume exactly its own bytes for the next one to parse.
    /// </summary>
    internal MapNoteCollection(BinaryReader reader, 콭 factory)
    {
        Did = reader.ReadUInt32();
        var count = reader.ReadUInt32();
        Notes = new List<MapNote>((int)count);

        for (var i = 0; i < count; i++)
        {
            Notes.Add(new MapNote(reader, factory));
        }
    }
}

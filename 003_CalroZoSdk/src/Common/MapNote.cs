/*
 * Parses one map note record in a fixed order, partly through the supplied factory: position,
 * area, dungeon and entity ids, content layers, text, icon, flag bits, visibility, ranges and
 * nested notes. Zero or empty values are replaced with null so JSON omits them, and ids are
 * written as hex strings.
 */
using Newtonsoft.Json;
using CalroZo.Sdk.Properties;
using 콍;

namespace CalroZo.Sdk.Common;

public class MapNote
{
    public Position Position { get; private set; }

    [JsonConverter(typeof(HexStringConverter))]
    public uint AreaDid { get; private set; }

    [JsonConverter(typeof(HexStringConverter))]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public uint? DungeonDid { get; private set; }

    [JsonConverter(typeof(HexStringConverter))]
    public uint EntityDid { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public IProperty? ContentLayers { get; private set; }

    public string? Text { get; private set; }

    [JsonConverter(typeof(HexStringConverter))]
    public uint IconId { get; private set; }

    public IBitFieldProperty MapNoteFlags { get; private set; }

    [JsonConverter(typeof(HexStringConverter))]
    public byte VisibleExternally { get; private set; }

    public float MinRange { get; private set; }

    public float MaxRange { get; private set; }

    [JsonConverter(typeof(HexStringConverter))]
    public uint DiscoverableMapNote { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public IPropertyCollection? MapNotes { get; private set; }

    internal MapNote(BinaryReader reader, 콭 factory)
    {
        Position = new Position(reader);
        AreaDid = reader.ReadUInt32();
        DungeonDid = reader.ReadUInt32();

        // A zero dungeon id is stored as null, so notes outside any dungeon have no DungeonDid in
        // JSON.
        if (DungeonDid == 0u)
        {
            DungeonDid = null;
        }

        EntityDid = reader.ReadUInt32();

        ContentLayers = factory.콍(reader);
        // Only an array result with no elements is cleared; any other kind of property is kept as
        // returned.
        if (ContentLayers is IArrayProperty layers && layers.Properties.Count == 0)
        {
            ContentLayers = null;
        }

        var text = factory.켌(reader);
        Text = text.Text;

        IconId = reader.ReadUInt32();

        MapNoteFlags = factory.콧(reader, 992u);

        VisibleExternally = reader.ReadByte();

        MinRange = reader.ReadSingle();
        MaxRange = reader.ReadSingle();
        DiscoverableMapNote = reader.ReadUInt32();

        MapNotes = factory.콠(reader);

        if (MapNotes.Properties.Count == 0)
        {
            MapNotes = null;
        }

        // Consumes a trailing four bytes without storing them, so the reader ends past this record
        // and the next note starts in the right place.
        reader.ReadUInt32();
    }
}

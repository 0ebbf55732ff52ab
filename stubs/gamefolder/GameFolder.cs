/*
 * Stand-in for the game's installation folder, which can't be had here: a small hand-made folder
 * with the marker file, the .dat archives and a key-binding file. File names, folder names and
 * key-binding tokens are the opaque keys the SDK's hidden-string accessors return (their own
 * member names). The records use the layouts the SDK's readers read. Beside the SDK's own records
 * it holds what the map plugin reads: a chest's weenie, and the landblock, area, map and map image
 * of the game-client stand-in's place (region 1, landblock 0xA5, 0xD1, outdoors).
 */
using System.IO.Compression;
using System.Text;

namespace GameFolderStub;

public static class GameFolder
{
    // Archive and file names (opaque keys).
    public const string Marker = "콎", PropertyDat = "콹", PortalDat = "콠켹", SoundDat = "콝콬", ExtraSoundDat = "콝켢",
        ImageDat = "콝켤", SecondImageDat = "콝켘", KeymapFolder = "DdoDocumentsFolder", KeymapFile = "DdoKeymapFileName",
        MapDat = "client_highres_1.dat";

    // Property ids and data types (DdoPropertyTypes values).
    public const uint Name = 0x100018AA, Dice = 0x10000001, Sides = 0x10000002, Weight = 0x10000100, SetArray = 0x1000B0E6,
        SetEntry = 0x10000200, SetBonusId = 0x1000B0DD, SetName = 0x1000B0E3, TwoPiece = 0x1000B0E0, ThreePiece = 0x1000B0E4,
        NoteLevel = 0x10000300, NoteFlags = 992, Mystery = 0x10000400,
        // Script-node properties: the select node (type 15) reads 159, 160, 701, 1021; the play-scale node (type 48) reads 1094.
        SelectKey = 159, SelectValue = 160, SelectExtra = 701, SelectExtra2 = 1021, PlayScale = 1094,
        // What the map plugin reads: a weenie's type and name; a landblock's area; an area's name and maps; a map's image and geometry.
        WeenieType = 287, WeenieName = 284, AreaOf = 1601, AreaName = 1603, OutdoorMap = 268458004, IndoorMap = 268458003,
        MapList = 1607, MapImageId = 1612, MapLandblockX = 1599, MapLandblockY = 1602, MapOffsetX = 1604, MapOffsetY = 1605, MapScale = 1606;
    const uint Integer = 2, Float = 3, StringInfo = 7, EnumMapper = 8, DataFile = 9, Array = 16, Struct = 17, Bitfield32 = 14;

    public const uint StringTable = 0x25000001, Item = 0x79000001, MysteryItem = 0x79000002, SetCollection = 0x7902F3F9, MapNotes = 0x0E000006,
        ScriptTable = 0x07000001, FxKey = 0x2A, SoundInfo = 0x2A000001, Sound = 0x0A000001, DxtIcon = 0x06000001, RgbaIcon = 0x06000002, Area = 0x05000010,
        // Weenie 0x70xxxxxx is read from record 0x79xxxxxx; 0x00010003 is a chest's type. The landblock record is
        // 0x802RXXYY for region R and landblock (XX, YY).
        ChestWeenie = 0x70100010, ChestType = 0x00010003, MapArea = 0x79100001, Map = 0x79100002, MapImage = 0x41000001, Landblock = 0x8021A5D1;

    public static readonly string[] Strings = { "", "Longsword of Testing", "Tester's Regalia", "+2 to testing", "+3 to testing", "Tavern of the Test",
        "Chest of Trials", "Market of the Test" };

    public static void Write(string folder)
    {
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, Marker), "marker");

        var properties = new Dat();
        properties.Add(0x34000000, Definitions(), compressed: true);
        properties.Add(StringTable, StringTableRecord());
        properties.Add(Item, ItemCollection(), chained: true);
        properties.Add(SetCollection, SetBonusCollection());
        // A property whose data type no class reads.
        properties.Add(MysteryItem, Record(w => { w.Write(MysteryItem); w.Write((byte)1); w.Write((byte)1); Property(w, Mystery, v => v.Write(1)); }));
        properties.Add(ScriptTable, ScriptTableRecord());
        properties.Add(ChestWeenie | 0x09000000, Record(w =>
        {
            w.Write(ChestWeenie | 0x09000000); w.Write((byte)1); w.Write((byte)2);
            Property(w, WeenieType, v => v.Write(ChestType));
            Property(w, WeenieName, v => StringRef(v, 6));
        }));
        properties.Add(MapArea, Record(w =>
        {
            w.Write(MapArea); w.Write((byte)1); w.Write((byte)3);
            Property(w, AreaName, v => StringRef(v, 7));
            Property(w, OutdoorMap, v => v.Write(Map));
            Property(w, IndoorMap, v => v.Write(Map));
        }));
        // One landblock, 32 pixels square: its landblock at the image's bottom-left corner, 0.2 pixels per world unit.
        properties.Add(Map, Record(w =>
        {
            w.Write(Map); w.Write((byte)1); w.Write((byte)1);
            Property(w, MapList, v =>
            {
                v.Write(6u);
                v.Write(MapImageId); v.Write(MapImage);
                v.Write(MapLandblockX); v.Write(0xA5); v.Write(MapLandblockY); v.Write(0xD1);
                v.Write(MapOffsetX); v.Write(0); v.Write(MapOffsetY); v.Write(32);
                v.Write(MapScale); v.Write(0.2f);
            });
        }));
        properties.Write(Path.Combine(folder, PropertyDat));

        var portal = new Dat();
        portal.Add(MapNotes, MapNoteRecords());
        portal.Add(SoundInfo, Record(w => { w.Write(SoundInfo); w.Write(4u); for (int i = 0; i < 5; i++) w.Write(0f); w.Write(Sound); }));
        portal.Write(Path.Combine(folder, PortalDat));

        var sounds = new Dat();
        byte[] wave = Encoding.ASCII.GetBytes("RIFF\u0004\0\0\0WAVE");
        sounds.Add(Sound, Record(w => { w.Write(Sound); w.Write((uint)wave.Length); w.Write(wave); }));
        sounds.Write(Path.Combine(folder, SoundDat));
        new Dat().Write(Path.Combine(folder, ExtraSoundDat));

        var images = new Dat();
        // A 4x4 DXT1 block: colour 0 pure red, colour 1 pure blue, every pixel index 0.
        images.Add(DxtIcon, Image(DxtIcon, 4, 4, 827611204u, new byte[] { 0x00, 0xF8, 0x1F, 0x00, 0, 0, 0, 0 }));
        images.Add(RgbaIcon, Image(RgbaIcon, 2, 1, 21u, new byte[] { 0, 255, 0, 255, 0, 0, 255, 128 }));
        // The map image: 8x8 DXT1 blocks of one grey-green.
        images.Add(MapImage, Image(MapImage, 32, 32, 827611204u, Enumerable.Repeat(new byte[] { 0x49, 0x4A, 0x49, 0x4A, 0, 0, 0, 0 }, 64).SelectMany(b => b).ToArray()));
        images.Write(Path.Combine(folder, ImageDat));
        new Dat().Write(Path.Combine(folder, SecondImageDat));

        // The landblock info: no cells, entities or links; its area; no weenies.
        var map = new Dat();
        map.Add(Landblock, Record(w =>
        {
            w.Write(Landblock); w.Write(0u); w.Write((byte)0); w.Write((byte)0); w.Write(0u); w.Write(0u); w.Write(0u);
            w.Write((byte)1); w.Write((byte)1); Property(w, AreaOf, v => v.Write(MapArea));
            w.Write(0u); w.Write((byte)0); w.Write((byte)0);
        }));
        map.Write(Path.Combine(folder, MapDat));

        Directory.CreateDirectory(Path.Combine(folder, KeymapFolder));
        File.WriteAllText(Path.Combine(folder, KeymapFolder, KeymapFile), string.Join("\n",
            "CommentPrefix written by the stand-in", "Devices", "BlockStart", "K 0 Keyboard", "EndToken",
            "MetaKeys", "BlockStart", "1 0 1 DIK_LSHIFT", "2 0 2 DIK_LCONTROL", "EndToken",
            "Bindings", "BlockStart", "Main", "BlockStart",
            "ToggleInventory x K x 0 DIK_I EndToken EndToken",
            "SelectNearestEnemy x K x 0 DIK_TAB EndToken 1 EndToken",
            "QuickSave x K x 0 DIK_F5 EndToken 2 EndToken",
            "EndToken", "DialogBoxes", "EmptyBlock", "EndToken", ""));
    }

    static byte[] Record(Action<BinaryWriter> write)
    {
        using var stream = new MemoryStream();
        using (var writer = new BinaryWriter(stream, Encoding.UTF8, true))
            write(writer);
        return stream.ToArray();
    }

    static byte[] Definitions() => Record(w =>
    {
        var defs = new (uint Id, string Name, uint Type)[]
        {
            (Name, "Name", StringInfo), (Dice, "MainHandWeaponDamageNumberDice", Integer), (Sides, "MainHandWeaponDamageNumberSides", Integer),
            (Weight, "Weight", Float), (SetArray, "SetBonusList", Array), (SetEntry, "SetBonusEntry", Struct),
            (SetBonusId, "SetBonusId", EnumMapper), (SetName, "SetBonusName", StringInfo), (TwoPiece, "TwoPiece콝콾", StringInfo),
            (ThreePiece, "ThreePiece콝콾", StringInfo), (NoteLevel, "NoteLevel", Integer), (NoteFlags, "MapNoteFlags", Bitfield32), (Mystery, "Mystery", 99),
            (SelectKey, "SelectKey", Integer), (SelectValue, "SelectValue", Integer), (SelectExtra, "SelectExtra", Integer),
            (SelectExtra2, "SelectExtra2", Integer), (PlayScale, "PlayScale", Integer),
            (WeenieType, "WeenieType", EnumMapper), (WeenieName, "SummonedName", StringInfo), (AreaOf, "AreaDid", DataFile),
            (AreaName, "AreaName", StringInfo), (OutdoorMap, "OutdoorMapDid", DataFile), (IndoorMap, "IndoorMapDid", DataFile),
            (MapList, "MapList", Array), (MapImageId, "MapImageDid", DataFile), (MapLandblockX, "MapLandblockX", Integer),
            (MapLandblockY, "MapLandblockY", Integer), (MapOffsetX, "MapOffsetX", Integer), (MapOffsetY, "MapOffsetY", Integer),
            (MapScale, "MapScale", Float),
        };
        w.Write(0u); w.Write(new byte[8]); w.Write((byte)0);
        w.Write((byte)defs.Length);
        foreach (var d in defs) { w.Write(d.Id); w.Write((byte)d.Name.Length); w.Write(Encoding.ASCII.GetBytes(d.Name.Replace("콝콾", "??"))); }
        w.Write(new byte[2]); w.Write((byte)0);
        w.Write((byte)defs.Length);
        foreach (var d in defs)
        {
            w.Write(d.Id);
            w.Write(0u); w.Write(d.Type); w.Write(0u); w.Write(0u); w.Write(0u); w.Write(0u); w.Write(0u);
            w.Write(1.5f); w.Write(new byte[4]); w.Write((byte)0); w.Write((byte)0); w.Write(0u); w.Write(0u);
        }
    });

    static byte[] StringTableRecord() => Record(w =>
    {
        w.Write(0); w.Write(0); w.Write((byte)0);
        w.Write((byte)(Strings.Length - 1));
        for (int id = 1; id < Strings.Length; id++)
        {
            w.Write(id); w.Write(0); w.Write(1);
            w.Write((byte)Strings[id].Length); w.Write(Encoding.Unicode.GetBytes(Strings[id]));
            w.Write(0); w.Write((byte)0);
        }
    });

    // A property inside a collection: its id, then the property's own id and value.
    static void Property(BinaryWriter w, uint id, Action<BinaryWriter> value) { w.Write(id); w.Write(id); value(w); }

    static void StringRef(BinaryWriter w, int key) { w.Write(false); w.Write((uint)key); w.Write(StringTable); }

    static byte[] ItemCollection() => Record(w =>
    {
        w.Write(Item); w.Write((byte)1); w.Write((byte)4);
        Property(w, Name, v => StringRef(v, 1));
        Property(w, Dice, v => v.Write(2));
        Property(w, Sides, v => v.Write(6));
        Property(w, Weight, v => v.Write(7.5f));
    });

    static byte[] SetBonusCollection() => Record(w =>
    {
        w.Write(SetCollection); w.Write((byte)1); w.Write((byte)1);
        Property(w, SetArray, v =>
        {
            v.Write(1u);
            v.Write(SetEntry);
            v.Write(4u);
            v.Write(SetBonusId); v.Write(7u);
            v.Write(SetName); StringRef(v, 2);
            v.Write(TwoPiece); StringRef(v, 3);
            v.Write(ThreePiece); StringRef(v, 4);
        });
    });

    static byte[] MapNoteRecords() => Record(w =>
    {
        w.Write(MapNotes); w.Write(2u);
        for (int i = 0; i < 2; i++)
        {
            w.Write((byte)0x03); w.Write((byte)1); w.Write((byte)(0x20 + i)); w.Write((byte)0x40);
            w.Write(i == 0 ? Area : Area + 1); w.Write(0u); w.Write(0x47000001u + (uint)i);
            w.Write(0u);
            if (i == 0) StringRef(w, 5); else { w.Write(true); w.Write((byte)4); w.Write(Encoding.Unicode.GetBytes("Well")); }
            w.Write(0x06000001u); w.Write(1u << 13); w.Write((byte)1); w.Write(0f); w.Write(100f); w.Write(0u);
            w.Write((byte)0); w.Write((byte)1);
            Property(w, NoteLevel, v => v.Write(10 + i));
            w.Write(0u);
        }
    });

    // A script table: one script under FxKey, a select node (type 15) keyed on SelectValue. Its switch-value output
    // (port 2) holds SelectValue = 7 and leads to a play-scale node (type 48) of scale 70; its other output (port 1)
    // leads to one of scale 10.
    static byte[] ScriptTableRecord() => Record(w =>
    {
        static void Packed(BinaryWriter w, byte count) { w.Write((byte)0); w.Write(count); }
        static void Common(BinaryWriter w, uint nodeId)
        {
            Packed(w, 0); Packed(w, 0); Packed(w, 0);
            w.Write(false); w.Write(1f); w.Write(0f); w.Write(1f); w.Write((byte)0); w.Write(nodeId);
        }
        static void PlayScale(BinaryWriter w, int scale, uint nodeId) { w.Write((byte)48); w.Write(scale); Common(w, nodeId); w.Write(0); w.Write(0); }

        w.Write(0u); w.Write(0);
        Packed(w, 1); w.Write((int)FxKey); w.Write(1);
        w.Write((byte)15); w.Write((int)SelectValue); w.Write(0); w.Write(0); w.Write(0); Common(w, 1);
        w.Write(2);
        w.Write((byte)2); w.Write((byte)1); w.Write(SelectValue); w.Write(7); w.Write(0); w.Write(0u); w.Write(0u); w.Write(0f); w.Write(0f);
        w.Write(2u); w.Write((byte)1); PlayScale(w, 70, 2);
        w.Write((byte)1); w.Write(0u); w.Write(0u); w.Write(1u); w.Write((byte)1); PlayScale(w, 10, 3);
        w.Write(0);
        Packed(w, 0); Packed(w, 0);
    });

    static byte[] Image(uint id, int width, int height, uint format, byte[] pixels) => Record(w =>
    {
        w.Write(0u); w.Write(id); w.Write(width); w.Write(height); w.Write(format); w.Write((uint)pixels.Length); w.Write(pixels);
    });
}

/// <summary>Writes a .dat archive: header at 0x140, one directory node, then the file blocks.</summary>
public class Dat
{
    const int HeaderOffset = 0x140, RootOffset = 0x200, BlockSize = 8 + 62 * 8 + 4 + 61 * 32;
    readonly List<(uint Id, byte[] Data, bool Compressed, bool Chained)> files = new();

    public void Add(uint id, byte[] data, bool compressed = false, bool chained = false) => files.Add((id, data, compressed, chained));

    public void Write(string path)
    {
        using var stream = new MemoryStream();
        var w = new BinaryWriter(stream);
        stream.SetLength(RootOffset + BlockSize);
        stream.Position = HeaderOffset + 0x24; w.Write((uint)RootOffset);
        stream.Position = HeaderOffset + 0x38; w.Write(3u);
        stream.Position = HeaderOffset + 0x64; w.Write((uint)BlockSize);

        var entries = new List<(ushort Flags, uint Id, uint Offset, uint Size, uint Block)>();
        stream.Position = RootOffset + BlockSize;
        foreach (var file in files)
        {
            byte[] data = file.Data;
            if (file.Compressed)
            {
                using var packed = new MemoryStream();
                packed.Write(new byte[6]);
                using (var deflate = new DeflateStream(packed, CompressionLevel.Optimal, true))
                    deflate.Write(data);
                data = packed.ToArray();
            }

            if (file.Chained)
            {
                // The first block holds the tail; its link points at the block with the head.
                int split = data.Length / 2;
                uint head = (uint)stream.Position;
                w.Write(0u); w.Write(0u); w.Write(data, 0, split);
                uint tail = (uint)stream.Position;
                w.Write((uint)(8 + split)); w.Write(head); w.Write(data, split, data.Length - split);
                entries.Add(((ushort)(file.Compressed ? 1 : 0), file.Id, tail, (uint)data.Length, (uint)(8 + data.Length - split)));
            }
            else
            {
                uint offset = (uint)stream.Position;
                w.Write(0u); w.Write(0u); w.Write(data);
                entries.Add(((ushort)(file.Compressed ? 1 : 0), file.Id, offset, (uint)data.Length, (uint)(8 + data.Length)));
            }
        }
        w.Write(new byte[16]);

        stream.Position = RootOffset + 8 + 62 * 8;
        w.Write((uint)entries.Count);
        foreach (var e in entries)
        {
            w.Write(e.Flags); w.Write((ushort)1); w.Write(e.Id); w.Write(e.Offset); w.Write(e.Size);
            w.Write(0u); w.Write(1u); w.Write(e.Block); w.Write(0u);
        }
        File.WriteAllBytes(path, stream.ToArray());
    }
}

/*
 * Decodes binary world-state payloads. Each value starts with a 32-bit marker: a frame marker, a
 * bare uint32 marker, a 64-bit marker, zero, or anything else, which means a table of ids. A frame
 * then gives a 16-bit type: known types go to fixed readers, others to a registered decoder or to
 * a package layout built from the world library. Tables set a thread-local active table that
 * nested typed reads consult. Failed or unknown reads rewind the stream and return null.
 */
using System.IO;
using log4net;
using CalroZo.Sdk;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using 죗;

namespace 죗;

/// <summary>
/// Plain key/value pair of uints, produced from several frame kinds by ToKeyValues.
/// </summary>
public sealed class WslKeyValue
{
    public uint Key { get; set; }
    public uint Value { get; set; }
}

internal static class WslTypedCodec
{
    public const uint FrameMarker = 0x10000000u;
    public const uint UInt32Marker = 0x20000000u;
    /// <summary>
    /// Older cell type codes that IsCompatibleCellType still accepts for member types 2 and 130.
    /// </summary>
    private const uint LegacyCellType = 4u;
    private const uint LegacyCollectionCellType = 0x84u;

    /// <summary>
    /// Thread-local, so decodes running on different threads never share the table in use.
    /// </summary>
    [ThreadStatic]
    private static global::줅.죄? activeTable;

    private static WorldLibrary? cachedLibrary;
    /// <summary>
    /// Layouts cached per package id for the library in cachedLibrary; both fields are read and
    /// written only under cacheLock.
    /// </summary>
    private static Dictionary<ushort, IReadOnlyList<WslMember>>? layoutCache;
    private static readonly object cacheLock = new();

    /// <summary>
    /// Payloads shorter than 4 bytes, too short for a marker, give null without being read.
    /// </summary>
    public static object? Decode(줅 packet) => packet.죗() < 4 ? null : packet.awg(static reader => DecodeRoot(reader));

    public static object? DecodeValue(줅 packet)
    {
        if (packet.죗() < 4)
            return null;

        return packet.awg(static reader => ReadValue(reader));
    }

    internal static object? Decode(BinaryReader reader)
    {
        if (reader.BaseStream.Length - reader.BaseStream.Position < 4)
            return null;

        return DecodeRoot(reader);
    }

    /// <summary>
    /// Here a zero marker means null, whereas ReadValue treats zero like a frame marker.
    /// </summary>
    static object? DecodeRoot(BinaryReader reader)
    {
        long start = reader.BaseStream.Position;
        uint marker = reader.ReadUInt32();
        if (marker == FrameMarker)
            return DecodeFrame(reader, start);
        if (marker == UInt32Marker)
            return reader.ReadUInt32();
        if (marker == 0)
            return null;

        // Any other marker is the first word of a table, so the stream is rewound and the marker
        // is read again as part of it.
        reader.BaseStream.Position = start;
        return ReadTable(reader);
    }

    /// <summary>
    /// start is the position before the marker, so a frame that cannot be decoded leaves the stream
    /// where it began.
    /// </summary>
    static object? DecodeFrame(BinaryReader reader, long start)
    {
        ushort frameType = reader.ReadUInt16();
        switch ((global::줅.줌)frameType)
        {
            case global::줅.줌.줅:
                return ToKeyValues(global::줅.줎.죮(reader));
            case global::줅.줌.죭:
                return global::줅.줎.좷(reader);
            case global::줅.줌.죵:
                return global::줅.줎.좷(reader);
            case global::줅.줌.좮:
                return ReadTyped(reader, global::줅.줎.죮(reader));
            case global::줅.줌.죈:
                return ReadTyped(reader, global::줅.줎.좷(reader));
            case global::줅.줌.죮:
                return ToKeyValues(global::줅.줎.죮(reader));
            case global::줅.줌.죁:
                return global::줅.줎.죌(reader);
            case global::줅.줌.좷:
                return global::줅.줎.죛(reader);
            case global::줅.줌.죌:
                return global::줅.줎.죛(reader);
            case global::줅.줌.죟:
                return ToKeyValues(global::줅.줎.죮(reader));
            case global::줅.줌.좸:
                return global::줅.줎.죭(reader);
            case global::줅.줌.줔:
                return global::줅.줎.좿(reader);
            case global::줅.줌.좶:
                return global::줅.줎.죑(reader);
            case global::줅.줌.좥:
                return global::줅.줎.좿(reader);
            case global::줅.줌.죘:
                return global::줅.줎.죁(reader);
            case global::줅.줌.죪:
                return ReadTyped(reader, global::줅.줎.죭(reader));
            case global::줅.줌.좛:
                return global::줅.줎.줐(reader);
            case global::줅.줌.죮좳:
                return global::줅.줎.죵(reader);
            case global::줅.줌.죉:
                return global::줅.줎.줐(reader);
            case global::줅.줌.좝:
                return ReadTyped(reader, global::줅.줎.좷(reader));
            case global::줅.줌.죤:
                return global::줐.StringInfoStreamReader.죗(reader);
            case global::줅.줌.죳:
                return ReadWideString(reader);
            case global::줅.줌.좠:
                return global::죮.주.죮(reader);
            case global::줅.줌.죓:
                return global::죮.주.줅(reader, "Properties");
            case global::줅.줌.죋:
                return global::줅.죊.줅(reader);
            case global::줅.줌.죮좾:
                return global::줅.죊.죗(reader);
            case global::줅.줌.좿좹:
                return global::줅.중.줅(reader);
            case global::줅.줌.좧:
                return global::죗.죮.줅(reader);
            case global::줅.줌.좿줃:
                return global::줅.죫.줅(reader);
            case global::줅.줌.죗죀:
                return global::줅.죾.줅(reader);
            case global::줅.줌.죁좵:
                return 좬.줅(reader);
            case global::줅.줌.줐죂:
                return 죓.줅(reader);
            case global::줅.줌.좿죒:
                return 좫.줅(reader);
            case global::줅.줌.좿줖:
                return global::죮.주.줅(reader, "Properties");
            case global::줅.줌.죗죺:
                return 줄.줅(reader);
        }

        // Unlisted frame types try registered decoders first, then a layout derived from the world
        // library.
        if (줓.줅().TryGetValue(frameType, out var decoder))
            return decoder.Invoke(reader);
        if (TryGetLayout(frameType, out var members))
            return ReadPackage(reader, frameType, members!);

        reader.BaseStream.Position = start;
        return null;
    }

    /// <summary>
    /// An exact match always passes; legacy cell type 4 is accepted only for member type 2, and
    /// 0x84 only for member type 130.
    /// </summary>
    static bool IsCompatibleCellType(uint cellType, WorldLibraryVariableType memberType) =>
        cellType == (uint)memberType ||
        cellType == LegacyCellType && memberType == (WorldLibraryVariableType)2 ||
        cellType == LegacyCollectionCellType && (int)memberType == 130;

    static object? ReadTyped(BinaryReader reader, List<KeyValuePair<uint, uint>> pairs)
    {
        var keys = new List<uint>(pairs.Count);
        var types = new List<uint>(pairs.Count);
        foreach (var pair in pairs)
        {
            keys.Add(pair.Key);
            types.Add(pair.Value);
        }

        return ReadTyped(reader, keys, types);
    }

    /// <summary>
    /// Each pair supplies both the key and the type id used for the typed read, and keys, types and
    /// values stay index-aligned.
    /// </summary>
    static object? ReadTyped(BinaryReader reader, List<KeyValuePair<ulong, uint>> pairs)
    {
        var keys = new List<ulong>(pairs.Count);
        var types = new List<uint>(pairs.Count);
        var values = new List<object?>(pairs.Count);
        foreach (var pair in pairs)
        {
            keys.Add(pair.Key);
            types.Add(pair.Value);
            values.Add(ReadTyped(reader, pair.Value));
        }

        return new global::줅.좰(keys, types, values);
    }

    /// <summary>
    /// The type ids double as keys.
    /// </summary>
    static object? ReadTyped(BinaryReader reader, List<uint> types) => ReadTyped(reader, types, types);

    static object? ReadTyped(BinaryReader reader, List<uint> keys, List<uint> types)
    {
        var values = new List<object?>(keys.Count);
        for (int i = 0; i < keys.Count; ++i)
            values.Add(ReadTyped(reader, types[i]));

        return new 죗(keys, values);
    }

    /// <summary>
    /// With no active table the value is read straight from the stream; otherwise the table is
    /// first checked by id, and a freshly read value is given back to it under the same id.
    /// </summary>
    static object? ReadTyped(BinaryReader reader, uint id)
    {
        var table = activeTable;
        if (table == null)
            return ReadValue(reader);

        if (table.줅(id, out var cached))
            return cached;

        table.줅(id);
        var value = ReadValue(reader);
        table.줅(id, value);
        return value;
    }

    static object? ReadValue(BinaryReader reader)
    {
        long start = reader.BaseStream.Position;
        uint marker = reader.ReadUInt32();
        // A zero marker goes to DecodeFrame, which reads the next two bytes as a frame type.
        if (marker == FrameMarker || marker == 0)
            return DecodeFrame(reader, start);
        if (marker == UInt32Marker)
            return reader.ReadUInt32();
        // This marker is followed by an unsigned 64-bit value.
        if (marker == 0x8000000u)
            return reader.ReadUInt64();

        reader.BaseStream.Position = start;
        return ReadTable(reader);
    }

    static bool TryGetLayout(ushort packageId, out IReadOnlyList<WslMember>? members)
    {
        // Without a world library, no layout-based decoding is possible.
        var library = WslTypedRuntime.Library;
        if (library == null)
        {
            members = null;
            return false;
        }

        lock (cacheLock)
        {
            // When the library instance changes, the whole cache is replaced so layouts from
            // another library are never reused.
            if (!ReferenceEquals(library, cachedLibrary))
            {
                cachedLibrary = library;
                layoutCache = new Dictionary<ushort, IReadOnlyList<WslMember>>();
            }

            if (!layoutCache!.TryGetValue(packageId, out members))
            {
                members = BuildLayout(library, packageId);
                // A null layout is cached too, so an unknown package id is not rebuilt on every
                // frame and keeps returning false.
                layoutCache[packageId] = members!;
            }
        }

        return members != null;
    }

    static IReadOnlyList<WslMember>? BuildLayout(WorldLibrary library, ushort packageId)
    {
        var chain = new List<ushort>();
        for (ushort current = packageId;;)
        {
            // Inserting at the front makes the root base come first. For example, 7 with base 3,
            // where 3 has no base, gives the chain [3, 7]. The walk stops at a missing base, a
            // self-reference or a repeated id.
            chain.Insert(0, current);
            if (library.BasePackages == null ||
                !library.BasePackages.TryGetValue(current, out ushort baseId) ||
                baseId == current ||
                chain.Contains(baseId))
                break;

            current = baseId;
        }

        List<WslMember>? members = null;
        foreach (ushort id in chain)
        {
            if (library.PackageLayouts.TryGetValue(id, out WslPackageLayout layout))
            {
                members ??= new List<WslMember>();
                members.AddRange(layout.Members);
            }
        }

        // Members merged from every package in the chain are ordered by SlotIndex, whatever
        // package they came from.
        members?.Sort(static (x, y) => x.SlotIndex.CompareTo(y.SlotIndex));

        // With no layouts at all, a package whose whole chain appears in the package table gets an
        // empty member list, while any missing id gives null.
        if (members == null && library.PackageTable != null)
        {
            foreach (ushort id in chain)
                if (!library.PackageTable.ContainsKey(id))
                    return null;

            members = new List<WslMember>();
        }

        return members;
    }

    static object? ReadPackage(BinaryReader reader, ushort packageId, IReadOnlyList<WslMember> members)
    {
        var cells = new List<global::줅.줃>(members.Count);
        foreach (WslMember member in members)
        {
            int cellCount = 1;
            // Member types 130, 131 and 195 span two cells, and all others span one.
            if ((int)member.Type is 130 or 131 or 195)
                cellCount = 2;

            ulong value = 0;
            uint cellType = 0;
            for (int i = 0; i < cellCount; ++i)
            {
                uint part = reader.ReadUInt32();
                uint type = reader.ReadUInt32();
                if (!IsCompatibleCellType(type, member.Type))
                    throw new InvalidDataException($"WSL frame cell type 0x{type:X} is not valid for WLib member type 0x{(byte)member.Type:X}");

                cellType = type;
                // The first cell fills the low 32 bits and the second the high 32 bits: parts 0x11
                // then 0x22 give 0x0000002200000011. cellType keeps the last cell's type.
                value |= (ulong)part << 32 * i;
            }

            cells.Add(new global::줅.줃(member, value, cellType));
        }

        // String members are read in a second pass, after every fixed cell, in member order,
        // unless the cell reports uint.MaxValue.
        foreach (var cell in cells)
            if (cell.줅().Type == WorldLibraryVariableType.String && cell.죭() != uint.MaxValue)
                cell.줅(ReadTyped(reader, cell.죭()));

        return new global::줅.죕(packageId, cells);
    }

    internal static string ReadWideString(BinaryReader reader)
    {
        // A packed character count is followed by that many 16-bit code units.
        int length = global::줅.줎.줅(reader, (long)reader.ReadPackedUInt(), 2);
        var chars = new char[length];
        for (int i = 0; i < length; ++i)
            chars[i] = (char)reader.ReadUInt16();

        return new string(chars);
    }

    static List<WslKeyValue> ToKeyValues(List<KeyValuePair<uint, uint>> pairs)
    {
        var result = new List<WslKeyValue>(pairs.Count);
        foreach (var pair in pairs)
            result.Add(new WslKeyValue
            {
                Key = pair.Key,
                Value = pair.Value,
            });

        return result;
    }

    static object? ReadTable(BinaryReader reader)
    {
        long start = reader.BaseStream.Position;
        try
        {
            uint count = reader.ReadPackedUInt();
            // A zero count returns null after consuming the packed count, without rewinding.
            if (count == 0)
                return null;

            // The capacity is capped by the 4-byte words left, so a count of 1,000,000 with 40
            // bytes left reserves 10; reads past the end throw and are caught below.
            long available = Math.Max(0L, (reader.BaseStream.Length - reader.BaseStream.Position) / 4);
            var ids = new List<uint>((int)Math.Min(count, available));
            for (uint i = 0; i < count; ++i)
                ids.Add(reader.ReadUInt32());

            uint marker = reader.ReadUInt32();
            // The ids must be followed by a frame marker or zero; otherwise this is not a table
            // and the stream is rewound.
            if (marker != FrameMarker && marker != 0)
            {
                reader.BaseStream.Position = start;
                return null;
            }

            long frameStart = reader.BaseStream.Position;
            // Frame type 1531 takes the embedded-properties path, and any other type is re-read by
            // DecodeFrame.
            if (reader.ReadUInt16() == 1531)
                return ReadEmbeddedProperties(reader);

            reader.BaseStream.Position = frameStart;
            // The previous table is saved and restored in finally, so nested tables unwind
            // correctly even when decoding throws.
            var previous = activeTable;
            var table = new global::줅.죄(ids);
            // ids[0] exists because a zero count has already returned.
            table.줅(ids[0]);
            activeTable = table;
            try
            {
                var result = DecodeFrame(reader, start);
                table.줅(ids[0], result);
                return result;
            }
            finally
            {
                activeTable = previous;
            }
        }
        catch (EndOfStreamException)
        {
            // A truncated table rewinds to its first byte and yields null instead of throwing.
            reader.BaseStream.Position = start;
            return null;
        }
    }

    static object? ReadEmbeddedProperties(BinaryReader reader)
    {
        // When the low 32 bits of the 64-bit value equal uint.MaxValue, no properties follow.
        if ((uint)reader.ReadUInt64() == uint.MaxValue)
            return null;

        reader.ReadUInt32();
        // The next 16 bits must be 109, or nothing is decoded.
        if (reader.ReadUInt16() != 109)
            return null;

        return global::죮.주.줅(reader, "Properties");
    }

    public static List<uint>? DecodeIdList(줅 packet) => packet.awg(static reader => ReadIdList(reader));

    static List<uint>? ReadIdList(BinaryReader reader)
    {
        // Two leading 32-bit words are skipped before the packed count.
        reader.ReadUInt32();
        reader.ReadUInt32();
        int count = global::줅.줎.줅(reader, (long)reader.ReadPackedInt(), 4);
        var ids = new List<uint>(count);
        for (int i = 0; i < count; ++i)
            ids.Add(reader.ReadUInt32());

        return ids;
    }
}

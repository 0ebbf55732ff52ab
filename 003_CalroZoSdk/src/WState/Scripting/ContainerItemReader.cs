/*
 * Decodes one typed container item from a binary stream. TryRead maps a numeric type code to a
 * layout reader and a kind string, then wraps the result as a WStateContainerItem holding either a
 * flat value list or a list of key/value pairs. Every number is widened to ulong, whether it was
 * stored in 4 or 8 bytes. Layouts with a 32-bit or packed count are size-checked against the
 * remaining stream before their list is allocated; layouts with a 16-bit count skip the two bytes
 * that follow it.
 */
using System.Collections.Generic;
using System.IO;

using CalroZo.Sdk.Common;

namespace WState.Scripting;

internal static class ContainerItemReader
{
    public static bool TryRead(BinaryReader reader, ushort type, out WStateContainerItem item)
    {
        // Only the matched arm reads, so an unknown code yields null, makes TryRead return false
        // and leaves the stream position unchanged. Codes that share a layout differ only in the
        // kind string: 1, 3, 14 and 16 read pairs of two 4-byte numbers, while 63, 65 and 77 read
        // an 8-byte key with a 4-byte value.
        item = type switch
        {
            5 => Create(reader, f.bs.콝켔(), ReadUInt32List(reader)),
            12 => Create(reader, f.bs.콝콩(), ReadUInt32List(reader)),
            111 => Create(reader, f.bs.콝콖(), ReadUInt32List(reader)),
            114 => Create(reader, f.bs.콝콫(), ReadUInt32List(reader)),
            67 => Create(reader, f.bs.콝콘(), ReadUInt64List(reader)),
            74 => Create(reader, f.bs.콝켄(), ReadUInt64List(reader)),
            6 => Create(reader, f.bs.콝켿(), ReadShortUInt32List(reader)),
            68 => Create(reader, f.bs.콝켠(), ReadShortUInt64List(reader)),
            1 => Create(reader, f.bs.콝콁(), ReadPairs(reader, 4, 4)),
            3 => Create(reader, f.bs.콝켙(), ReadPairs(reader, 4, 4)),
            14 => Create(reader, f.bs.콝켒(), ReadPairs(reader, 4, 4)),
            16 => Create(reader, f.bs.콝켉(), ReadPairs(reader, 4, 4)),
            8 => Create(reader, f.bs.콝콰(), ReadPairs(reader, 4, 8)),
            10 => Create(reader, f.bs.콝콤(), ReadPairs(reader, 4, 8)),
            63 => Create(reader, f.bs.콝켰(), ReadPairs(reader, 8, 4)),
            65 => Create(reader, f.bs.콝콸(), ReadPairs(reader, 8, 4)),
            77 => Create(reader, f.bs.콝켞(), ReadPairs(reader, 8, 4)),
            70 => Create(reader, f.bs.콝콚(), ReadPairs(reader, 8, 8)),
            72 => Create(reader, f.bs.콝켝(), ReadPairs(reader, 8, 8)),
            90 => Create(reader, f.bs.콝콐(), ReadRecordPairs(reader)),
            92 => Create(reader, f.bs.콝쾀(), ReadRecordPairs(reader)),
            1311 => Create(reader, f.bs.콝쾂(), ReadShortRecordPairs(reader)),
            _ => null,
        };

        return item != null;
    }

    private static WStateContainerItem Create(BinaryReader reader, string kind, IReadOnlyList<ulong> values)
    {
        return new WStateContainerItem { Kind = kind, Values = values };
    }

    private static WStateContainerItem Create(BinaryReader reader, string kind, IReadOnlyList<KeyValuePair<ulong, ulong>> pairs)
    {
        return new WStateContainerItem { Kind = kind, Pairs = pairs };
    }

    /// <summary>
    /// Pair layouts put one byte before their count, and that byte is read and discarded before the
    /// packed count is read.
    /// </summary>
    private static uint ReadPackedCount(BinaryReader reader)
    {
        reader.ReadByte();
        return CalroZo.Sdk.Extensions.ReadPackedUInt(reader);
    }

    /// <summary>
    /// Throws WStateFormatException when count elements of elementSize bytes would run past the end
    /// of the stream, so a corrupt count fails before a list of that capacity is made. The product
    /// is taken in long so it cannot overflow: count 3 with size 8 needs 24 bytes, and with 20
    /// bytes left the call throws.
    /// </summary>
    private static void EnsureAvailable(BinaryReader reader, uint count, int elementSize)
    {
        var remaining = reader.BaseStream.Length - reader.BaseStream.Position;
        if ((long)count * elementSize > remaining)
        {
            throw new WStateFormatException(
                $"{f.bs.콝콶()}{count}{f.bs.콝콠()}{reader.BaseStream.Position.ToString(f.bs.콠켿())}");
        }
    }

    private static IReadOnlyList<ulong> ReadUInt32List(BinaryReader reader)
    {
        var count = reader.ReadUInt32();
        EnsureAvailable(reader, count, 4);

        var values = new List<ulong>((int)count);
        for (uint i = 0; i < count; i++)
        {
            values.Add(reader.ReadUInt32());
        }

        return values;
    }

    private static IReadOnlyList<ulong> ReadUInt64List(BinaryReader reader)
    {
        var count = reader.ReadUInt32();
        EnsureAvailable(reader, count, 8);

        var values = new List<ulong>((int)count);
        for (uint i = 0; i < count; i++)
        {
            values.Add(reader.ReadUInt64());
        }

        return values;
    }

    /// <summary>
    /// Reads a 16-bit count, discards the next two bytes, then reads that many 4-byte values, so it
    /// returns at most 65,535 values.
    /// </summary>
    private static IReadOnlyList<ulong> ReadShortUInt32List(BinaryReader reader)
    {
        var count = reader.ReadUInt16();
        reader.ReadUInt16();

        var values = new List<ulong>(count);
        for (var i = 0; i < count; i++)
        {
            values.Add(reader.ReadUInt32());
        }

        return values;
    }

    private static IReadOnlyList<ulong> ReadShortUInt64List(BinaryReader reader)
    {
        var count = reader.ReadUInt16();
        reader.ReadUInt16();

        var values = new List<ulong>(count);
        for (var i = 0; i < count; i++)
        {
            values.Add(reader.ReadUInt64());
        }

        return values;
    }

    /// <summary>
    /// keySize and valueSize pick an 8-byte read when they equal 8 and a 4-byte read otherwise.
    /// Their sum is the per-pair size checked first, so sizes 8 and 4 with three pairs need 36
    /// bytes.
    /// </summary>
    private static IReadOnlyList<KeyValuePair<ulong, ulong>> ReadPairs(BinaryReader reader, int keySize, int valueSize)
    {
        var count = ReadPackedCount(reader);
        EnsureAvailable(reader, count, keySize + valueSize);

        var pairs = new List<KeyValuePair<ulong, ulong>>((int)count);
        for (uint i = 0; i < count; i++)
        {
            ulong key = keySize == 8 ? reader.ReadUInt64() : reader.ReadUInt32();
            ulong value = valueSize == 8 ? reader.ReadUInt64() : reader.ReadUInt32();
            pairs.Add(new KeyValuePair<ulong, ulong>(key, value));
        }

        return pairs;
    }

    /// <summary>
    /// Each record is 13 bytes: a 4-byte key, four discarded bytes, one discarded byte and a 4-byte
    /// value.
    /// </summary>
    private static IReadOnlyList<KeyValuePair<ulong, ulong>> ReadRecordPairs(BinaryReader reader)
    {
        var count = ReadPackedCount(reader);
        EnsureAvailable(reader, count, 13);

        var pairs = new List<KeyValuePair<ulong, ulong>>((int)count);
        for (uint i = 0; i < count; i++)
        {
            var key = reader.ReadUInt32();
            reader.ReadUInt32();
            reader.ReadByte();
            var value = reader.ReadUInt32();
            pairs.Add(new KeyValuePair<ulong, ulong>(key, value));
        }

        return pairs;
    }

    /// <summary>
    /// Entries here are 9 bytes: a 4-byte key and a 4-byte value followed by one discarded byte.
    /// They come after a 16-bit count and two discarded bytes.
    /// </summary>
    private static IReadOnlyList<KeyValuePair<ulong, ulong>> ReadShortRecordPairs(BinaryReader reader)
    {
        var count = reader.ReadUInt16();
        reader.ReadUInt16();

        var pairs = new List<KeyValuePair<ulong, ulong>>(count);
        for (var i = 0; i < count; i++)
        {
            var key = reader.ReadUInt32();
            var value = reader.ReadUInt32();
            reader.ReadByte();
            pairs.Add(new KeyValuePair<ulong, ulong>(key, value));
        }

        return pairs;
    }
}

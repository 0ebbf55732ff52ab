/*
 * Reads WSL lists and pair lists through a BinaryReader. Before any list is sized, CheckCount
 * tests each count against the bytes left in the stream, so a corrupt count throws
 * InvalidDataException. A count comes in one of three forms: a skipped byte plus a packed count, a
 * plain uint32, or a uint16 followed by padding. The same file also holds a router that calls
 * attributed owner methods for each reader type, and a check that compares a stored value against
 * an independent lookup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace 줅;

/// <summary>Bounded WSL count reads. A negative count, or one whose elements can't fit in the rest of the stream, throws instead of sizing a list from it.</summary>
internal static class WslReaderHelpers
{
    internal static int CheckCount(BinaryReader reader, long count, int elementSize)
    {
        // Remaining bytes are measured from the current position, so the check has to run after
        // the count itself is read. The multiply is done in long, so 10 elements of 8 bytes with
        // 50 bytes left gives 80 > 50 and throws.
        var remaining = reader.BaseStream.Length - reader.BaseStream.Position;
        if (count < 0 || count * (long)elementSize > remaining)
            throw new InvalidDataException($"WSL count {count} x {elementSize} bytes exceeds the {remaining} bytes left");
        return (int)count;
    }

    /// <summary>One leading byte, then a packed count.</summary>
    private static uint ReadPackedCount(BinaryReader reader)
    {
        // The leading byte is read and dropped; its value is never checked.
        reader.ReadByte();
        return CalroZo.Sdk.Extensions.ReadPackedUInt(reader);
    }

    /// <summary>uint16 count followed by two bytes of padding.</summary>
    private static int ReadPaddedCount(BinaryReader reader)
    {
        var count = reader.ReadUInt16();
        // The two padding bytes are consumed so that the element data starts in the right place.
        reader.ReadUInt16();
        return count;
    }

    public static List<KeyValuePair<uint, uint>> ReadUInt32Pairs(BinaryReader reader)
    {
        // Each pair is two uint32 values, so the bound uses 8 bytes per element.
        var count = CheckCount(reader, ReadPackedCount(reader), 8);
        var list = new List<KeyValuePair<uint, uint>>(count);
        for (var i = 0; i < count; i++)
            list.Add(new KeyValuePair<uint, uint>(reader.ReadUInt32(), reader.ReadUInt32()));
        return list;
    }

    public static List<KeyValuePair<uint, ulong>> ReadUInt32UInt64Pairs(BinaryReader reader) => Packed(reader, pairSize: 12, (r) => (r.ReadUInt32(), r.ReadUInt64()));
    public static List<KeyValuePair<ulong, uint>> ReadUInt64UInt32Pairs(BinaryReader reader) => Packed(reader, pairSize: 12, (r) => (r.ReadUInt64(), r.ReadUInt32()));
    public static List<KeyValuePair<ulong, ulong>> ReadUInt64Pairs(BinaryReader reader) => Packed(reader, pairSize: 16, (r) => (r.ReadUInt64(), r.ReadUInt64()));
    /// <summary>
    /// Each record is 13 bytes: a uint32 key, a uint32 and a byte that are read and dropped, then
    /// the uint32 that becomes the value.
    /// </summary>
    public static List<KeyValuePair<uint, uint>> ReadKeyValueRecords(BinaryReader reader) => Packed(reader, pairSize: 13, (r) =>
    {
        var k = r.ReadUInt32();
        r.ReadUInt32();
        r.ReadByte();
        return (k, r.ReadUInt32());
    });

    /// <summary>
    /// Shared body for the packed-count pair readers. pairSize has to equal what the pair delegate
    /// consumes, or the bound check no longer matches the real record size.
    /// </summary>
    private static List<KeyValuePair<TKey, TValue>> Packed<TKey, TValue>(BinaryReader reader, int pairSize, Func<BinaryReader, (TKey, TValue)> pair)
    {
        var count = CheckCount(reader, ReadPackedCount(reader), pairSize);
        var list = new List<KeyValuePair<TKey, TValue>>(count);
        for (var i = 0; i < count; i++)
        {
            var (k, v) = pair(reader);
            list.Add(new KeyValuePair<TKey, TValue>(k, v));
        }

        return list;
    }

    public static List<uint> ReadUInt32List(BinaryReader reader)
    {
        // This reader and the uint64 list reader take a plain uint32 count with no leading byte,
        // unlike the pair readers.
        var num = CheckCount(reader, reader.ReadUInt32(), 4);
        var list = new List<uint>(num);
        for (var i = 0; i < num; i++)
            list.Add(reader.ReadUInt32());
        return list;
    }

    public static List<ulong> ReadUInt64List(BinaryReader reader)
    {
        var num = CheckCount(reader, reader.ReadUInt32(), 8);
        var list = new List<ulong>(num);
        for (var i = 0; i < num; i++)
            list.Add(reader.ReadUInt64());
        return list;
    }

    /// <summary>Lists whose count is a padded uint16.</summary>
    public static List<uint> ReadShortUInt32List(BinaryReader reader)
    {
        var num = CheckCount(reader, ReadPaddedCount(reader), 4);
        var list = new List<uint>(num);
        for (var i = 0; i < num; i++)
            list.Add(reader.ReadUInt32());
        return list;
    }

    public static List<ulong> ReadShortUInt64List(BinaryReader reader)
    {
        var num = CheckCount(reader, ReadPaddedCount(reader), 8);
        var list = new List<ulong>(num);
        for (var i = 0; i < num; i++)
            list.Add(reader.ReadUInt64());
        return list;
    }

    public static List<KeyValuePair<uint, uint>> ReadShortFlaggedPairs(BinaryReader reader)
    {
        // Each element is 9 bytes: a uint32 key, a uint32 value and a trailing byte that is
        // discarded.
        var count = CheckCount(reader, ReadPaddedCount(reader), 9);
        var list = new List<KeyValuePair<uint, uint>>(count);
        for (var i = 0; i < count; i++)
        {
            var key = reader.ReadUInt32();
            var value = reader.ReadUInt32();
            reader.ReadByte();
            list.Add(new KeyValuePair<uint, uint>(key, value));
        }

        return list;
    }
}

/// <summary>Routes readers to the owner methods registered for their exact type.</summary>
internal sealed class WslReaderRouter
{
    public int RouteCount => routes.Count;

    /// <summary>Registers each of the owner's instance methods that carry the route attribute and take exactly one
    /// reader argument, keyed by that argument's type.</summary>
    public void Register(object? owner)
    {
        if (owner == null)
            return;
        // Methods are found by reflection over the owner's runtime type. Registering the same
        // owner twice adds its routes again, so each one then runs twice per dispatch.
        foreach (var method in owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            if (!Attribute.IsDefined(method, typeof(죧)))
                continue;
            var parameters = method.GetParameters();
            // The route key is the parameter's declared type, and Dispatch matches the reader's
            // exact runtime type. So a method declared with a base reader type is only called for
            // readers whose runtime type is that base type itself.
            if (parameters.Length != 1 || !typeof(좾).IsAssignableFrom(parameters[0].ParameterType))
                continue;
            if (!routes.TryGetValue(parameters[0].ParameterType, out var list))
            {
                list = [];
                routes[parameters[0].ParameterType] = list;
            }

            list.Add(new WslReaderRouter.Route { Owner = owner, Method = method });
        }
    }

    /// <summary>Invokes every route registered for the reader's exact runtime type, in registration order. A throwing
    /// route is ignored so the rest still run.</summary>
    public void Dispatch(좾? reader)
    {
        if (reader == null)
            return;
        if (!routes.TryGetValue(reader.GetType(), out var list))
            return;
        foreach (var route in list)
        {
            try { route.Method.Invoke(route.Owner, [reader]); }
            catch { }
        }
    }

    private readonly Dictionary<Type, List<Route>> routes = [];

    private sealed class Route
    {
        public object Owner;
        public MethodInfo Method;
    }
}

/// <summary>Compares the value stored for a key pair with an independently looked-up one.</summary>
internal sealed class VersionCrossCheck
{
    private readonly 죖 source;
    private readonly bool trustSource;
    private readonly Func<ushort, ushort, ulong?> lookup;

    public VersionCrossCheck(죖 source, bool trustSource, Func<ushort, ushort, ulong?> lookup)
    {
        this.source = source;
        this.trustSource = trustSource;
        this.lookup = lookup;
    }

    public bool IsConsistent(ushort first, ushort second)
    {
        // Returns true for every path that yields 줅, including the paths where lookup never ran.
        return Evaluate(first, second, out _, out _) == VersionCheckResult.줅;
    }

    /// <summary>
    /// Outcomes in order: no stored entry gives 죗 with value 0. trustSource, or a true 죛() on the
    /// entry, gives 줅 without calling lookup, so expected stays null. A null from lookup gives 죮.
    /// Otherwise the result is 죛 when the looked-up value differs from the stored one, and 줅 when
    /// they are equal.
    /// </summary>
    public VersionCheckResult Evaluate(ushort first, ushort second, out ulong value, out ulong? expected)
    {
        value = 0uL;
        expected = null;
        if (!source.줅(first, second, out var entry))
            return VersionCheckResult.죗;
        value = entry.죮();
        if (trustSource)
            return VersionCheckResult.줅;
        if (entry.죛())
            return VersionCheckResult.줅;
        expected = lookup(first, second);
        if (!expected.HasValue)
            return VersionCheckResult.죮;
        return expected.Value != entry.죮() ? VersionCheckResult.죛 : VersionCheckResult.줅;
    }
}

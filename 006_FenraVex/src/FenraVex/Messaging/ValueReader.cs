using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using FenraVex.Protocol;

namespace FenraVex.Protocol
{
    /// <summary>
    /// Reads one self-describing value from a message body; every family's "data item" goes through
    /// here (죗.죑.줅, PacketSerializer.ReadValue, OdinmsSniffer's ObjectReader.Read). A value starts with
    /// a uint marker, as the client's codec has it: 0 is null, 0x20000000 a uint, 0x08000000 a ulong,
    /// 0x10000000 a frame whose ushort type follows. The frames read here are this host's own subset
    /// (<see cref="FrameType"/>); the client's full frame table and id tables live in the obfuscated
    /// codec (src/_/WslTypedCodec.cs), which is not in the build. A value that cannot be read throws
    /// <see cref="InvalidDataException"/> on a strict reader and gives null on a tolerant one.
    /// </summary>
    internal static class ValueReader
    {
        public const uint NullMarker = 0u;
        public const uint FrameMarker = 0x10000000u;
        public const uint UInt32Marker = 0x20000000u;
        public const uint UInt64Marker = 0x08000000u;

        public enum FrameType : ushort
        {
            /// <summary>uint count of UTF-16 units, then the units.</summary>
            WideString = 1,
            /// <summary>uint count, then that many uints.</summary>
            UInt32List = 2,
            /// <summary>A hotbar shortcut: uint type, ulong item iid, uint reference did, uint weapon set, uint metamagics.</summary>
            Shortcut = 3,
        }

        public static object Read(PacketReader reader)
        {
            // As in the client's codec, fewer than four bytes cannot hold a marker and read as null.
            if (reader.Remaining < 4)
                return null;
            if (!reader.TryRead(out uint marker))
                return null;
            switch (marker)
            {
                case NullMarker:
                    return null;
                case UInt32Marker:
                    return reader.TryRead(out uint u) ? u : null;
                case UInt64Marker:
                    return reader.TryRead(out ulong ul) ? ul : null;
                case FrameMarker:
                    if (!reader.TryRead(out ushort frame))
                        return null;
                    return ReadFrame(reader, (FrameType)frame);
                default:
                    return Fail(reader, $"Value marker 0x{marker:X8} is not one this host reads.");
            }
        }

        /// <summary>A uint list value, or null when the value is of another kind.</summary>
        public static List<uint> ReadIdList(PacketReader reader)
        {
            return Read(reader) as List<uint>;
        }

        private static object ReadFrame(PacketReader reader, FrameType frame)
        {
            switch (frame)
            {
                case FrameType.WideString:
                {
                    if (!reader.TryRead(out uint length))
                        return null;
                    if ((long)length * 2 > reader.Remaining)
                        return Fail(reader, $"String of {length} units exceeds the {reader.Remaining} bytes left.");
                    reader.TryReadBytes((int)length * 2, out byte[] bytes);
                    return Encoding.Unicode.GetString(bytes);
                }
                case FrameType.UInt32List:
                {
                    if (!reader.TryRead(out uint count))
                        return null;
                    if ((long)count * 4 > reader.Remaining)
                        return Fail(reader, $"List of {count} ids exceeds the {reader.Remaining} bytes left.");
                    var list = new List<uint>((int)count);
                    for (uint i = 0; i < count; i++)
                    {
                        reader.TryRead(out uint id);
                        list.Add(id);
                    }
                    return list;
                }
                case FrameType.Shortcut:
                {
                    var data = new OdinmsSniffer.Messages.ShortcutData();
                    reader.TryRead(out uint type);
                    reader.TryRead(out ulong iid);
                    reader.TryRead(out uint did);
                    reader.TryRead(out uint weaponSet);
                    reader.TryRead(out uint metamagics);
                    data.ShortcutType = type;
                    data.ItemIid = iid;
                    data.ReferenceDid = did;
                    data.WeaponSet = weaponSet;
                    data.Metamagics = metamagics;
                    return data;
                }
                default:
                    return Fail(reader, $"Frame type {(ushort)frame} is not one this host reads.");
            }
        }

        private static object Fail(PacketReader reader, string message)
        {
            if (!reader.Tolerant)
                throw new InvalidDataException(message);
            // The length of an unknown value is not known, so the rest of the body is given up.
            reader.Skip(reader.Remaining);
            return null;
        }
    }

}

namespace FenraVex.Serialization
{
    using FenraVex.Protocol;

    /// <summary>The value reader as Packets/FenraVex.cs calls it.</summary>
    internal static class PacketSerializer
    {
        public static object ReadValue(PacketReader reader) => ValueReader.Read(reader);
    }
}

namespace 죗
{
    /// <summary>The value reader as the obfuscated records call it: 줅 reads one value, 죮 a uint list.</summary>
    internal static class 죑
    {
        public static object 줅(global::죗.줅 reader) => FenraVex.Protocol.ValueReader.Read(reader);

        public static System.Collections.Generic.List<uint> 죮(global::죗.줅 reader) => FenraVex.Protocol.ValueReader.ReadIdList(reader);
    }
}

namespace OdinmsSniffer.Protocol
{
    /// <summary>The value reader as the OdinmsSniffer records call it.</summary>
    internal static class ObjectReader
    {
        public static object Read(FenraVex.Protocol.PacketReader reader) => FenraVex.Protocol.ValueReader.Read(reader);
    }
}

namespace OdinmsSniffer.Messages
{
    /// <summary>A hotbar shortcut as a MoveOptions message carries it.</summary>
    internal sealed class ShortcutData
    {
        public uint ShortcutType { get; set; }
        public ulong ItemIid { get; set; }
        public uint ReferenceDid { get; set; }
        public uint WeaponSet { get; set; }
        /// <summary>Two 16-bit masks: on in the low half, off in the high half.</summary>
        public uint Metamagics { get; set; }
    }
}

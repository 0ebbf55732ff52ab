using System;
using System.Buffers.Binary;
using System.IO;

namespace FenraVex.Protocol
{
    /// <summary>
    /// Reads one game message body, little-endian, fixed widths (uint 4 bytes, ulong 8 bytes), in the
    /// order the record asks. A strict reader throws <see cref="EndOfStreamException"/> when the body
    /// runs short; a tolerant one returns false and leaves the out value at its default.
    /// The record families name this reader differently (죗.줅, WinPacketReader, OdinmsSniffer's
    /// PacketReader); those are this class under their callers' names.
    /// </summary>
    internal class PacketReader
    {
        private readonly byte[] _data;
        private int _position;

        public PacketReader(byte[] data, bool tolerant)
        {
            _data = data ?? Array.Empty<byte>();
            Tolerant = tolerant;
        }

        public bool Tolerant { get; }

        public int Position => _position;

        public int Remaining => _data.Length - _position;

        private bool Take(int size, out ReadOnlySpan<byte> bytes)
        {
            if (Remaining < size)
            {
                if (!Tolerant)
                    throw new EndOfStreamException($"Message body ends at {_data.Length} bytes; {size} more wanted at {_position}.");
                _position = _data.Length;
                bytes = default;
                return false;
            }
            bytes = new ReadOnlySpan<byte>(_data, _position, size);
            _position += size;
            return true;
        }

        public bool TryRead(out byte value)
        {
            bool ok = Take(1, out var b);
            value = ok ? b[0] : default;
            return ok;
        }

        public bool TryRead(out ushort value)
        {
            bool ok = Take(2, out var b);
            value = ok ? BinaryPrimitives.ReadUInt16LittleEndian(b) : default;
            return ok;
        }

        public bool TryRead(out uint value)
        {
            bool ok = Take(4, out var b);
            value = ok ? BinaryPrimitives.ReadUInt32LittleEndian(b) : default;
            return ok;
        }

        public bool TryRead(out int value)
        {
            bool ok = Take(4, out var b);
            value = ok ? BinaryPrimitives.ReadInt32LittleEndian(b) : default;
            return ok;
        }

        public bool TryRead(out ulong value)
        {
            bool ok = Take(8, out var b);
            value = ok ? BinaryPrimitives.ReadUInt64LittleEndian(b) : default;
            return ok;
        }

        public bool TryRead(out long value)
        {
            bool ok = Take(8, out var b);
            value = ok ? BinaryPrimitives.ReadInt64LittleEndian(b) : default;
            return ok;
        }

        public bool TryRead(out float value)
        {
            bool ok = Take(4, out var b);
            value = ok ? BinaryPrimitives.ReadSingleLittleEndian(b) : default;
            return ok;
        }

        public bool TryRead(out double value)
        {
            bool ok = Take(8, out var b);
            value = ok ? BinaryPrimitives.ReadDoubleLittleEndian(b) : default;
            return ok;
        }

        /// <summary>Consumes count bytes without keeping them.</summary>
        public void Skip(int count)
        {
            Take(count, out _);
        }

        protected byte[] RemainingBytes() => _data.AsSpan(_position).ToArray();

        /// <summary>Raw bytes, for the value reader.</summary>
        internal bool TryReadBytes(int count, out byte[] bytes)
        {
            bool ok = Take(count, out var b);
            bytes = ok ? b.ToArray() : Array.Empty<byte>();
            return ok;
        }
    }

    /// <summary>The reader as the WContainer records (Packets/Code*.cs) call it.</summary>
    internal class WinPacketReader : PacketReader
    {
        public WinPacketReader(byte[] data, bool tolerant) : base(data, tolerant)
        {
        }

        public bool ReadUInt32(out uint value) => TryRead(out value);
    }
}

namespace OdinmsSniffer.Protocol
{
    /// <summary>The reader as the OdinmsSniffer records call it.</summary>
    internal class PacketReader : FenraVex.Protocol.PacketReader
    {
        public PacketReader(byte[] data, bool tolerant) : base(data, tolerant)
        {
        }
    }
}

namespace 죗
{
    using System;
    using System.IO;

    /// <summary>The reader as the obfuscated records call it: awg is TryRead.</summary>
    internal class 줅 : FenraVex.Protocol.PacketReader
    {
        public 줅(byte[] data, bool tolerant) : base(data, tolerant)
        {
        }

        public bool awg(out byte value) => TryRead(out value);

        public bool awg(out ushort value) => TryRead(out value);

        public bool awg(out uint value) => TryRead(out value);

        public bool awg(out int value) => TryRead(out value);

        public bool awg(out ulong value) => TryRead(out value);

        public bool awg(out long value) => TryRead(out value);

        public bool awg(out float value) => TryRead(out value);

        public bool awg(out double value) => TryRead(out value);

        /// <summary>Bytes left in the body.</summary>
        public int 죗() => Remaining;

        /// <summary>Runs a stream read over the rest of the body and moves past what it consumed.</summary>
        public T awg<T>(Func<BinaryReader, T> read)
        {
            using var stream = new MemoryStream(RemainingBytes(), false);
            using var reader = new BinaryReader(stream);
            T result = read(reader);
            Skip((int)stream.Position);
            return result;
        }
    }
}

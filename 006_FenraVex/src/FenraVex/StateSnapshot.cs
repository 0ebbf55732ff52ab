/*
 * Reads a snapshot in a fixed order: a uint-to-uint pair list, a ulong-to-uint pair list, one byte
 * that is read and discarded, then a counted list of ulong keys, each followed by a value read by
 * StateValueReader.
 */
using System.Collections.Generic;
using System.IO;
using CalroZo.Sdk;

namespace FenraVex
{
    internal sealed class StateSnapshot
    {
        public IReadOnlyList<KeyValuePair<uint, uint>> UIntPairs { get; private set; }
        public IReadOnlyList<KeyValuePair<ulong, uint>> ULongPairs { get; private set; }
        public IReadOnlyList<KeyValuePair<ulong, StateValue>> Values { get; private set; }

        public static StateSnapshot Read(BinaryReader reader)
        {
            var snapshot = new StateSnapshot
            {
                UIntPairs = PairListReader.ReadUIntPairs(reader),
                ULongPairs = PairListReader.ReadULongPairs(reader),
            };

            reader.ReadByte();
            uint count = reader.ReadPackedUInt();
            long remaining = reader.BaseStream.Length - reader.BaseStream.Position;
            // Bounds only the keys, at eight bytes each, so a count of 3 needs 24 remaining bytes.
            // The sizes of the values are not counted here.
            if ((long)count * sizeof(ulong) > remaining)
                throw new EndOfStreamException();
            var values = new List<KeyValuePair<ulong, StateValue>>((int)count);
            for (uint i = 0u; i < count; i++)
            {
                ulong key = reader.ReadUInt64();
                values.Add(new KeyValuePair<ulong, StateValue>(key, StateValueReader.Read(reader)));
            }
            snapshot.Values = values;
            return snapshot;
        }
    }
}

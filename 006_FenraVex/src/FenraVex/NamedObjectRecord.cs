/*
 * Reads one record in a fixed order: a uint id, a length-prefixed name of UTF-16 code units, a
 * ulong object id and three uint parameters.
 */
using System.IO;
using System.Text;
using CalroZo.Sdk;

namespace FenraVex
{
    internal sealed class NamedObjectRecord
    {
        public uint Id { get; private set; }
        public string Name { get; private set; }
        public ulong ObjectId { get; private set; }
        public uint Param1 { get; private set; }
        public uint Param2 { get; private set; }
        public uint Param3 { get; private set; }

        public static NamedObjectRecord Read(BinaryReader reader)
        {
            var record = new NamedObjectRecord();
            record.Id = reader.ReadUInt32();

            uint length = reader.ReadPackedUInt();
            long remaining = reader.BaseStream.Length - reader.BaseStream.Position;
            // Each character takes two bytes, so a length of 5 needs 10 remaining bytes. A larger
            // declared length throws EndOfStreamException before the StringBuilder is sized from
            // it.
            if ((long)length * 2L > remaining)
                throw new EndOfStreamException();
            var name = new StringBuilder((int)length);
            for (uint i = 0u; i < length; i++)
            {
                // Each 16-bit unit is cast straight to char with no further decoding.
                name.Append((char)reader.ReadUInt16());
            }
            record.Name = name.ToString();

            record.ObjectId = reader.ReadUInt64();
            record.Param1 = reader.ReadUInt32();
            record.Param2 = reader.ReadUInt32();
            record.Param3 = reader.ReadUInt32();
            return record;
        }
    }
}

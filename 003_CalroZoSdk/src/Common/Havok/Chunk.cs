/*
 * Parses one chunk record by consuming a fixed sequence of integers, skipped bytes and ten
 * strings, then returns a new Chunk. The reader is left just past the tenth string.
 */
using System.Collections.Generic;
using System.IO;

namespace CalroZo.Sdk.Common.Havok
{
    public partial class Chunk
    {
        internal static Chunk Read(BinaryReader reader)
        {
			Chunk chunk = new Chunk();
			// The leading 32-bit value and 11 bytes have the same shape as the start of
			// BaseObject.Read.
			reader.ReadInt32();
			reader.ReadBytes(11);
			List<string> list = new List<string>();
			list.Add(reader.ReadHavokString(true));
			reader.ReadUInt32();
			list.Add(reader.ReadHavokString(true));
			reader.ReadBytes(3);
			list.Add(reader.ReadHavokString(false));
			reader.ReadByte();
			list.Add(reader.ReadHavokString(true));
			reader.ReadUInt16();
			list.Add(reader.ReadHavokString(true));
			reader.ReadUInt32();
			list.Add(reader.ReadHavokString(true));
			reader.ReadBytes(3);
			list.Add(reader.ReadHavokString(true));
			reader.ReadByte();
			list.Add(reader.ReadHavokString(true));
			reader.ReadByte();
			list.Add(reader.ReadHavokString(true));
			reader.ReadByte();
			list.Add(reader.ReadHavokString(true));
			return chunk;
        }
    }
}

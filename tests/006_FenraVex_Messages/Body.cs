using System.Collections.Generic;
using System.IO;
using System.Text;

namespace FenraVex.Messages.Tests
{
    /// <summary>Builds message bodies little-endian, values in the value reader's marker form.</summary>
    internal sealed class Body
    {
        private readonly MemoryStream _stream = new();
        private readonly BinaryWriter _writer;

        public Body()
        {
            _writer = new BinaryWriter(_stream);
        }

        public Body U32(uint v) { _writer.Write(v); return this; }
        public Body U64(ulong v) { _writer.Write(v); return this; }
        public Body U16(ushort v) { _writer.Write(v); return this; }

        public Body Null() => U32(0);
        public Body UIntValue(uint v) => U32(0x20000000u).U32(v);
        public Body ULongValue(ulong v) => U32(0x08000000u).U64(v);

        public Body StringValue(string s)
        {
            U32(0x10000000u).U16(1).U32((uint)s.Length);
            _writer.Write(Encoding.Unicode.GetBytes(s));
            return this;
        }

        public Body IdListValue(params uint[] ids)
        {
            U32(0x10000000u).U16(2).U32((uint)ids.Length);
            foreach (uint id in ids) U32(id);
            return this;
        }

        public Body ShortcutValue(uint type, ulong iid, uint did, uint weaponSet, uint metamagics)
            => U32(0x10000000u).U16(3).U32(type).U64(iid).U32(did).U32(weaponSet).U32(metamagics);

        public byte[] Bytes() { _writer.Flush(); return _stream.ToArray(); }

        /// <summary>A whole message as the client hands it: uint group, uint id, body.</summary>
        public byte[] Message(uint group, uint id)
        {
            var all = new List<byte>();
            all.AddRange(System.BitConverter.GetBytes(group));
            all.AddRange(System.BitConverter.GetBytes(id));
            all.AddRange(Bytes());
            return all.ToArray();
        }
    }
}

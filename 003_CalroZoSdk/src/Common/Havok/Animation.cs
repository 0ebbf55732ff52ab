/*
 * Reads an animation object and keeps only the one-byte type that follows the inherited fields, a
 * string, three skipped bytes and a second string.
 */
using System.IO;
using CalroZo.Sdk.Common.Havok;

namespace CalroZo.Sdk.Common.Havok
{
    [SerializedHavokName("hkaAnimation")]
    public class Animation : ReferencedObject
    {
        private byte type;

        public byte Type
        {
            get
            {
                return type;
            }
            private set
            {
                type = value;
            }
        }

        internal override void Read(BinaryReader reader)
        {
            base.Read(reader);
            reader.ReadHavokString(true);
            reader.ReadBytes(3);
            reader.ReadHavokString(true);
            // Type has a private setter and is set only here, so it stays 0 until Read has run.
            Type = reader.ReadByte();
        }
    }
}

/*
 * Adds a second name string, a byte and a 16-bit value to the base fields. The factory only
 * searches subclasses of this type.
 */
using System.IO;

namespace CalroZo.Sdk.Common.Havok
{
    public abstract class ReferencedObject : BaseObject
    {
        private string referencedObjectName;

        private byte memSizeAndFlags;

        private ushort referenceCount;

        public string ReferenedObjectName
        {
            get
            {
                return referencedObjectName;
            }
            private set
            {
                referencedObjectName = value;
            }
        }

        public byte MemSizeAndFlags
        {
            get
            {
                return memSizeAndFlags;
            }
            private set
            {
                memSizeAndFlags = value;
            }
        }

        public ushort ReferenceCount
        {
            get
            {
                return referenceCount;
            }
            private set
            {
                referenceCount = value;
            }
        }

        /// <summary>
        /// Runs after BaseObject.Read, so the stream order is: base fields, then this name read
        /// with the false flag, one byte and a UInt16. Subclasses read their own fields after
        /// these.
        /// </summary>
        internal override void Read(BinaryReader reader)
        {
            base.Read(reader);
            ReferenedObjectName = reader.ReadHavokString(false);
            MemSizeAndFlags = reader.ReadByte();
            ReferenceCount = reader.ReadUInt16();
        }
    }
}

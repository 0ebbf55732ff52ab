/*
 * Holds the leading fields of the Havok objects read here. Each subclass overrides Read and calls
 * base.Read first, so these fields are always consumed before any subclass data, and the stream
 * order builds up one layer at a time.
 */
using System.IO;

namespace CalroZo.Sdk.Common.Havok
{
    public abstract class BaseObject
    {
        private int totalSize;

        private byte[] header;

        private string baseObjectName;

        private int baseObjectValue;

        public int TotalSize
        {
            get
            {
                return totalSize;
            }
            private set
            {
                totalSize = value;
            }
        }

        public byte[] Header
        {
            get
            {
                return header;
            }
            private set
            {
                header = value;
            }
        }

        public string BaseObjectName
        {
            get
            {
                return baseObjectName;
            }
            private set
            {
                baseObjectName = value;
            }
        }

        public int BaseObjectValue
        {
            get
            {
                return baseObjectValue;
            }
            private set
            {
                baseObjectValue = value;
            }
        }

        /// <summary>
        /// Reads in a fixed order: a 32-bit total size, an 11-byte header kept as raw bytes, a name
        /// string read with the false flag, and a 32-bit value. All four properties have private
        /// setters, so they keep default values until this runs.
        /// </summary>
        internal virtual void Read(BinaryReader reader)
        {
            TotalSize = reader.ReadInt32();
            Header = reader.ReadBytes(11);
            BaseObjectName = reader.ReadHavokString(false);
            BaseObjectValue = reader.ReadInt32();
        }
    }
}

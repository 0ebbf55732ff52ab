/*
 * Represents a property whose value is a 32-bit flag word. Read takes the id from a binary stream
 * and resolves its name through the master. It then hands off to the stream WriteData, which
 * stores the master and decodes the packed flags, and only after that can the enum type be looked
 * up. The flags can be set, tested, cloned and shown as a binary string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk
{
    internal class BitFieldProperty : PropertyBase, IBitFieldProperty
    {
        /// <summary>
        /// Set by each ReadData/WriteData overload; Read needs it set before its enum type lookup.
        /// </summary>
        private IPropertyMaster master;
        private bool IsCompressed;
        private uint BitFlags;
        private string enumType;

        public BitFieldProperty()
        {
        }

        public BitFieldProperty(uint id, byte[] rawData) : base(id, rawData)
        {
        }

        /// <summary>
        /// Pads to all 32 bits, e.g. flags 5 give "0b" followed by 29 zeros and 101.
        /// </summary>
        [JsonIgnore] override public object Value => $"0b{BitFlags:b32}";
        override public string Type => "bitfield";
        public string EnumType { get => enumType; private set => enumType = value; }

        internal override void SetValue(object value)
        {
            // Null clears every flag; any other non-uint value, an int included, is rejected.
            if (value == null)
            {
                BitFlags = 0;
                return;
            }
            if (value is not uint)
                throw new ArgumentException("Value must be uint");
            BitFlags = (uint)value;
        }

        public List<string> Values => new List<string>();

        public long? RawValue => BitFlags;

        public override IProperty Clone()
        {
            // The master is not copied, so the clone has none until one of its read or write
            // methods runs.
            return new BitFieldProperty(PropertyId, Raw)
            {
                PropertyName = this.PropertyName,
                BitFlags = this.BitFlags,
                IsCompressed = this.IsCompressed,
                EnumType = this.EnumType,
            };
        }

        /// <summary>
        /// True only when every bit of the mask is set: for mask 6, flags 7 pass and flags 5 fail.
        /// </summary>
        public bool HasFlag(long flag) => flag == ((long)BitFlags & flag);
        public bool HasEnumFlag(uint flagEnumValue)
        {
            // Enum values are 1-based bit positions: value 1 tests bit 0, value 3 tests mask 4.
            ulong flag = ((ulong)1) << ((int)flagEnumValue - 1);
            return (flag == (BitFlags & flag));
        }

        public override void Read<T>(System.IO.BinaryReader reader, IPropertyMaster<T> master, IPropertyCollection parent)
        {
            PropertyId = reader.ReadUInt32();
            PropertyName = master.GetSafePropertyName(PropertyId);
            // Must come before the enum type lookup, which reads the master this call stores.
            this.WriteData<T>(reader, master, parent);
            EnumType = this.master.GetEnumType(PropertyId).Name;
        }

        public override void ReadData<T>(IntPtr pointer, UIntPtr size, IPropertyMaster<T> master, IPropertyCollection root)
        {
            this.master = master;
            base.ReadData<T>(pointer, size, master, root);
        }

        public override void WriteData<T>(IntPtr pointer, UIntPtr size, IPropertyMaster<T> master, IPropertyCollection root)
        {
            this.master = master;
            base.WriteData<T>(pointer, size, master, root);
        }

        public override void WriteData<T>(System.IO.BinaryReader reader, IPropertyMaster<T> master, IPropertyCollection root)
        {
            this.master = master;
            byte l;
            // The length of the packed encoding comes back in l and is not used.
            BitFlags = reader.ReadPackedUInt(out l);
        }
    }
}

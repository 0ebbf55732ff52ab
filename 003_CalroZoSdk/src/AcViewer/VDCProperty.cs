/*
 * Byte and Double each hold one property value, which can be filled in four ways: the (id, raw)
 * constructor, SetValue, a BinaryReader through Read or ReadValue, or native storage through
 * Read32 or Read64. Read takes the 32-bit property id, resolves its display name through the
 * naming keys, then passes the rest of the stream to ReadValue, so the id must come before the
 * payload. Read32 and Read64 first let the base class process the storage, then derive the value
 * from the size argument or from memory near it. Clone rebuilds from the id and raw bytes, then
 * copies the current value over them.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;

namespace AcViewer
{
    class Byte : Property, IByteProperty
    {
        public Byte() : base()
        {
        }
        
        public Byte(uint id, byte[] raw)
            : base(id, raw)
        {
            // A null raw array is read as a single zero byte; otherwise only the first byte is
            // used and any further bytes are ignored.
            ByteValue = (raw ?? new byte[] { 0 })[0];
        }

        public override string Type { get { return "Byte"; } }

        [JsonProperty("byteValue")]
        [JsonConverter(typeof(HexStringConverter))]
        public byte ByteValue
        {
            get;
            private set;
        }

        [JsonIgnore]
        public override object Value
        {
            get
            {
                // Rendered as uppercase hex without padding, so a ByteValue of 10 yields "0xA" and
                // 0 yields "0x0".
                return "0x" + ByteValue.ToString("X");
            }
        }

        internal override void SetValue(object value)
        {
            // ByteValue is not nullable, so null leaves the current value unchanged; the argument
            // must be exactly a boxed byte, so a boxed int such as 1 is rejected with
            // ArgumentException.
            if (value == null)
                return;
            else if (value is byte)
                ByteValue = (byte)value;
            else
                throw new ArgumentException("Invalid type for value parameter.");
        }
        
        public override IProperty Clone()
        {
            Byte prop = new Byte(this.PropertyId, this.Raw);
            prop.PropertyName = this.PropertyName;

            // Copied after construction so that a value changed by SetValue or a read wins over
            // what the raw bytes decoded to.
            prop.ByteValue = this.ByteValue;

            return prop;
        }

        public override string ToString()
        {
            return $"[{this.PropertyId}] \"{this.PropertyName}\": {this.Value}";
        }

        public override void Read<T>(BinaryReader reader, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            this.PropertyId = reader.ReadUInt32();

            PropertyName = namingKeys.GetSafePropertyName(PropertyId);

            ReadValue<T>(reader, namingKeys, properties);
        }

        public override void Read32<T>(IntPtr storage, UIntPtr size, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            base.Read32<T>(storage, size, namingKeys, properties);

            // The value is the first byte of the size's 32-bit representation, which is the low
            // byte on a little-endian machine, so a size of 0x1FF gives 0xFF.
            byte[] bytes = BitConverter.GetBytes((int)size);

            ByteValue = bytes[0];
        }
        public override void Read64<T>(IntPtr storage, UIntPtr size, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            base.Read64<T>(storage, size, namingKeys, properties);

            byte[] bytes = BitConverter.GetBytes((long)size);

            ByteValue = bytes[0];
        }

        public override void ReadValue<T>(BinaryReader reader, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            this.ByteValue = reader.ReadByte();
        }
    }

    class Double : Property, IDoubleProperty
    {
        public Double() : base()
        {
        }
        
        public Double(uint id, byte[] raw)
            : base(id, raw)
        {
            // A null raw leaves the value unset; otherwise raw must hold at least eight bytes.
            if (raw != null)
                this.DoubleValue = BitConverter.ToDouble(raw, 0);
        }

        public override string Type { get { return "Double"; } }

        [JsonProperty("value")]
        public double? DoubleValue
        {
            get;
            private set;
        }

        #region IProperty Members
        public override object Value
        {
            get
            {
                return "" + this.DoubleValue;
            }
        }
        #endregion

        internal override void SetValue(object value)
        {
            // Unlike Byte, null clears the value; a boxed float or int is not a double and throws.
            if (value == null)
                DoubleValue = null;
            else if (value is double)
                this.DoubleValue = ((double)value);
            else
                throw new ArgumentException("Invalid type for value parameter.");
        }

        public override IProperty Clone()
        {
            Double prop = new Double(this.PropertyId, this.Raw);
            prop.PropertyName = this.PropertyName;
            prop.DoubleValue = this.DoubleValue;

            return prop;
        }

        public override void Read<T>(BinaryReader reader, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            this.PropertyId = reader.ReadUInt32();

            PropertyName = namingKeys.GetSafePropertyName(PropertyId);

            ReadValue<T>(reader, namingKeys, properties);
        }

        public override void Read32<T>(IntPtr storage, UIntPtr size, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            base.Read32<T>(storage, size, namingKeys, properties);

            // Returns early, leaving DoubleValue unchanged, when the size is zero or when its
            // masked bits equal exactly 0x80000000; otherwise the double comes from
            // BririviaMarshal at size plus 8.
            if (size == UIntPtr.Zero || ((int)size & 0x8FFFFFF0) == 0x80000000)
                return;
            this.DoubleValue = BririviaMarshal.Read<double>(storage, size + 8);
        }
        public override void Read64<T>(IntPtr storage, UIntPtr size, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            base.Read64<T>(storage, size, namingKeys, properties);

            // The skip test here looks only at bit 31 of the size, so any size with that bit set
            // keeps the previous value.
            if ((long)size == 0 || ((ulong)size & 0x80000000) == 0x80000000)
                return;
            this.DoubleValue = BririviaMarshal.Read<double>(storage, size + 8);
        }

        public override void ReadValue<T>(BinaryReader reader, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            this.DoubleValue = reader.ReadDouble();
        }
    }
}

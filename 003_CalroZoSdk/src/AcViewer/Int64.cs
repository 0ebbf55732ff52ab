/*
 * Int64 holds a 64-bit integer, read from a stream with ReadInt64 or from native storage through
 * BririviaMarshal at size plus 8. Read takes the 32-bit id, resolves its name through the naming
 * keys and then reads the value, so the id must come first. Clone rebuilds from the id and raw
 * bytes and then copies the current value.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;

namespace AcViewer
{
    class Int64 : Property, IInt64Property
    {
        public Int64() : base()
        {
        }

        public Int64(uint id, byte[] raw)
            : base(id, raw)
        {
            // A null raw leaves the value unset; otherwise raw must hold at least eight bytes.
            if (raw != null)
                this.Int64Value = BitConverter.ToInt64(raw, 0);
        }

        public override string Type { get { return "Long"; } }

        [JsonProperty("value")]
        [JsonConverter(typeof(HexStringConverter))]
        public long? Int64Value
        {
            get;
            private set;
        }

        public override object Value
        {
            get
            {
                return this.Int64Value;
            }
        }

        internal override void SetValue(object value)
        {
            // Null clears the value; a boxed int such as 5 is not a long and throws.
            if (value == null)
                Int64Value = null;
            else if (value is long)
                this.Int64Value = ((long)value);
            else
                throw new ArgumentException("Invalid type for value parameter.");
        }

        public override IProperty Clone()
        {
            Int64 prop = new Int64(this.PropertyId, this.Raw);
            prop.PropertyName = this.PropertyName;

            prop.Int64Value = this.Int64Value;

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

            int iSize = (int)size;
            // A zero size, or one whose low 32 bits are negative as an int, leaves the value
            // unchanged, so 0x80000010 is skipped while 0x10 is read.
            if (iSize == 0 || (iSize & 0x80000000) != 0)
                return;

            this.Int64Value = BririviaMarshal.Read<long>(storage, size + 8);
        }

        public override void Read64<T>(IntPtr storage, UIntPtr size, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            base.Read64<T>(storage, size, namingKeys, properties);

            // The 64-bit path reads without any size check, even when the size is zero.
            Int64Value = BririviaMarshal.Read<long>(storage, size + 8);
        }

        public override void ReadValue<T>(BinaryReader reader, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            this.Int64Value = reader.ReadInt64();
        }
    }
}

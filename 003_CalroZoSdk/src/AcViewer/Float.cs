/*
 * Float holds a single-precision property value, either read from a stream with ReadSingle or
 * reinterpreted from the bits of the native size argument. Read takes the 32-bit id, resolves the
 * name through the naming keys, then reads the float, so the id must come first. Clone rebuilds
 * from the id and raw bytes and then copies the current FloatValue.
 */
using Newtonsoft.Json;
using System;
using System.Text;
using System.IO;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;

namespace AcViewer
{
    class Float : Property, IFloatProperty
    {
        public Float() : base()
        {
        }

        public Float(uint id, byte[] raw)
            : base(id, raw)
        {
            // A null raw array decodes to 0.0f; a non-null one needs at least four bytes.
            this.FloatValue = BitConverter.ToSingle(raw ?? BitConverter.GetBytes(0f), 0);
        }

        public override string Type { get { return "Float"; } }

        [JsonProperty("value")]
        public float? FloatValue
        {
            get;
            private set;
        }

        #region IProperty Members
        public override object Value
        {
            get
            {
                return "" + this.FloatValue;
            }
        }
        #endregion

        internal override void SetValue(object value)
        {
            // Null clears the value; a boxed double such as 1.0 is not a float and throws.
            if (value == null)
                FloatValue = null;
            else if (value is float)
                this.FloatValue = ((float)value);
            else
                throw new ArgumentException("Invalid type for value parameter.");
        }

        public override string ToString()
        {
            return $"[{this.PropertyId}] \"{this.PropertyName}\": {this.FloatValue}";
        }
        #region ICloneable Members
        public override IProperty Clone()
        {
            Float prop = new Float(this.PropertyId, this.Raw);
            prop.PropertyName = this.PropertyName;
            prop.FloatValue = this.FloatValue;

            return prop;
        }
        #endregion
                
        public override void Read<T>(BinaryReader reader, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            this.PropertyId = reader.ReadUInt32();

            PropertyName = namingKeys.GetSafePropertyName(PropertyId);

            ReadValue<T>(reader, namingKeys, properties);
        }

        // The size is supposed to be a 64 bit value (unlike most of these implementations
        // which target a 32-bit ptr.)  Casting it to a uint here seems to fix the problem
        // of 0 being output for the test widget.
        public override void Read32<T>(IntPtr storage, UIntPtr size, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            base.Read32<T>(storage, size, namingKeys, properties);

            uint ui = (uint)size;
            // The low 32 bits of the size are taken as IEEE 754 float bits rather than converted
            // as a number, so a size of 0x3F800000 yields 1.0 and a size of 1 yields a tiny
            // denormal.
            this.FloatValue = BitConverter.ToSingle(BitConverter.GetBytes(ui), 0);
        }
        public override void Read64<T>(IntPtr storage, UIntPtr size, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            base.Read64<T>(storage, size, namingKeys, properties);

            // GetBytes on the long gives eight bytes and ToSingle reads the first four, which on a
            // little-endian machine are the same low 32 bits that Read32 uses.
            this.FloatValue = BitConverter.ToSingle(BitConverter.GetBytes((long)size), 0);
        }

        public override void ReadValue<T>(BinaryReader reader, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            this.FloatValue = reader.ReadSingle();
        }
    }
}

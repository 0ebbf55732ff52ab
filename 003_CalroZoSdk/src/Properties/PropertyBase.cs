using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using CalroZo.Sdk;
using 콧;
using f;
using CalroZo.Sdk.Properties;

namespace 콍
{
    abstract class PropertyBase : IProperty
    {
        uint propertyId;
        string propertyName;
        byte[] raw;

        [JsonIgnore]
        public abstract object Value { get; }
        [JsonIgnore]
        public abstract string Type { get; }

        /// <summary>
        /// Sets the value from an object.
        /// </summary>
        internal abstract void SetValue(object value);

        /// <summary>
        /// Reads the property from a BinaryReader stream.
        /// </summary>
        /// <typeparam name="T">
        /// The property type enumeration.
        /// </typeparam>
        public abstract void Read<T>(
            BinaryReader reader,
            DatPropertyMaster<T> master,
            IPropertyCollection collection)
            where T : Enum;

        /// <summary>
        /// Reads the property from a memory address.
        /// </summary>
        /// <typeparam name="T">
        /// The property type enumeration.
        /// </typeparam>
        /// <param name="address">
        /// The current memory address.
        /// </param>
        public virtual void Read<T>(
            IntPtr address,
            UIntPtr size,
            DatPropertyMaster<T> master,
            IPropertyCollection collection)
            where T : Enum
        {
            Raw = BitConverter.GetBytes((int)size);
        }
        /// <summary>
        /// Reads the property value from a pointer.
        /// </summary>
        /// <typeparam name="T">
        /// The property type enumeration.
        /// </typeparam>
        /// <param name="address">
        /// The pointer to use for reading.
        /// </param>
        public virtual void ReadValue<T>(
            IntPtr address,
            UIntPtr size,
            DatPropertyMaster<T> master,
            IPropertyCollection collection)
            where T : Enum
        {
            Raw = BitConverter.GetBytes((long)size);
        }
        /// <summary>
        /// Reads the property value from a BinaryReader stream.
        /// </summary>
        /// <typeparam name="T">
        /// The property type enumeration.
        /// </typeparam>
        /// <param name="reader">
        /// The binary stream to perform reading on.
        /// </param>
        public abstract void ReadValue<T>(
            BinaryReader reader,
            DatPropertyMaster<T> master,
            IPropertyCollection collection)
            where T : Enum;

        public abstract IProperty Clone();

        public PropertyBase()
        {
        }

        internal PropertyBase(uint propertyId, byte[] raw)
        {
            this.PropertyId = propertyId;
            this.Raw = raw;
        }

        [JsonProperty("propertyId", Order = -3)]
        [JsonConverter(typeof(HexStringConverter))]
        public uint PropertyId
        {
            get
            {
                return this.propertyId;
            }
            set
            {
                this.propertyId = value;
            }
        }

        [JsonProperty("propertyName", Order = -2)]
        public string PropertyName
        {
            get
            {
                return this.propertyName;
            }
            set
            {
                this.propertyName = value;
            }
        }

        [JsonIgnore]
        public byte[] Raw
        {
            get
            {
                return this.raw;
            }

            private set
            {
                this.raw = value;
            }
        }

        [JsonIgnore]
        public UInt32 RawUInt32 { get { return (Raw == null ? 0 : BitConverter.ToUInt32(Raw, 0)); } }

        public override string ToString()
        {
            return PropertyId.ToString(bs.콘()) + bs.켞() + PropertyName + bs.콝콓() + ToHex(Raw);
        }

        public static string ToHex(byte[] bytes)
        {
            if (bytes == null)
                return bs.켌();
            StringBuilder s = new StringBuilder((bytes != null ? bytes.Length : 0) * 2);
            foreach (byte v in bytes)
                s.AppendFormat(bs.켽(), v);
            return s.ToString();
        }

        public virtual void Write(BinaryWriter w)
        {
            throw new NotImplementedException();
        }
    }
}

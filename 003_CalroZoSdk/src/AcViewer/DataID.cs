/*
 * DataID holds a 32-bit id value that can be shown as hex, as an enum member name and as the
 * enum's type name, with the enum chosen per property id by an IPropertyMaster. Every read path
 * stores the naming keys as that master, so EnumString and EnumType can resolve only after a read,
 * or after a Clone of an instance that has been read. EnumString caches its answer, while EnumType
 * asks the master on every call. Write emits the id and then the value, the same order in which
 * Read consumes them.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;

namespace AcViewer
{
    class DataID : Property, IEnumProperty, IUInt32Property
    {
        private IPropertyMaster propertyMaster;
        private bool enumLooked = false;
        private string enumString;
        private uint? uint32Value;

        public DataID() : base()
        {
        }
        public DataID(uint id, byte[] raw)
            : base(id, raw)
        {
            // A null raw array decodes to 0; a non-null one needs at least four bytes.
            this.UInt32Value = BitConverter.ToUInt32(raw ?? new byte[] { 0, 0, 0, 0 }, 0);
        }

        public override string Type { get { return "DataID"; } }

        [JsonProperty("value")]
        [JsonConverter(typeof(HexStringConverter))]
        public uint? UInt32Value
        {
            get { return uint32Value; }
            set
            {
                uint32Value = value;
                enumLooked = false;
                enumString = null;
            }
        }

        internal override void SetValue(object value)
        {
            if (value == null)
                UInt32Value = null;
            else if (value is uint)
                this.UInt32Value = ((uint)value);
            else
                throw new ArgumentException("Invalid type for value parameter.");
        }

        [JsonProperty("enumValue", NullValueHandling = NullValueHandling.Ignore)]
        public string EnumString
        {
            get
            {
                if (!enumLooked)
                {
                    if (UInt32Value.HasValue)
                    {
                        // With no master, the decimal number is returned and nothing is cached, so
                        // a later read that sets the master still gets a real lookup.
                        if (propertyMaster == null)
                            return UInt32Value.ToString();
                        Type enumType = propertyMaster.GetEnumType(this.PropertyId);

                        if (enumType != null)
                        {
                            // Only values defined in the enum get a name; an undefined value, like
                            // a missing enum type, leaves enumString null, and JSON then leaves it
                            // out.
                            if (System.Enum.IsDefined(enumType, this.UInt32Value.Value))
                                this.enumString = System.Enum.GetName(enumType, this.UInt32Value.Value);
                        }
                    }
                    enumLooked = true;
                }

                return enumString;
            }
        }

        [JsonProperty("enumType", NullValueHandling = NullValueHandling.Ignore)]
        public string EnumType
        {
            get
            {
                if (propertyMaster == null)
                    return null;
                Type enumType = propertyMaster.GetEnumType(this.PropertyId);

                return enumType?.Name;
            }
        }

        public override object Value
        {
            get
            {
                uint? value = UInt32Value;
                // Uppercase hex without padding, so 255 gives "0xFF"; a null value gives the text
                // "Null Value".
                return value.HasValue ? "0x" + value.GetValueOrDefault().ToString("X") : "Null Value";
            }
        }

        public override IProperty Clone()
        {
            DataID prop = new DataID(this.PropertyId, this.Raw);
            prop.PropertyName = this.PropertyName;

            prop.UInt32Value = this.UInt32Value;
            prop.propertyMaster = this.propertyMaster;
            prop.enumString = this.enumString;
            // Copying the cache flag and the string lets the clone answer EnumString without a new
            // lookup.
            prop.enumLooked = this.enumLooked;

            return prop;
        }

        public override string ToString()
        {
            return $"[{this.PropertyId}] \"{this.PropertyName}\": {this.Value}";
        }

        public override void Read<T>(BinaryReader reader, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            this.propertyMaster = namingKeys;

            this.PropertyId = reader.ReadUInt32();

            PropertyName = namingKeys.GetSafePropertyName(PropertyId);

            ReadValue<T>(reader, namingKeys, properties);
        }

        public override void Read32<T>(IntPtr storage, UIntPtr size, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            this.propertyMaster = namingKeys;

            base.Read32<T>(storage, size, namingKeys, properties);

            // The value is the low 32 bits of the size; in this method the native storage is used
            // only by the base read.
            this.UInt32Value = (uint)size;
        }

        public override void Read64<T>(IntPtr storage, UIntPtr size, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            this.propertyMaster = namingKeys;

            base.Read64<T>(storage, size, namingKeys, properties);

            this.UInt32Value = (uint)size;
        }

        public override void ReadValue<T>(BinaryReader reader, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            this.propertyMaster = namingKeys;

            Read(reader, namingKeys as IPropertyMaster);
        }

        public void Read(BinaryReader reader, IPropertyMaster iPropertyMaster)
        {
            this.propertyMaster = iPropertyMaster;

            this.UInt32Value = reader.ReadUInt32();
        }

        public override void Write(BinaryWriter reader)
        {
            reader.Write(PropertyId);
            // A null value is written as 0, so eight bytes are always written: the id, then the
            // value.
            reader.Write(UInt32Value.GetValueOrDefault());
        }
    }
}

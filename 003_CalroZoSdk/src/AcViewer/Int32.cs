/*
 * Int32 holds a 32-bit integer and can resolve it lazily to the name of a referenced object
 * through an IPropertyObjectSource, passing along the property collection it was read with. The
 * stream paths, Read and ReadValue, always overwrite the source and the collection, while Read32
 * and Read64 set the source only if none is stored yet and take the value from the size argument.
 * ReferencedObject computes its answer once and caches it, and Clone carries the source,
 * collection and cache across. Write emits the id and then the value, the order in which Read
 * consumes them.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;

namespace AcViewer
{
    class Int32 : Property, IInt32Property
    {
        /// <summary>
        /// Supplies the name of the referenced object; the read methods fill it from the naming
        /// keys they are given.
        /// </summary>
        private IPropertyObjectSource objectSource;
        /// <summary>
        /// The collection handed to the object source with each lookup; it is the one passed to the
        /// most recent read.
        /// </summary>
        private IPropertyCollection properties;

        private bool objectLooked = false;
        private string referencedObject;
        private int? int32Value;

        public Int32() : base()
        {
        }

        public Int32(uint id, byte[] raw)
            : base(id, raw)
        {
            this.Int32Value = BitConverter.ToInt32(raw ?? new byte[] { 0, 0, 0, 0 }, 0);
        }
        
        public override string Type { get { return "Integer"; } }

        [JsonProperty("value")]
        [JsonConverter(typeof(HexStringConverter))]
        public int? Int32Value
        {
            get { return int32Value; }
            set
            {
                int32Value = value;
                objectLooked = false;
                referencedObject = null;
            }
        }

        internal override void SetValue(object value)
        {
            if (value == null)
                Int32Value = null;
            else if (value is int)
                Int32Value = ((int)value);
            else
                throw new ArgumentException("Invalid type for value parameter.");
        }

        [JsonProperty("reference", NullValueHandling = NullValueHandling.Ignore)]
        public string ReferencedObject
        {
            get
            {
                if (!objectLooked)
                {
                    if (Int32Value.HasValue)
                    {
                        // Only values whose top 12 bits are 0x700 are looked up: 0x70000ABC
                        // qualifies, 0x70100000 does not. The long mask keeps only bits 20 to 31,
                        // so sign extension of negative values does not change the test.
                        if ((Int32Value.Value & 0xFFF00000L) == 0x70000000L)
                        {
                            // With no object source the reference stays null, and in either case
                            // the result is cached.
                            referencedObject = objectSource?.GetObjectName((uint)Int32Value.Value, properties);
                        }
                    }
                    objectLooked = true;
                }

                return referencedObject;
            }
        }

        public override object Value
        {
            get
            {
                return Int32Value;
            }
        }

        public override IProperty Clone()
        {
            Int32 prop = new Int32(this.PropertyId, this.Raw);
            prop.PropertyName = this.PropertyName;

            prop.Int32Value = this.Int32Value;
            prop.properties = this.properties;
            prop.objectSource = this.objectSource;
            prop.objectLooked = this.objectLooked;
            prop.referencedObject = this.referencedObject;
            
            return prop;
        }
        
        public override string ToString()
        {
            return $"[{this.PropertyId}] \"{this.PropertyName}\": {this.Value}";
        }

        public override void Read<T>(BinaryReader reader, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            this.objectSource = namingKeys;
            this.properties = properties;

            this.PropertyId = reader.ReadUInt32();

            PropertyName = namingKeys.GetSafePropertyName(PropertyId);

            ReadValue<T>(reader, namingKeys, properties);
        }

        public override void Read32<T>(IntPtr storage, UIntPtr size, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            // An object source already set by an earlier read or by Clone is kept; only a missing
            // one is filled from the naming keys.
            if (objectSource == null)
                objectSource = namingKeys;

            this.properties = properties;


            base.Read32<T>(storage, size, namingKeys, properties);

            // The value is the low 32 bits of the size read as signed, so a size of 0xFFFFFFFF
            // gives -1.
            this.Int32Value = (int)size;
        }
        
        public override void Read64<T>(IntPtr storage, UIntPtr size, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            if (objectSource == null)
                objectSource = namingKeys;

            this.properties = properties;


            base.Read64<T>(storage, size, namingKeys, properties);

            this.Int32Value = (int)size;
        }

        public override void ReadValue<T>(BinaryReader reader, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            this.objectSource = namingKeys;
            this.properties = properties;

            this.Int32Value = reader.ReadInt32();
        }

        #region Debug
        public override void Write(BinaryWriter reader)
        {
            reader.Write(PropertyId);
            // A null value is written as 0, which gives eight bytes: the id, then the value.
            reader.Write(Int32Value.GetValueOrDefault());
        }
        #endregion
    }
}

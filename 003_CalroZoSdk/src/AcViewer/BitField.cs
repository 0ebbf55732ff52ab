/*
 * BitField stores a 64-bit raw flag word and, on demand, turns its set bits into the names of an
 * enum that an IPropertyMaster picks for each property id. Every read path stores that master
 * before the value is used: Read32, Read64 and Read(reader, master) assign it, and Read reaches it
 * through ReadValue before it looks up the enum type name. Values is computed once and cached in
 * values and valuesLooked, and Clone carries that cache, the master and the enum name across.
 * HasFlag tests raw bit masks, while HasEnumFlag uses the same mapping from one-based enum numbers
 * to bits as Values.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;

namespace AcViewer
{
    class BitField : Property, IInt64Property, IBitFieldProperty
    {
        /// <summary>
        /// Source of the enum type for this property id; Values and Read both call it, so one of
        /// the read methods must set it first.
        /// </summary>
        private IPropertyMaster propertyMaster;
        /// <summary>
        /// Set once Values has run; after that, Values returns the cached list until Int64Value
        /// changes.
        /// </summary>
        private bool valuesLooked = false;
        private List<string> values;
        private string enumType;
        private long? int64Value;
                
        public BitField() : base()
        {
        }

        public BitField(uint id, byte[] raw)
            : base(id, raw)
        {
            // A null raw array decodes to 0; a non-null array needs at least eight bytes.
            this.Int64Value = BitConverter.ToInt64(raw ?? new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0);
        }

        public override string Type { get { return "BitField"; } }

        public string EnumType
        {
            get { return this.enumType; }
            private set { this.enumType = value; }
        }

        [JsonProperty("rawValue")]
        [JsonConverter(typeof(HexStringConverter))]
        public long? Int64Value
        {
            get { return int64Value; }
            private set
            {
                int64Value = value;
                valuesLooked = false;
                values = null;
            }
        }

        [JsonProperty("values", NullValueHandling = NullValueHandling.Ignore)]
        public List<string> Values
        {
            get
            {
                // A null or zero raw value, or no enum registered for the id, leaves values null,
                // and that result is still cached.
                if (!valuesLooked)
                {
                    if (Int64Value.HasValue)
                    {
                        if (Int64Value.Value != 0)
                        {
                            Type enumType = propertyMaster?.GetEnumType(this.PropertyId);

                            if (enumType != null)
                            {
                                ulong lValue = (ulong)Int64Value.Value;
                                values = new List<string>();
                                foreach (System.Enum enumValue in System.Enum.GetValues(enumType))
                                {
                                    long iEnum = Convert.ToInt64(enumValue);

                                    // An enum member numbered n maps to bit n-1, so members
                                    // outside 1..64 are never listed; for a raw value of 0x5, the
                                    // members numbered 1 and 3 are named.
                                    if (iEnum >= 1 && iEnum <= 64)
                                    {
                                        ulong mask = (ulong)1 << ((int)iEnum - 1);
                                        if ((lValue & mask) == mask)
                                            values.Add(System.Enum.GetName(enumType, enumValue));
                                    }
                                }
                                // An empty list is turned into null so that JSON serialization
                                // leaves the property out.
                                if (values?.Count < 1)
                                    values = null;
                            }
                        }
                    }
                    valuesLooked = true;
                }

                return values;
            }
        }

        public override object Value
        {
            get
            {
                return Int64Value;
            }
        }

        public override string ToString()
        {
            if (Values != null)
            {
                // When names exist, the text shows the enum type name and the number of matched
                // names, not the names themselves.
                string enumString = EnumType?.ToString() + " " + (Values.Count <= 0 ? "" : Values.Count + " ");

                return $"[{this.PropertyId}] \"{this.PropertyName}\": {enumString}";
            }

            return $"[{this.PropertyId}] \"{this.PropertyName}\": {this.EnumType} {this.Int64Value}";
        }

        internal override void SetValue(object value)
        {
            if (value == null)
                Int64Value = null;
            else if (value is long)
                this.Int64Value = ((long)value);
            else
                throw new ArgumentException("Invalid type for value parameter.");
        }

        [JsonIgnore]
        public long? RawValue
        {
            get
            {
                return Int64Value;
            }
        }

        #region Clone
        public override IProperty Clone()
        {
            BitField prop = new BitField(this.PropertyId, this.Raw);
            prop.PropertyName = this.PropertyName;

            prop.Int64Value = this.Int64Value;
            prop.propertyMaster = this.propertyMaster;
            // The cache flag and list are copied along with the master, so the clone reports the
            // same Values without another lookup; both instances share the same list object.
            prop.valuesLooked = this.valuesLooked;
            prop.values = this.values;
            prop.EnumType = this.EnumType;

            return prop;
        }
        #endregion

        public bool HasFlag(long flag)
        {
            // True only when every bit in flag is set; a flag of 0 always gives true, and a null
            // value counts as 0.
            return (flag == (Int64Value.GetValueOrDefault() & flag));
        }

        public bool HasEnumFlag(uint flagEnumValue)
        {
            // Numbers outside 1..64 have no bit and return false; 3 tests mask 0x4, and 64 tests
            // the sign bit.
            if (flagEnumValue < 1 || flagEnumValue > 64)
                return false;

            ulong mask = (ulong)1 << ((int)flagEnumValue - 1);

            return ((Int64Value.GetValueOrDefault() & (long)mask) == (long)mask);
        }
               
        //Property ReadMethods
        public override void Read<T>(BinaryReader reader, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            this.PropertyId = reader.ReadUInt32();

            PropertyName = namingKeys.GetSafePropertyName(PropertyId);

            ReadValue<T>(reader, namingKeys, properties);

            // EnumType is the enum's short type name, or null when the master has none for this
            // id; only this stream path fills it, not Read32 or Read64.
            this.EnumType = propertyMaster.GetEnumType(this.PropertyId)?.Name;
        }
              
        public override void Read32<T>(IntPtr storage, UIntPtr size, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            unchecked
            {
                // The master is stored before the base read so that it is in place for any later
                // Values lookup.
                this.propertyMaster = namingKeys;

                base.Read32<T>(storage, size, namingKeys, properties);

                // On the 32-bit path the 64-bit value comes from BririviaMarshal at size plus 4,
                // while the 64-bit path below uses size plus 8.
                this.Int64Value = BririviaMarshal.Read<long>(storage, size + 4);
                
            }
        }

        public override void Read64<T>(IntPtr storage, UIntPtr size, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            this.propertyMaster = namingKeys;

            base.Read64<T>(storage, size, namingKeys, properties);

            this.Int64Value = BririviaMarshal.Read<long>(storage, size + 8);
        }
        //end property read methods 1

        public override void ReadValue<T>(BinaryReader reader, NamingKeys<T> namingKeys, IPropertyCollection properties)
        {
            // The naming keys also serve as the property master, so ReadValue passes them to Read,
            // which stores them and reads an eight-byte value.
            Read(reader as BinaryReader, namingKeys as IPropertyMaster);
        }

        public void Read(BinaryReader reader, IPropertyMaster iPropertyMaster)
        {
            this.propertyMaster = iPropertyMaster;

            this.Int64Value = reader.ReadInt64();

        }
        //end property read methods 2
    }
}

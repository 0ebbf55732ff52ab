/*
 * Holds a set of properties keyed by property id for one property-type enum T. A collection can be
 * built from an existing dictionary or list, or by parsing a binary stream. Parsing reads an
 * optional file id check, an object type byte and a packed count, then lets each property decode
 * itself. The master's CreateInstance chooses the class for each property. The typed getters look
 * a property up by id and return null when it is missing or of another type. Copy and Merge build
 * new collections from the current map.
 */
using System;
using System.IO;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;
using CalroZo.Sdk.Ddo;
using 콧;
using f;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace 콍
{
    class PropertyCollection<T> : IPropertyCollection
        where T : Enum
    {
        /// <summary>
        /// Stays null when a constructor gets a null source, when the path constructor is used, or
        /// when no file data is found. The ?. operators in the getters return null in those cases.
        /// </summary>
        Dictionary<uint, IProperty> properties;
        uint datFileId;
        byte? objectTypeId;
        string tag;
        string name;

        public PropertyCollection(
            DatPropertyMaster<T> master,
            Dictionary<uint, IProperty> source)
        {
            propertyMaster = master;
            // Builds a new dictionary holding the same property instances, so later adds or
            // removes on the source do not affect this collection.
            properties = source?.ToDictionary(k => k.Key, v => v.Value);
        }

        public PropertyCollection(
            DatPropertyMaster<T> master,
            List<IProperty> source)
        {
            propertyMaster = master;
            // ToDictionary throws ArgumentException if two list entries share a PropertyId.
            properties = source?.ToDictionary(k => k.PropertyId, v => v);
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ulong? OwnerId { get { return null; } }

        /// <summary>
        /// Only checks that the file exists and finds the master from the file's directory; nothing
        /// is parsed, so Properties stays null.
        /// </summary>
        public PropertyCollection(
            string path,
            uint fileId)
        {
            if (!File.Exists(path))
                throw new ArgumentException(bs.콝켡());
            DatFileId = fileId;
            propertyMaster = PropertyMasterFactory.GetPropertyMaster<T>(Path.GetDirectoryName(path));
        }

        public PropertyCollection(
            DatPropertyMaster<T> master,
            uint fileId)
        {
            DatFileId = fileId;
            propertyMaster = master;

            // If no contents exist for fileId, the constructor returns before parsing, leaving the
            // properties and ObjectTypeId unset.
            byte[] data = master.콍().GetFileContents(fileId);
            if (data == null)
                return;

            using (Stream stream = new MemoryStream(data))
            using (BinaryReader reader = new BinaryReader(stream))
            {
                Read(reader);
            }
        }

        internal PropertyCollection(
            DatPropertyMaster<T> master,
            BinaryReader reader)
        {
            propertyMaster = master;
            // Passes false so no leading file id is expected; the stream starts directly at the
            // object type byte.
            Read(reader, false);
        }

        [JsonProperty("datFileId", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [JsonConverter(typeof(HexStringConverter))]
        public uint DatFileId
        {
            get
            {
                return this.datFileId;
            }

            private set
            {
                this.datFileId = value;
            }
        }

        [JsonProperty("objectTypeId", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [JsonConverter(typeof(HexStringConverter))]
        public byte? ObjectTypeId
        {
            get
            {
                return this.objectTypeId;
            }

            private set
            {
                this.objectTypeId = value;
            }
        }

        [JsonIgnore]
        public string Tag
        {
            get
            {
                return tag;
            }
            set
            {
                tag = value;
            }
        }

        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
        public string Name
        {
            get
            {
                return this.name;
            }

            private set
            {
                this.name = value;
            }
        }

		/// <summary>
		/// Returns a new read-only snapshot on each call, in the dictionary's enumeration order.
		/// </summary>
		[JsonProperty("properties")]
		[JsonConverter(typeof(HexStringConverter))]
		public IReadOnlyList<IProperty> Properties => this.properties?.Values.ToList().AsReadOnly();

		public IProperty GetProperty(uint propertyId) => this.properties?.GetValueOrDefault(propertyId);

		[JsonIgnore]
        public uint? PropertyCollectionId
        {
            get { return DatFileId; }
            // Assigning null throws InvalidOperationException, because a nullable with no value is
            // unwrapped.
            set { DatFileId = value.Value; }
        }

        /// <summary>
        /// The map is replaced first, so even a null reader or a file id mismatch leaves an empty
        /// dictionary rather than null or old entries.
        /// </summary>
        public void Read(BinaryReader r, bool verify = true)
        {
            properties = new Dictionary<uint, IProperty>();
            if (r == null)
                return;

            // On a mismatch, the 4 id bytes are already consumed and nothing else is read.
            if (verify && r.ReadUInt32() != this.DatFileId)
                return;

            this.ObjectTypeId = r.ReadByte();
            byte packedByte;
            ushort count = r.ReadPackedUShort(out packedByte);

            for (int i = 0; i < count; i++)
            {
                uint propertyId = r.ReadUInt32();
                // The id read from the stream becomes the dictionary key. The instance chosen by
                // the master must derive from PropertyBase, or the cast throws
                // InvalidCastException. The property's own Read then parses from the current
                // stream position.
                PropertyBase property = (PropertyBase)propertyMaster.CreateInstance(propertyId);
                property.Read<T>(r, propertyMaster, this);
                // Add throws ArgumentException if the stream holds the same id twice.
                properties.Add(propertyId, property);
            }

            // The name is generated only for DdoPropertyTypes. Casting through object is needed
            // because a generic T master cannot be cast directly to the concrete type.
            if (typeof(T).Equals(typeof(DdoPropertyTypes)))
                Name = NameGenerator.GetName((DatPropertyMaster<DdoPropertyTypes>)(object)propertyMaster, this, null);
        }

        DatPropertyMaster<T> propertyMaster;

        public int? GetInt32PropertyValue(uint propertyId)
        {
            var p = this.GetProperty(propertyId);
            // The pattern match returns null both when the id is absent and when the stored
            // property is not of that type.
            return p is 콪 t ? t.Int32Value : null;
        }

        public uint? GetUInt32PropertyValue(uint propertyId)
        {
            var p = this.GetProperty(propertyId);
            return p is 켓 t ? t.UInt32Value : null;
        }

        public IInt32Property GetInt32Property(uint propertyId) => this.GetProperty(propertyId) as 콪;

        public long? GetInt64PropertyValue(uint propertyId)
        {
            var p = this.GetProperty(propertyId);
            return p is 콄 t ? t.Int64Value : null;
        }

        public float? GetFloatPropertyValue(uint propertyId)
        {
            var p = this.GetProperty(propertyId);
            return p is 콞 t ? t.FloatValue : null;
        }

        public double? GetDoublePropertyValue(uint propertyId)
        {
            var p = this.GetProperty(propertyId);
            return p is 콱 t ? t.DoubleValue : null;
        }

        public byte? GetBytePropertyValue(uint propertyId)
        {
            var p = this.GetProperty(propertyId);
            return p is 켮 t ? t.ByteValue : null;
        }

        public IStringInfoProperty GetStringInfoProperty(uint propertyId) => this.GetProperty(propertyId) as global::콧.콭;

        public IStringProperty GetStringProperty(uint propertyId) => this.GetProperty(propertyId) as global::콧.켳;

        public IBitFieldProperty GetBitFieldProperty(uint propertyId) => this.GetProperty(propertyId) as IBitFieldProperty;

        public IPositionProperty GetPositionProperty(uint propertyId) => this.GetProperty(propertyId) as PositionProperty;

        public IVectorProperty GetVectorProperty(uint propertyId) => this.GetProperty(propertyId) as 켆;

        public IUInt32Property GetPropertyIdProperty(uint propertyId) => this.GetProperty(propertyId) as IUInt32Property;

        public IEnumProperty GetEnumProperty(uint propertyId) => this.GetProperty(propertyId) as IEnumProperty;

        public IInt64Property GetInt64Property(uint propertyId) => this.GetProperty(propertyId) as IInt64Property;

        public IArrayProperty GetArrayProperty(uint propertyId) => this.GetProperty(propertyId) as IArrayProperty;

        public TProperty GetProperty<TProperty>(uint propertyId)
            where TProperty : IProperty
        {
            // Unlike the 'as' getters, this cast throws InvalidCastException when the stored
            // property is not a TProperty.
            return (TProperty)properties?.GetValueOrDefault(propertyId);
        }

        /// <summary>
        /// The constructor copies the map but shares the property instances, so changing a property
        /// object affects both collections. Object initializers can use the private setters here.
        /// </summary>
        public PropertyCollection<T> Copy()
        {
            return new PropertyCollection<T>(propertyMaster, properties)
            {
                DatFileId = this.DatFileId,
                ObjectTypeId = this.ObjectTypeId,
                Name = this.Name,
                Tag = this.Tag
            };
        }

        /// <summary>
        /// Properties in this collection win on id conflicts: merging {1:a, 2:b} with {2:c, 3:d}
        /// gives {1:a, 2:b, 3:d}. The result keeps only the master. DatFileId, ObjectTypeId, Name
        /// and Tag are left at their defaults.
        /// </summary>
        public IPropertyCollection Merge(IPropertyCollection other)
        {
            Dictionary<uint, IProperty> merged = new Dictionary<uint, IProperty>();
            foreach (KeyValuePair<uint, IProperty> pair in properties ?? new Dictionary<uint, IProperty>())
                merged[pair.Key] = pair.Value;
            IReadOnlyList<IProperty> otherProperties = other?.Properties;
            if (otherProperties != null)
                foreach (IProperty t in otherProperties)
                    if (!merged.ContainsKey(t.PropertyId))
                        merged[t.PropertyId] = t;
            return new PropertyCollection<T>(propertyMaster, merged);
        }
    }
}

/*
 * Holds properties keyed by property id, reads them from binary streams, and exports them as JSON
 * sorted by id. Reading flows from ReadPropertyCollection or ReadWslPropertyCollection through
 * ReadProperties into ReadProperty, which asks the shared property master (좢) for each
 * id's type and builds the matching object. Every typed getter funnels through GetProperty and
 * casts the result to the wanted interface. A missing id and a property of the wrong type
 * therefore both give null rather than throwing, except in the generic GetProperty<T>.
 */
using System;
using System.Linq;
using System.Text.Json;
using Newtonsoft.Json;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Properties;
using JsonSerializer = System.Text.Json.JsonSerializer;

namespace 죮;

/// <summary>
/// Represents a collection of properties, typically organized in a specific order as defined by the
/// corresponding PropertyCollection in DDO. Provides methods for retrieving individual properties by ID and for
/// serializing the collection to JSON.
/// </summary>
internal class PropertyCollection : CalroZo.Sdk.Properties.IPropertyCollection
{
    private ulong? _ownerId;
    private uint? _propertyCollectionId;
    private string _propertyName;
    private string _name;

    /// <summary>
    /// Keyed by PropertyId, so each id holds at most one property, and adding a second property
    /// with the same id replaces the first.
    /// </summary>
    protected System.Collections.Generic.Dictionary<uint, CalroZo.Sdk.Properties.IProperty> _properties = new System.Collections.Generic.Dictionary<uint, CalroZo.Sdk.Properties.IProperty>();

    /// <summary>
    /// Leaves the dictionary from the field initializer empty and every other field null; being
    /// protected, only derived types can call it.
    /// </summary>
    protected PropertyCollection() { }

    /// <param name="name">The name of the property collection (not the same as the property name).</param>
    public PropertyCollection(string name)
        : this(name, new System.Collections.Generic.Dictionary<uint, CalroZo.Sdk.Properties.IProperty>(), null)
    {
    }

    /// <summary>
    /// Later entries win on a duplicate PropertyId: a list holding two properties with id 0x10
    /// keeps only the second. The list itself is not kept.
    /// </summary>
    public PropertyCollection(string name, System.Collections.Generic.List<CalroZo.Sdk.Properties.IProperty> properties, ulong? ownerId = null)
    {
        Name = name;
        OwnerId = ownerId;
        foreach (CalroZo.Sdk.Properties.IProperty p in properties)
        {
            _properties[p.PropertyId] = p;
        }
    }

    /// <summary>
    /// Copies the entries into this instance's own dictionary, so later changes to the passed
    /// dictionary do not show here.
    /// </summary>
    public PropertyCollection(string name, System.Collections.Generic.Dictionary<uint, CalroZo.Sdk.Properties.IProperty> properties, ulong? ownerId)
    {
        Name = name;
        OwnerId = ownerId;
        foreach (System.Collections.Generic.KeyValuePair<uint, CalroZo.Sdk.Properties.IProperty> p in properties)
        {
            _properties[p.Key] = p.Value;
        }
    }

    /// <summary>
    /// Unlike the public dictionary overload, this adopts the passed dictionary itself instead of
    /// copying it, so both share one store. The discarded int only gives this overload a distinct
    /// signature.
    /// </summary>
    private PropertyCollection(string name, System.Collections.Generic.Dictionary<uint, CalroZo.Sdk.Properties.IProperty> properties, ulong? ownerId, int _)
    {
        Name = name;
        OwnerId = ownerId;
        _properties = properties;
    }

    /// <summary>
    /// When the owning property is immediate within a cell.dat file -- even if it's a Property assignment that has child properties -- the ID will be 0.
    /// In other scenarios, this ID is the cell.dat ID of the parent Property.
    /// </summary>
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    [Newtonsoft.Json.JsonConverter(typeof(CalroZo.Sdk.HexStringConverter))]
    public ulong? OwnerId
    {
        get => _ownerId;
        set => _ownerId = value;
    }

    /// <summary>
    /// Uniquely identifies the Property collection according to enum definitions for the Master PropertyCollection.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public uint? PropertyCollectionId
    {
        get => _propertyCollectionId;
        set => _propertyCollectionId = value;
    }

    /// <summary>
    /// Can be null if the property was saved in the <c>Variant RawCollection</c> variant.
    /// </summary>
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string PropertyName
    {
        get => _propertyName;
        protected set => _propertyName = value;
    }

    /// <summary>
    /// Can be null if the property was saved in the <c>Variant RawCollection</c> variant. Will have the same name as the property instance otherwise.
    /// </summary>
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string Name
    {
        get => _name;
        set => _name = value;
    }

    /// <summary>
    /// Properties orders may either be read from the stream or derived from the parent Property's definition in the DDO.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(CalroZo.Sdk.HexStringConverter))]
    public System.Collections.Generic.IReadOnlyList<CalroZo.Sdk.Properties.IProperty> Properties => _properties.Values.ToList().AsReadOnly();

    /// <summary>
    /// Like the other interface getters, this returns null both for an unknown id and for a
    /// property that does not implement the requested interface.
    /// </summary>
    public CalroZo.Sdk.Properties.IBitFieldProperty GetBitFieldProperty(uint propertyId)
    {
        return this.GetProperty(propertyId) as CalroZo.Sdk.Properties.IBitFieldProperty;
    }

    /// <summary>
    /// The value getters add a null-conditional step, so in those same two cases they return null
    /// rather than a default number.
    /// </summary>
    public byte? GetBytePropertyValue(uint propertyId)
    {
        return (this.GetProperty(propertyId) as CalroZo.Sdk.Properties.IByteProperty)?.ByteValue;
    }

    public double? GetDoublePropertyValue(uint propertyId)
    {
        return (this.GetProperty(propertyId) as CalroZo.Sdk.Properties.IDoubleProperty)?.DoubleValue;
    }

    public CalroZo.Sdk.Properties.IEnumProperty GetEnumProperty(uint propertyId)
    {
        return this.GetProperty(propertyId) as CalroZo.Sdk.Properties.IEnumProperty;
    }

    public float? GetFloatPropertyValue(uint propertyId)
    {
        return (this.GetProperty(propertyId) as CalroZo.Sdk.Properties.IFloatProperty)?.FloatValue;
    }

    /// <summary>
    /// The IInt32Property branch runs first, and since num is still null there, its value is taken
    /// whenever the property implements that interface. The enum branch is consulted only if num is
    /// still null afterwards. A property implementing both interfaces with a non-null Int32Value
    /// therefore keeps that value.
    /// </summary>
    public int? GetInt32PropertyValue(uint propertyId)
    {
        CalroZo.Sdk.Properties.IProperty property = this.GetProperty(propertyId);
        int? num = null;
        int? num1;
        if (property is CalroZo.Sdk.Properties.IInt32Property)
        {
            num1 = num;
            if (!num1.HasValue)
            {
                num = (property as CalroZo.Sdk.Properties.IInt32Property)?.Int32Value;
            }
        }
        if (property is CalroZo.Sdk.Properties.IEnumProperty)
        {
            num1 = num;
            if (!num1.HasValue)
            {
                // The uint is cast to int, so unless the build enables overflow checking, values
                // above int.MaxValue wrap: 0xFFFFFFFF comes back as -1.
                int? int32Value = (int?)(property as CalroZo.Sdk.Properties.IEnumProperty)?.UInt32Value;
                int? nullable = int32Value;
                num = nullable;
            }
        }
        return num;
    }

    public CalroZo.Sdk.Properties.IInt32Property GetInt32Property(uint propertyId)
    {
        return this.GetProperty(propertyId) as CalroZo.Sdk.Properties.IInt32Property;
    }

    public long? GetInt64PropertyValue(uint propertyId)
    {
        return (this.GetProperty(propertyId) as CalroZo.Sdk.Properties.IInt64Property)?.Int64Value;
    }

    public CalroZo.Sdk.Properties.IPositionProperty GetPositionProperty(uint propertyId)
    {
        return this.GetProperty(propertyId) as CalroZo.Sdk.Properties.IPositionProperty;
    }

    /// <summary>
    /// This is the single lookup every getter uses; GetValueOrDefault returns null for an unknown
    /// id instead of throwing.
    /// </summary>
    public CalroZo.Sdk.Properties.IProperty GetProperty(uint propertyId)
    {
        return _properties.GetValueOrDefault(propertyId);
    }

    public CalroZo.Sdk.Properties.IUInt32Property GetPropertyIdProperty(uint propertyId)
    {
        return this.GetProperty(propertyId) as CalroZo.Sdk.Properties.IUInt32Property;
    }

    public CalroZo.Sdk.Properties.IStringInfoProperty GetStringInfoProperty(uint propertyId)
    {
        return this.GetProperty(propertyId) as CalroZo.Sdk.Properties.IStringInfoProperty;
    }

    public CalroZo.Sdk.Properties.IStringProperty GetStringProperty(uint propertyId)
    {
        return this.GetProperty(propertyId) as CalroZo.Sdk.Properties.IStringProperty;
    }

    /// <summary>
    /// An enum property is an IUInt32Property and is read through it. An unknown id reaches the default case with
    /// property null and returns null. Enum values pass through unchanged, without the int
    /// conversion that GetInt32PropertyValue applies.
    /// </summary>
    public uint? GetUInt32PropertyValue(uint propertyId)
    {
        CalroZo.Sdk.Properties.IProperty property = this.GetProperty(propertyId);
        uint? num = null;
        uint? num1;
        uint? nullable;
        switch (property)
        {
            case CalroZo.Sdk.Properties.IUInt32Property _:
                num1 = num;
                if (!num1.HasValue)
                {
                    uint? uInt32Value = (property as CalroZo.Sdk.Properties.IUInt32Property)?.UInt32Value;
                    nullable = uInt32Value;
                    num = (uint?)nullable;
                }
                return num;
            default:
                return num;
        }
    }

    public CalroZo.Sdk.Properties.IInt64Property GetInt64Property(uint propertyId)
    {
        return this.GetProperty(propertyId) as CalroZo.Sdk.Properties.IInt64Property;
    }

    public CalroZo.Sdk.Properties.IVectorProperty GetVectorProperty(uint propertyId)
    {
        return this.GetProperty(propertyId) as CalroZo.Sdk.Properties.IVectorProperty;
    }

    /// <summary>
    /// This is a direct cast, unlike the as-based getters, so a present property of another type
    /// throws InvalidCastException instead of returning null.
    /// </summary>
    public T GetProperty<T>(uint propertyId) where T : CalroZo.Sdk.Properties.IProperty
    {
        return (T)this.GetProperty(propertyId);
    }

    public CalroZo.Sdk.Properties.IArrayProperty GetArrayProperty(uint propertyId)
    {
        return this.GetProperty(propertyId) as CalroZo.Sdk.Properties.IArrayProperty;
    }

    /// <summary>
    /// Serializes this instance to a JSON text with the specified formatting option.
    /// </summary>
    /// <param name="indented">A value indicating whether the JSON text should be indented (pretty-formatted). Set to <see langword="true"/> to
    /// include indentation and line breaks; otherwise, set to <see langword="false"/> for compact output.</param>
    /// <returns>A JSON string that represents the current instance.</returns>
    public string ToJson(bool indented = false)
    {
        // Routes through the static overload, so both forms produce identical output.
        return PropertyCollection.ToJson(this, indented);
    }

    /// <summary>
    /// Serializes this instance to a JSON text with the specified formatting option.
    /// </summary>
    /// <param name="indented">A value indicating whether the JSON text should be indented (pretty-formatted). Set to <see langword="true"/> to
    /// include indentation and line breaks; otherwise, set to <see langword="false"/> for compact output.</param>
    /// <returns>A JSON string that represents the current instance.</returns>
    public static string ToJson(CalroZo.Sdk.Properties.IPropertyCollection propertyCollection, bool indented = false)
    {
        var options = new JsonSerializerOptions { WriteIndented = indented };
        // The converter is added to the System.Text.Json options. The Newtonsoft attributes on
        // this class are not read by this serializer.
        options.Converters.Add(new CalroZo.Sdk.ConverterFactory());

        // Only the Properties sequence is serialized, ordered by PropertyId, so Name, OwnerId and
        // PropertyName never appear in this output.
        return JsonSerializer.Serialize(propertyCollection.Properties.OrderBy(x => x.PropertyId), options);
    }

    /// <summary>
    /// A packed unsigned count is read first, and each entry then goes through ReadProperty.
    /// Entries that come back null are dropped, so the list can be shorter than the count: a count
    /// of 3 with one suppressed type yields two properties.
    /// </summary>
    public static System.Collections.Generic.List<CalroZo.Sdk.Properties.IProperty> ReadProperties(System.IO.BinaryReader reader)
    {
        var list = new System.Collections.Generic.List<CalroZo.Sdk.Properties.IProperty>();

        uint entryCount = reader.ReadPackedUInt();
        for (int i = 0; i < entryCount; i++)
        {
            IProperty property = ReadProperty(reader);
            if (property != null)
                list.Add(property);
        }

        return list;
    }

    /// <summary>
    /// Wraps ReadProperties with no owner id. The name defaults to Properties when none is given.
    /// </summary>
    public static PropertyCollection ReadPropertyCollection(System.IO.BinaryReader reader, string name = "Properties")
    {
        System.Collections.Generic.List<CalroZo.Sdk.Properties.IProperty> properties = ReadProperties(reader);

        return new PropertyCollection(name, properties, null);
    }

    /// <summary>
    /// Fields are read in a fixed order. First comes a uint32 discarded as a zero marker, then a
    /// packed count that is passed with 4 to a helper whose result sets how many uint32 values
    /// follow. After those come a uint32 expected to be zero and a ushort expected to be 0x5FB.
    /// Eight and then four bytes are skipped, and a final ushort must equal 0x6D before any
    /// properties are read.
    /// </summary>
    public static PropertyCollection ReadWslPropertyCollection(System.IO.BinaryReader reader)
    {
        reader.ReadUInt32();    // Zero marker.
        // None of the values collected here reach the returned collection; reading them moves the
        // reader past that block.
        int entries = global::줅.WslReaderHelpers.CheckCount(reader, reader.ReadPackedUInt(), 4);
        System.Collections.Generic.List<uint> items = new(entries);
        for (int i = 0; i < entries; i++)
            items.Add(reader.ReadUInt32());
        uint lastZeroMarker = reader.ReadUInt32();
        // A nonzero marker is only logged, and reading goes on regardless.
        if (lastZeroMarker != 0)
            Console.WriteLine("zero marker was non-zero!");

        ushort i1 = reader.ReadUInt16();
        // A mismatch is likewise only logged, and parsing continues with the next fields.
        if (i1 != 0x5FB)
            Console.WriteLine($"PackageId was {i1:X4}, expected {0x5FB:X4}");
        reader.ReadUInt64();
        reader.ReadUInt32();
        i1 = reader.ReadUInt16();
        // Any other value returns an empty collection with no owner, leaving the reader just after
        // this ushort with no property bytes consumed.
        if (i1 != 0x6D)
            return new PropertyCollection("WSL Properties", new System.Collections.Generic.List<CalroZo.Sdk.Properties.IProperty>(), null);

        System.Collections.Generic.List<CalroZo.Sdk.Properties.IProperty> properties = ReadProperties(reader);
        // The uint64 that follows the properties becomes the OwnerId of the result.
        ulong handler = reader.ReadUInt64();

        return new PropertyCollection("WSL Properties", properties, handler);
    }

    /// <summary>
    /// PropertyMaster must be set beforehand, because the type comes from its definition for the id
    /// read here. Float and FloatArray share one constructor, told apart by the bool flag, and
    /// StructArray and Hash build the same type.
    /// </summary>
    public static CalroZo.Sdk.Properties.IProperty ReadProperty(System.IO.BinaryReader reader)
    {
        uint id = reader.ReadPackedPropertyID();
        DdoPropertyTypes type = (DdoPropertyTypes)global::죮.PropertyMasterHolder.줅().GetPropertyDefinition(id).PropertyType;

        switch (type)
        {
            // Position is read past, its flag byte telling which parts follow as the SDK's position
            // property reads them, and returns null without a log line, so ReadProperties simply
            // leaves it out.
            case DdoPropertyTypes.Position:
                byte flags = reader.ReadByte();
                reader.ReadBytes(((flags & 0x41) == 0x01 ? 1 : 0) + ((flags & 0x02) != 0 ? 2 : 0) + ((flags & 0x04) != 0 ? 2 : 0) +
                    ((flags & 0x08) != 0 ? 2 : 0) + ((flags & 0x10) != 0 ? 12 : 0) + ((flags & 0x20) != 0 ? 16 : 0));
                return null;
            case DdoPropertyTypes.Array:
                return new global::줐.DataPropertyArray(reader, id);
            case DdoPropertyTypes.Quaternion:
                return new global::줐.좧(reader, id);
            case DdoPropertyTypes.Enum:
                return new FenraVex.Network.Properties.UInt32Property(reader, id);
            case DdoPropertyTypes.Float:
                return new global::줐.좾(reader, id, false);
            case DdoPropertyTypes.FloatArray:
                return new global::줐.좾(reader, id, true);
            case DdoPropertyTypes.String:
                return new FenraVex.Network.Properties.StringProperty(reader, id);
            case DdoPropertyTypes.UInt32Array:
                return new global::줐.좟(reader, id);
            case DdoPropertyTypes.BitField:
                return new global::줐.DataPropertyBitfield(reader, id);
            case DdoPropertyTypes.Vector3:
                return new FenraVex.Network.Properties.Vector3Property(reader, id);
            case DdoPropertyTypes.Struct:
                return new global::줐.죱(reader, id);
            case DdoPropertyTypes.StructArray:
            case DdoPropertyTypes.Hash:
                return new global::줐.좻(reader, id);
            case DdoPropertyTypes.Int64Array:
                return new global::줐.좞(reader, id);
            case DdoPropertyTypes.Matrix44f:
                return new global::줐.죧(reader, id);
            case DdoPropertyTypes.Map:
                return new global::줐.죿(reader, id);
            case DdoPropertyTypes.Value:
                return new global::줐.좰(reader, id);
            case DdoPropertyTypes.Int64:
                // Int64 is built through a static method rather than a constructor.
                return global::줐.StringInfoStreamReader.줅(reader, id);
            case DdoPropertyTypes.None:
            case DdoPropertyTypes.Iid:
            // Vector2 is suppressed here, while PropertyFactory.Create builds a node for the same
            // type.
            case DdoPropertyTypes.Vector2:
            case DdoPropertyTypes.Quad:
            case DdoPropertyTypes.DataBuffer:
                // Suppressed and unknown types log the id as eight hex digits and return null,
                // which ReadProperties skips.
                Console.WriteLine($"Suppressed Property type specified: {type}, Id 0x{id:X8}");
                return null;
            default:
                Console.WriteLine($"Invalid Property type specified: {type}, Id 0x{id:X8}");
                return null;
        }
    }
}

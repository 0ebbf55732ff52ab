/*
 * Holds three property kinds that the client reads from a binary stream or from a snapshot of
 * process memory: a list of nested properties, an unsigned 32-bit value and a three-float vector.
 * Each class has three fill paths. Init(BinaryReader) reads the property id and then calls
 * ReadValue. Init and Init64 take a memory address, let the base class do its part, then decode
 * the 32-bit or 64-bit layout. The array class builds its children through
 * definitions.CreateInstance and lets each child fill itself by the same path, so nesting
 * recurses.
 */
namespace CalroZo.Sdk.Client;

using System.Buffers;
using System.Numerics;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;
using L = Settings.Language;
using Newtonsoft.Json;

/// <summary>
/// A property whose value is an ordered list of child properties. The list may hold several entries
/// with the same PropertyId, which is why both first-match and all-match lookups are offered.
/// </summary>
internal class GUID2HashProperty : Property, IArrayProperty
{
    private List<IProperty> m_properties = new();

    public GUID2HashProperty()
    {

    }

    public GUID2HashProperty(uint id, byte[] raw, List<IProperty> properties) : base(id, raw)
    {
        // Keeps the caller's list as it is, without copying it, so later changes to that list show
        // up in this property.
        m_properties = properties;
    }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public ulong? OwnerId { get; }

    public override string Type => Lang.PROPERTY_ARRAY;

    [JsonProperty("properties")]
    [JsonConverter(typeof(HexStringConverter))]
    public IReadOnlyList<IProperty> Properties => m_properties.AsReadOnly();

    /// <summary>
    /// Select is deferred, so each read of Value builds fresh strings from the list as it stands at
    /// that moment.
    /// </summary>
    public override object? Value => Properties.Select(i => i.ToString());

    public override string ToString() => L.PROPERTY_FORMAT_ARRAY_ToString.F(PropertyId, PropertyName, Properties?.Count);

    /// <summary>
    /// Null resets the list to empty. A value that is not a List&lt;IProperty&gt; is ignored and
    /// leaves the list unchanged, unlike the scalar classes, which throw.
    /// </summary>
    internal override void SetRawValue(object? value)
    {
        if (value == null)
        {
            m_properties = new List<IProperty>();
            return;
        }
        else if (value is List<IProperty> properties)
        {
            m_properties = properties;
        }
    }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public uint? PropertyCollectionId { get; }

    [JsonIgnore]
    public new string Name => PropertyName;

    /// <summary>
    /// Passes a copy of m_properties to the clone, so adding a child to either object leaves the
    /// other unchanged.
    /// </summary>
    public override IProperty Clone() => new GUID2HashProperty(PropertyId, Raw, new List<IProperty>(m_properties)) { PropertyName = this.PropertyName };

    public override void Init<T>(BinaryReader br, IPropertyDefinitions<T> defs, IPropertyCollection propertyCollection)
    {
        PropertyId = br.ReadUInt32();
        PropertyName = defs.GetSafePropertyName(PropertyId);
        ReadValue(br, defs, propertyCollection);
    }

    /// <summary>
    /// Walks a hash table in memory with 32-bit slots. Each non-zero slot is the head of a chain of
    /// CHASHDATASTRUCT nodes linked by pNext. Each node gives a property id and a data address for
    /// the child's own Init.
    /// </summary>
    public override void Init<T>(nint freeStorage, nuint hashData, IPropertyDefinitions<T> definitions, IPropertyCollection propertyCollection)
    {
        base.Init(freeStorage, hashData, definitions, propertyCollection);
        // Nothing is read when hashData is zero or has its high bit set, and the list keeps
        // whatever it already holds.
        if (hashData == 0 || ((hashData & 0x80000000) != 0)) return;
        var hash = XInterop.FromPointer<OBJETCSTRUCT>(freeStorage, hashData);
        if (hash.dwObjectCount == 0) return;
        var entries = XInterop.FromPointer(freeStorage, hash.pvObjectLists, (uint)hash.dwObjectListSize);
        // The first slot index is the byte distance from pvObjectLists to pvObjectDatas divided by
        // the 4-byte slot size. For example, if pvObjectDatas is 16 bytes past pvObjectLists, the
        // scan starts at slot 4 and runs to dwObjectListSize.
        for (uint i = (hash.pvObjectDatas - hash.pvObjectLists) / 4; i < hash.dwObjectListSize; i++)
        {
            if (entries[i] != 0)
            {
                var csId = entries[i];
                // Follows the chain until pNext is zero, so a chain that loops back on itself
                // would never end.
                while (csId != 0)
                {
                    var pair = XInterop.FromPointer<CHASHDATASTRUCT>(freeStorage, csId);

                    // The id picks the concrete Property subclass. The cast requires that
                    // CreateInstance never returns null for a listed id.
                    var property = (Property)definitions.CreateInstance(pair.dwPropertyId, default)!;
                    property.Init(freeStorage, pair.lpData, definitions, propertyCollection);
                    // Children are appended and never replaced, so calling Init twice on one
                    // instance doubles the list.
                    m_properties.Add(property);
                    csId = pair.pNext;
                }
            }
        }
    }

    /// <summary>
    /// Same walk as Init, but slots are 8 bytes wide and chain nodes use CHASHDATASTRUCT32. The
    /// early return here happens only when hashData is zero.
    /// </summary>
    public override void Init64<T>(nint freeStorage, nuint hashData, IPropertyDefinitions<T> definitions, IPropertyCollection propertyCollection)
    {
        base.Init64(freeStorage, hashData, definitions, propertyCollection);
        if (hashData == 0u)
        {
            return;
        }
        var hash = XInterop.FromPointer<OBJETCSTRUCT32>(freeStorage, hashData);
        if (hash.dwObjectCount == 0u) return;
        var entries = XInterop.FromPointer64(freeStorage, hash.pvObjectLists, hash.dwObjectListSize);
        // The slot offset is divided by 8 here because each entry read by FromPointer64 is 8 bytes
        // wide.
        for (ulong i = (hash.pvObjectDatas - hash.pvObjectLists) / 8; i < hash.dwObjectListSize; i++)
        {
            if (entries[i] != default)
            {
                var csId = entries[i];
                while (csId != 0)
                {
                    var pair = XInterop.FromPointer<CHASHDATASTRUCT32>(freeStorage, csId);

                    var property = (Property)definitions.CreateInstance(pair.dwPropertyId, default)!;
                    property.Init64(freeStorage, pair.lpData, definitions, propertyCollection);
                    m_properties.Add(property);
                    csId = pair.pNext;
                }
            }
        }
    }

    /// <summary>
    /// Reads how many children follow. A non-zero first byte means a packed unsigned count comes
    /// next. A zero byte means the count is the next single byte. For example, bytes 00 03 give
    /// three children, and the value of the non-zero first byte itself is not used.
    /// </summary>
    public override void ReadValue<T>(BinaryReader br, IPropertyDefinitions<T> defs, IPropertyCollection propertyCollection)
    {
        var numProperties = br.ReadByte();
        uint len = 0U;
        if (numProperties != 0U)
        {
            len = br.ReadPackedUInt();
        }
        else
        {
            len = br.ReadByte();
        }

        for (var i = 0; i < len; i++)
        {
            // This id only chooses which class CreateInstance builds. The child's own Init then
            // reads its data from the stream, which continues from here.
            var pId = br.ReadUInt32();
            var property = (Property)defs.CreateInstance(pId, default)!;
            property.Init(br, defs, propertyCollection);
            m_properties.Add(property);
        }
    }

    /// <summary>
    /// Writes nothing, so a saved stream carries no trace of this property or its children.
    /// </summary>
    public override void Save(BinaryWriter bw) { }

    /// <summary>
    /// Returns the first child with a matching id, or null when there is none. The typed getters
    /// below return null when the child is missing or is of a different property type.
    /// </summary>
    public IProperty? GetProperty(uint propertyId) => m_properties.FirstOrDefault(i => i.PropertyId == propertyId);
    public int? GetInt32PropertyValue(uint propertyId) => (GetProperty(propertyId) as IInt32Property)?.Int32Value;
    public IInt32Property? GetInt32Property(uint propertyId) => GetProperty(propertyId) as IInt32Property;
    public uint? GetUInt32PropertyValue(uint propertyId) => (GetProperty(propertyId) as IUInt32Property)?.UInt32Value;
    public long? GetInt64PropertyValue(uint propertyId) => (GetProperty(propertyId) as Int64Property)?.Int64Value;
    public float? GetFloatPropertyValue(uint propertyId) => (GetProperty(propertyId) as IFloatProperty)?.FloatValue;
    public double? GetDoublePropertyValue(uint propertyId) => (GetProperty(propertyId) as IDoubleProperty)?.DoubleValue;
    public byte? GetBytePropertyValue(uint propertyId) => (GetProperty(propertyId) as IByteProperty)?.ByteValue;
    public IStringInfoProperty? GetStringInfoProperty(uint propertyId) => GetProperty(propertyId) as IStringInfoProperty;
    public IStringProperty? GetStringProperty(uint propertyId) => GetProperty(propertyId) as IStringProperty;
    public IBitFieldProperty? GetBitFieldProperty(uint propertyId) => GetProperty(propertyId) as IBitFieldProperty;
    public IPositionProperty? GetPositionProperty(uint propertyId) => GetProperty(propertyId) as IPositionProperty;
    public IVectorProperty? GetVectorProperty(uint propertyId) => GetProperty(propertyId) as IVectorProperty;
    public IUInt32Property? GetPropertyIdProperty(uint propertyId) => GetProperty(propertyId) as IUInt32Property;
    public IEnumProperty? GetEnumProperty(uint propertyId) => GetProperty(propertyId) as IEnumProperty;
    public IInt64Property? GetInt64Property(uint propertyId) => GetProperty(propertyId) as IInt64Property;
    public IArrayProperty? GetArrayProperty(uint propertyId) => GetProperty(propertyId) as IArrayProperty;
    public IReadOnlyList<IProperty> GetProperties(uint propertyId) => m_properties.Where(i => i.PropertyId == propertyId).ToList();
    /// <summary>
    /// Returns every child of type T when no id is given.
    /// </summary>
    public IReadOnlyList<T>? OfType<T>(uint? propertyId = default) => propertyId.HasValue ? m_properties.Where(i => i.PropertyId == propertyId).OfType<T>().ToList() : m_properties.OfType<T>().ToList();
    public T? GetProperty<T>(uint propertyId) where T : IProperty
    {
        return this.m_properties.OfType<T>().FirstOrDefault(i => i.PropertyId == propertyId);
    }
}

/// <summary>
/// A property holding a nullable unsigned 32-bit value. When the value's top bits match a pattern,
/// it can also resolve to the name of another property through the definitions it stored during
/// Init or ReadValue.
/// </summary>
internal class UInt32Property : Property, IUInt32Property
{
    private IDefinitions? definitions;
    private IPropertyCollection? propertyCollection;
    private bool d_parsed = false;
    private string? d_d_;
    private uint? m_value;

    public UInt32Property()
    {

    }
    /// <summary>
    /// A null raw array is read as four zero bytes, so the value starts at 0. A raw array shorter
    /// than four bytes makes BitConverter throw.
    /// </summary>
    public UInt32Property(uint id, byte[]? raw) : base(id, raw)
    {
        this.UInt32Value = BitConverter.ToUInt32(raw ?? new byte[4], 0);
    }

    public override string Type => Lang.PROPERTY_UINT32;

    [JsonProperty("value")]
    [JsonConverter(typeof(HexStringConverter))]
    public uint? UInt32Value { get => m_value; private set => m_value = value; }

    internal override void SetRawValue(object? value)
    {
        if (value == null)
        {
            this.UInt32Value = null;
            return;
        }
        else if (value is uint uintValue)
        {
            this.UInt32Value = uintValue;
        }
        else
        {
            throw new ArgumentException(Lang.PROPERTY_UINT32_SETRAWVALUE);
        }
    }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string? d_
    {
        // Computed once and then cached through d_parsed. If the value changes later through
        // SetRawValue, the cached name is kept. A property that never went through Init or
        // ReadValue has null definitions, so it caches null.
        get
        {
            if (d_parsed) return d_d_;
            if (this.UInt32Value != null)
            {
                // The mask keeps the top 12 bits. For example, 0x70012345 masked gives 0x70000000,
                // so its name is looked up, while 0x60012345 leaves d_d_ null.
                switch (this.UInt32Value & 0xFFF00000)
                {
                    case 0x70000000:
                        this.d_d_ = definitions?.GetPropertyNameWithoutId(this.UInt32Value!.Value, this.propertyCollection!);
                        break;
                }
            }
            this.d_parsed = true;
            return this.d_d_;
        }
    }

    public override object? Value => this.UInt32Value;

    /// <summary>
    /// Copies the cached name state along with the value, so the clone does not repeat the lookup.
    /// </summary>
    public override IProperty Clone()
    {
        var prop = new UInt32Property(this.PropertyId, this.Raw)
        {
            PropertyName = this.PropertyName,
            UInt32Value = this.UInt32Value,
            propertyCollection = this.propertyCollection,
            definitions = this.definitions,

            d_parsed = this.d_parsed,
            d_d_ = this.d_d_,
        };
        return prop;

    }

    public override string ToString() => Lang.PROPERTY_FORMAT_ToString_UINT32.F(this.PropertyId, PropertyName, Value);

    public override void Init<T>(BinaryReader br, IPropertyDefinitions<T> defs, IPropertyCollection propertyCollection)
    {
        definitions = defs;
        this.propertyCollection = propertyCollection;

        base.PropertyId = br.ReadUInt32();
        base.PropertyName = defs.GetSafePropertyName(base.PropertyId);
        ReadValue(br, defs, propertyCollection);
    }

    public override void Init<T>(nint freeStorage, nuint hashData, IPropertyDefinitions<T> definitions, IPropertyCollection propertyCollection)
    {
        this.definitions = definitions;
        this.propertyCollection = propertyCollection;

        base.Init(freeStorage, hashData, definitions, propertyCollection);
        // In memory the value sits in the hashData argument itself, not at that address. Only the
        // low 32 bits are kept.
        this.UInt32Value = (uint)hashData;
    }

    public override void Init64<T>(nint freeStorage, nuint hashData, IPropertyDefinitions<T> definitions, IPropertyCollection propertyCollection)
    {
        this.definitions = definitions;
        this.propertyCollection = propertyCollection;

        base.Init64(freeStorage, hashData, definitions, propertyCollection);

        this.UInt32Value = (uint)hashData;
    }

    public override void ReadValue<T>(BinaryReader br, IPropertyDefinitions<T> defs, IPropertyCollection propertyCollection)
    {
        this.definitions = defs;
        this.propertyCollection = propertyCollection;
        UInt32Value = br.ReadUInt32();
    }

    /// <summary>
    /// Writes the id and then the value, with a null value written as 0.
    /// </summary>
    public override void Save(BinaryWriter bw)
    {
        bw.Write(this.PropertyId);
        bw.Write(UInt32Value ?? 0U);
    }
}

/// <summary>
/// A property holding a nullable three-float vector. In JSON it is exposed only as a formatted
/// string.
/// </summary>
internal class VectorProperty : Property, IVectorProperty
{
    private Vector3? m_vector;

    public VectorProperty()
    {

    }
    /// <summary>
    /// The raw bytes go only to the base class. VectorValue stays null until SetRawValue, Init,
    /// Init64 or ReadValue sets it.
    /// </summary>
    public VectorProperty(uint id, byte[]? raw) : base(id, raw)
    {

    }
    public VectorProperty(uint id, Vector3 vector) : base(id, GetBytes(vector))
    {
        this.VectorValue = vector;
    }

    public override string Type => Lang.PROPERTY_VECTOR;

    /// <summary>
    /// Produces 12 bytes in X, Y, Z order, each float in BitConverter's native byte order.
    /// </summary>
    private static byte[] GetBytes(Vector3 vector)
    {
        return BitConverter.GetBytes(vector.X)
            .Concat(BitConverter.GetBytes(vector.Y))
            .Concat(BitConverter.GetBytes(vector.Z))
            .ToArray();
    }

    [JsonIgnore]
    public Vector3? VectorValue { get => this.m_vector; private set => this.m_vector = value; }

    [JsonProperty("vector")]
    public string? e_
    {
        get
        {
            return this.VectorValue == null ? null : Lang.PROPERTY_VECTOR_FORMAT.F(
                    VectorValue.Value.X,
                    VectorValue.Value.Y,
                    VectorValue.Value.Z);
        }
    }

    public override object? Value => "{0};{1};{2}".F(
        this.VectorValue?.X,
        this.VectorValue?.Y,
        this.VectorValue?.Z);

    public override string ToString() => Lang.PROPERTY_FORMAT_VECTOR_ToString.F(this.PropertyId, this.PropertyName, this.VectorValue?.X, this.VectorValue?.Y, this.VectorValue?.Z);

    internal override void SetRawValue(object? value)
    {
        if (value == null)
        {
            this.VectorValue = null;
            return;
        }
        else if (value is Vector3 vector)
        {
            this.VectorValue = vector;
        }
        else
        {
            throw new ArgumentException(Lang.PROPERTY_VECTOR_SETRAWVALUE);
        }
    }

    public override IProperty Clone() => new VectorProperty(this.PropertyId, this.Raw) { PropertyName = this.PropertyName, VectorValue = this.VectorValue };


    public override void Init<T>(BinaryReader br, IPropertyDefinitions<T> defs, IPropertyCollection propertyCollection)
    {
        this.PropertyId = br.ReadUInt32();
        base.PropertyName = defs.GetSafePropertyName(base.PropertyId);
        ReadValue(br, defs, propertyCollection);
    }

    /// <summary>
    /// Reads three consecutive floats that start 8 bytes past hashData in the 32-bit layout.
    /// </summary>
    public override void Init<T>(nint freeStorage, nuint hashData, IPropertyDefinitions<T> definitions, IPropertyCollection propertyCollection)
    {
        base.Init(freeStorage, hashData, definitions, propertyCollection);
        var x = XInterop.FromPointer<float>(freeStorage, hashData + 8);
        var y = XInterop.FromPointer<float>(freeStorage, hashData + 12);
        var z = XInterop.FromPointer<float>(freeStorage, hashData + 16);
        this.VectorValue = new(x, y, z);
    }

    /// <summary>
    /// The same three floats start 16 bytes past hashData in the 64-bit layout.
    /// </summary>
    public override void Init64<T>(nint freeStorage, nuint hashData, IPropertyDefinitions<T> definitions, IPropertyCollection propertyCollection)
    {
        base.Init64(freeStorage, hashData, definitions, propertyCollection);
        var x = XInterop.FromPointer<float>(freeStorage, hashData + 16);
        var y = XInterop.FromPointer<float>(freeStorage, hashData + 20);
        var z = XInterop.FromPointer<float>(freeStorage, hashData + 24);
        this.VectorValue = new(x, y, z);
    }

    /// <summary>
    /// Unlike UInt32Property, this method keeps neither the definitions nor the collection, because
    /// the vector needs no later lookup.
    /// </summary>
    public override void ReadValue<T>(BinaryReader br, IPropertyDefinitions<T> defs, IPropertyCollection propertyCollection)
    {
        this.VectorValue = br.ReadVector();
    }
}

/*
 * Defines the 32-bit unsigned and array property types. A UInt32Property takes its value from a
 * packed enum mapper in a stream or from a NativePropertyKey's Id, and can report the enum name
 * bound to its id. An ArrayProperty reads a packed count, then parses that many members through
 * PropertyFactory.Parse. Its typed getters all go through GetProperty, so when ids repeat only the
 * first match is returned, and the others are reachable only through OfType.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FenraVex.Network.Native;
using FenraVex.Common.Extensions;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;

namespace FenraVex.Network.Properties;

internal class UInt32Property : IUInt32Property, IEnumProperty, IKeyedProperty, INetworkProperty
{
    [Obsolete("Only exists for generic creation, should not be used in code.", true)]
    public UInt32Property()
    {
    }

    /// <summary>
    /// The value comes from ReadPackedEnumMapper rather than a fixed four-byte read.
    /// </summary>
    public UInt32Property(BinaryReader prop, uint propId)
    {
        this.PropertyId = propId;

        var id = prop.ReadPackedEnumMapper();
        this.UInt32Value = id;
    }

    /// <summary>
    /// Only the key's Id is kept. Clone builds its copy through this constructor.
    /// </summary>
    public UInt32Property(uint propId, NativePropertyKey packedKey)
    {
        this.PropertyId = propId;
        this.UInt32Value = packedKey.Id;
    }

    public uint? UInt32Value { get; set; }

    public uint PropertyId { get; set; }

    public string PropertyName => global::죮.PropertyMasterHolder.줅(this.PropertyId);
    /// <summary>
    /// Yields 0 when no value is set, so an unset value and a stored zero look the same here.
    /// </summary>
    public uint RawUInt32 => this.UInt32Value.GetValueOrDefault();

    public byte[] Raw => this.UInt32Value == null ? Array.Empty<byte>() : BitConverter.GetBytes(this.UInt32Value!.Value);

    public object Value => this.UInt32Value!;

    public string Type => "UintProp";

    /// <summary>The enum type the property master binds to this id, or null.</summary>
    public string EnumType => global::죮.PropertyMasterHolder.줅()?.GetEnumType(this.PropertyId)?.Name;

    /// <summary>
    /// Null when no enum type is bound to PropertyId or no value is set. Otherwise Enum.GetName is
    /// applied to the converted value, which is also null when no named member matches, e.g. a
    /// value of 7 in an enum that only names 0 to 3.
    /// </summary>
    public string EnumString
    {
        get
        {
            var type = global::죮.PropertyMasterHolder.줅()?.GetEnumType(this.PropertyId);
            return type == null || this.UInt32Value == null ? null : Enum.GetName(type, Enum.ToObject(type, this.UInt32Value.Value));
        }
    }

    /// <summary>
    /// Wraps the current value in a new NativePropertyKey so the key constructor can be reused. An
    /// unset value becomes 0 in the copy, not null.
    /// </summary>
    public IProperty Clone()
    {
        var key = new NativePropertyKey();
        key.Id = this.UInt32Value.GetValueOrDefault();
        return new UInt32Property(this.PropertyId, key);
    }

    public override string ToString()
        =>
            $"0x{this.PropertyId:X8} - {this.PropertyName} (UInt): 0x{this.UInt32Value:X8}";

    public void SetKey(NativePropertyKey key)
    {
        this.UInt32Value = key.Id;
    }
}

internal class ArrayProperty : IArrayProperty, INetworkProperty
{
    public ArrayProperty(uint propId, IReadOnlyList<IProperty> props)
    {
        this.PropertyId = propId;
        this.Properties = props;
    }

    /// <summary>
    /// Reads a packed entry count, then parses that many members from the same reader. Members for
    /// which Parse returns null are dropped, so Properties can be shorter than the count: a count
    /// of 3 with one null result leaves 2 entries.
    /// </summary>
    public ArrayProperty(BinaryReader prop, uint propId)
    {
        this.PropertyId = propId;

        var numEntries = prop.ReadPackedInt();

        var parsed = new List<IProperty>(numEntries);

        for (var i = 0; i < numEntries; i++)
        {
            var member = PropertyFactory.Parse(prop);
            if (member != null) parsed.Add(member);
        }

        this.Properties = parsed;
    }

    public uint PropertyId { get; set; }

    public IReadOnlyList<IProperty> Properties { get; set; }

    public string PropertyName => global::죮.PropertyMasterHolder.줅(this.PropertyId);
    public byte[] Raw => Array.Empty<byte>();

    public uint RawUInt32 => 0;

    public object Value => this.Properties;

    public string Type => "StructProp";

    public uint? PropertyCollectionId { get; set; }

    public string Name => this.PropertyName;

    public ulong? OwnerId { get; set; }

    /// <summary>
    /// Puts the header on the first line and one line per member below it. The final Replace
    /// indents every line after the first by two spaces, including lines inside a member's own
    /// multi-line text.
    /// </summary>
    public override string ToString()
    {
        var total = $"0x{this.PropertyId:X8} - {this.PropertyName} : {this.Properties.Count} entries";

        if (this.Properties.Count < 1) return total;

        total += "\n" + string.Join(
            "\n", this.Properties
                .Select(x => $"0x{x.PropertyId:X8} - {x.PropertyName} : {x}"));

        return total.Replace("\n", "\n  ");
    }

    /// <summary>
    /// The copy shares the same member list; members are not cloned.
    /// </summary>
    public IProperty Clone() => new ArrayProperty(this.PropertyId, this.Properties);

    public IArrayProperty? GetArrayProperty(uint id) => this.GetProperty(id) as IArrayProperty;

    public IBitFieldProperty? GetBitFieldProperty(uint id) => this.GetProperty(id) as IBitFieldProperty;

    public byte? GetBytePropertyValue(uint id) => (this.GetProperty(id) as IByteProperty)?.ByteValue;

    public double? GetDoublePropertyValue(uint id) => (this.GetProperty(id) as IDoubleProperty)?.DoubleValue;

    public IEnumProperty? GetEnumProperty(uint id) => this.GetProperty(id) as IEnumProperty;

    public float? GetFloatPropertyValue(uint id) => (this.GetProperty(id) as IFloatProperty)?.FloatValue;

    public IInt32Property? GetInt32Property(uint id) => this.GetProperty(id) as IInt32Property;

    public int? GetInt32PropertyValue(uint id) => (this.GetProperty(id) as IInt32Property)?.Int32Value;

    public long? GetInt64PropertyValue(uint id) => (this.GetProperty(id) as IInt64Property)?.Int64Value;

    public IPositionProperty? GetPositionProperty(uint id) => this.GetProperty(id) as IPositionProperty;

    /// <summary>
    /// Linear search that returns the first member with a matching id, or null. Every typed getter
    /// in this class is built on it.
    /// </summary>
    public IProperty? GetProperty(uint id) => this.Properties.FirstOrDefault(x => x.PropertyId == id);

    /// <summary>
    /// Casts without a type check, so a member of another type throws InvalidCastException. A
    /// missing id gives null when T is a reference type.
    /// </summary>
    public T GetProperty<T>(uint id) where T : IProperty => (T)this.GetProperty(id)!;

    public IUInt32Property? GetPropertyIdProperty(uint id) => this.GetProperty(id) as IUInt32Property;

    public IStringInfoProperty? GetStringInfoProperty(uint id) => this.GetProperty(id) as IStringInfoProperty;

    public IStringProperty? GetStringProperty(uint id) => this.GetProperty(id) as IStringProperty;

    /// <summary>
    /// A plain IUInt32Property is accepted first, and an IEnumProperty member is read through an
    /// IUInt32Property cast. Returns null when the id is missing.
    /// </summary>
    public uint? GetUInt32PropertyValue(uint id)
    {
        var prop = this.GetProperty(id);
        uint? value = null;

        if (prop is IUInt32Property uintProp)
            value = uintProp.UInt32Value;
        else if (prop is IEnumProperty enumProp)
            value = ((IUInt32Property)enumProp).UInt32Value;

        return value;
    }

    public IInt64Property? GetInt64Property(uint id) => this.GetProperty(id) as IInt64Property;

    public IVectorProperty? GetVectorProperty(uint id) => this.GetProperty(id) as IVectorProperty;

    /// <summary>
    /// With no id, returns every member assignable to T. With an id, returns only the matching
    /// members of that type. Either way the result is a new list.
    /// </summary>
    public IReadOnlyList<T> OfType<T>(uint? id = default)
    {
        if (!id.HasValue) return this.Properties.OfType<T>().ToList();

        return this.Properties.Where(x => x.PropertyId == id.Value).OfType<T>().ToList();
    }
}

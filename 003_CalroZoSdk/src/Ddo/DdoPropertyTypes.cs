/*
 * Numbers the kinds of property value and uses two attributes on each mapped member to pair that
 * kind with a mapper type and a property interface. Several names share one value, and converting
 * a number back to a name, as Enum.ToString does, may return any of them. Each alias carries the
 * same mapper and interface as the other name with its value, so a lookup by the returned name
 * gives the same pair whichever alias comes back. A new alias must copy its partner's attributes
 * to keep that true.
 */
using System;
using System.Runtime.CompilerServices;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo;

/// <summary>
/// Types of properties in DDO.
/// </summary>
public enum DdoPropertyTypes : uint
{
    /// <summary>
    /// Unknown data type.
    /// </summary>
    Unknown,

    /// <summary>
    /// None shares zero with Unknown, and neither has attributes, so looking up the default value
    /// finds no mapper or interface.
    /// </summary>
    None = Unknown,

    /// <summary>
    /// Boolean and Byte are both 1 and carry the same attributes, so either name may come back when
    /// 1 is turned into text.
    /// </summary>
    [GameEnumStringMapper(typeof(PropertyTypeMappers.ByteMapper))]
    [PropertyInterface(typeof(IByteProperty))]
    Boolean = 1,

    [GameEnumStringMapper(typeof(PropertyTypeMappers.ByteMapper))]
    [PropertyInterface(typeof(IByteProperty))]
    Byte = 1,

    [GameEnumStringMapper(typeof(PropertyTypeMappers.Int32Mapper))]
    [PropertyInterface(typeof(IInt32Property))]
    Integer = 2,

    [GameEnumStringMapper(typeof(PropertyTypeMappers.FloatMapper))]
    [PropertyInterface(typeof(IFloatProperty))]
    Float = 3,

    [GameEnumStringMapper(typeof(PropertyTypeMappers.VectorMapper))]
    [PropertyInterface(typeof(IVectorProperty))]
    Vector = 4,

    [GameEnumStringMapper(typeof(PropertyTypeMappers.VectorMapper))]
    [PropertyInterface(typeof(IVectorProperty))]
    Vector3 = Vector,

    /// <summary>
    /// Color has its own mapper but is held in an unsigned 32-bit property, the same interface
    /// PropertyID uses.
    /// </summary>
    [GameEnumStringMapper(typeof(PropertyTypeMappers.ColorMapper))]
    [PropertyInterface(typeof(IUInt32Property))]
    Color = 5,

    [GameEnumStringMapper(typeof(PropertyTypeMappers.StringMapper))]
    [PropertyInterface(typeof(IStringProperty))]
    String = 6,

    [GameEnumStringMapper(typeof(PropertyTypeMappers.StringInfoMapper))]
    [PropertyInterface(typeof(IStringInfoProperty))]
    StringInfo = 7,

    [GameEnumStringMapper(typeof(PropertyEnumMappers.EnumMapper))]
    [PropertyInterface(typeof(IEnumProperty))]
    EnumMapper = 8,

    [GameEnumStringMapper(typeof(PropertyEnumMappers.EnumMapper))]
    [PropertyInterface(typeof(IEnumProperty))]
    Enum = EnumMapper,

    /// <summary>
    /// DataFile and StringToken use the Int32 mapper and IInt32Property, just as Integer does.
    /// </summary>
    [GameEnumStringMapper(typeof(PropertyTypeMappers.Int32Mapper))]
    [PropertyInterface(typeof(IInt32Property))]
    DataFile = 9,

    [GameEnumStringMapper(typeof(PropertyTypeMappers.WaveformMapper))]
    [PropertyInterface(typeof(IWaveFormProperty))]
    Waveform = 10,

    /// <summary>
    /// InstanceID, its alias Iid and Int64 all pair the Int64 mapper with IInt64Property.
    /// </summary>
    [GameEnumStringMapper(typeof(PropertyTypeMappers.Int64Mapper))]
    [PropertyInterface(typeof(IInt64Property))]
    InstanceID = 11,

    [GameEnumStringMapper(typeof(PropertyTypeMappers.Int64Mapper))]
    [PropertyInterface(typeof(IInt64Property))]
    Iid = InstanceID,

    [GameEnumStringMapper(typeof(PropertyTypeMappers.PositionMapper))]
    [PropertyInterface(typeof(IPositionProperty))]
    Position = 12,

    [GameEnumStringMapper(typeof(PropertyTypeMappers.TimeMapper))]
    [PropertyInterface(typeof(IDoubleProperty))]
    TimeType = 13,

    /// <summary>
    /// TimeStamp repeats the literal 13 rather than naming TimeType; either way the two are one
    /// value with the same attributes.
    /// </summary>
    [GameEnumStringMapper(typeof(PropertyTypeMappers.TimeMapper))]
    [PropertyInterface(typeof(IDoubleProperty))]
    TimeStamp = 13,

    [GameEnumStringMapper(typeof(PropertyTypeMappers.Bitfield32Mapper))]
    [PropertyInterface(typeof(IBitFieldProperty))]
    Bitfield32 = 14,

    [GameEnumStringMapper(typeof(PropertyTypeMappers.Bitfield32Mapper))]
    [PropertyInterface(typeof(IBitFieldProperty))]
    BitField = Bitfield32,

    /// <summary>
    /// Bitfield64 shares IBitFieldProperty with Bitfield32 and ArbitraryBitfield but has its own
    /// mapper, so the interface alone does not show which one a value uses.
    /// </summary>
    [GameEnumStringMapper(typeof(PropertyTypeMappers.Bitfield64Mapper))]
    [PropertyInterface(typeof(IBitFieldProperty))]
    Bitfield64 = 15,

    [GameEnumStringMapper(typeof(PropertyTypeMappers.ArrayMapper))]
    [PropertyInterface(typeof(IArrayProperty))]
    Array = 16,

    [GameEnumStringMapper(typeof(PropertyTypeMappers.StructMapper))]
    [PropertyInterface(typeof(IArrayProperty))]
    Struct = 17,

    [GameEnumStringMapper(typeof(PropertyTypeMappers.Int32Mapper))]
    [PropertyInterface(typeof(IInt32Property))]
    StringToken = 18,

    [GameEnumStringMapper(typeof(PropertyTypeMappers.PropertyIdMapper))]
    [PropertyInterface(typeof(IUInt32Property))]
    PropertyID = 19,

    [GameEnumStringMapper(typeof(PropertyTypeMappers.Int64Mapper))]
    [PropertyInterface(typeof(IInt64Property))]
    Int64 = 20,

    [GameEnumStringMapper(typeof(PropertyTypeMappers.ByteMapper))]
    [PropertyInterface(typeof(IByteProperty))]
    TriState = 21,

    [GameEnumStringMapper(typeof(PropertyTypeMappers.ArbitraryBitfieldMapper))]
    [PropertyInterface(typeof(IBitFieldProperty))]
    ArbitraryBitfield = 22,

    // Kinds the host's client-memory property reader names that no mapper here reads.
    Quaternion,
    /// <summary>
    /// From Quaternion on, values come by implicit increment: Quaternion is 23, FloatArray 24, and
    /// so on up to DataBuffer at 34. Adding a member before them shifts every later value.
    /// </summary>
    FloatArray,
    UInt32Array,
    StructArray,
    Hash,
    Vector2,
    Int64Array,
    Matrix44f,
    Map,
    Value,
    Quad,
    DataBuffer
}

/*
 * The concrete property classes the property service creates by data type (the obfuscated names
 * are the ones the readers and Keys.cs use; PropertyTypeMappers names them for DdoPropertyTypes).
 * In the archive a property reads as its id (the 콍 entry point) and then its value: numbers in
 * little-endian, strings as a packed length and UTF-16 text, a string info as a literal flag and
 * then either its text or its string key and table, a vector as three floats.
 */
using System.Numerics;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;
using Newtonsoft.Json;

namespace 콧
{
    /// <summary>A property holding one value read from the stream.</summary>
    internal abstract class ValueProperty<TValue> : global::콍.켳
    {
        protected TValue value;
        protected bool hasValue;

        public override object Value => hasValue ? value : null;

        public override string Type => GetType().Name;

        internal override void 콍(object newValue)
        {
            hasValue = newValue != null;
            value = hasValue ? (TValue)Convert.ChangeType(newValue, typeof(TValue)) : default;
        }

        public override void 콍<T>(BinaryReader reader, DatPropertyMaster<T> master, IPropertyCollection collection)
        {
            PropertyId = reader.ReadUInt32();
            PropertyName = master.GetSafePropertyName(PropertyId);
            콧(reader, master, collection);
        }

        public override void 콧<T>(BinaryReader reader, DatPropertyMaster<T> master, IPropertyCollection collection)
        {
            value = ReadFrom(reader);
            hasValue = true;
        }

        protected abstract TValue ReadFrom(BinaryReader reader);

        public override IProperty Clone() => (IProperty)MemberwiseClone();

        public override string ToString() => $"[{PropertyId:X8}] {PropertyName}: {Value}";
    }

    internal class 켮 : ValueProperty<byte>, IByteProperty
    {
        [JsonProperty("value")] public byte ByteValue => value;
        protected override byte ReadFrom(BinaryReader reader) => reader.ReadByte();
    }

    internal class 콪 : ValueProperty<int>, IInt32Property
    {
        [JsonProperty("value")] public int? Int32Value => hasValue ? value : null;
        public string ReferencedObject => null;
        protected override int ReadFrom(BinaryReader reader) => reader.ReadInt32();
    }

    internal class 켓 : ValueProperty<uint>, IUInt32Property
    {
        [JsonProperty("value")] public uint? UInt32Value => hasValue ? value : null;
        protected override uint ReadFrom(BinaryReader reader) => reader.ReadUInt32();
    }

    internal class 콄 : ValueProperty<long>, IInt64Property
    {
        [JsonProperty("value")] public long? Int64Value => hasValue ? value : null;
        protected override long ReadFrom(BinaryReader reader) => reader.ReadInt64();
    }

    internal class 콞 : ValueProperty<float>, IFloatProperty
    {
        [JsonProperty("value")] public float? FloatValue => hasValue ? value : null;
        protected override float ReadFrom(BinaryReader reader) => reader.ReadSingle();
    }

    internal class 콱 : ValueProperty<double>, IDoubleProperty
    {
        [JsonProperty("value")] public double? DoubleValue => hasValue ? value : null;
        protected override double ReadFrom(BinaryReader reader) => reader.ReadDouble();
    }

    internal class 켳 : ValueProperty<string>, IStringProperty
    {
        [JsonProperty("value")] public string StringValue => value;
        protected override string ReadFrom(BinaryReader reader) => reader.ReadUnicodeString();
    }

    internal class 켆 : ValueProperty<Vector3>, IVectorProperty
    {
        [JsonProperty("value")] public Vector3? VectorValue => hasValue ? value : null;
        internal override void 콍(object newValue)
        {
            hasValue = newValue != null;
            value = hasValue ? (Vector3)newValue : default;
        }
        protected override Vector3 ReadFrom(BinaryReader reader) => reader.ReadVector();
    }

    /// <summary>A 64-bit bit field.</summary>
    internal class 콾 : 콄
    {
    }

    /// <summary>Arrays of data ids and of instance ids.</summary>
    internal class 콒 : KeyValuePairProperty
    {
    }

    internal class 켗 : KeyValuePairProperty
    {
    }

    internal class 콜 : PositionProperty
    {
    }

    internal class 콯 : CalroZo.Sdk.Internal.WaveFormProperty
    {
    }

    /// <summary>A bit field read outside a collection, by the property service.</summary>
    internal class 켪 : BitFieldProperty
    {
        public void 콍(BinaryReader reader, IPropertyMaster master) => 콍((object)reader.ReadUInt32());
    }

    /// <summary>A string reference: literal text, or a key into a string table.</summary>
    internal class 콭 : global::콍.켳, IStringInfoProperty
    {
        public bool HasDevStrings => false;
        public byte Insertion => 0;
        public bool IsLiteral { get; private set; }
        public uint? Key { get; private set; }
        public byte NumInsertions => 0;
        public uint? Table { get; private set; }
        public string Text { get; private set; }

        public override object Value => IsLiteral ? Text : $"Table(0x{Table:x8}) | Key(0x{Key:x8})";

        public override string Type => "StringInfo";

        public string GetText(IPropertyMaster propertyMaster, uint? weenieId, IPropertyCollection propertyCollection)
        {
            if (IsLiteral || Text != null || Key == null || Table == null)
                return Text;
            return Text = propertyMaster?.GetString(Key.Value, Table.Value);
        }

        internal override void 콍(object newValue)
        {
            IsLiteral = true;
            Text = newValue as string;
        }

        public void 콍(BinaryReader reader, IPropertyMaster master)
        {
            IsLiteral = reader.ReadBoolean();
            if (IsLiteral)
            {
                Text = reader.ReadUnicodeString();
                return;
            }

            Key = reader.ReadUInt32();
            Table = reader.ReadUInt32();
            Text = master?.GetString(Key.Value, Table.Value);
        }

        public override void 콍<T>(BinaryReader reader, DatPropertyMaster<T> master, IPropertyCollection collection)
        {
            PropertyId = reader.ReadUInt32();
            PropertyName = master.GetSafePropertyName(PropertyId);
            콧(reader, master, collection);
        }

        public override void 콧<T>(BinaryReader reader, DatPropertyMaster<T> master, IPropertyCollection collection) => 콍(reader, master);

        public override IProperty Clone() => (IProperty)MemberwiseClone();

        public override string ToString() => $"[{PropertyId:X8}] {PropertyName}: {Value}";
    }
}

namespace 켌
{
    /// <summary>A value of an enumeration named by the property's definition.</summary>
    internal class 켔 : 콧.켓, IEnumProperty
    {
        private IPropertyMaster master;

        public string EnumType => master?.GetEnumType(PropertyId)?.Name;

        public string EnumString
        {
            get
            {
                Type type = master?.GetEnumType(PropertyId);
                return type == null || UInt32Value == null ? null : Enum.GetName(type, Convert.ChangeType(UInt32Value.Value, Enum.GetUnderlyingType(type)));
            }
        }

        public override void 콧<T>(BinaryReader reader, 콧.DatPropertyMaster<T> propertyMaster, IPropertyCollection collection)
        {
            master = propertyMaster;
            base.콧(reader, propertyMaster, collection);
        }
    }
}

namespace CalroZo.Sdk.Ddo
{
    /// <summary>The property classes bound to each DdoPropertyTypes value.</summary>
    internal static class PropertyTypeMappers
    {
        internal class ByteMapper : 콧.켮 { }
        internal class Int32Mapper : 콧.콪 { }
        internal class FloatMapper : 콧.콞 { }
        internal class VectorMapper : 콧.켆 { }
        internal class ColorMapper : 콧.켓 { }
        internal class StringMapper : 콧.켳 { }
        internal class StringInfoMapper : 콧.콭 { }
        internal class WaveformMapper : 콧.콯 { }
        internal class Int64Mapper : 콧.콄 { }
        internal class PositionMapper : 콧.콜 { }
        internal class TimeMapper : 콧.콱 { }
        internal class Bitfield32Mapper : 콧.BitFieldProperty { }
        internal class Bitfield64Mapper : 콧.콾 { }
        internal class ArrayMapper : 콧.콒 { }
        internal class StructMapper : 콧.KeyValuePairProperty { }
        internal class PropertyIdMapper : 콧.PropertyIdProperty { }
        internal class ArbitraryBitfieldMapper : 콧.콾 { }
    }

    internal static class PropertyEnumMappers
    {
        internal class EnumMapper : 켌.켔 { }
    }
}

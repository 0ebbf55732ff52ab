/*
 * The live handlers PropertyFactory.Create makes for the property kinds that have no reader of their
 * own: values kept in the 8-byte slot itself (enum, float, 64-bit value), runs of numbers at the
 * value's data 16 bytes into the block the slot points to (quaternion, vector2, 4x4 matrix), and
 * counted arrays whose header (laid out as NativeArrayHeader) sits there (uint32 and int64 arrays).
 */
using System;
using System.Runtime.InteropServices;
using CalroZo.Sdk.Properties;
using FenraVex.Ddo.Interop;
using FenraVex.Network.Memory;
using FenraVex.Network.Native;

namespace 줐
{
    internal unsafe class 좡<T> : DataPropertyValueHandler<T> where T : IProperty, 죮.죫, 죮.중, new()
    {
        public 좡(죭.죵* property, 죭.죞* coreProperty) : base(property, coreProperty)
        {
        }
    }

    /// <summary>An enum property: the slot's 32-bit value is the enum value.</summary>
    internal class 줇 : FenraVex.Network.Properties.UInt32Property, 죮.죫, 죮.중
    {
        public 줇() : base(0u, default(NativePropertyKey))
        {
        }

        void 죮.죫.줅(죭.죞 value) => SetKey(new NativePropertyKey { Id = (uint)value.dtg });
    }
}

namespace 죮
{
    /// <summary>A float kept in the slot's low 32 bits.</summary>
    internal class FloatValueProperty : IFloatProperty, 죫, 중
    {
        public float? FloatValue { get; set; }

        public uint PropertyId { get; set; }

        public string PropertyName => PropertyMasterHolder.줅(PropertyId);

        public byte[] Raw => FloatValue == null ? Array.Empty<byte>() : BitConverter.GetBytes(FloatValue.Value);

        public uint RawUInt32 => FloatValue == null ? 0u : BitConverter.SingleToUInt32Bits(FloatValue.Value);

        public object Value => FloatValue;

        public string Type => "Float";

        public IProperty Clone() => new FloatValueProperty { PropertyId = PropertyId, FloatValue = FloatValue };

        void 죫.줅(global::죭.죞 value) => FloatValue = BitConverter.Int32BitsToSingle(value.dtg);

        public override string ToString() => $"0x{PropertyId:X8} - {PropertyName} : {FloatValue}";
    }

    /// <summary>A 64-bit value kept in the slot.</summary>
    internal class Int64ValueProperty : IInt64Property, 죫, 중, 좰
    {
        public long? Int64Value { get; set; }

        public uint PropertyId { get; set; }

        public string PropertyName => PropertyMasterHolder.줅(PropertyId);

        public byte[] Raw => Int64Value == null ? Array.Empty<byte>() : BitConverter.GetBytes(Int64Value.Value);

        public uint RawUInt32 => (uint)Int64Value.GetValueOrDefault();

        public object Value => Int64Value;

        public string Type => "Value";

        public IProperty Clone() => new Int64ValueProperty { PropertyId = PropertyId, Int64Value = Int64Value };

        void 죫.줅(global::죭.죞 value) => Int64Value = value.dth;

        public override string ToString() => $"0x{PropertyId:X8} - {PropertyName} : {Int64Value}";
    }

    /// <summary>A run of numbers read from client memory.</summary>
    internal class NativeValuesProperty<T> : IProperty where T : unmanaged
    {
        public T[] Values { get; set; } = Array.Empty<T>();

        public uint PropertyId { get; set; }

        public string PropertyName => PropertyMasterHolder.줅(PropertyId);

        public byte[] Raw => MemoryMarshal.AsBytes(Values.AsSpan()).ToArray();

        public uint RawUInt32 => 0;

        public object Value => Values;

        public string Type { get; set; }

        public IProperty Clone() => new NativeValuesProperty<T> { PropertyId = PropertyId, Type = Type, Values = (T[])Values.Clone() };

        public override string ToString() => $"0x{PropertyId:X8} - {PropertyName} : {string.Join(", ", Values)}";
    }

    /// <summary>
    /// Copies count values from the value's data, or with count -1 the entries of the array whose
    /// header is there. A failed read, or a count below zero or above 65536, keeps the last values.
    /// </summary>
    internal abstract unsafe class NativeValuesHandler<T> : global::줐.PropertyHandler<NativeValuesProperty<T>> where T : unmanaged
    {
        private const int MaxEntries = 65536;

        private readonly int count;

        protected NativeValuesHandler(global::죭.죵* property, global::죭.죞* coreProperty, string type, int count)
            : base(property, coreProperty)
        {
            this.count = count;
            this.줐().Type = type;
        }

        protected override void 줅()
        {
            T* source;
            int length;
            if (count >= 0)
            {
                if (!this.줅(16L, (long)count * sizeof(T), out var data))
                    return;
                source = (T*)data;
                length = count;
            }
            else
            {
                if (!this.줅<NativeArrayHeader>(out var array, out _) || array.Count < 0 || array.Count > MaxEntries
                    || (array.Count > 0 && !MemoryProbe.IsReadable((nint)array.Data, (long)array.Count * sizeof(T))))
                    return;
                source = (T*)array.Data;
                length = array.Count;
            }

            var values = new T[length];
            for (int i = 0; i < length; i++)
                values[i] = source[i];
            this.줐().Values = values;
        }
    }

    internal unsafe class 죿 : NativeValuesHandler<float>
    {
        public 죿(global::죭.죵* property, global::죭.죞* coreProperty) : base(property, coreProperty, "Quaternion", 4) { }
    }

    internal unsafe class 죎 : NativeValuesHandler<float>
    {
        public 죎(global::죭.죵* property, global::죭.죞* coreProperty) : base(property, coreProperty, "Vector2", 2) { }
    }

    internal unsafe class 죄 : NativeValuesHandler<float>
    {
        public 죄(global::죭.죵* property, global::죭.죞* coreProperty) : base(property, coreProperty, "Matrix44f", 16) { }
    }

    internal unsafe class 죯 : NativeValuesHandler<long>
    {
        public 죯(global::죭.죵* property, global::죭.죞* coreProperty) : base(property, coreProperty, "Int64Array", -1) { }
    }

    internal unsafe class UInt32ArrayHandler : NativeValuesHandler<uint>
    {
        public UInt32ArrayHandler(global::죭.죵* property, global::죭.죞* coreProperty) : base(property, coreProperty, "UInt32Array", -1) { }
    }

    internal unsafe class 좤 : global::줐.DataPropertyValueHandler<Int64ValueProperty>
    {
        public 좤(global::죭.죵* property, global::죭.죞* coreProperty) : base(property, coreProperty) { }
    }
}

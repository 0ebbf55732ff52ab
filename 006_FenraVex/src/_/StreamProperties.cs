/*
 * The property kinds PropertyCollection.ReadProperty reads from a stream that have no class of
 * their own elsewhere: fixed runs of numbers (quaternion, 4x4 float matrix), counted runs (float,
 * uint32 and int64 arrays; a uint32 count first, as in DataPropertyArray).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;

namespace 줐
{
    /// <summary>A property whose value is a run of numbers.</summary>
    internal abstract class StreamValuesProperty<T> : IProperty where T : unmanaged
    {
        protected StreamValuesProperty(uint id, string type, T[] values)
        {
            PropertyId = id;
            Type = type;
            Values = values;
        }

        /// <summary>A uint32 count, then that many values.</summary>
        protected static T[] ReadCounted(BinaryReader reader, Func<BinaryReader, T> read) => ReadRun(reader, reader.ReadUInt32(), read);

        protected static T[] ReadRun(BinaryReader reader, long count, Func<BinaryReader, T> read)
        {
            var values = new T[global::줅.WslReaderHelpers.CheckCount(reader, count, Marshal.SizeOf<T>())];
            for (var i = 0; i < values.Length; i++)
                values[i] = read(reader);
            return values;
        }

        public T[] Values { get; }

        public uint PropertyId { get; }

        public string PropertyName => global::죮.PropertyMasterHolder.줅(PropertyId);

        public byte[] Raw => MemoryMarshal.AsBytes(Values.AsSpan()).ToArray();

        public uint RawUInt32 => 0;

        public object Value => Values;

        public string Type { get; }

        /// <summary>The values are never changed after reading, so the copy shares them.</summary>
        public IProperty Clone() => (IProperty)MemberwiseClone();

        public override string ToString() => $"0x{PropertyId:X8} - {PropertyName} : {string.Join(", ", Values)}";
    }

    /// <summary>Quaternion: four floats.</summary>
    internal class 좧 : StreamValuesProperty<float>
    {
        public 좧(BinaryReader reader, uint id) : base(id, "Quaternion", ReadRun(reader, 4, r => r.ReadSingle())) { }
    }

    /// <summary>Float, or with isArray a counted float array; FloatValue is the first float.</summary>
    internal class 좾 : StreamValuesProperty<float>, IFloatProperty
    {
        public 좾(BinaryReader reader, uint id, bool isArray)
            : base(id, isArray ? "FloatArray" : "Float", isArray ? ReadCounted(reader, r => r.ReadSingle()) : ReadRun(reader, 1, r => r.ReadSingle())) { }

        public float? FloatValue => Values.Length > 0 ? Values[0] : null;
    }

    /// <summary>Counted uint32 array.</summary>
    internal class 좟 : StreamValuesProperty<uint>
    {
        public 좟(BinaryReader reader, uint id) : base(id, "UInt32Array", ReadCounted(reader, r => r.ReadUInt32())) { }
    }

    /// <summary>Counted int64 array.</summary>
    internal class 좞 : StreamValuesProperty<long>
    {
        public 좞(BinaryReader reader, uint id) : base(id, "Int64Array", ReadCounted(reader, r => r.ReadInt64())) { }
    }

    /// <summary>4x4 float matrix, sixteen floats.</summary>
    internal class 죧 : StreamValuesProperty<float>
    {
        public 죧(BinaryReader reader, uint id) : base(id, "Matrix44f", ReadRun(reader, 16, r => r.ReadSingle())) { }
    }
}

/*
 * BinaryReader helpers shared by every dat record reader: packed counts, vectors, strings, lists
 * and hash tables. A packed number is one byte, or two when the first byte's high bit is set (the
 * low seven bits become the high byte), as the string table describes. A list carries an Int32
 * count, or with `packed` set one ignored byte and a packed count, which is the form every hash
 * table uses.
 */
using System.Numerics;
using System.Text;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk
{
    public static class Extensions
    {
        /// <summary>The folder of the process's executable.</summary>
        public static string GetProcessFolder(this System.Diagnostics.Process process) => Path.GetDirectoryName(process.MainModule.FileName);

        public static uint ReadPackedUInt(this BinaryReader reader) => reader.ReadPackedUInt(out _);

        public static uint ReadPackedUInt(this BinaryReader reader, out byte size)
        {
            byte first = reader.ReadByte();
            if ((first & 0x80) == 0)
            {
                size = 1;
                return first;
            }

            size = 2;
            return (uint)(((first & 0x7F) << 8) | reader.ReadByte());
        }

        /// <summary>A property id, written packed like ReadPackedUInt.</summary>
        public static uint ReadPackedPropertyID(this BinaryReader reader) => reader.ReadPackedUInt();

        public static ushort ReadPackedUShort(this BinaryReader reader) => (ushort)reader.ReadPackedUInt(out _);

        public static ushort ReadPackedUShort(this BinaryReader reader, out byte size) => (ushort)reader.ReadPackedUInt(out size);

        public static int ReadPackedInt(this BinaryReader reader) => (int)reader.ReadPackedUInt(out _);

        public static bool AtEnd(this BinaryReader reader) => reader.BaseStream.Position >= reader.BaseStream.Length;

        public static Vector3 ReadVector(this BinaryReader reader) => new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());

        /// <summary>x, y, z, w.</summary>
        public static Quaternion ReadQuaternion(this BinaryReader reader) => new Quaternion(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());

        /// <summary>The archive order: w first, then x, y, z.</summary>
        public static Quaternion ReadDatQuaternion(this BinaryReader reader)
        {
            float w = reader.ReadSingle();
            return new Quaternion(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), w);
        }

        public static Plane ReadPlane(this BinaryReader reader) => new Plane(reader.ReadVector(), reader.ReadSingle());

        public static Triangle ReadTriangle(this BinaryReader reader) => new Triangle { a1 = reader.ReadUInt16(), a2 = reader.ReadUInt16(), a3 = reader.ReadUInt16() };

        public static Polygon ReadPolygon(this BinaryReader reader) => new Polygon(reader.ReadList(reader.ReadVector));

        public static Guid ReadGuid(this BinaryReader reader) => new Guid(reader.ReadBytes(16));

        /// <summary>Packed length, then that many ASCII bytes.</summary>
        public static string ReadDatString(this BinaryReader reader) => Encoding.ASCII.GetString(reader.ReadBytes(reader.ReadPackedInt()));

        /// <summary>Packed length in UTF-16 code units, then the characters.</summary>
        public static string ReadUnicodeString(this BinaryReader reader) => Encoding.Unicode.GetString(reader.ReadBytes(reader.ReadPackedInt() * 2));

        public static List<int> ReadUnpackedIntList(this BinaryReader reader) => reader.ReadList(reader.ReadInt32);

        public static ushort ReadHavokNumber(this BinaryReader reader) => reader.ReadPackedUShort();

        /// <summary>With a length, a packed length and ASCII; without, ASCII up to a zero byte.</summary>
        public static string ReadHavokString(this BinaryReader reader, bool withLength)
        {
            if (withLength)
                return reader.ReadDatString();

            var text = new StringBuilder();
            for (byte b = reader.ReadByte(); b != 0; b = reader.ReadByte())
                text.Append((char)b);
            return text.ToString();
        }

        /// <summary>The heading of a rotation about the vertical (Z) axis, in degrees from 0 to 360.</summary>
        public static double GetHeadingDegrees(Quaternion q)
        {
            double yaw = Math.Atan2(2.0 * (q.W * q.Z + q.X * q.Y), 1.0 - 2.0 * (q.Y * q.Y + q.Z * q.Z)) * 180.0 / Math.PI;
            return yaw < 0 ? yaw + 360.0 : yaw;
        }

        private static int ReadCount(BinaryReader reader, bool packed)
        {
            if (!packed)
                return reader.ReadInt32();
            reader.ReadByte();
            return reader.ReadPackedInt();
        }

        private static T Construct<T>(BinaryReader reader) => (T)Activator.CreateInstance(typeof(T), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new object[] { reader }, null);

        public static List<T> ReadList<T>(this BinaryReader reader, Func<T> read, bool packed = false) => reader.ReadList(read, ReadCount(reader, packed));

        public static List<T> ReadList<T>(this BinaryReader reader, Func<T> read, int count)
        {
            var list = new List<T>(Math.Max(0, count));
            for (int i = 0; i < count; i++)
                list.Add(read());
            return list;
        }

        /// <summary>Each item is built by its (BinaryReader) constructor.</summary>
        public static List<T> ReadList<T>(this BinaryReader reader, bool packed = false) => reader.ReadList(() => Construct<T>(reader), packed);

        public static List<T> ReadList<T>(this BinaryReader reader, Func<BinaryReader, IPropertyMaster, T> read, IPropertyMaster master) => reader.ReadList(() => read(reader, master));

        public static Dictionary<TKey, TValue> ReadHashTable<TKey, TValue>(this BinaryReader reader, Func<TKey> readKey, Func<TValue> readValue, bool packed = true)
        {
            int count = ReadCount(reader, packed);
            var table = new Dictionary<TKey, TValue>(Math.Max(0, count));
            for (int i = 0; i < count; i++)
            {
                TKey key = readKey();
                table[key] = readValue();
            }
            return table;
        }

        /// <summary>Each value is built by its (BinaryReader) constructor.</summary>
        public static Dictionary<TKey, TValue> ReadHashTable<TKey, TValue>(this BinaryReader reader, Func<TKey> readKey) => reader.ReadHashTable(readKey, () => Construct<TValue>(reader));

        public static Dictionary<TKey, TValue> ReadHashTable<TKey, TValue>(this BinaryReader reader, Func<TKey> readKey, Func<BinaryReader, IPropertyMaster, TValue> readValue, IPropertyMaster master) => reader.ReadHashTable(readKey, () => readValue(reader, master));

        public static Dictionary<TKey, TValue> ReadHashTable<TKey, TValue>(this BinaryReader reader, Func<TKey> readKey, Func<BinaryReader, TValue> readValue, bool packed) => reader.ReadHashTable(readKey, () => readValue(reader), packed);
    }
}

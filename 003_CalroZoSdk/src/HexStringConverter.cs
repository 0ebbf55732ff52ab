/*
 * Serializes game values as JSON text for Newtonsoft.Json and builds readable hex dumps of byte
 * data. WriteJson picks a format by checking the runtime type of the value in a fixed order:
 * integers become zero-padded "0x" hex of their width, floating-point numbers become their byte
 * form, vectors, planes and texture entries become colon-joined parts, and int- or uint-keyed
 * dictionaries become arrays or keyed objects. Anything else goes back to the serializer. The
 * static PrettyPrint overloads share one layout of 32 bytes per row with offset prefixes, reading
 * from a stream, an array or raw memory.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Text;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk
{
    public class HexStringConverter : JsonConverter
    {
        /// <summary>
        /// When true, int- and uint-keyed dictionaries are written as JSON objects keyed by hex
        /// text; when false, only their values are written, as an array.
        /// </summary>
        public bool IncludeKeys { get; set; }

        public HexStringConverter(bool includeKeys)
        {
            IncludeKeys = includeKeys;
        }

        /// <summary>
        /// Defaults to value-only array output for dictionaries.
        /// </summary>
        public HexStringConverter() : this(false)
        {
        }

        public override bool CanConvert(Type objectType)
        {
            // Nullable entries match the declared member type; a dictionary counts only when it
            // implements the generic IDictionary or IReadOnlyDictionary with an int or uint key.
            return typeof(uint).Equals(objectType) ||
                typeof(uint?).Equals(objectType) ||
                typeof(int).Equals(objectType) ||
                typeof(int?).Equals(objectType) ||
                typeof(ulong).Equals(objectType) ||
                typeof(ulong?).Equals(objectType) ||
                typeof(long).Equals(objectType) ||
                typeof(long?).Equals(objectType) ||
                typeof(byte).Equals(objectType) ||
                typeof(byte?).Equals(objectType) ||
                typeof(short).Equals(objectType) ||
                typeof(short?).Equals(objectType) ||
                typeof(ushort).Equals(objectType) ||
                typeof(ushort?).Equals(objectType) ||
                typeof(Vector3).Equals(objectType) ||
                typeof(Vector3?).Equals(objectType) ||
                typeof(Plane).Equals(objectType) ||
                typeof(DxVertex.TextureEntry).Equals(objectType) ||
                IsDictionary(objectType);
        }

        private static bool IsDictionary(Type type)
        {
            // Searches the implemented interfaces rather than the type itself, so concrete
            // Dictionary types match as well as the interfaces.
            var dictionaryType = type.GetInterfaces().FirstOrDefault(
                a => a.IsGenericType &&
                (a.GetGenericTypeDefinition() == typeof(IDictionary<,>) ||
                a.GetGenericTypeDefinition() == typeof(IReadOnlyDictionary<,>)));

            return dictionaryType != null &&
                (dictionaryType.GenericTypeArguments[0] == typeof(int) ||
                dictionaryType.GenericTypeArguments[0] == typeof(uint));
        }

        public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            // Accepts only text that starts with the "0x" prefix; anything else, or a missing
            // string, throws a JsonSerializationException.
            var input = reader.Value as string;
            if (input == null || !input.StartsWith("0x"))
            {
                throw new JsonSerializationException();
            }
            // Convert.ToUInt64 with base 16 tolerates the "0x" prefix, so "0x000000FF" parses to
            // 255.
            var number = Convert.ToUInt64(input, 16);
            var target = Nullable.GetUnderlyingType(objectType) ?? objectType;
            if (target == typeof(long)) return unchecked((long)number);
            if (target == typeof(ulong)) return number;
            if (target == typeof(int)) return unchecked((int)number);
            if (target == typeof(short)) return unchecked((short)number);
            if (target == typeof(ushort)) return unchecked((ushort)number);
            if (target == typeof(byte)) return unchecked((byte)number);
            return unchecked((uint)number);
        }

        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
        {
            // Value must be non-null, because GetType is called on it before any branch runs.
            var type = value!.GetType();

            // A boxed nullable holds its underlying type, so the nullable checks match the same
            // values as the plain ones. Sixteen hex digits are used: 1L gives
            // "0x0000000000000001".
            if (value is long || value is ulong || value is long? || value is ulong? || value is nint || value is nuint)
            {
                writer.WriteValue($"0x{value:X16}");
                return;
            }

            if (value is byte[])
            {
                writer.WriteValue(ByteArrayToHex(value as byte[]));
                return;
            }

            if (value is float @float)
            {
                // BitConverter returns the bytes in the machine's byte order, so the text depends
                // on platform endianness.
                writer.WriteValue(ByteArrayToHex(BitConverter.GetBytes(@float)));
                return;
            }

            if (value is double && value != null)
            {
                writer.WriteValue(ByteArrayToHex(BitConverter.GetBytes((double)value)));
                return;
            }

            if (value is short || value is ushort || value is short? || value is ushort?)
            {
                // Four hex digits; a short of -1 is written in two's complement as "0xFFFF".
                writer.WriteValue($"0x{value:X4}");
                return;
            }

            if (value is byte)
            {
                writer.WriteValue($"0x{value:X2}");
                return;
            }

            // Enums are written by name and are caught here, before the int and uint branch.
            if (value.GetType().IsEnum)
            {
                writer.WriteValue(value.ToString());
                return;
            }

            if (value is uint || value is int)
            {
                // Eight hex digits; an int of -1 gives "0xFFFFFFFF" and 255 gives "0x000000FF".
                writer.WriteValue($"0x{value:X8}");
                return;
            }

            if (value is Vector3)
            {
                var vector = (Vector3)value;
                writer.WriteValue($"{vector.X}:{vector.Y}:{vector.Z}");
                return;
            }

            if (value is Vector3?)
            {
                var vector = value as Vector3?;
                writer.WriteValue($"{vector!.Value.X}:{vector!.Value.Y}:{vector!.Value.Z}");
                return;
            }

            if (value is Plane)
            {
                var plane = (Plane)value;
                writer.WriteValue($"{plane.D}:{plane.Normal.X}:{plane.Normal.Y}:{plane.Normal.Z}");
                return;
            }

            if (value is DxVertex.TextureEntry)
            {
                var entry = (DxVertex.TextureEntry)value;
                writer.WriteValue($"{entry.U}:{entry.V}");
                return;
            }

            if (IsDictionary(type))
            {
                // Keys and Values are read through reflection so one path serves every matching
                // dictionary type; the two sequences are walked side by side, which relies on both
                // enumerating in the same order.
                var keys = type.GetProperty("Keys")!.GetValue(value, null) as IEnumerable;
                var enumV = (type.GetProperty("Values")!.GetValue(value, null) as IEnumerable)!.GetEnumerator();

                if (IncludeKeys)
                {
                    writer.WriteStartObject();
                }
                else
                {
                    writer.WriteStartArray();
                }

                foreach (var arrayValue in keys!)
                {

                    if (IncludeKeys)
                    {
                        if (arrayValue is int)
                        {
                            var intV = (int)arrayValue;
                            // With IncludeKeys set, key 16 is written as the property name
                            // "0x00000010"; other key types fall back to their ToString text.
                            writer.WritePropertyName($"0x{intV:X8}");
                        }
                        else if (arrayValue is uint)
                        {
                            var uintV = (uint)arrayValue;
                            writer.WritePropertyName($"0x{uintV:X8}");
                        }
                        else
                        {
                            writer.WritePropertyName($"{arrayValue}");
                        }
                    }

                    // Advances the values enumerator once per key so that each value follows its
                    // own key.
                    enumV.MoveNext();
                    serializer.Serialize(writer, enumV.Current);
                }

                if (IncludeKeys)
                {
                    writer.WriteEndObject();
                }
                else
                {
                    writer.WriteEndArray();
                }
                return;
            }

            if (value!.GetType().IsClass)
            {
                serializer.Serialize(writer, value);
                return;
            }
            // Default handling:
            // In this case whenver we get something we dont know, we just use the 
            // regular serializer
            serializer.Serialize(writer, value);
        }



        /// <summary>
        /// Returns an empty string for null input; otherwise appends each byte's formatted text
        /// with no separator.
        /// </summary>
        public static string ByteArrayToHex(byte[] ba)
        {
            if (ba == null)
                return "";

            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
            {
                hex.AppendFormat("{0:X2}", b);
            }
            return hex.ToString();
        }

        public static string PrettyPrint(System.IO.BinaryReader reader)
        {
            if (reader == null || reader.BaseStream == null)
            {
                return "";
            }

            // Rewinds to the start so that the dump always covers the whole stream, then restores
            // the caller's position; the stream must be seekable and no longer than int.MaxValue
            // bytes.
            var currentPosition = reader.BaseStream.Position;
            reader.BaseStream.Position = 0;
            var result = PrettyPrint(reader.ReadBytes((int)reader.BaseStream.Length));
            reader.BaseStream.Position = currentPosition;
            return result;
        }

        /// <summary>
        /// Null or empty input returns an empty string.
        /// </summary>
        public static string PrettyPrint(byte[] data)
        {
            if (data == null)
            {
                return "";
            }
            StringBuilder exchangeBuilder = new StringBuilder(data.Length * 2);
            var newLine = true;
            var line = 0;
            // The counter runs from 1 so that i is the count of bytes written so far, which drives
            // the separators: CRLF after every 32nd byte, two spaces after every 8th, and one
            // space otherwise. For 40 bytes, the row "0x0000 " holds 32 bytes and the row "0x0020
            // " holds 8 bytes followed by two spaces.
            for (int i = 1; i <= data.Length; i++)
            {
                if (newLine)
                {
                    // The row prefix is the byte offset in hex: row 2 starts with "0x0020".
                    exchangeBuilder.Append($"0x{line * 32:X4} ");
                    line++;
                    newLine = false;
                }
                exchangeBuilder.AppendFormat("{0:X2}", data[i - 1]);
                if (i % 32 == 0)
                {
                    newLine = true;
                    exchangeBuilder.Append("\r\n");
                }
                else if (i % 8 == 0)
                {
                    exchangeBuilder.Append("  ");
                }
                else
                {
                    exchangeBuilder.Append(" ");
                }
            }
            return exchangeBuilder.ToString();
        }

        /// <summary>
        /// Uses the same layout as the array overload but reads each byte straight from memory at
        /// address; the caller must make sure that all of the requested bytes are readable. A zero
        /// address, or a count of zero or less, gives an empty string.
        /// </summary>
        public static unsafe string PrettyPrint(IntPtr address, int bytes)
        {
            if (address == 0)
            {
                return "";
            }
            StringBuilder exchangeBuilder = new StringBuilder();
            var newLine = true;
            var line = 0;
            for (int i = 1; i <= bytes; i++)
            {
                if (newLine)
                {
                    exchangeBuilder.Append($"0x{line * 32:X4} ");
                    line++;
                    newLine = false;
                }
                exchangeBuilder.AppendFormat("{0:X2}", ((byte*)(address + i - 1))[0]);
                if (i % 32 == 0)
                {
                    newLine = true;
                    exchangeBuilder.Append("\r\n");
                }
                else if (i % 8 == 0)
                {
                    exchangeBuilder.Append("  ");
                }
                else
                {
                    exchangeBuilder.Append(" ");
                }
            }
            return exchangeBuilder.ToString();
        }
    }
}

/*
 * Decodes string-info records from a binary stream into StringInfoWslProperty trees. A record
 * holds a type byte, then either a Key/Table pair or an inline string, then a flag for developer
 * strings that are read and discarded, then a packed count of insertions, each a nested record or
 * a number. Each record's text is rendered as soon as its insertions are read, so the core
 * property master must be usable during reading.
 */
using System.Diagnostics;

using CalroZo.Sdk;
using CalroZo.Sdk.Properties;
using FenraVex.Common.Extensions;

namespace FenraVex.spells
{
    internal class StringInfoWslReader : PropertyReader
    {
        private const byte MaxInsertionType = 6;

        public StringInfoProperty StringInfo { get; private set; }

        /// <summary>
        /// ReadInternal never sets PropertyId, so without propId the result carries 0.
        /// </summary>
        public static IProperty Read(BinaryReader reader, uint? propId = null)
        {
            var s = StringInfoWslReader.ReadInternal(reader);
            s.PropertyId = propId ?? s.PropertyId;
            return s;
        }

        public static string Read(BinaryReader reader) => StringInfoWslReader.ReadInternal(reader).Text;

        public static StringInfoWslProperty ReadInternal(BinaryReader reader)
        {
            StringInfoWslProperty pack = new StringInfoWslProperty();
            // Type 0 reads two UInt32 values and type 1 an inline string. Any other type reads
            // neither and leaves Text null.
            pack.StringType = reader.ReadByte();
            if (pack.StringType == 0U)
            {
                pack.Key = reader.ReadUInt32();
                pack.Table = reader.ReadUInt32();
            }
            else if (pack.StringType == 1U)
                pack.Text = reader.ReadWslString();
            pack.HasDevStrings = reader.ReadByte() > (byte)0;
            if (pack.HasDevStrings)
            {
                reader.ReadWslString();
                reader.ReadWslString();
                reader.ReadWslString();
            }
            pack.NumInsertions = reader.ReadPackedInt();
            for (int split = 0; split < pack.NumInsertions; ++split)
            {
                byte type = reader.ReadByte();
                var key = reader.ReadUInt32();
                // A repeated key calls Debugger.Break. For the handled types, the Add that follows
                // throws ArgumentException because the key already exists.
                if (pack.Properties.ContainsKey(key))
                    Debugger.Break();
                // Any odd type is a nested record, read recursively. Type 2 is an eight-byte
                // double, and types 4 and 6 are integers. Other even types read nothing past the
                // key and add no entry.
                if (((int)type & 1) > 0)
                {
                    StringInfoWslProperty stringInfoWslProperty = StringInfoWslReader.ReadInternal(reader);
                    pack.Properties.Add(key, stringInfoWslProperty);
                }
                else if (type == (byte)2)
                {
                    StringInfoWslProperty stringInfoWslProperty = ReadLong(reader);
                    pack.Properties.Add(key, stringInfoWslProperty);
                }
                else if (type == (byte)4 || type == (byte)6)
                {
                    StringInfoWslProperty stringInfoWslProperty = ReadDouble(reader);
                    pack.Properties.Add(key, stringInfoWslProperty);
                }
            }

            // Renders and caches Text now that the insertions it depends on are in Properties.
            pack.GetText(null, null, null);

            return pack;
        }

        /// <summary>
        /// Reads an eight-byte double, then reads and discards two more bytes. Text uses invariant
        /// culture with one decimal place, so 3 becomes "3.0".
        /// </summary>
        static StringInfoWslProperty ReadLong(BinaryReader reader)
        {
            StringInfoWslProperty ff = new StringInfoWslProperty();
            double val = reader.ReadDouble();
            reader.ReadUInt16();
            ff.Value = val;
            ff.Text = val.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
            return ff;
        }

        /// <summary>
        /// A width byte of 1 selects a packed integer and 0 a full Int64. Any other width throws
        /// InvalidDataException, and nothing is added for that insertion.
        /// </summary>
        static StringInfoWslProperty ReadDouble(BinaryReader reader)
        {
            StringInfoWslProperty ff = new();
            byte width = reader.ReadByte();
            long val;
            if (width == 1)
                val = reader.ReadPackedInt();
            else if (width == 0)
                val = reader.ReadInt64();
            else
                throw new System.IO.InvalidDataException($"StringInfo int insertion: width selector is 0x{width:X2}, expected 0 (int64) or 1 (packed32)");
            ff.Value = val;
            // "N0" adds group separators in the current culture, for example "12,345" under
            // English.
            ff.Text = val.ToString("N0");
            return ff;
        }
    }
}

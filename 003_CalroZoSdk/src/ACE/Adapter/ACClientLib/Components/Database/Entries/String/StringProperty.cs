/*
 * Holds one plain text property as a single string. It is read either from a binary stream, as a
 * packed length followed by that many ASCII bytes, or from one of two memory table layouts by
 * following the entry's pointer or offset to the text. Assign, Clone and ToString all work on that
 * one StringValue, which is serialised to JSON as "text".
 */
using System;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;
using Newtonsoft.Json;
using System.IO;
using System.Text;

namespace ACE.Adapter.ACClientLib.Components.Database.Entries.String
{
    internal class StringProperty : BaseProperty, IStringProperty
    {
        public StringProperty()
        {
        }

        public StringProperty(uint propertyId, byte[] data)
            : base(propertyId, data)
        {
        }

        /// <summary>
        /// Reads the value straight from the reader during construction; no raw bytes are kept.
        /// </summary>
        public StringProperty(uint propertyId, BinaryReader reader)
            : base(propertyId, (byte[])null)
        {
            var valueSize = reader.ReadPackedUInt();
            var valueBytes = reader.ReadBytes((int)valueSize);
            // Encoding.ASCII turns any byte above 0x7F into '?'.
            StringValue = Encoding.ASCII.GetString(valueBytes);
        }

        /// <inheritdoc />
        public override string Type => "String";

        /// <inheritdoc />
        [JsonProperty("text")]
        public string StringValue { get; private set; }

        /// <inheritdoc />
        public override object Value => StringValue;

        /// <inheritdoc />
        internal override void Assign(object value)
        {
            // Null clears the value, and any non-string value throws ArgumentException.
            if (value == null)
            {
                StringValue = null;
                return;
            }

            if (!(value is string result))
                throw new ArgumentException(ManualValueStrings.ValueMustBeString);

            StringValue = result;
        }

        /// <inheritdoc />
        public override IProperty Clone() => new StringProperty(PropertyId, Raw)
        {
            PropertyName = this.PropertyName,
            StringValue = this.StringValue
        };

        /// <inheritdoc />
        public override string ToString()
            => $"0x{PropertyId:X4} - {PropertyName} = StringValue: {StringValue}";

        /// <inheritdoc />
        public override void Unpack<TProperty>(BinaryReader data, IDatabase<TProperty> datIndex, IPropertyCollection collection)
        {
            // Only the id is read here; the rest of the record is the length-prefixed text that
            // UnpackLocal reads.
            PropertyId = data.ReadUInt32();

            UnpackLocal(data, datIndex, collection);
        }

        /// <inheritdoc />
        public override unsafe void LoadModernValue<TProperty>(nint tableReference, nuint offset, IDatabase<TProperty> datTable, IPropertyCollection collection)
        {
            base.LoadModernValue(tableReference, offset, datTable, collection);

            // The modern entry holds a pointer to the text, which is read as a string after the
            // base loader has run.
            var result = Memory.Read<ModernStringTableEntry>(tableReference, offset);
            StringValue = Memory.ReadString(tableReference, result.Pointer);
        }

        /// <inheritdoc />
        public override unsafe void LoadTableValue<TProperty>(nint tableReference, nuint offset, IDatabase<TProperty> datTable, IPropertyCollection collection)
        {
            base.LoadTableValue(tableReference, offset, datTable, collection);
            // The table entry holds an offset instead of a pointer, converted to nuint before the
            // string is read.
            var result = Memory.Read<TableStringTableEntry>(tableReference, offset);
            StringValue = Memory.ReadString(tableReference, (nuint)result.Offset);
        }

        /// <inheritdoc />
        public override void UnpackLocal<TProperty>(BinaryReader data, IDatabase<TProperty> datIndex, IPropertyCollection collection)
        {
            // Uses the same layout as the reader constructor, a packed length then ASCII bytes; a
            // zero length gives an empty string.
            var valueSize = data.ReadPackedUInt();
            var valueBytes = data.ReadBytes((int)valueSize);
            StringValue = Encoding.ASCII.GetString(valueBytes);
        }
    }
}

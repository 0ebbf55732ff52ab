/*
 * Holds one text property that is either literal text or a reference to a string table entry, plus
 * the inserted values that fill its placeholders. Values come from a binary stream (Unpack,
 * UnpackLocal and UnpackReplacements, which nests further instances for inserted strings) or from
 * one of two memory table layouts (LoadTableValue, LoadModernValue). Either path fills Table, Key,
 * _replacements and the literal or dev-string flags. GetText later turns that state into display
 * text: it resolves the entry through the property master, fills placeholders from _items or
 * _replacements, and caches the result in _devName.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Properties;
using Newtonsoft.Json;

namespace ACE.Adapter.ACClientLib.Components.Database.Entries.String
{
    /// <summary>
    /// Information about a string containing one or more placeholders.
    /// </summary>
    internal class StringInfoProperty : BaseProperty, IStringInfoProperty
    {
        /// <summary>
        /// Set only by the memory loaders; when true, GetText takes the text from the weenie's
        /// property with the same id instead of doing a table lookup.
        /// </summary>
        private bool _isDevString;
        /// <summary>
        /// Cache filled by GetWeenieNameProperty on its first successful lookup, so later calls
        /// reuse it whatever weenie id they pass.
        /// </summary>
        private StringInfoProperty _weenieNameStringInfoProperty;
        /// <summary>
        /// Holds (key, table) pairs for placeholder values in placeholder order; GetText passes
        /// their resolved strings to string.Format.
        /// </summary>
        private List<Tuple<uint, uint>> _replacements;
        /// <summary>
        /// Holds nested values keyed by placeholder id and is filled only by UnpackReplacements;
        /// GetText prefers it over _replacements.
        /// </summary>
        private Dictionary<uint, StringInfoProperty> _items;
        /// <summary>
        /// Holds the text built by the first non-literal, non-dev GetText call; once it is set,
        /// GetText returns it without any lookup.
        /// </summary>
        private string _devName;

        /// <summary>
        /// Used by UnpackReplacements for nested values that are then filled from the stream.
        /// </summary>
        public StringInfoProperty()
        {
        }

        public StringInfoProperty(uint propertyId, byte[] data)
            : base(propertyId, data)
        {
        }

        /// <inheritdoc />
        public override string Type => "StringInfo";

        /// <inheritdoc />
        [JsonIgnore]
        public bool HasDevStrings { get; set; }

        /// <inheritdoc />
        [JsonIgnore]
        public byte Insertion { get; set; }

        /// <inheritdoc />
        [JsonIgnore]
        public bool IsLiteral { get; set; }

        /// <inheritdoc />
        [JsonConverter(typeof(HexStringConverter)), JsonProperty("key", NullValueHandling = NullValueHandling.Ignore)]
        public uint? Key { get; set; }

        /// <inheritdoc />
        [JsonIgnore]
        public byte[] c_ { get; set; }

        /// <inheritdoc />
        [JsonIgnore]
        public byte NumInsertions { get; set; }

        /// <inheritdoc />
        [JsonConverter(typeof(HexStringConverter)), JsonProperty("table", NullValueHandling = NullValueHandling.Ignore)]
        public uint? Table { get; set; }

        /// <inheritdoc cref="IStringInfoProperty.Text" />
        [JsonProperty("text", NullValueHandling = NullValueHandling.Ignore)]
        public string Text { get; private set; }

        /// <inheritdoc />
        public string GetText(IPropertyMaster propertyMaster, uint? weenieId, IPropertyCollection propertyCollection)
        {
            // Literal text was read or assigned directly, so no table lookup applies.
            if (IsLiteral) return Text;

            StringInfoProperty weenieNameProperty = null;

            if (_isDevString)
            {
                // Dev strings take their text from the weenie's own property with the same id,
                // returning that property's Text rather than its GetText result.
                weenieNameProperty =
                    GetWeenieNameProperty(propertyMaster, weenieId, PropertyId);

                // Null results when weenieId is null or zero, when the weenie isn't found, or when
                // it has no property with this id.
                if (weenieNameProperty == null) return null;

                return NameGenerator.ScrubString(weenieNameProperty.Text, false);
            }

            // Because the cache persists across calls, a later call with a different weenie or
            // collection gets the same text.
            if (_devName != null)
                return NameGenerator.ScrubString(_devName, false);

            // A missing Key or Table is looked up as zero.
            var stringEntry = propertyMaster.GetStringEntry(Key.GetValueOrDefault(), Table.GetValueOrDefault());
            List<string> strings = new List<string>();
            if (_replacements != null)
            {
                // Each unresolved replacement becomes a dash, so the argument count still matches
                // the pair count.
                foreach (var replacement in _replacements)
                {
                    var stringEntry2 = propertyMaster.GetStringEntry(replacement.Item1, replacement.Item2);
                    strings.Add(stringEntry2?.Value ?? ManualValueStrings.Dash);
                }
            }

            string result = stringEntry?.Value;
            // Only text containing a percent sign is treated as having placeholders; other text is
            // returned as found, after scrubbing.
            if (stringEntry != null && (stringEntry.Value?.Contains("%") ?? false))
            {
                if (_items != null && stringEntry.PlaceHolderCount > 0)
                {
                    var placeholders = stringEntry.PlaceHolders;
                    // Stops at the shorter of the declared count and the actual list, so a
                    // mismatch can't index past the list.
                    for (int i = 0; i < stringEntry.PlaceHolderCount && i < placeholders.Count; i++)
                    {
                        // Placeholder ids map to nested values; ids with no match leave their
                        // marker in the text.
                        if (_items.TryGetValue((uint)placeholders[i], out var stringInfoProperty))
                        {
                            // Position i, not the placeholder id, picks the marker: the first
                            // placeholder replaces "%0d" and the second "%1d". Each is filled with
                            // the nested value's own resolved text, or "-" when that is null.
                            result = result.Replace("%" + i + "d", stringInfoProperty.GetText(propertyMaster, weenieId, propertyCollection) ?? "-");
                        }
                    }
                }
                else if (strings.Count > 0)
                {
                    // This path fills composite format items such as {0} and {1} with the resolved
                    // replacement strings in order.
                    result = string.Format(stringEntry.Value, strings.ToArray());
                }
            }
            // The result is also null when the table entry isn't found.
            _devName = NameGenerator.ScrubString(result, false);
            return _devName;
        }

        /// <summary>
        /// Locates a weenie name property capable of the string lookup.
        /// </summary>
        private StringInfoProperty GetWeenieNameProperty(IPropertyMaster propertyMaster, uint? weenieId, uint stringPropertyId)
        {
            // Without a weenie id there is nothing to search and nothing is cached, so a later
            // call with an id still searches.
            if (weenieId == null || weenieId == 0)
                return null;

            if (_weenieNameStringInfoProperty != null) return _weenieNameStringInfoProperty;

            var weenie = propertyMaster.GetPropertyCollection(weenieId.Value);
            // Takes the first property with a matching id and casts it, so that property is
            // expected to be a StringInfoProperty.
            _weenieNameStringInfoProperty =
                (StringInfoProperty)weenie?.Properties.FirstOrDefault(p => p.PropertyId == stringPropertyId);

            return _weenieNameStringInfoProperty;
        }

        /// <inheritdoc />
        /// <remarks>
        /// Returns null if <see cref="IsLiteral"/> is <c>true</c>, as there's nothing to return.
        /// </remarks>
        public IStringEntry GetStringEntry(IPropertyMaster propertyMaster)
            => IsLiteral ? null : propertyMaster.GetStringEntry(Key.GetValueOrDefault(), Table.GetValueOrDefault());

        /// <inheritdoc />
        public override object Value => IsLiteral ? (object)Text : $"Table(0x{Table:x8}) | Key(0x{Key:x8})";
        
        /// <inheritdoc />
        internal override void Assign(object value)
        {
            // Null clears the text, and any non-string value throws ArgumentException; IsLiteral
            // is left unchanged either way.
            if (value == null)
            {
                Text = null;
                return;
            }

            if (!(value is string result))
                throw new ArgumentException(ManualValueStrings.ValueMustBeString);

            Text = result;
        }

        /// <inheritdoc />
        public override IProperty Clone() => new StringInfoProperty(PropertyId, Raw) {
            PropertyName = this.PropertyName,
            _isDevString = this._isDevString,
            Table = this.Table,
            Key = this.Key,
            _replacements = this._replacements,
            _items = this._items,
            IsLiteral = this.IsLiteral,
            Text = this.Text,
            HasDevStrings = this.HasDevStrings,
            NumInsertions = this.NumInsertions,
            Insertion = this.Insertion
        };

        /// <inheritdoc />
        public override string ToString()
        {
            // Literal values print their text; references print the table and key as eight hex
            // digits each, followed by the text read at unpack time.
            return IsLiteral
                ? $"0x{PropertyId:X4} - {PropertyName} = {Text}"
                : $"0x{PropertyId:X4} - {PropertyName} = Table 0x{Table:X8}, Key 0x{Key:X8} (\"{Text}\")";
        }

        /// <inheritdoc />
        public override void Unpack<TProperty>(BinaryReader data, IDatabase<TProperty> datIndex, IPropertyCollection collection)
        {
            // The stream form carries the property id first; UnpackLocal then reads the value, the
            // dev-string block and the replacements.
            PropertyId = data.ReadUInt32();
            PropertyName = datIndex.GetSafePropertyName(PropertyId);
            UnpackLocal(data, datIndex, collection);
        }

        /// <inheritdoc />
        public override unsafe void LoadTableValue<TProperty>(nint tableReference, nuint offset, IDatabase<TProperty> datTable, IPropertyCollection collection)
        {
            // The base loader runs first, so the early return below still leaves its state in
            // place.
            base.LoadTableValue(tableReference, offset, datTable, collection);

            // Returns early for offsets that match the masked pattern or fall below 0x400000 when
            // read as an unsigned int, leaving no table, key or text.
            if (((uint)offset & 0x90000000) == 0x80000000 || (uint)offset < 0x400000) return;

            var ptr = offset;
            // Reads the sub-table header at the offset: table, key, placeholder count, bucket
            // count (Denominator) and the bucket pointer array.
            var stringTable = Memory.Read<TableStringSubTable>(tableReference, ptr);

            if (((uint)offset & 0x80000000) != 0 || (int)offset < 0x400000)
                _isDevString = true;

            switch (stringTable.Table)
            {

                // A nonzero table marks a table reference; the default branch handles literal
                // text.
                case > 0:
                    {
                        Table = stringTable.Table;
                        Key = stringTable.Key1;
                        var stringEntry = datTable.GetStringEntry(Key.GetValueOrDefault(), Table.GetValueOrDefault());

                        // With no entry, _replacements stays null and GetText skips string.Format.
                        if (stringEntry == null) break;

                        _replacements = new List<Tuple<uint, uint>>();

                        // Replacements are collected only when the entry's placeholder count
                        // equals the sub-table's count; otherwise the list stays empty.
                        if (stringTable.Count == stringEntry.PlaceHolderCount)
                        {
                            var placeholders = stringEntry.PlaceHolders.ToArray();

                            for (var i = 0; i < stringTable.Count; i++)
                            {
                                var placeHolder = (uint)placeholders[i];

                                // A bucket is chosen by placeholder modulo the bucket count; for
                                // example, placeholder 37 with Denominator 16 lands in bucket 5.
                                var index = (uint)(placeHolder % stringTable.Denominator);
                                // The whole bucket array is read again for each placeholder and
                                // then indexed.
                                var dataIterationPtr = Memory.ReadArrayOfPtrT(tableReference, stringTable.ArrayOfPointers, stringTable.Denominator)[index];
                                // Walks the bucket's linked chain until the placeholder matches or
                                // NextItem is zero. An unmatched placeholder adds nothing, so the
                                // list can end up shorter than the count.
                                while (true)
                                {
                                    var dataIteration = Memory.Read<TableDataIteration>(tableReference, dataIterationPtr);
                                    if (dataIteration.Placeholder == placeHolder)
                                    {
                                        // Section1 points at the bundle that holds the key and
                                        // table resolving this placeholder's text.
                                        var resultStruct = Memory.Read<TableStringBundle>(tableReference, (nuint)dataIteration.Section1);
                                        _replacements.Add(new Tuple<uint, uint>(resultStruct.Key, resultStruct.Table));
                                        break;
                                    }

                                    if (dataIteration.NextItem == 0)
                                        break;

                                    dataIterationPtr = dataIteration.NextItem;
                                }
                            }

                            break;
                        }

                        break;
                    }

                default:
                    {
                        // The text pointer is read as a native string and scrubbed, and setting
                        // IsLiteral makes GetText return it directly.
                        if (stringTable.ReferenceType == FuiBundleEnum.FuiBundleType_Literal || (ulong)stringTable.Offset > 0x400000)
                        {
                            IsLiteral = true;
                            Text = NameGenerator.ScrubString(Memory.ReadNativeString(tableReference, stringTable.Offset), false);
                        }

                        break;
                    }
            }
        }

        /// <inheritdoc />
        public override unsafe void LoadModernValue<TProperty>(nint tableReference, nuint offset, IDatabase<TProperty> datTable, IPropertyCollection collection)
        {
            // Follows the same flow as LoadTableValue, but with this layout's struct types, 64-bit
            // masks and thresholds.
            base.LoadModernValue(tableReference, offset, datTable, collection);

            // Returns early, leaving only the base state, for offsets that match the masked
            // pattern or fall below 0x400000.
            if ((offset & 0x08FFFFFFF0000000) == 0x0800000000000000 || offset < 0x400000) return;

            var ptr = offset;
            var stringTable = Memory.Read<ModernStringSubTable>(tableReference, ptr);

            // Offsets with that bit set, or below 0x140000000, are dev strings, which GetText
            // resolves through the weenie.
            if ((offset & 0x0800000000000000) != 0 || offset < 0x140000000)
                _isDevString = true;

            switch (stringTable.Table)
            {
                case > 0:
                    {
                        Table = stringTable.Table;
                        Key = stringTable.Key1;
                        var stringEntry = datTable.GetStringEntry(Key.GetValueOrDefault(), Table.GetValueOrDefault());

                        if (stringEntry == null) break;

                        _replacements = new List<Tuple<uint, uint>>();

                        if (stringTable.Count == stringEntry.PlaceHolderCount)
                        {
                            var placeholders = stringEntry.PlaceHolders.ToArray();

                            for (var i = 0; i < stringTable.Count; i++)
                            {
                                var placeHolder = (uint)placeholders[i];

                                var index = (uint)(placeHolder % stringTable.Denominator);
                                // Uses the pointer-array reader for this layout; bucket selection
                                // and the chain walk match LoadTableValue.
                                var dataIterationPtr = Memory.ReadPtrArrayPtrT(tableReference, stringTable.ArrayOfPointers, stringTable.Denominator)[index];
                                while (true)
                                {
                                    var dataIteration = Memory.Read<ModernDataIteration>(tableReference, dataIterationPtr);
                                    if (dataIteration.Placeholder == placeHolder)
                                    {
                                        var resultStruct = Memory.Read<ModernStringBundle>(tableReference, (nuint)dataIteration.Section1);
                                        _replacements.Add(new Tuple<uint, uint>(resultStruct.Key, resultStruct.Table));
                                        break;
                                    }

                                    if (dataIteration.NextItem == 0)
                                        break;

                                    dataIterationPtr = dataIteration.NextItem;
                                }
                            }

                            break;
                        }

                        break;
                    }


                default:
                    {
                        // Here the literal test uses an upper bound on the text offset, rather
                        // than the lower bound used in LoadTableValue.
                        if (stringTable.ReferenceType == FuiBundleEnum.FuiBundleType_Literal || stringTable.Offset < 0x2F000000000)
                        {
                            IsLiteral = true;
                            Text = NameGenerator.ScrubString(Memory.ReadNativeString(tableReference, stringTable.Offset), false);
                        }

                        break;
                    }
            }
        }

        /// <inheritdoc />
        public override void UnpackLocal<TProperty>(BinaryReader data, IDatabase<TProperty> datIndex, IPropertyCollection collection)
        {
            // The database passed in must also implement IPropertyMaster, or the cast throws
            // InvalidCastException.
            UnpackLocal(data, (IPropertyMaster)datIndex);
        }

        /// <summary>
        /// Reads values from a stream.
        /// </summary>
        public void UnpackLocal(BinaryReader data, IPropertyMaster propertyMaster)
        {
            #region String Value

            // The stream order is: literal flag, then literal text or key and table, then the
            // dev-string block, then the replacements.
            IsLiteral = data.ReadBoolean();

            if (IsLiteral)
            {
                // The packed length counts UTF-16 code units, so 5 means 10 bytes; with a length
                // of zero, Text stays unset.
                var examplesLength = data.ReadPackedUShort();
                if (examplesLength > 0)
                {
                    var examples = data.ReadBytes(examplesLength * 2);
                    Text = NameGenerator.ScrubString(Encoding.Unicode.GetString(examples), false);
                }
            }
            else
            {
                Key = data.ReadUInt32();
                Table = data.ReadUInt32();
                // Text is resolved now, at unpack time, from the key and table just read.
                Text = NameGenerator.ScrubString(propertyMaster.GetString(Key.GetValueOrDefault(), Table.GetValueOrDefault()), false);
            }
            
            #endregion

            #region Development Strings

            HasDevStrings = data.ReadBoolean();

            if (HasDevStrings)
            {
                // The three length-prefixed blocks are read and discarded so the stream stays
                // positioned at the replacements.
                for (var i = 0; i < 3; i++)
                {
                    var length = data.ReadPackedUInt();
                    _ = data.ReadBytes((int)length);
                }
            }

            #endregion

            #region Replacements

            // Runs for literal values too, since every record carries a replacements block.
            UnpackReplacements(data, propertyMaster);

            #endregion
        }


        /// <summary>
        /// Unpacks replacement values.
        /// </summary>
        private void UnpackReplacements(BinaryReader data, IPropertyMaster propertyMaster)
        {
            // The first byte is skipped; the second gives the insertion count, which is stored in
            // both NumInsertions and Insertion.
            data.ReadByte();
            var numInsertions = data.ReadByte();
            NumInsertions = numInsertions;
            Insertion = numInsertions;
            // Both collections are replaced, so a repeated unpack discards earlier values.
            _replacements = [];
            _items = new Dictionary<uint, StringInfoProperty>(numInsertions);
            
            for (var i = 0; i < numInsertions; i++)
            {
                // Each insertion header is 12 bytes: a placeholder id, a color, then two fields
                // that are skipped.
                var placeholder = data.ReadUInt32();
                var color = data.ReadUInt16();
                data.ReadUInt16();
                data.ReadUInt32();

                // Colors 1 to 3 hold a nested string record, which is read recursively with this
                // same layout, including its own replacements.
                if (color is >= 1 and <= 3)
                {
                    var sip = new StringInfoProperty();
                    sip.UnpackLocal(data, propertyMaster);

                    // A repeated placeholder overwrites the earlier item in _items, but both pairs
                    // remain in _replacements.
                    _items[placeholder] = sip;

                    // Only non-literal nested strings add a key/table pair, so literal ones appear
                    // only in _items.
                    if (sip.Key != null && sip.Table != null)
                        _replacements.Add(new Tuple<uint, uint>(sip.Key.Value, sip.Table.Value));
                }
                else if (color == 4) //Number
                {
                    // Color 4 is a signed 64-bit number kept as literal decimal text; for example,
                    // 1500 becomes "1500".
                    var sip = new StringInfoProperty { IsLiteral = true };
                    sip.Assign(data.ReadInt64().ToString());
                    _items[placeholder] = sip;
                }
                else
                {
                    // Any other color stops unpacking and leaves the stream partly read.
                    throw new InvalidDataException($"Couldn't get string for color type {color}!");
                }
            }
        }
    }
}

/*
 * Decodes a w_state byte buffer into a WStateData. The buffer holds a header with an import list,
 * a length-bounded body, two optional flagged tables, and no trailing bytes. The body holds a
 * reference table, a class descriptor table and one item per reference. Parse fixes the reading
 * order. ReadBody reads the body, ReadItem dispatches on a 4-byte tag, and ReadClassItem chooses a
 * descriptor layout, a container or a fixed class case. The factory from the constructor is the
 * only state kept between calls. Any mismatch raises WStateFormatException, rewrapped on the way
 * out so the message gains the item index, class index and offset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CalroZo.Sdk;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;

namespace 콍
{
    /// <summary>
    /// The only instance state is the factory, so one parser can decode several buffers in turn;
    /// TEnum is only forwarded to the factory and to property reads.
    /// </summary>
    internal sealed class WStateParser<TEnum> where TEnum : Enum
    {
        #region // 상수 

        /// <summary>
        /// These class indices are dispatched in ReadClassItem, and only when the descriptor table
        /// has no layout for the index and the container check does not match it.
        /// </summary>
        private const ushort PROPERTY = 25;
        private const ushort LIST_5D6D = 108;
        private const ushort LIST_5E65 = 109;
        private const ushort SELECTION = 117;
        private const ushort NATIVE_ELEMENT = 127;
        private const ushort LIST_5E67 = 151;
        private const ushort LIST_761F = 163;
        private const ushort LIST_d7d7 = 427;
        private const ushort LIST_3e21 = 2568;
        private const ushort LIST_3e22 = 2569;
        private const ushort PROPERTY_C8001713 = 2780;

        /// <summary>
        /// These descriptor value types decide slot width in ReadFrameItem: 3 reads a 4-byte float,
        /// the three wide codes read 8 bytes, and any other code reads a 4-byte uint.
        /// </summary>
        private const byte VALUE_FLOAT = 3;
        private const byte VALUE_WIDE_130 = 130;
        private const byte VALUE_WIDE_131 = 131;
        private const byte VALUE_WIDE_195 = 195;

        #endregion

        /// <summary>
        /// Creates property instances by tag and reads the value of class 127 items.
        /// </summary>
        private readonly global::콧.DatPropertyMaster<TEnum> factory;

        public WStateParser(global::콧.DatPropertyMaster<TEnum> factory)
        {
            this.factory = factory ?? throw new ArgumentNullException(f.bs.콠켓());
        }

        public WStateData Parse(byte[] raw)
        {
            if (raw == null)
                throw new ArgumentNullException(f.bs.콠켆());

            // The stream is not writable, and its Length is what Remaining measures against.
            using var stream = new MemoryStream(raw, false);
            using var reader = new BinaryReader(stream);

            var data = new WStateData();
            data.Did = reader.ReadUInt32();
            data.PackageId = reader.ReadUInt32();

            // Each import takes 9 bytes (two uint32 and a flag byte), so 3 imports need 27 bytes;
            // the check runs before the list capacity is allocated.
            uint imports = ReadPrefixedCount(reader);
            EnsureAvailable(reader, imports, 9, f.bs.콠콯());

            var importList = new List<WStateImport>((int)imports);
            for (uint i = 0; i < imports; i++)
            {
                importList.Add(new WStateImport
                {
                    DboType = reader.ReadUInt32(),
                    Did = reader.ReadUInt32(),
                    Flags = reader.ReadByte()
                });
            }
            data.Imports = importList;

            // Both extent values must be zero; any other value rejects the buffer.
            uint extentsUsed = reader.ReadPackedUInt();
            uint extentsCheck = reader.ReadPackedUInt();
            if (extentsUsed != 0 || extentsCheck != 0)
                throw new WStateFormatException($"{f.bs.콠켫()}{extentsUsed}{f.bs.콚()}{extentsCheck}");

            // One byte between the extents and the body length is consumed and not kept.
            reader.ReadByte();
            uint creditLength = reader.ReadUInt32();
            // Bounding the length by the bytes left keeps creditEnd inside the buffer.
            if (creditLength > Remaining(reader))
                throw new WStateFormatException($"{f.bs.콠켥()}{creditLength}{f.bs.콠켻()}{Remaining(reader)}");

            // 본문 블록의 끝 위치를 구한 뒤 판독
            long creditEnd = stream.Position + creditLength;
            // ReadBody reads by counts and does not stop at creditEnd, so the position check below
            // is what catches a body shorter or longer than declared.
            ReadBody(reader, creditEnd, data);

            if (stream.Position != creditEnd)
                throw new WStateFormatException($"{f.bs.콠콼()}{stream.Position.ToString(f.bs.콠켿())}{f.bs.콠켷()}{creditEnd.ToString(f.bs.콠켿())}");

            // 옵션 영역: 네이티브 테이블
            if (Remaining(reader) > 0 && reader.ReadByte() != 0)
                SkipNativeTable(reader);

            // 옵션 영역: 가용 속성 집합
            var availableProps = new List<uint>();
            // Each optional section starts with a flag byte; when the buffer is exhausted or the
            // flag is zero, the section is absent and AvailableProperties stays an empty list,
            // never null.
            if (Remaining(reader) > 0 && reader.ReadByte() != 0)
            {
                uint propCount = ReadPrefixedCount(reader);
                for (uint i = 0; i < propCount; i++)
                {
                    uint slot = reader.ReadUInt32();
                    // Each slot is stored twice, and the two copies must match.
                    uint dup = reader.ReadUInt32();
                    if (slot != dup)
                        throw new WStateFormatException($"{f.bs.콠켃()}{slot.ToString(f.bs.콘())}{f.bs.콠콿()}{dup.ToString(f.bs.콘())}");
                    availableProps.Add(slot);
                }
            }
            data.AvailableProperties = availableProps;

            // Any byte left after the optional sections is rejected, so a valid buffer is consumed
            // exactly.
            if (Remaining(reader) != 0)
                throw new WStateFormatException($"{f.bs.콠콲()}{Remaining(reader)}{f.bs.콠켱()}{stream.Position.ToString(f.bs.콠켿())}");

            return data;
        }

        private void ReadBody(BinaryReader reader, long end, WStateData data)
        {
            #region // 참조표 

            // This count sizes the reference list and also fixes how many items the body holds.
            uint refCount = reader.ReadPackedUInt();
            EnsureAvailable(reader, refCount, 4, f.bs.콠콮());

            var refs = new List<int>((int)refCount);
            for (uint i = 0; i < refCount; i++)
                refs.Add(reader.ReadInt32());
            data.References = refs;

            #endregion

            #region // 서술자 표 

            // Each class entry is a uint16 index and a uint16 attribute count, followed by 5 bytes
            // per attribute (uint32 name hash, byte value type).
            ushort classCount = reader.ReadUInt16();
            var classDefinitions = new Dictionary<ushort, IReadOnlyList<WStateAttributeDef>>(classCount);
            for (int i = 0; i < classCount; i++)
            {
                ushort index = reader.ReadUInt16();
                ushort count = reader.ReadUInt16();
                var defs = new List<WStateAttributeDef>(count);
                for (int k = 0; k < count; k++)
                {
                    defs.Add(new WStateAttributeDef
                    {
                        NameHash = reader.ReadUInt32(),
                        ValueType = reader.ReadByte()
                    });
                }
                // A repeated class index overwrites the earlier layout, so the last entry wins.
                classDefinitions[index] = defs;
            }
            data.ClassDefinitions = classDefinitions;

            #endregion

            #region // 개체 본문 

            var items = new List<WStateItem>((int)refCount);
            for (uint i = 0; i < refCount; i++)
            {
                WStateItem item;
                try
                {
                    // Items are read back to back with no per-item length, so one misread item
                    // shifts every later one.
                    item = ReadItem(reader, classDefinitions);
                }
                catch (WStateFormatException ex)
                {
                    // The inner message is wrapped with the item's position, for example item 3 of
                    // 10, so nested failures read from the outside in.
                    throw new WStateFormatException(
                        $"{f.bs.콠켈()}{i}{f.bs.콚()}{refCount}{f.bs.콠쾀()}{ex.Message}");
                }

                // Item i takes reference i as its slot; -1 marks an item with no matching
                // reference.
                item.RefSlot = (i < refs.Count) ? refs[(int)i] : -1;
                items.Add(item);
            }
            data.Items = items;

            #endregion
        }

        #region // 개체 판독 

        private WStateItem ReadItem(BinaryReader reader, Dictionary<ushort, IReadOnlyList<WStateAttributeDef>> defs)
        {
            // The offset is taken before the tag so error messages point at the start of the item.
            long offset = reader.BaseStream.Position;
            uint tag = reader.ReadUInt32();

            switch (tag)
            {
                // Tag 0x20000000 is followed by a 4-byte identifier, and tag 0x08000000 by an
                // 8-byte one.
                case 0x20000000: // 식별자 참조
                    return new WStateDidItem { Did = reader.ReadUInt32() };

                case 0x08000000: // 식별자 참조
                    return new WStateIidItem { Iid = reader.ReadUInt64() };

                // Both shape codes are handled alike: a uint16 class index, then the class body.
                case 0x00000000: // 객체 본문 모양 코드
                case 0x10000000: // 객체 본문 모양코드
                    ushort classIndex = reader.ReadUInt16();
                    try
                    {
                        return ReadClassItem(reader, classIndex, defs);
                    }
                    catch (WStateFormatException ex)
                    {
                        throw new WStateFormatException(
                            $"{f.bs.콠콗()}{classIndex.ToString(f.bs.켯())}{f.bs.콠콄()}{offset.ToString(f.bs.콠켿())}{f.bs.콠쾀()}{ex.Message}");
                    }

                // Any other tag ends parsing, and the message gives the tag and its offset.
                default:
                    throw new WStateFormatException($"{f.bs.콠켐()}{tag.ToString(f.bs.콘())}{f.bs.콠콄()}{offset.ToString(f.bs.콠켿())}");
            }
        }

        private WStateItem ReadClassItem(BinaryReader reader, ushort classIndex, Dictionary<ushort, IReadOnlyList<WStateAttributeDef>> defs)
        {
            #region // 미리 이해된 서술 따라 직독 

            // The descriptor table takes precedence, so an index listed there, even 25, is read as
            // a frame of fixed-width slots.
            if (defs.TryGetValue(classIndex, out var layout))
                return ReadFrameItem(reader, classIndex, layout);

            #endregion

            #region // 컨테이너 

            // When this check matches, the container comes back without its class index, which is
            // stamped here.
            if (콎.콍(reader, classIndex, out WStateContainerItem container))
            {
                container.ClassIndex = classIndex;
                return container;
            }

            #endregion

            #region // 고유 클래스 

            switch (classIndex)
            {
                #region // 개별 속성과 순위 표

                // A single property carries no repeated tag. A zero tag leaves Property null, and
                // for 2780 the rank data is still read right after.
                case PROPERTY:
                case PROPERTY_C8001713:
                    var property = new WStatePropertyItem { ClassIndex = classIndex };
                    property.Property = ReadProperty(reader);

                    // PROPERTY_C8001713 만 순위 표가 수반됨
                    if (classIndex == PROPERTY_C8001713)
                        property.RankData = ReadRankData(reader);

                    return property;

                #endregion

                #region // 속성 모음

                case LIST_5E65:
                case LIST_761F:
                case LIST_3e21:
                case LIST_3e22:
                    var collection = new WStatePropertyCollectionItem { ClassIndex = classIndex };
                    // This count includes zero-tag entries.
                    uint propertyCount = ReadPrefixedCount(reader);
                    // 4 bytes per entry is the minimum: a zero tag takes only 4 bytes, while
                    // other entries add a repeat and their body.
                    EnsureAvailable(reader, propertyCount, 4, f.bs.콠콳());

                    var properties = new List<IProperty>((int)propertyCount);
                    for (uint i = 0; i < propertyCount; i++)
                    {
                        // Zero-tag entries are dropped, so Properties can be shorter than the
                        // declared count.
                        var entry = ReadCheckedProperty(reader);
                        if (entry != null)
                            properties.Add(entry);
                    }
                    collection.Properties = properties;

                    // Only these two classes carry a trailing uint32 count and that many uint32
                    // identifiers.
                    if (classIndex == LIST_3e21 || classIndex == LIST_3e22)
                    {
                        uint linkCount = reader.ReadUInt32();
                        EnsureAvailable(reader, linkCount, 4, f.bs.콠켭());

                        var linkedDids = new List<uint>((int)linkCount);
                        for (uint i = 0; i < linkCount; i++)
                            linkedDids.Add(reader.ReadUInt32());
                        collection.LinkedDids = linkedDids;
                    }

                    return collection;

                #endregion

                #region // 네이티브 항목 - 0x7F

                // The factory reads the value, and Kind labels it.
                case NATIVE_ELEMENT:
                    return new WStateNativeItem
                    {
                        ClassIndex = classIndex,
                        Kind = f.bs.콠콆(),
                        Value = factory.켌(reader),
                    };

                #endregion

                #region // 네이티브 항목 - 문자열 는 0x97

                case LIST_5E67:
                    // The count is in UTF-16 code units, so 5 units need 10 bytes; the check runs
                    // before ReadExact.
                    var nameCount = reader.ReadPackedUInt();
                    if (nameCount * 2u > Remaining(reader))
                        throw new WStateFormatException($"{f.bs.콠콻()}{nameCount}{f.bs.콠켶()}");

                    return new WStateNativeItem
                    {
                        ClassIndex = classIndex,
                        Kind = f.bs.콠콢(),
                        Value = Encoding.Unicode.GetString(ReadExact(reader, (int)nameCount * 2))
                    };

                #endregion

                #region // 네이티브 항목 - 0x6C

                case LIST_5D6D:
                    var point = new global::콧.콜();
                    point.콍(reader);
                    return new WStateNativeItem
                    {
                        ClassIndex = classIndex,
                        Kind = f.bs.콠콽(),
                        Value = point
                    };

                #endregion

                #region // 네이티브 항목 - 선택항목 는 0x75

                case SELECTION:
                    // Each entry is 12 bytes (value, weight, and an unused uint32); 2 entries take
                    // 24 bytes, followed by a 4-byte terminator that must be zero.
                    uint selectionCount = reader.ReadUInt32();
                    EnsureAvailable(reader, selectionCount, 12, f.bs.콠콊());

                    var entries = new List<WStateSelectionEntry>((int)selectionCount);
                    for (uint i = 0; i < selectionCount; i++)
                    {
                        uint value = reader.ReadUInt32();
                        uint weight = reader.ReadUInt32();
                        reader.ReadUInt32(); // 항마다 사용되지 않는 값

                        entries.Add(new WStateSelectionEntry
                        {
                            Value = value,
                            Weight = weight
                        });
                    }

                    uint selectionTerminator = reader.ReadUInt32();
                    if (selectionTerminator != 0)
                        throw new WStateFormatException($"{f.bs.콠콛()}{selectionTerminator}{f.bs.콠켺()}");

                    return new WStateNativeItem
                    {
                        ClassIndex = classIndex,
                        Kind = f.bs.콠콥(),
                        Value = entries
                    };

                #endregion

                #region // 네이티브 항목 - 0x1AB

                case LIST_d7d7:
                    // slotCount above 100 or a nonzero second field is rejected. Then bulkSize
                    // records of 25 bytes are read and discarded, so bulkSize 3 consumes 75 bytes
                    // and Value keeps only 3.
                    uint slotCount = reader.ReadUInt32();
                    uint legacySlotId = reader.ReadUInt32();  // 항상 0이어야 함
                    uint bulkSize = reader.ReadUInt32();

                    if (slotCount > 100 || legacySlotId != 0)
                        throw new WStateFormatException($"{f.bs.콠콋()}{slotCount}{f.bs.콚()}{legacySlotId}{f.bs.콠콵()}");

                    EnsureAvailable(reader, bulkSize, 25, f.bs.콠켏());
                    ReadExact(reader, (int)bulkSize * 25); // 항목별 25바이트

                    return new WStateNativeItem
                    {
                        ClassIndex = classIndex,
                        Kind = f.bs.콠켊(),
                        Value = (int)bulkSize
                    };

                #endregion
            }

            #endregion

            // Reached when no container or fixed class case matched the index.
            throw new WStateFormatException(f.bs.콠켴());
        }

        /// <summary>
        /// Slots are read in descriptor order with widths from ValueType. For types 3, 130 and 7
        /// this reads 4 + 8 + 4 = 16 bytes.
        /// </summary>
        private WStateFrameItem ReadFrameItem(BinaryReader reader, ushort classIndex, IReadOnlyList<WStateAttributeDef> defs)
        {
            var slots = new List<WStateFrameSlot>(defs.Count);
            foreach (var def in defs)
              {
                  object value;
                  switch (def.ValueType)
                  {
                      case VALUE_FLOAT: value = reader.ReadSingle(); break;
                      case VALUE_WIDE_130:
                      case VALUE_WIDE_131:
                      case VALUE_WIDE_195:
                          value = reader.ReadUInt64(); break;
                      default: value = reader.ReadUInt32(); break;
                  }

                  slots.Add(new WStateFrameSlot
                  {
                      NameHash = def.NameHash,
                      ValueType = def.ValueType,
                      Value = value
                  });
              }

            return new WStateFrameItem
            {
                ClassIndex = classIndex,
                Slots = slots
            };
        }

        #endregion

        #region // 속성 개체 

        /// <summary>
        /// Used for single properties: a uint32 tag with no repeat, and zero means no property.
        /// </summary>
        private IProperty ReadProperty(BinaryReader reader)
        {
            uint tag = reader.ReadUInt32();
            if (tag == 0)
                return null;

            return CreateProperty(reader, tag);
        }

        /// <summary>
        /// Used inside collections: a nonzero tag is followed by a copy of itself that must match,
        /// while a zero tag uses only 4 bytes.
        /// </summary>
        private IProperty ReadCheckedProperty(BinaryReader reader)
        {
            uint tag = reader.ReadUInt32();
            if (tag == 0)
                return null;

            uint again = reader.ReadUInt32();
            if (again != tag)
                throw new WStateFormatException($"{f.bs.콠콏()}{tag.ToString(f.bs.콘())}{f.bs.콠콿()}{again.ToString(f.bs.콘())}");

            return CreateProperty(reader, tag);
        }

        private IProperty CreateProperty(BinaryReader reader, uint tag)
        {
            // An unknown tag gives a null instance, which is reported with the stream position.
            var prop = (켳)factory.CreateInstance(tag, null);
            if (prop == null)
                throw new WStateFormatException($"{f.bs.콠콟()}{tag.ToString(f.bs.콘())}{f.bs.콠콄()}{reader.BaseStream.Position.ToString(f.bs.콠켿())}");

            // The property body is read from the current position with no owning collection.
            prop.콧<TEnum>(reader, factory, (IPropertyCollection)null);
            return prop;
        }

        #endregion

        // 순위 표 
        private WStateCellRankData ReadRankData(BinaryReader reader)
        {
            // Layout: a flag byte, a uint32 rank count, one discarded byte, then a byte tier count
            // (so at most 255 tiers).
            byte isSelector = reader.ReadByte();
            uint ranks = reader.ReadUInt32();     // 총 순위 수
            reader.ReadByte();
            byte tierCount = reader.ReadByte();

            var tiers = new List<WStateCellTier>(tierCount);
            for (int i = 0; i < tierCount; i++)
            {
                uint tier = reader.ReadUInt32();

                uint featCount = reader.ReadUInt32();
                // Each tier holds at most 64 feature indices. For 2 features a tier takes 4 + 4 +
                // 8 = 16 bytes.
                if (featCount > 64)
                    throw new WStateFormatException($"{f.bs.콠켦()}{featCount}{f.bs.콠켶()}");

                var feats = new List<uint>((int)featCount);
                for (uint k = 0; k < featCount; k++)
                    feats.Add(reader.ReadUInt32());

                tiers.Add(new WStateCellTier
                {
                    Tier = tier,
                    Feats = feats
                });
            }

            return new WStateCellRankData
            {
                IsSelector = isSelector != 0,
                Ranks = ranks,
                Tiers = tiers
            };
        }

        /// <summary>
        /// Reads and validates the native table without keeping any of it, so its only effect is
        /// advancing the stream.
        /// </summary>
        private void SkipNativeTable(BinaryReader reader)
        {
            uint count = reader.ReadUInt32();
            // The 14 bytes are the fixed fields of an entry (1 + 4 + 4 + 4 + 1); the prefixed
            // count and its pairs add more.
            EnsureAvailable(reader, count, 14, f.bs.콝콍());

            for (uint i = 0; i < count; i++)
            {
                reader.ReadByte();
                reader.ReadUInt32();
                reader.ReadUInt32();
                reader.ReadUInt32();

                // 연결된 목록 - 짝마다 두 값이 같아야 함
                uint featCount = ReadPrefixedCount(reader);
                for (uint k = 0; k < featCount; k++)
                {
                    uint idx = reader.ReadUInt32();
                    uint dup = reader.ReadUInt32();
                    // Each index is stored twice, and the two copies must match.
                    if (idx != dup)
                        throw new WStateFormatException($"{f.bs.콝콧()}{idx.ToString(f.bs.콘())}{f.bs.콠콿()}{dup.ToString(f.bs.콘())}");
                }

                reader.ReadByte();
            }
        }

        #region // 편의 메서드 

        /// <summary>
        /// The leading byte is consumed and not kept; only the packed value is returned.
        /// </summary>
        private static uint ReadPrefixedCount(BinaryReader reader)
        {
            reader.ReadByte();   // 선행 바이트 — 카운트에 포함되지 않음
            return reader.ReadPackedUInt();
        }

        private static long Remaining(BinaryReader reader)
            => reader.BaseStream.Length - reader.BaseStream.Position;

        /// <summary>
        /// uint times int is computed as long, so the product cannot wrap. Count 1000 with unit 4
        /// needs 4000 bytes left.
        /// </summary>
        private static void EnsureAvailable(BinaryReader reader, uint count, int unit, string what)
        {
            if (count * unit > Remaining(reader))
                throw new WStateFormatException($"{what}{f.bs.콝켌()}{count}{f.bs.콝콠()}{reader.BaseStream.Position.ToString(f.bs.콠켿())}");
        }

        /// <summary>
        /// ReadBytes returns fewer bytes at the end of the stream instead of throwing, so the
        /// length check turns a short read into a format error.
        /// </summary>
        internal static byte[] ReadExact(BinaryReader reader, int n)
        {
            var buf = reader.ReadBytes(n);
            if (buf.Length != n)
                throw new WStateFormatException($"{f.bs.콝콝()}{n}{f.bs.콝콀()}{buf.Length}");
            return buf;
        }

        #endregion
    }
}

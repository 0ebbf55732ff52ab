/*
 * Decodes one record from a BinaryReader. A 64-bit presence mask comes first, then one value for
 * each handled set bit, read in a fixed order that is not ascending bit order. Values are uints,
 * ulongs, bytes, or strings read through 줐.StringInfoStreamReader.줅, and any field whose bit is
 * clear stays null. Four bits make Read throw instead of reading, and UiRecordReaders registers
 * Read under key 1466.
 */
using System.IO;

namespace 죗;

internal sealed class UiQuestRecord
{
    /// <summary>
    /// Holds the mask exactly as read, including bits 24, 31 and 37 to 63. No check tests those
    /// bits, and they consume no bytes.
    /// </summary>
    public ulong PresenceMask { get; private set; }

    /// <summary>
    /// Each FieldNN is filled only when bit NN of the mask is set. For example, Field25 is tested
    /// with 33554432, which is 1 shifted left by 25.
    /// </summary>
    public uint? Field00 { get; private set; }

    public uint? Field01 { get; private set; }

    public uint? Field25 { get; private set; }

    public uint? Field26 { get; private set; }

    public uint? Field02 { get; private set; }

    public uint? Field33 { get; private set; }

    public uint? Field27 { get; private set; }

    public uint? Field28 { get; private set; }

    public uint? Field29 { get; private set; }

    public uint? Field30 { get; private set; }

    public ulong? Field12 { get; private set; }

    public ulong? Field03 { get; private set; }

    public uint? Field04 { get; private set; }

    public byte? Field10 { get; private set; }

    public byte? Field11 { get; private set; }

    public string Field05 { get; private set; }

    public string Field32 { get; private set; }

    public string Field08 { get; private set; }

    public string Field34 { get; private set; }

    public string Field14 { get; private set; }

    public string Field17 { get; private set; }

    public string Field16 { get; private set; }

    public string Field18 { get; private set; }

    public string Field19 { get; private set; }

    public string Field09 { get; private set; }

    public string Field06 { get; private set; }

    public string Field07 { get; private set; }

    public uint? Field20 { get; private set; }

    public uint? Field21 { get; private set; }

    public uint? Field22 { get; private set; }

    public uint? Field23 { get; private set; }

    /// <summary>
    /// Creates a new record on each call. Because the setters are private, only this method fills
    /// the properties.
    /// </summary>
    public static UiQuestRecord Read(BinaryReader reader)
    {
        var record = new UiQuestRecord();
        var mask = reader.ReadUInt64();
        record.PresenceMask = mask;
        if ((mask & 1) != 0)
            record.Field00 = reader.ReadUInt32();
        if ((mask & 2) != 0)
            record.Field01 = reader.ReadUInt32();
        // Bits 25 and 26 are checked before bit 2 here. Each read consumes the next bytes, so
        // moving any check changes which bytes fill which field.
        if ((mask & 33554432) != 0)
            record.Field25 = reader.ReadUInt32();
        if ((mask & 67108864) != 0)
            record.Field26 = reader.ReadUInt32();
        if ((mask & 4) != 0)
            record.Field02 = reader.ReadUInt32();
        if ((mask & 8589934592) != 0)
            record.Field33 = reader.ReadUInt32();
        if ((mask & 134217728) != 0)
            record.Field27 = reader.ReadUInt32();
        if ((mask & 268435456) != 0)
            record.Field28 = reader.ReadUInt32();
        if ((mask & 536870912) != 0)
            record.Field29 = reader.ReadUInt32();
        if ((mask & 1073741824) != 0)
            record.Field30 = reader.ReadUInt32();
        // Field12 is an 8-byte read taken before Field03. For mask 0x1009 (bits 0, 3 and 12), the
        // reader consumes the 8 mask bytes, then 4 bytes for Field00, 8 for Field12 and 8 for
        // Field03, which is 28 bytes in all.
        if ((mask & 4096) != 0)
            record.Field12 = reader.ReadUInt64();
        if ((mask & 8) != 0)
            record.Field03 = reader.ReadUInt64();
        if ((mask & 16) != 0)
            record.Field04 = reader.ReadUInt32();
        if ((mask & 1024) != 0)
            record.Field10 = reader.ReadByte();
        if ((mask & 2048) != 0)
            record.Field11 = reader.ReadByte();
        // Strings are read by 줐.StringInfoStreamReader.줅 from this same BinaryReader, mixed in
        // among the numeric reads.
        if ((mask & 32) != 0)
            record.Field05 = global::줐.StringInfoStreamReader.줅(reader);
        if ((mask & 4294967296) != 0)
            record.Field32 = global::줐.StringInfoStreamReader.줅(reader);
        if ((mask & 256) != 0)
            record.Field08 = global::줐.StringInfoStreamReader.줅(reader);
        if ((mask & 17179869184) != 0)
            record.Field34 = global::줐.StringInfoStreamReader.줅(reader);
        // If bit 13, 15, 35 or 36 is set, Read throws InvalidDataException at that point in the
        // sequence. Fields already read are lost along with the record, and the reader is left
        // partway through the record.
        if ((mask & 8192) != 0)
            throw new InvalidDataException("UIQuestRecord: bit 0xD ('SubObjA_bit0D') set but its native reader is not decoded");
        if ((mask & 16384) != 0)
            record.Field14 = global::줐.StringInfoStreamReader.줅(reader);
        if ((mask & 32768) != 0)
            throw new InvalidDataException("UIQuestRecord: bit 0xF ('SubObjA_bit0F') set but its native reader is not decoded");
        if ((mask & 131072) != 0)
            record.Field17 = global::줐.StringInfoStreamReader.줅(reader);
        if ((mask & 65536) != 0)
            record.Field16 = global::줐.StringInfoStreamReader.줅(reader);
        if ((mask & 262144) != 0)
            record.Field18 = global::줐.StringInfoStreamReader.줅(reader);
        if ((mask & 524288) != 0)
            record.Field19 = global::줐.StringInfoStreamReader.줅(reader);
        if ((mask & 512) != 0)
            record.Field09 = global::줐.StringInfoStreamReader.줅(reader);
        if ((mask & 64) != 0)
            record.Field06 = global::줐.StringInfoStreamReader.줅(reader);
        if ((mask & 128) != 0)
            record.Field07 = global::줐.StringInfoStreamReader.줅(reader);
        if ((mask & 34359738368) != 0)
            throw new InvalidDataException("UIQuestRecord: bit 0x23 ('SubObjA_bit23') set but its native reader is not decoded");
        if ((mask & 68719476736) != 0)
            throw new InvalidDataException("UIQuestRecord: bit 0x24 ('SubObjB_bit24') set but its native reader is not decoded");
        // The last four uints, for bits 20 to 23, come after all of the string fields.
        if ((mask & 1048576) != 0)
            record.Field20 = reader.ReadUInt32();
        if ((mask & 2097152) != 0)
            record.Field21 = reader.ReadUInt32();
        if ((mask & 4194304) != 0)
            record.Field22 = reader.ReadUInt32();
        if ((mask & 8388608) != 0)
            record.Field23 = reader.ReadUInt32();
        // A mask of zero returns a record whose fields are all null, after reading only the eight
        // mask bytes.
        return record;
    }
}

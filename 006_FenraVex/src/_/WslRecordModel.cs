/*
 * Holds decoded WSL data. Each record ties a member to the start and length of its bytes plus a
 * value attached later. Runs group records under a kind code and find them by member name hash. An
 * options profile is read from a flag word whose bits decide which sections follow.
 */
using System.Collections.Generic;
using System.IO;
using CalroZo.Sdk.Common;

namespace 줅;

/// <summary>A decoded WSL member with the start and length of its bytes and an attached value.</summary>
internal sealed class WslRecord
{
    public WslMember Member => member;

    public uint Length => length;

    public ulong Start => start;

    public object? Value { get; internal set; }

    /// <summary>
    /// Casts the 64-bit start to uint, dropping the high bits, so a start of 0x1_0000_0010 reads as
    /// 0x10.
    /// </summary>
    public uint StartOffset => (uint)Start;

    internal WslRecord(WslMember member, ulong start, uint length)
    {
        this.member = member;
        this.start = start;
        this.length = length;
    }

    private readonly WslMember member;
    private readonly uint length;
    private readonly ulong start;
}

/// <summary>A contiguous run of WSL records with its record-kind code.</summary>
internal sealed class WslRecordRun
{
    public ushort Code => code;

    public IReadOnlyList<WslRecord> Records => records;

    /// <summary>
    /// Evaluated lazily on each enumeration. It yields, in order, the Value of each record of
    /// definition type, which is null where no value was attached.
    /// </summary>
    public IEnumerable<object?> Definitions
    {
        get
        {
            foreach (var record in Records)
                if (record.Member.Type == WorldLibraryVariableType.LegacyOrV245Definition)
                    yield return record.Value;
        }
    }

    internal WslRecordRun(ushort code, IReadOnlyList<WslRecord> records)
    {
        this.code = code;
        this.records = records;
    }

    private readonly ushort code;
    private readonly IReadOnlyList<WslRecord> records;

    /// <summary>
    /// A linear scan that returns the first record whose name hash matches. On a miss the out
    /// record is null despite its non-nullable type, so callers must check the result.
    /// </summary>
    public bool TryFind(uint nameHash, out WslRecord record)
    {
        foreach (var candidate in Records)
        {
            if (candidate.Member.NameHash == nameHash)
            {
                record = candidate;
                return true;
            }
        }

        record = null!;
        return false;
    }
}

/// <summary>Gameplay options profile: a 64-bit flag word followed by the sections its decoded bits announce; undecoded bits throw.</summary>
internal sealed class GameplayOptionsProfile
{
    public ulong Flags { get; private set; }

    public IReadOnlyList<좞> Entries { get; private set; } = new List<좞>();

    public global::죗.죮 Extra { get; private set; }

    public static GameplayOptionsProfile Read(BinaryReader reader)
    {
        var profile = new GameplayOptionsProfile();
        profile.Flags = reader.ReadUInt64();
        // Bit 0x01 is tested before any section is read, so such data throws with only the flag
        // word consumed.
        if ((profile.Flags & 1u) != 0)
            throw new InvalidDataException("GameplayOptionsProfile bit 0x01 not decoded (unobserved).");
        if ((profile.Flags & 2u) != 0)
        {
            // Element size 1 bounds the count by the remaining bytes, taking each row as at least
            // one byte.
            var count = WslReaderHelpers.CheckCount(reader, reader.ReadUInt32(), 1);
            var rows = new List<좞>(count);
            for (var i = 0; i < count; i++)
                rows.Add(좞.줅(reader));
            profile.Entries = rows;
        }

        // Bit 0x04 announces a uint32 that is read and discarded. Sections must be read in this
        // bit order to stay aligned, and bits not tested here, such as 0x08, read nothing.
        if ((profile.Flags & 4u) != 0)
            reader.ReadUInt32();
        if ((profile.Flags & 16u) != 0)
            profile.Extra = global::죗.죮.줅(reader);
        if ((profile.Flags & 0x40u) != 0)
            throw new InvalidDataException("GameplayOptionsProfile bit 0x40 not decoded (unobserved).");
        if ((profile.Flags & 0x1000u) != 0)
            throw new InvalidDataException("GameplayOptionsProfile bit 0x1000 not decoded (unobserved).");
        return profile;
    }
}

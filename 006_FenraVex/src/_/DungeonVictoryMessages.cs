/*
 * Each sealed class decodes the body of one message and inherits 줐.줁; its 줅.줒 attribute carries
 * the message's numeric keys. Its 죗 override fills the fields from r, one after another in the
 * order written. For each scalar field it calls awg with an out variable of that field's type.
 * Structured fields come from 죗.죑.줅(r), kept as object, or from 죗.죑.죮(r), kept as List<uint>.
 * GetDungeonTeamsInfoRsp turns its untyped entry data into CardEntryInfo objects only when Teams
 * is first read, and DungeonTeamsNotify decodes through 줅 and checks what each awg call returns.
 */
using System.Collections.Generic;

namespace 죌;

/// <summary>
/// The body is one float, stored in LevelScore.
/// </summary>
[global::줅.줒(2926, 10, 4953165555676543743UL, false, global::줅.죷.죮)]
internal sealed class ScStoryLineFinish : global::줐.줁
{
    private float levelScore;

    public float LevelScore { get { return levelScore; } private set { levelScore = value; } }

    public override void 죗(죗.줅 r)
    {
        float val;
        r.awg(out val);
        LevelScore = val;
    }
}

/// <summary>
/// The decode method reads nothing, so the message has no fields beyond its attribute.
/// </summary>
[global::줅.줒(2926, 3, 1469598103934665603UL, true, global::줅.죷.죮)]
internal sealed class CsQuitDungeon : global::줐.줁
{
    public override void 죗(죗.줅 r) { }
}

/// <summary>
/// The body is a single 64-bit DungeonId, while the DungeonId of ScDungeonStart and
/// ScDungeonVictory is 32-bit.
/// </summary>
[global::줅.줒(2926, 6, 4953171053234684798UL, false, global::줅.죷.죮)]
internal sealed class CsDungeonStart : global::줐.줁
{
    private ulong dungeonId;

    public ulong DungeonId { get { return dungeonId; } private set { dungeonId = value; } }

    public override void 죗(죗.줅 r)
    {
        ulong val;
        r.awg(out val);
        DungeonId = val;
    }
}

[global::줅.줒(2926, 2, 11127400724031052401UL, false, global::줅.죷.죮)]
internal sealed class ScDungeonStart : global::줐.줁
{
    private uint code;
    private uint dungeonId;

    public uint Code { get { return code; } private set { code = value; } }
    public uint DungeonId { get { return dungeonId; } private set { dungeonId = value; } }

    /// <summary>
    /// Code is read before DungeonId, so swapping these two steps would put each value in the other
    /// property.
    /// </summary>
    public override void 죗(죗.줅 r)
    {
        uint val1;
        r.awg(out val1);
        Code = val1;
        uint val2;
        r.awg(out val2);
        DungeonId = val2;
    }
}

/// <summary>
/// Its layout matches ScDungeonStart: a uint Code, then a uint DungeonId.
/// </summary>
[global::줅.줒(2741, 17, 11127400724031052401UL, false, global::줅.죷.죮)]
internal sealed class ScDungeonVictory : global::줐.줁
{
    private uint code;
    private uint dungeonId;

    public uint Code { get { return code; } private set { code = value; } }
    public uint DungeonId { get { return dungeonId; } private set { dungeonId = value; } }

    public override void 죗(죗.줅 r)
    {
        uint val1;
        r.awg(out val1);
        Code = val1;
        uint val2;
        r.awg(out val2);
        DungeonId = val2;
    }
}

[global::줅.줒(2741, 24, 12815379008630358863UL, false, global::줅.죷.죮)]
internal sealed class ScDungeonFail : global::줐.줁
{
    private uint code;
    private object assistAvatarIds;
    private uint dungeonId;

    public uint Code { get { return code; } private set { code = value; } }
    public object AssistAvatarIds { get { return assistAvatarIds; } private set { assistAvatarIds = value; } }
    public uint DungeonId { get { return dungeonId; } private set { dungeonId = value; } }

    /// <summary>
    /// The untyped AssistAvatarIds sits between the two uint fields, so it has to be taken after
    /// Code and before DungeonId.
    /// </summary>
    public override void 죗(죗.줅 r)
    {
        uint val1;
        r.awg(out val1);
        Code = val1;
        AssistAvatarIds = global::죗.죑.줅(r);
        uint val2;
        r.awg(out val2);
        DungeonId = val2;
    }
}

/// <summary>
/// DungeonId is the only field and comes from 죗.죑.줅, so callers receive it as object and must cast
/// it themselves.
/// </summary>
[global::줅.줒(2741, 4, 4953169953723056587UL, false, global::줅.죷.죮)]
internal sealed class ScForceFinishDungeon : global::줐.줁
{
    private object dungeonId;

    public object DungeonId { get { return dungeonId; } private set { dungeonId = value; } }

    public override void 죗(죗.줅 r)
    {
        DungeonId = global::죗.죑.줅(r);
    }
}

/// <summary>
/// Its layout matches ScForceFinishDungeon: one untyped DungeonId.
/// </summary>
[global::줅.줒(2741, 13, 4953169953723056587UL, false, global::줅.죷.죮)]
internal sealed class CsDungeonRestart : global::줐.줁
{
    private object dungeonId;

    public object DungeonId { get { return dungeonId; } private set { dungeonId = value; } }

    public override void 죗(죗.줅 r)
    {
        DungeonId = global::죗.죑.줅(r);
    }
}

/// <summary>
/// The decode method reads nothing from r.
/// </summary>
[global::줅.줒(1395, 10, 1469598103934665603UL, true, global::줅.죷.죮)]
internal sealed class GetDungeonTeamsInfoReq : global::줐.줁
{
    public override void 죗(죗.줅 r) { }
}

[global::줅.줒(1395, 6, 1216075554563005806UL, false, global::줅.죷.죮)]
internal sealed class GetDungeonTeamsInfoRsp : global::줐.줁
{
    /// <summary>
    /// Stays null until Teams is read for the first time.
    /// </summary>
    private List<global::죮.CardEntryInfo> teams;
    private uint code;
    private uint dungeonId;
    private List<uint> cardIdLists;
    private object entryInfo;
    private object realEntryInfo;
    private object remainTimeMap;
    private ulong remainTime;

    /// <summary>
    /// Builds the list on first access and then caches it; BuildTeams never returns null, so an
    /// empty result is cached as well and is not rebuilt later.
    /// </summary>
    public IReadOnlyList<global::죮.CardEntryInfo> Teams { get { if (teams == null) teams = BuildTeams(); return teams; } }
    /// <summary>
    /// Casts RealEntryInfo, not EntryInfo, and gives null when the value is not a 죮.죶.
    /// </summary>
    public global::죮.죶 DungeonEntryInfoDataTable => RealEntryInfo as global::죮.죶;
    /// <summary>
    /// Casts RemainTimeMap and gives null when it is not a 죮.죶.
    /// </summary>
    public global::죮.죶 RealDungeonEntryInfoDataTable => RemainTimeMap as global::죮.죶;
    /// <summary>
    /// Returns the ulong that 죗 reads last, through eMap_Time__Dungeon_Second.
    /// </summary>
    public ulong RemainTime => eMap_Time__Dungeon_Second;

    private List<global::죮.CardEntryInfo> BuildTeams()
    {
        var output = new List<global::죮.CardEntryInfo>();
        var response = EntryInfo as 죗.죗;
        // A null EntryInfo, or one of any other type, yields an empty team list.
        if (response == null) return output;

        foreach (object e in response.awj())
        {
            var arr = e as global::줅.죕;
            // An element is kept only when it is a 줅.죕 whose 줅() equals 1403 and which holds
            // exactly seven fields, the count the CardEntryInfo constructor indexes. The index it
            // gets is the list's current count, so kept entries are numbered from 0 without gaps:
            // for elements A (kept), B (skipped) and C (kept), A gets 0 and C gets 1.
            if (arr != null && arr.줅() == 1403 && arr.죗().Count == 7)
                output.Add(new global::죮.CardEntryInfo(output.Count, arr));
        }

        return output;
    }

    public uint Code { get { return code; } private set { code = value; } }
    public uint DungeonId { get { return dungeonId; } private set { dungeonId = value; } }
    public List<uint> CardIdLists { get { return cardIdLists; } private set { cardIdLists = value; } }
    public object EntryInfo { get { return entryInfo; } private set { entryInfo = value; } }
    public object RealEntryInfo { get { return realEntryInfo; } private set { realEntryInfo = value; } }
    public object RemainTimeMap { get { return remainTimeMap; } private set { remainTimeMap = value; } }
    public ulong eMap_Time__Dungeon_Second { get { return remainTime; } private set { remainTime = value; } }

    /// <summary>
    /// The order is Code, DungeonId, card id list, three untyped values, then the ulong time. Every
    /// step after DungeonId depends on that sequence.
    /// </summary>
    public override void 죗(죗.줅 r)
    {
        uint val1;
        r.awg(out val1);
        Code = val1;
        uint val2;
        r.awg(out val2);
        DungeonId = val2;
        CardIdLists = global::죗.죑.죮(r);
        EntryInfo = global::죗.죑.줅(r);
        RealEntryInfo = global::죗.죑.줅(r);
        RemainTimeMap = global::죗.죑.줅(r);
        ulong val3;
        r.awg(out val3);
        eMap_Time__Dungeon_Second = val3;
    }
}

/// <summary>
/// Decodes through the 줅 override instead of 죗.
/// </summary>
[global::줅.줒(1395, 1, 1469598103934665603UL, true, global::줅.죷.죗)]
internal sealed class DungeonTeamsNotify : global::줐.줁
{
    private bool isUnset;
    private byte slot;
    private uint extra;

    public bool IsUnset { get { return isUnset; } private set { isUnset = value; } }
    public byte Slot { get { return slot; } private set { slot = value; } }
    public uint Extra { get { return extra; } private set { extra = value; } }

    /// <summary>
    /// Unlike the other classes, this method checks the result of each awg call and stops or skips
    /// once one returns false.
    /// </summary>
    public override void 줅(죗.줅 r)
    {
        uint val1;
        // When the first read fails, IsUnset, Slot and Extra all keep their default values of
        // false and 0.
        if (!r.awg(out val1))
            return;
        // In C#'s default unchecked context, 4294967295 becomes -1 here, and that case marks the
        // notify as unset.
        int raw = (int)val1;
        IsUnset = raw == -1;
        // Only the low 8 bits are kept: 261 (0x105) gives Slot 5. When IsUnset is true, Slot stays
        // 0.
        if (!IsUnset)
            Slot = (byte)(raw & 255);
        uint val2;
        // Extra is set only when this second read succeeds, and stays 0 otherwise.
        if (r.awg(out val2))
            Extra = val2;
    }

    /// <summary>
    /// Left empty, so decoding through 죗 sets no field.
    /// </summary>
    public override void 죗(죗.줅 r) { }
}

[global::줅.줒(933, 25, 6321730941114020768UL, false, global::줅.죷.죮)]
internal sealed class Module933Message25 : global::줐.줁
{
    private object payload;
    private uint firstValue;
    private uint secondValue;
    private object secondPayload;
    private ulong longValue;

    public object Payload { get { return payload; } private set { payload = value; } }
    public uint FirstValue { get { return firstValue; } private set { firstValue = value; } }
    public uint SecondValue { get { return secondValue; } private set { secondValue = value; } }
    public object SecondPayload { get { return secondPayload; } private set { secondPayload = value; } }
    public ulong LongValue { get { return longValue; } private set { longValue = value; } }

    /// <summary>
    /// The order is an untyped value, two uints, a second untyped value, then a ulong.
    /// </summary>
    public override void 죗(죗.줅 r)
    {
        Payload = global::죗.죑.줅(r);
        uint val1;
        r.awg(out val1);
        FirstValue = val1;
        uint val2;
        r.awg(out val2);
        SecondValue = val2;
        SecondPayload = global::죗.죑.줅(r);
        ulong val3;
        r.awg(out val3);
        LongValue = val3;
    }
}

[global::줅.줒(933, 37, 18014326846088900345UL, false, global::줅.죷.죮)]
internal sealed class Module933Message37 : global::줐.줁
{
    private object payload;
    private uint firstValue;
    private object secondPayload;
    private ulong longValue;

    public object Payload { get { return payload; } private set { payload = value; } }
    public uint FirstValue { get { return firstValue; } private set { firstValue = value; } }
    public object SecondPayload { get { return secondPayload; } private set { secondPayload = value; } }
    public ulong LongValue { get { return longValue; } private set { longValue = value; } }

    /// <summary>
    /// This is the same as Module933Message25 without SecondValue: untyped value, uint, untyped
    /// value, ulong.
    /// </summary>
    public override void 죗(죗.줅 r)
    {
        Payload = global::죗.죑.줅(r);
        uint val1;
        r.awg(out val1);
        FirstValue = val1;
        SecondPayload = global::죗.죑.줅(r);
        ulong val2;
        r.awg(out val2);
        LongValue = val2;
    }
}

[global::줅.줒(933, 70, 4953169953723056587UL, false, global::줅.죷.죮)]
internal sealed class Module933Message70 : global::줐.줁
{
    private object payload;

    public object Payload { get { return payload; } private set { payload = value; } }

    /// <summary>
    /// The single untyped value is the whole body.
    /// </summary>
    public override void 죗(죗.줅 r)
    {
        Payload = global::죗.죑.줅(r);
    }
}

/// <summary>
/// Its layout matches Module933Message104: an untyped value followed by a ulong.
/// </summary>
[global::줅.줒(933, 27, 11132174803519798438UL, false, global::줅.죷.줅)]
internal sealed class Module933Message27 : global::줐.줁
{
    private object payload;
    private ulong longValue;

    public object Payload { get { return payload; } private set { payload = value; } }
    public ulong LongValue { get { return longValue; } private set { longValue = value; } }

    public override void 죗(죗.줅 r)
    {
        Payload = global::죗.죑.줅(r);
        ulong val;
        r.awg(out val);
        LongValue = val;
    }
}

[global::줅.줒(933, 145, 12815385605700128129UL, false, global::줅.죷.죮)]
internal sealed class Module933Message145 : global::줐.줁
{
    private uint firstValue;
    private object payload;
    private ulong longValue;

    public uint FirstValue { get { return firstValue; } private set { firstValue = value; } }
    public object Payload { get { return payload; } private set { payload = value; } }
    public ulong LongValue { get { return longValue; } private set { longValue = value; } }

    /// <summary>
    /// The uint is read first, then the untyped value, then the ulong.
    /// </summary>
    public override void 죗(죗.줅 r)
    {
        uint val1;
        r.awg(out val1);
        FirstValue = val1;
        Payload = global::죗.죑.줅(r);
        ulong val2;
        r.awg(out val2);
        LongValue = val2;
    }
}

[global::줅.줒(933, 46, 10703525419243734655UL, false, global::줅.죷.죮)]
internal sealed class Module933Message46 : global::줐.줁
{
    private uint firstValue;
    private ulong longValue;
    private object payload;
    private object secondPayload;

    public uint FirstValue { get { return firstValue; } private set { firstValue = value; } }
    public ulong LongValue { get { return longValue; } private set { longValue = value; } }
    public object Payload { get { return payload; } private set { payload = value; } }
    public object SecondPayload { get { return secondPayload; } private set { secondPayload = value; } }

    /// <summary>
    /// Both scalars come before both untyped values.
    /// </summary>
    public override void 죗(죗.줅 r)
    {
        uint val1;
        r.awg(out val1);
        FirstValue = val1;
        ulong val2;
        r.awg(out val2);
        LongValue = val2;
        Payload = global::죗.죑.줅(r);
        SecondPayload = global::죗.죑.줅(r);
    }
}

/// <summary>
/// The decode method reads nothing.
/// </summary>
[global::줅.줒(933, 118, 1469598103934665603UL, true, global::줅.죷.죮)]
internal sealed class Module933Message118 : global::줐.줁
{
    public override void 죗(죗.줅 r) { }
}

[global::줅.줒(933, 104, 11132174803519798438UL, false, global::줅.죷.죮)]
internal sealed class Module933Message104 : global::줐.줁
{
    private object payload;
    private ulong longValue;

    public object Payload { get { return payload; } private set { payload = value; } }
    public ulong LongValue { get { return longValue; } private set { longValue = value; } }

    public override void 죗(죗.줅 r)
    {
        Payload = global::죗.죑.줅(r);
        ulong val;
        r.awg(out val);
        LongValue = val;
    }
}

[global::줅.줒(933, 109, 4953171053234684798UL, false, global::줅.죷.죮)]
internal sealed class Module933Message109 : global::줐.줁
{
    private ulong longValue;

    public ulong LongValue { get { return longValue; } private set { longValue = value; } }

    /// <summary>
    /// Module933Message123 has the same single-ulong body.
    /// </summary>
    public override void 죗(죗.줅 r)
    {
        ulong val;
        r.awg(out val);
        LongValue = val;
    }
}

[global::줅.줒(933, 123, 4953171053234684798UL, false, global::줅.죷.죮)]
internal sealed class Module933Message123 : global::줐.줁
{
    private ulong longValue;

    public ulong LongValue { get { return longValue; } private set { longValue = value; } }

    public override void 죗(죗.줅 r)
    {
        ulong val;
        r.awg(out val);
        LongValue = val;
    }
}

/// <summary>
/// The decode method reads nothing.
/// </summary>
[global::줅.줒(933, 132, 1469598103934665603UL, true, global::줅.죷.죮)]
internal sealed class Module933Message132 : global::줐.줁
{
    public override void 죗(죗.줅 r) { }
}

[global::줅.줒(933, 124, 4953169953723056587UL, false, global::줅.죷.죮)]
internal sealed class Module933Message124 : global::줐.줁
{
    private object payload;

    public object Payload { get { return payload; } private set { payload = value; } }

    /// <summary>
    /// The single untyped value is the whole body.
    /// </summary>
    public override void 죗(죗.줅 r)
    {
        Payload = global::죗.죑.줅(r);
    }
}

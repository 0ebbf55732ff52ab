/*
 * CardEntryInfo copies one seven-field 줅.죕 entry into readonly fields once, in its constructor. It
 * then exposes them unchanged, apart from the derived HeroNickname and IsMaxLevel.
 */
using System.Collections.Generic;

namespace 죮;

internal sealed class CardEntryInfo
{
    internal const int SchemaVersion = 7;
    public const uint CompleteMask = 7u;

    private readonly int _index;
    private readonly global::죮.죶 _record;
    private readonly int _restHp;
    private readonly uint _totalExp;
    private readonly uint _consumedItemId;
    private readonly System.Collections.Generic.List<uint> _talents;
    private readonly uint _isConsumed;
    private readonly int _consumedFlag;
    /// <summary>
    /// Reads positions 0 to 6. Position 2 goes to ConsumedItemId and position 3 to TotalExp, so the
    /// fields are not filled in declaration order. If position 0 or 4 holds another type, the
    /// record or the talents are null.
    /// </summary>
    internal CardEntryInfo(int index, global::줅.죕 fields)
    {
        _index = index;
        _record = fields.죗()[0].죛() as global::죮.죶;
        _restHp = (int)fields.죗()[1].죭();
        _totalExp = fields.죗()[3].죭();
        _consumedItemId = fields.죗()[2].죭();
        _talents = fields.죗()[4].죛() as System.Collections.Generic.List<uint>;
        _isConsumed = fields.죗()[5].죭();
        _consumedFlag = (int)fields.죗()[6].죭();
    }

    public int Index => _index;
    public global::죮.죶 CardRecord => _record;
    /// <summary>
    /// Is null when the record cast in the constructor failed.
    /// </summary>
    public string HeroNickname => CardRecord?.Text;
    public int RestHpPercent => _restHp;

    public uint TotalExp => _totalExp;
    /// <summary>
    /// True when RestHpPercent is -1 or TotalExp is exactly 7. A TotalExp of 8 with a RestHpPercent
    /// of 50 gives false.
    /// </summary>
    public bool IsMaxLevel => RestHpPercent == -1 || TotalExp == CompleteMask;
    public uint ConsumedItemId => _consumedItemId;

    public List<uint> Talents => _talents;
    public uint IsConsumed => _isConsumed;
    public int ConsumedFlag => _consumedFlag;
}

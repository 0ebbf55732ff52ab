namespace CalroZo.Sdk.Ddo;

/// <summary>
/// A snapshot of the Daily Dice state for one character.
/// </summary>
public sealed class DailyDiceState(ulong characterId, DateTime takenAtUtc, bool canUse, bool freeRollUsedToday, DailyDiceTableState? silver, DailyDiceTableState? gold, uint rollTable, DailyDiceRollResult rollResult, int rollStatus)
{
	/// <summary>The character's client id.</summary>
	public ulong CharacterId { get; } = characterId;

	/// <summary>
	/// When this state was last taken from the client.
	/// </summary>
	public DateTime TakenAtUtc { get; } = takenAtUtc;

	/// <summary>Can use the Daily Dice.</summary>
	public bool CanUse { get; } = canUse;

	/// <summary>Used free roll today.</summary>
	public bool FreeRollUsedToday { get; } = freeRollUsedToday;

	/// <summary>Silver roll information.</summary>
	public DailyDiceTableState? Silver { get; } = silver;

	/// <summary>Gold roll information.</summary>
	public DailyDiceTableState? Gold { get; } = gold;

	/// <summary>Last rolled table id.</summary>
	public uint RollTable { get; } = rollTable;

	/// <summary>Last roll result.</summary>
	public DailyDiceRollResult RollResult { get; } = rollResult;

	/// <summary>
	/// Last roll status.<br/>
	/// 0 - None<br/>
	/// 1 - Pending<br/>
	/// 2 - Success<br/>
	/// 3 - Not Enough Coin<br/>
	/// 4 - Insufficient inventory space<br/>
	/// 5 - Fail</summary>
	public int RollStatus { get; } = rollStatus;

	/// <summary>Returns the table state for a known table id, or null.</summary>
	public DailyDiceTableState? For(uint table) => table switch
	{
		0x10000003 => Silver,
		0x10000002 => Gold,
		_ => null
	};
}

/// <summary>Per-table record: table + cost + affordability.</summary>
public sealed class DailyDiceTableState(uint table, int cost, bool canAfford)
{
	/// <summary>Roll table id.</summary>
	public uint Table { get; } = table;

	/// <summary>Roll cost. 0 = free.</summary>
	public int Cost { get; } = cost;

	/// <summary>Free roll or player can afford.</summary>
	public bool CanAfford { get; } = canAfford;

	/// <summary>True when the cost is zero.</summary>
	public bool IsFree => Cost == 0;
}

/*
 * Enumerates dungeon events by uint code, with Invalid at 0 as the default. Codes are sparse
 * between 0 and 0x24, so a switch over the type or Enum.IsDefined, rather than a range test, tells
 * whether a number has a member.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202857u)]
public enum DungeonEvent : uint
{
	[Description("Invalid")]
	Invalid = 0x0u,
	/// <summary>
	/// Code 1 has no member; MonsterDied is 2.
	/// </summary>
	[Description("MonsterDied")]
	MonsterDied = 0x2u,
	[Description("ItemDestroyed")]
	ItemDestroyed = 0x3u,
	[Description("PlayerDied")]
	PlayerDied = 0x4u,
	[Description("TimeExpired")]
	TimeExpired = 0x5u,
	[Description("AllMonstersDied")]
	AllMonstersDied = 0x6u,
	[Description("EndModule")]
	EndModule = 0x8u,
	[Description("PlayerEntered")]
	PlayerEntered = 0x9u,
	[Description("PlayerLoggedOut")]
	PlayerLoggedOut = 0xAu,
	[Description("PlayerLoggedIn")]
	PlayerLoggedIn = 0xBu,
	[Description("PlayerLeft")]
	PlayerLeft = 0xCu,
	[Description("ItemAcquired")]
	ItemAcquired = 0xDu,
	/// <summary>
	/// Codes 0xE and 0xF are skipped; PlayerArrived through ScriptedEvent then run from 0x10 to
	/// 0x16.
	/// </summary>
	[Description("PlayerArrived")]
	PlayerArrived = 0x10u,
	[Description("NPCArrived")]
	NPCArrived = 0x11u,
	[Description("ItemUsed")]
	ItemUsed = 0x12u,
	[Description("NPCDialog")]
	NPCDialog = 0x13u,
	[Description("MonsterApproached")]
	MonsterApproached = 0x14u,
	[Description("AllPlayersPresent")]
	AllPlayersPresent = 0x15u,
	[Description("ScriptedEvent")]
	ScriptedEvent = 0x16u,
	[Description("DisableDevice")]
	DisableDevice = 0x18u,
	[Description("ItemDetected")]
	ItemDetected = 0x1Au,
	[Description("HenchmanDied")]
	HenchmanDied = 0x1Bu,
	[Description("NPCLeft")]
	NPCLeft = 0x1Cu,
	[Description("NPCEntered")]
	NPCEntered = 0x1Du,
	[Description("EnvironmentChanged")]
	EnvironmentChanged = 0x1Eu,
	/// <summary>
	/// Encounter jumps from 0x1E to 0x23 (35), leaving 0x1F to 0x22 without members.
	/// </summary>
	[Description("Encounter")]
	Encounter = 0x23u,
	[Description("LockModule")]
	LockModule = 0x24u,
}

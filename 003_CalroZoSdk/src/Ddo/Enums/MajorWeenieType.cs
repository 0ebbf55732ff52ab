/*
 * Assigns uint codes to entity kinds where several codes contain the bits of others, for example
 * Player 0x1F includes Agent 0xF, which includes Inventory 7. There is no Flags attribute, so an
 * unnamed combination prints as a number.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230000CAu)]
public enum MajorWeenieType : uint
{
	[Description("Undef")]
	Undef = 0u,
	[Description("Entity")]
	Entity = 1u,
	[Description("Container")]
	Container = 3u,
	[Description("Inventory")]
	Inventory = 7u,
	[Description("Agent")]
	Agent = 0xFu,
	[Description("Player")]
	Player = 0x1Fu,
	[Description("Admin")]
	Admin = 0x3Fu,
	[Description("NPC")]
	NPC = 0x4Fu,
	[Description("Item")]
	Item = 0x81u,
	[Description("GameplayContainer")]
	GameplayContainer = 0x103u,
	/// <summary>
	/// Masking with 0xFFFF keeps the low 16 bits: Monster 0x1004F &amp; 0xFFFF is 0x4F, the NPC
	/// value, and Referee 0x4004F gives the same.
	/// </summary>
	[Description("MajorTypeMask")]
	MajorTypeMask = 0xFFFFu,
	[Description("Generator")]
	Generator = 0x10001u,
	[Description("Monster")]
	Monster = 0x1004Fu,
	[Description("LandblockEntity")]
	LandblockEntity = 0x20001u,
	[Description("RealNPC")]
	RealNPC = 0x2004Fu,
	[Description("Hotspot")]
	Hotspot = 0x40001u,
	[Description("Referee")]
	Referee = 0x4004Fu,
	[Description("Group")]
	Group = 0x80001u,
	[Description("AIRemoteDetector")]
	AIRemoteDetector = 0x200032u
}

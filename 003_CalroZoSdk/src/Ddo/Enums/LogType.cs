/*
 * Assigns uint codes to log types, each with a Description equal to its name. The codes are
 * written in hex and run without gaps from Effect at 0xB (11) to Bank at 0x40 (64), so a value v
 * names a member exactly when 11 <= v <= 64.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// No member is 0, so default(LogType) and any value below 0xB print as their numbers, because
/// Enum.ToString falls back to numeric text for undefined values.
/// </summary>
[EnumSource(0x23000050u)]
public enum LogType : uint
{
	[Description("Effect")]
	Effect = 0xBu,
	[Description("Mail")]
	Mail = 0xCu,
	[Description("Combat")]
	Combat = 0xDu,
	[Description("Death")]
	Death = 0xEu,
	[Description("Communication")]
	Communication = 0xFu,
	[Description("Inventory")]
	Inventory = 0x10u,
	[Description("Teleport")]
	Teleport = 0x11u,
	[Description("Feat")]
	Feat = 0x12u,
	[Description("Trade")]
	Trade = 0x13u,
	[Description("SimulatedTreasure")]
	SimulatedTreasure = 0x14u,
	[Description("Examination")]
	Examination = 0x15u,
	[Description("Instance")]
	Instance = 0x16u,
	/// <summary>
	/// Arena is 0x17 (23) here, while LeftNearbyMonitorType.Arena is 1, so casting one type to the
	/// other by number does not keep the name.
	/// </summary>
	[Description("Arena")]
	Arena = 0x17u,
	[Description("AI")]
	AI = 0x18u,
	[Description("Generator")]
	Generator = 0x19u,
	[Description("Environment")]
	Environment = 0x1Au,
	[Description("CharGen")]
	CharGen = 0x1Bu,
	[Description("Skill")]
	Skill = 0x1Cu,
	[Description("Item")]
	Item = 0x1Du,
	[Description("Quest")]
	Quest = 0x1Eu,
	[Description("Challenge")]
	Challenge = 0x1Fu,
	[Description("Fellowship")]
	Fellowship = 0x20u,
	[Description("Advancement")]
	Advancement = 0x21u,
	[Description("Action")]
	Action = 0x22u,
	[Description("Usage")]
	Usage = 0x23u,
	[Description("PrivateEncounter")]
	PrivateEncounter = 0x24u,
	[Description("Ability")]
	Ability = 0x25u,
	[Description("Command")]
	Command = 0x26u,
	[Description("Mod")]
	Mod = 0x27u,
	[Description("Session")]
	Session = 0x28u,
	[Description("Crafting")]
	Crafting = 0x29u,
	[Description("Vital")]
	Vital = 0x2Au,
	[Description("LFG")]
	LFG = 0x2Bu,
	[Description("Misc")]
	Misc = 0x2Cu,
	[Description("Perception")]
	Perception = 0x2Du,
	[Description("Movement")]
	Movement = 0x2Eu,
	[Description("WAL")]
	WAL = 0x2Fu,
	[Description("Save")]
	Save = 0x30u,
	[Description("Damage")]
	Damage = 0x31u,
	[Description("Spell")]
	Spell = 0x32u,
	[Description("Rule")]
	Rule = 0x33u,
	[Description("ConditionalBonus")]
	ConditionalBonus = 0x34u,
	[Description("House")]
	House = 0x35u,
	[Description("Guild")]
	Guild = 0x36u,
	[Description("Treasure")]
	Treasure = 0x37u,
	[Description("Durability")]
	Durability = 0x38u,
	[Description("Shop")]
	Shop = 0x39u,
	[Description("Currency")]
	Currency = 0x3Au,
	[Description("Creation")]
	Creation = 0x3Bu,
	[Description("Alert")]
	Alert = 0x3Cu,
	[Description("Dice")]
	Dice = 0x3Du,
	[Description("Charge")]
	Charge = 0x3Eu,
	[Description("Equation")]
	Equation = 0x3Fu,
	/// <summary>
	/// Bank at 0x40 (64) is the top value; anything above it is undefined.
	/// </summary>
	[Description("Bank")]
	Bank = 0x40u
}

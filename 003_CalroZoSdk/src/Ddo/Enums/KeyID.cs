/*
 * Maps uint key identifiers to names, with Undef at 0 and each member's Description repeating its
 * name. Values run from 0 to 83 but skip 13, 31 to 34, 46 to 50, 61 and 67 to 69, so a raw number
 * in that range is not always a defined key. Casting a skipped number still compiles and yields an
 * enum value with no name; Enum.IsDefined tells the two cases apart.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x23000102u)]
public enum KeyID : uint
{
	[Description("Undef")]
	Undef = 0u,
	[Description("Green")]
	Green = 1u,
	[Description("Red")]
	Red = 2u,
	[Description("Skeleton")]
	Skeleton = 3u,
	[Description("Blue")]
	Blue = 4u,
	[Description("Jeweled")]
	Jeweled = 5u,
	[Description("Silver")]
	Silver = 6u,
	[Description("Iron")]
	Iron = 7u,
	[Description("Gold")]
	Gold = 8u,
	[Description("ChurchTotem")]
	ChurchTotem = 9u,
	[Description("Stronghold")]
	Stronghold = 10u,
	[Description("Outer_Throne")]
	Outer_Throne = 11u,
	[Description("Inner_Throne")]
	Inner_Throne = 12u,
	/// <summary>
	/// 13 is skipped here: Inner_Throne is 12 and Underwater is 14.
	/// </summary>
	[Description("Underwater")]
	Underwater = 14u,
	[Description("Grust_Lair")]
	Grust_Lair = 15u,
	[Description("Sanctuary_Master")]
	Sanctuary_Master = 16u,
	[Description("Bruku_Cell")]
	Bruku_Cell = 17u,
	[Description("Ogre_Captive")]
	Ogre_Captive = 18u,
	[Description("Hragg_Cell")]
	Hragg_Cell = 19u,
	[Description("Gate_Chamber")]
	Gate_Chamber = 20u,
	[Description("Nexus_Chamber")]
	Nexus_Chamber = 21u,
	[Description("GnashGuard")]
	GnashGuard = 22u,
	[Description("Eechik")]
	Eechik = 23u,
	[Description("Inner_Chambers")]
	Inner_Chambers = 24u,
	[Description("RiverGate")]
	RiverGate = 25u,
	[Description("Storage_West")]
	Storage_West = 26u,
	[Description("Storage_East")]
	Storage_East = 27u,
	[Description("Yarkuch_Chest")]
	Yarkuch_Chest = 28u,
	[Description("Garls_Treasure_Room")]
	Garls_Treasure_Room = 29u,
	[Description("Ambush_Above_Decks")]
	Ambush_Above_Decks = 30u,
	/// <summary>
	/// 31 through 34 are unassigned, so Ambush_Above_Decks (30) is followed directly by
	/// Tharashk_Ready_Room (35).
	/// </summary>
	[Description("Tharashk_Ready_Room")]
	Tharashk_Ready_Room = 35u,
	[Description("Tharashk_Elevator")]
	Tharashk_Elevator = 36u,
	[Description("Vault_Ring")]
	Vault_Ring = 37u,
	[Description("Vault_Key")]
	Vault_Key = 38u,
	[Description("Vault_Dragon_Key")]
	Vault_Dragon_Key = 39u,
	[Description("Compound_Backdoor")]
	Compound_Backdoor = 40u,
	[Description("Runed_Pass_Key")]
	Runed_Pass_Key = 41u,
	[Description("Immortal_Heart")]
	Immortal_Heart = 42u,
	[Description("Crimson_Heart")]
	Crimson_Heart = 43u,
	[Description("Burning_Heart")]
	Burning_Heart = 44u,
	[Description("Sanguine_Heart")]
	Sanguine_Heart = 45u,
	/// <summary>
	/// 46 through 50 are unassigned between Sanguine_Heart (45) and Crest_Scorpion (51).
	/// </summary>
	[Description("Crest_Scorpion")]
	Crest_Scorpion = 51u,
	[Description("Crest_Bat")]
	Crest_Bat = 52u,
	[Description("Crest_Octopus")]
	Crest_Octopus = 53u,
	[Description("Crest_Monkey")]
	Crest_Monkey = 54u,
	[Description("Crest_Snake")]
	Crest_Snake = 55u,
	[Description("Twilight_Coolant")]
	Twilight_Coolant = 56u,
	[Description("COF_Treasury")]
	COF_Treasury = 57u,
	[Description("COF_City")]
	COF_City = 58u,
	[Description("COF_Royal")]
	COF_Royal = 59u,
	[Description("COF_Kitchen")]
	COF_Kitchen = 60u,
	/// <summary>
	/// 61 is unassigned; the Gear members that follow take 63 to 66.
	/// </summary>
	[Description("Redwillow_Well_Traveled")]
	Redwillow_Well_Traveled = 62u,
	[Description("Gear_Yellow")]
	Gear_Yellow = 63u,
	[Description("Gear_Blue")]
	Gear_Blue = 64u,
	[Description("Gear_Red")]
	Gear_Red = 65u,
	[Description("Gear_Green")]
	Gear_Green = 66u,
	/// <summary>
	/// 67 through 69 are unassigned before the Crucible chest keys at 70 to 72.
	/// </summary>
	[Description("Crucible_Gorn_Chest")]
	Crucible_Gorn_Chest = 70u,
	[Description("Crucible_Daggertooth_Chest")]
	Crucible_Daggertooth_Chest = 71u,
	[Description("Crucible_Vrall_Chest")]
	Crucible_Vrall_Chest = 72u,
	/// <summary>
	/// Numeric order does not follow the suffix: Two is 73, One is 74 and Three is 75, so sorting
	/// by value puts Two first; the Sleeping_Dust group below repeats this at 76 to 78.
	/// </summary>
	[Description("Forbidden_Key_Two")]
	Forbidden_Key_Two = 73u,
	[Description("Forbidden_Key_One")]
	Forbidden_Key_One = 74u,
	[Description("Forbidden_Key_Three")]
	Forbidden_Key_Three = 75u,
	[Description("Sleeping_Dust_Key_Two")]
	Sleeping_Dust_Key_Two = 76u,
	[Description("Sleeping_Dust_Key_One")]
	Sleeping_Dust_Key_One = 77u,
	[Description("Sleeping_Dust_Key_Three")]
	Sleeping_Dust_Key_Three = 78u,
	/// <summary>
	/// The Gauntlet members fill 79 to 83, the highest values in this enum.
	/// </summary>
	[Description("Gauntlet_A_1_Red")]
	Gauntlet_A_1_Red = 79u,
	[Description("Gauntlet_A_1_Blue")]
	Gauntlet_A_1_Blue = 80u,
	[Description("Gauntlet_A_2_Purple")]
	Gauntlet_A_2_Purple = 81u,
	[Description("Gauntlet_A_2_Green")]
	Gauntlet_A_2_Green = 82u,
	[Description("Gauntlet_A_2_Orange")]
	Gauntlet_A_2_Orange = 83u
}

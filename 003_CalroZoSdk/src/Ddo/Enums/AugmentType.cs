using System.Text.Json.Serialization;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Members 8 through 43 each name the one socket family an augment fits, as their comments say; 0
/// to 7 are the plain colours.
/// </summary>
[EnumSource(587203344)]
public enum AugmentType : uint {
	[Description( "Undef" )]
	Undef=0,
	[Description( "Colorless" )]
	Colorless=1,
	[Description( "Red" )]
	Red=2,
	[Description( "Yellow" )]
	Yellow=3,
	[Description( "Blue" )]
	Blue=4,
	[Description( "Orange" )]
	Orange=5,
	[Description( "Purple" )]
	Purple=6,
	[Description( "Green" )]
	Green=7,
	/// <summary>
	/// The green steel members run 8 to 16, so they form one contiguous block.
	/// </summary>
	[Description( "GreenSteel_EpicTier1_Weapon" )]
	GreenSteel_EpicTier1_Weapon=8,  //  Augment is valid in epic tier 1 green steel weapon gems
	[Description( "GreenSteel_EpicTier2_Weapon" )]
	GreenSteel_EpicTier2_Weapon=9,  //  Augment is valid in epic tier 2 green steel weapon gems
	[Description( "GreenSteel_EpicTier3_Weapon" )]
	GreenSteel_EpicTier3_Weapon=10,  //  Augment is valid in epic tier 3 green steel weapon gems
	[Description( "GreenSteel_EpicTier1_Equipment" )]
	GreenSteel_EpicTier1_Equipment=11,  //  Augment is valid in epic tier 1 green steel equipment gems
	[Description( "GreenSteel_EpicTier2_Equipment" )]
	GreenSteel_EpicTier2_Equipment=12,  //  Augment is valid in epic tier 2 green steel equipment gems
	[Description( "GreenSteel_EpicTier3_Equipment" )]
	GreenSteel_EpicTier3_Equipment=13,  //  Augment is valid in epic tier 3 green steel equipment gems
	[Description( "GreenSteel_EpicActive" )]
	GreenSteel_EpicActive=14,  //  Augment is valid in green steel epic active gems
	[Description( "GreenSteel_EpicMythic" )]
	GreenSteel_EpicMythic=15,  //  Augment is valid in green steel epic mythic gems
	[Description( "GreenSteel_EpicTaint" )]
	GreenSteel_EpicTaint=16,  //  Augment is valid in green steel epic taint gems
	[Description( "SentientJewel" )]
	SentientJewel=17,  //  Augment is valid in sentient jewels
	[Description( "SentientFiligree" )]
	SentientFiligree=18,  //  Augment is valid in sentient filigrees
	[Description( "SentientIngot" )]
	SentientIngot=19,  //  Augment is valid in sentient ingots
	/// <summary>
	/// Dread members run 20 to 30, the same layout the Lamordia block repeats at 34 to 43 without a
	/// set bonus slot.
	/// </summary>
	[Description( "Dread_Prefix" )]
	Dread_Prefix=20,  //  Augment is valid in any dread gem prefix socket
	[Description( "Dread_Suffix" )]
	Dread_Suffix=21,  //  Augment is valid in any dread gem suffix socket
	[Description( "Dread_Extra" )]
	Dread_Extra=22,  //  Augment is valid in any dread gem extra socket
	[Description( "Dread_Extra2" )]
	Dread_Extra2=23,  //  Augment is valid in any dread gem extra2 socket
	[Description( "Dread_Weapon_Prefix" )]
	Dread_Weapon_Prefix=24,  //  Augment is valid in dread gem for weapon prefix sockets
	[Description( "Dread_Weapon_Suffix" )]
	Dread_Weapon_Suffix=25,  //  Augment is valid in dread gem for weapon suffix sockets
	[Description( "Dread_Weapon_Extra" )]
	Dread_Weapon_Extra=26,  //  Augment is valid in dread gem for weapon extra sockets
	[Description( "Dread_Weapon_Extra2" )]
	Dread_Weapon_Extra2=27,  //  Augment is valid in dread gem for weapon extra2 sockets
	[Description( "Dread_Armor_Prefix" )]
	Dread_Armor_Prefix=28,  //  Augment is valid in dread gem for armor prefix sockets
	[Description( "Dread_Armor_Suffix" )]
	Dread_Armor_Suffix=29,  //  Augment is valid in dread gem for armor suffix sockets
	[Description( "Dread_Setbonus" )]
	Dread_Setbonus=30,  //  Augment is valid in dread gem set bonus socket
	/// <summary>
	/// Sun, Moon and Stars sit between the two gem blocks at 31 to 33.
	/// </summary>
	[Description( "Sun" )]
	Sun=31,  //  Augment is valid in sun gem sockets
	[Description( "Moon" )]
	Moon=32,  //  Augment is valid in moon gem sockets
	[Description( "Stars" )]
	Stars=33,  //  Augment is valid in star gem sockets
	/// <summary>
	/// The Lamordia block runs 34 to 43; its order mirrors the dread block from prefix to armor
	/// suffix.
	/// </summary>
	[Description( "Lamordia_Prefix" )]
	Lamordia_Prefix=34,  //  Augment is valid in any lamordia gem prefix socket
	[Description( "Lamordia_Suffix" )]
	Lamordia_Suffix=35,  //  Augment is valid in any lamordia gem suffix socket
	[Description( "Lamordia_Extra" )]
	Lamordia_Extra=36,  //  Augment is valid in any lamordia gem extra socket
	[Description( "Lamordia_Extra2" )]
	Lamordia_Extra2=37,  //  Augment is valid in any lamordia gem extra2 socket
	[Description( "Lamordia_Weapon_Prefix" )]
	Lamordia_Weapon_Prefix=38,  //  Augment is valid in lamordia gem for weapon prefix sockets
	[Description( "Lamordia_Weapon_Suffix" )]
	Lamordia_Weapon_Suffix=39,  //  Augment is valid in lamordia gem for weapon suffix sockets
	[Description( "Lamordia_Weapon_Extra" )]
	Lamordia_Weapon_Extra=40,  //  Augment is valid in lamordia gem for weapon extra sockets
	[Description( "Lamordia_Weapon_Extra2" )]
	Lamordia_Weapon_Extra2=41,  //  Augment is valid in lamordia gem for weapon extra2 sockets
	[Description( "Lamordia_Armor_Prefix" )]
	Lamordia_Armor_Prefix=42,  //  Augment is valid in lamordia gem for armor prefix sockets
	[Description( "Lamordia_Armor_Suffix" )]
	Lamordia_Armor_Suffix=43,  //  Augment is valid in lamordia gem for armor suffix sockets
	/// <summary>
	/// ValidRange is one past the last real type, 44 against 43, so it can serve as an exclusive
	/// upper bound for range checks.
	/// </summary>
	[Description( "ValidRange" )]
	ValidRange=44,
}

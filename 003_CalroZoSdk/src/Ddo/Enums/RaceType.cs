/*
 * Names a fixed set of race and creature kinds as unsigned 32-bit values, each tagged with a
 * Description string that repeats its member name. Every value is set by hand rather than by
 * position, so moving a member within the list never changes its number. Values run from 0 to 229
 * and skip a few numbers near the end. Code holding a raw uint can cast it to RaceType; a number
 * with no member still casts without error but has no name. The EnumSource attribute on the type
 * holds a single number, and none of the members refers to it.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// With uint as the base type, members convert to and from uint by a plain cast:
/// (uint)RaceType.Human is 42, and (RaceType)42u is Human.
/// </summary>
[EnumSource( 587202570 )]
public enum RaceType : uint
{
	/// <summary>
	/// Undef is 0, so default(RaceType) and any RaceType field that was never set hold Undef, and a
	/// zero read from data becomes Undef rather than an unnamed value.
	/// </summary>
	[ Description( "Undef" ) ]
	Undef = 0u,
	/// <summary>
	/// Each Description repeats the member name exactly, so reading the DescriptionAttribute
	/// through reflection gives the same text that ToString gives for a named value. Renaming a
	/// member does not change its Description string, and the two would then differ.
	/// </summary>
	[ Description( "CelestialDog" ) ]
	CelestialDog = 1u,
	[ Description( "Wraith" ) ]
	Wraith = 2u,
	[ Description( "AssassinVine" ) ]
	AssassinVine = 3u,
	[ Description( "Xorn" ) ]
	Xorn = 4u,
	[ Description( "Vampire" ) ]
	Vampire = 5u,
	[ Description( "Skeleton" ) ]
	Skeleton = 6u,
	[ Description( "Ghast" ) ]
	Ghast = 7u,
	[ Description( "Golem" ) ]
	Golem = 8u,
	[ Description( "Devil" ) ]
	Devil = 9u,
	[ Description( "Lion" ) ]
	Lion = 10u,
	/// <summary>
	/// WarforgedTitan (11) and Warforged (75) are separate values, like the other members that
	/// share a word, so a test against one never matches the other.
	/// </summary>
	[ Description( "WarforgedTitan" ) ]
	WarforgedTitan = 11u,
	[ Description( "Orc" ) ]
	Orc = 12u,
	[ Description( "Hyena" ) ]
	Hyena = 13u,
	[ Description( "Mummy" ) ]
	Mummy = 14u,
	[ Description( "MonstrousSpider" ) ]
	MonstrousSpider = 15u,
	[ Description( "Minotaur" ) ]
	Minotaur = 16u,
	[ Description( "Demon" ) ]
	Demon = 17u,
	[ Description( "Bear" ) ]
	Bear = 18u,
	[ Description( "EladrinGhaele" ) ]
	EladrinGhaele = 19u,
	[ Description( "Wildman" ) ]
	Wildman = 20u,
	[ Description( "FireElemental" ) ]
	FireElemental = 21u,
	[ Description( "Lamia" ) ]
	Lamia = 22u,
	[ Description( "Gnoll" ) ]
	Gnoll = 23u,
	[ Description( "DisplacerBeast" ) ]
	DisplacerBeast = 24u,
	[ Description( "Arrowhawk" ) ]
	Arrowhawk = 25u,
	[ Description( "BlackPudding" ) ]
	BlackPudding = 26u,
	[ Description( "ShamblingMound" ) ]
	ShamblingMound = 27u,
	[ Description( "OgreMage" ) ]
	OgreMage = 28u,
	[ Description( "Yugoloth" ) ]
	Yugoloth = 29u,
	[ Description( "Bat" ) ]
	Bat = 30u,
	[ Description( "WaterElemental" ) ]
	WaterElemental = 31u,
	[ Description( "Tojanida" ) ]
	Tojanida = 32u,
	[ Description( "NightHag" ) ]
	NightHag = 33u,
	[ Description( "EladrinBralani" ) ]
	EladrinBralani = 34u,
	[ Description( "Djinn" ) ]
	Djinn = 35u,
	[ Description( "Mimic" ) ]
	Mimic = 36u,
	[ Description( "GrayOoze" ) ]
	GrayOoze = 37u,
	[ Description( "Arachnid" ) ]
	Arachnid = 38u,
	[ Description( "Rakshasa" ) ]
	Rakshasa = 39u,
	[ Description( "Mephit" ) ]
	Mephit = 40u,
	[ Description( "Jackal" ) ]
	Jackal = 41u,
	[ Description( "Human" ) ]
	Human = 42u,
	[ Description( "Rat" ) ]
	Rat = 43u,
	[ Description( "Quell" ) ]
	Quell = 44u,
	[ Description( "Wolf" ) ]
	Wolf = 45u,
	[ Description( "Hellhound" ) ]
	Hellhound = 46u,
	[ Description( "Gargoyle" ) ]
	Gargoyle = 47u,
	/// <summary>
	/// Any (48) and All (52) are ordinary members with their own numbers in the middle of the list,
	/// not combinations of other members. The enum has no Flags attribute, so neither carries a
	/// bitwise meaning.
	/// </summary>
	[ Description( "Any" ) ]
	Any = 48u,
	[ Description( "Lich" ) ]
	Lich = 49u,
	[ Description( "Scorpion" ) ]
	Scorpion = 50u,
	[ Description( "Bugbear" ) ]
	Bugbear = 51u,
	[ Description( "All" ) ]
	All = 52u,
	[ Description( "KoboldParagon" ) ]
	KoboldParagon = 53u,
	[ Description( "GreenSlime" ) ]
	GreenSlime = 54u,
	[ Description( "Wight" ) ]
	Wight = 55u,
	[ Description( "GelatinousCube" ) ]
	GelatinousCube = 56u,
	[ Description( "WhiteDragon" ) ]
	WhiteDragon = 57u,
	[ Description( "Shadow" ) ]
	Shadow = 58u,
	[ Description( "ArcaneOoze" ) ]
	ArcaneOoze = 59u,
	[ Description( "Spectre" ) ]
	Spectre = 60u,
	[ Description( "VioletSlime" ) ]
	VioletSlime = 61u,
	[ Description( "UmberHulk" ) ]
	UmberHulk = 62u,
	[ Description( "Hobgoblin" ) ]
	Hobgoblin = 63u,
	[ Description( "Gnome" ) ]
	Gnome = 64u,
	[ Description( "FiendishSpider" ) ]
	FiendishSpider = 65u,
	[ Description( "Troll" ) ]
	Troll = 66u,
	[ Description( "Centaur" ) ]
	Centaur = 67u,
	[ Description( "Efreet" ) ]
	Efreet = 68u,
	[ Description( "FiendishScorpion" ) ]
	FiendishScorpion = 69u,
	[ Description( "RustMonster" ) ]
	RustMonster = 70u,
	[ Description( "IronDefender" ) ]
	IronDefender = 71u,
	[ Description( "Merfolk" ) ]
	Merfolk = 72u,
	[ Description( "Giant" ) ]
	Giant = 73u,
	[ Description( "Dryad" ) ]
	Dryad = 74u,
	[ Description( "Warforged" ) ]
	Warforged = 75u,
	[ Description( "DrowScorpion" ) ]
	DrowScorpion = 76u,
	[ Description( "MindFlayer" ) ]
	MindFlayer = 77u,
	[ Description( "Dog" ) ]
	Dog = 78u,
	[ Description( "Spell" ) ]
	Spell = 79u,
	[ Description( "YethHound" ) ]
	YethHound = 80u,
	[ Description( "InvisibleStalker" ) ]
	InvisibleStalker = 81u,
	[ Description( "Halfling" ) ]
	Halfling = 82u,
	[ Description( "Goblin" ) ]
	Goblin = 83u,
	[ Description( "Elf" ) ]
	Elf = 84u,
	[ Description( "BlueDragon" ) ]
	BlueDragon = 85u,
	[ Description( "Salamander" ) ]
	Salamander = 86u,
	[ Description( "Quasit" ) ]
	Quasit = 87u,
	[ Description( "Pegasus" ) ]
	Pegasus = 88u,
	[ Description( "Ogre" ) ]
	Ogre = 89u,
	[ Description( "Beholder" ) ]
	Beholder = 90u,
	[ Description( "EarthElemental" ) ]
	EarthElemental = 91u,
	[ Description( "Kobold" ) ]
	Kobold = 92u,
	[ Description( "RazorCat" ) ]
	RazorCat = 93u,
	[ Description( "OchreJelly" ) ]
	OchreJelly = 94u,
	[ Description( "RedDragon" ) ]
	RedDragon = 95u,
	[ Description( "Formian" ) ]
	Formian = 96u,
	[ Description( "Dwarf" ) ]
	Dwarf = 97u,
	[ Description( "BlackDragon" ) ]
	BlackDragon = 98u,
	/// <summary>
	/// InanimateObject (99) and AnimatedObject (115) are unrelated values despite their similar
	/// names.
	/// </summary>
	[ Description( "InanimateObject" ) ]
	InanimateObject = 99u,
	[ Description( "Wheep" ) ]
	Wheep = 100u,
	[ Description( "Troglodyte" ) ]
	Troglodyte = 101u,
	[ Description( "AirElemental" ) ]
	AirElemental = 102u,
	[ Description( "Ghoul" ) ]
	Ghoul = 103u,
	[ Description( "Angel" ) ]
	Angel = 104u,
	[ Description( "Drow" ) ]
	Drow = 105u,
	[ Description( "Zombie" ) ]
	Zombie = 106u,
	[ Description( "Tiefling" ) ]
	Tiefling = 107u,
	[ Description( "Sahuagin" ) ]
	Sahuagin = 108u,
	[ Description( "Lizardfolk" ) ]
	Lizardfolk = 109u,
	[ Description( "Quori" ) ]
	Quori = 110u,
	[ Description( "EssenceReaver" ) ]
	EssenceReaver = 111u,
	[ Description( "Mudman" ) ]
	Mudman = 112u,
	[ Description( "DevilAbishai" ) ]
	DevilAbishai = 113u,
	[ Description( "Vineman" ) ]
	Vineman = 114u,
	[ Description( "AnimatedObject" ) ]
	AnimatedObject = 115u,
	[ Description( "WilloWisp" ) ]
	WilloWisp = 116u,
	[ Description( "HalfElf" ) ]
	HalfElf = 117u,
	[ Description( "HalfOrc" ) ]
	HalfOrc = 118u,
	[ Description( "Medusa" ) ]
	Medusa = 119u,
	[ Description( "Daelkyr" ) ]
	Daelkyr = 120u,
	[ Description( "Taken" ) ]
	Taken = 121u,
	[ Description( "EyeHorror" ) ]
	EyeHorror = 122u,
	[ Description( "Drider" ) ]
	Drider = 123u,
	[ Description( "Deer" ) ]
	Deer = 124u,
	[ Description( "Owlbear" ) ]
	Owlbear = 125u,
	[ Description( "Werewolf" ) ]
	Werewolf = 126u,
	[ Description( "DrowMartial" ) ]
	DrowMartial = 127u,
	[ Description( "Cow" ) ]
	Cow = 128u,
	[ Description( "Myconid" ) ]
	Myconid = 129u,
	[ Description( "YuanTi" ) ]
	YuanTi = 130u,
	[ Description( "Frog" ) ]
	Frog = 131u,
	[ Description( "Squirrel" ) ]
	Squirrel = 132u,
	[ Description( "PurpleWorm" ) ]
	PurpleWorm = 133u,
	[ Description( "DrowSlaver" ) ]
	DrowSlaver = 134u,
	[ Description( "Satyr" ) ]
	Satyr = 135u,
	[ Description( "Fox" ) ]
	Fox = 136u,
	[ Description( "Bird" ) ]
	Bird = 137u,
	[ Description( "DrowNecro" ) ]
	DrowNecro = 138u,
	[ Description( "Panther" ) ]
	Panther = 139u,
	[ Description( "GreenDragon" ) ]
	GreenDragon = 140u,
	[ Description( "Hag" ) ]
	Hag = 141u,
	[ Description( "WoodWoad" ) ]
	WoodWoad = 142u,
	[ Description( "PlantCreature" ) ]
	PlantCreature = 143u,
	[ Description( "Bladeforged" ) ]
	Bladeforged = 144u,
	[ Description( "Harpy" ) ]
	Harpy = 145u,
	[ Description( "Griffon" ) ]
	Griffon = 146u,
	[ Description( "Shadarkai" ) ]
	Shadarkai = 147u,
	[ Description( "PurpleDragonKnight" ) ]
	PurpleDragonKnight = 148u,
	[ Description( "Morninglord" ) ]
	Morninglord = 149u,
	[ Description( "Shade" ) ]
	Shade = 150u,
	[ Description( "Pseudodragon" ) ]
	Pseudodragon = 151u,
	[ Description( "Nightcrawler" ) ]
	Nightcrawler = 152u,
	[ Description( "Howler" ) ]
	Howler = 153u,
	[ Description( "IceElemental" ) ]
	IceElemental = 154u,
	[ Description( "HelmedHorror" ) ]
	HelmedHorror = 155u,
	[ Description( "Ghost" ) ]
	Ghost = 156u,
	[ Description( "MagmaBrute" ) ]
	MagmaBrute = 157u,
	[ Description( "ShadowDragon" ) ]
	ShadowDragon = 158u,
	[ Description( "ArchonTrumpet" ) ]
	ArchonTrumpet = 159u,
	[ Description( "Slaad" ) ]
	Slaad = 160u,
	[ Description( "DeepGnome" ) ]
	DeepGnome = 161u,
	[ Description( "Reaper" ) ]
	Reaper = 162u,
	[ Description( "Dragonborn" ) ]
	Dragonborn = 163u,
	[ Description( "TwigBlight" ) ]
	TwigBlight = 164u,
	[ Description( "NeedleBlight" ) ]
	NeedleBlight = 165u,
	[ Description( "VineBlight" ) ]
	VineBlight = 166u,
	[ Description( "Raven" ) ]
	Raven = 167u,
	[ Description( "Aasimar" ) ]
	Aasimar = 168u,
	[ Description( "AasimarScourge" ) ]
	AasimarScourge = 169u,
	[ Description( "Kelpie" ) ]
	Kelpie = 170u,
	[ Description( "Sphinx" ) ]
	Sphinx = 171u,
	[ Description( "GiantCrayfish" ) ]
	GiantCrayfish = 172u,
	[ Description( "Manticore" ) ]
	Manticore = 173u,
	[ Description( "SeaLion" ) ]
	SeaLion = 174u,
	[ Description( "Crab" ) ]
	Crab = 175u,
	[ Description( "WildElf" ) ]
	WildElf = 176u,
	[ Description( "Insect" ) ]
	Insect = 177u,
	[ Description( "Dinosaur" ) ]
	Dinosaur = 178u,
	[ Description( "Otyugh" ) ]
	Otyugh = 179u,
	[ Description( "TieflingScoundrel" ) ]
	TieflingScoundrel = 180u,
	[ Description( "Shifter" ) ]
	Shifter = 181u,
	[ Description( "ShifterIconic" ) ]
	ShifterIconic = 182u,
	/// <summary>
	/// From Pixie onward the numbering has holes: 184, 186, 188 and 191 have no member. Casting one
	/// of them, as in (RaceType)184, yields a value for which Enum.IsDefined returns false and
	/// whose ToString is "184".
	/// </summary>
	[ Description( "Pixie" ) ]
	Pixie = 183u,
	[ Description( "Redcap" ) ]
	Redcap = 185u,
	[ Description( "Cooshee" ) ]
	Cooshee = 187u,
	[ Description( "Unicorn" ) ]
	Unicorn = 189u,
	/// <summary>
	/// Formorian (190) and Nymph (192) sit on either side of the missing 191.
	/// </summary>
	[ Description( "Formorian" ) ]
	Formorian = 190u,
	[ Description( "Nymph" ) ]
	Nymph = 192u,
	[ Description( "Sprite" ) ]
	Sprite = 193u,
	[ Description( "EladrinFeywild" ) ]
	EladrinFeywild = 194u,
	[ Description( "Crocodile" ) ]
	Crocodile = 195u,
	[ Description( "WaterWeird" ) ]
	WaterWeird = 196u,
	[ Description( "Bullywug" ) ]
	Bullywug = 197u,
	[ Description( "Kopru" ) ]
	Kopru = 198u,
	[ Description( "Ettercap" ) ]
	Ettercap = 199u,
	[ Description( "Tabaxi" ) ]
	Tabaxi = 200u,
	[ Description( "TabaxiIconic" ) ]
	TabaxiIconic = 201u,
	[ Description( "SaberToothedTiger" ) ]
	SaberToothedTiger = 202u,
	[ Description( "Wererat" ) ]
	Wererat = 203u,
	[ Description( "Nothic" ) ]
	Nothic = 204u,
	[ Description( "Naga" ) ]
	Naga = 205u,
	[ Description( "HookHorror" ) ]
	HookHorror = 206u,
	[ Description( "Hydra" ) ]
	Hydra = 207u,
	[ Description( "CarrionCrawler" ) ]
	CarrionCrawler = 208u,
	[ Description( "FangDragon" ) ]
	FangDragon = 209u,
	[ Description( "EladrinIconic" ) ]
	EladrinIconic = 210u,
	[ Description( "Eladrin" ) ]
	Eladrin = 211u,
	[ Description( "Grick" ) ]
	Grick = 212u,
	[ Description( "Gremishka" ) ]
	Gremishka = 213u,
	[ Description( "Poltergeist" ) ]
	Poltergeist = 214u,
	[ Description( "ColdlightWalker" ) ]
	ColdlightWalker = 215u,
	/// <summary>
	/// Unknown is 216 and is not the same value as Undef (0), so a test against Undef does not
	/// match Unknown, and the reverse also holds.
	/// </summary>
	[ Description( "Unknown" ) ]
	Unknown = 216u,
	[ Description( "Seabird" ) ]
	Seabird = 217u,
	[ Description( "Dhampir" ) ]
	Dhampir = 218u,
	/// <summary>
	/// DhampirIconic (219) follows Dhampir (218), DuergarIconic (225) comes before Duergar (226),
	/// and TabaxiIconic (201) follows Tabaxi (200). Because the Iconic member is not at a fixed
	/// offset from its base, neither value can be worked out from the other by arithmetic.
	/// </summary>
	[ Description( "DhampirIconic" ) ]
	DhampirIconic = 219u,
	[ Description( "Gallowspeaker" ) ]
	Gallowspeaker = 220u,
	[ Description( "BrainInJar" ) ]
	BrainInJar = 221u,
	[ Description( "Frostworm" ) ]
	Frostworm = 222u,
	[ Description( "SilverDragon" ) ]
	SilverDragon = 223u,
	[ Description( "Bulette" ) ]
	Bulette = 224u,
	[ Description( "DuergarIconic" ) ]
	DuergarIconic = 225u,
	[ Description( "Duergar" ) ]
	Duergar = 226u,
	[ Description( "Drake" ) ]
	Drake = 227u,
	[ Description( "Lizard" ) ]
	Lizard = 228u,
	/// <summary>
	/// Cloaker, at 229, is the highest value. A new member needs a number that is not already used,
	/// because the compiler accepts two names with the same value without any error.
	/// </summary>
	[ Description( "Cloaker" ) ]
	Cloaker = 229u
}

namespace CalroZo.Sdk.Ddo.Enums;

using System.ComponentModel;
using CalroZo.Sdk.Properties;

/// <summary>
/// Enum Enums.FeatAttackHistory
/// </summary>
[EnumSource(0x2300020AU)]
public enum FeatAttackHistory : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[Description("Undef")]
	Undef,
}

/// <summary>
/// Enum Enums.FeatChoiceType
/// </summary>
[EnumSource(0x2300018EU)]
public enum FeatChoiceType : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[Description("Undef")]
	Undef,

	/// <summary>
	/// CharGenHumanBonus
	/// </summary>
	[Description("CharGenHumanBonus")]
	CharGenHumanBonus,

	/// <summary>
	/// Normal
	/// </summary>
	[Description("Normal")]
	Normal,

	/// <summary>
	/// Class
	/// </summary>
	[Description("Class")]
	Class,

	/// <summary>
	/// CharGenRacialBonus
	/// </summary>
	[Description("CharGenRacialBonus")]
	CharGenRacialBonus,
}

/// <summary>
/// Enum Enums.FeatDisplayCategory
/// </summary>
[EnumSource(0x23000338U)]
public enum FeatDisplayCategory : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[Description("Undef")]
	Undef,

	/// <summary>
	/// IconicPastLives
	/// </summary>
	[Description("IconicPastLives")]
	IconicPastLives,

	/// <summary>
	/// Legendary
	/// </summary>
	[Description("Legendary")]
	Legendary,

	/// <summary>
	/// Destiny
	/// </summary>
	[Description("Destiny")]
	Destiny,

	/// <summary>
	/// RacialPastLives
	/// </summary>
	[Description("RacialPastLives")]
	RacialPastLives,

	/// <summary>
	/// TwoHandedFighting
	/// </summary>
	[Description("TwoHandedFighting")]
	TwoHandedFighting,

	/// <summary>
	/// SingleWeaponFighting
	/// </summary>
	[Description("SingleWeaponFighting")]
	SingleWeaponFighting,

	/// <summary>
	/// HeroicPastLives
	/// </summary>
	[Description("HeroicPastLives")]
	HeroicPastLives,

	/// <summary>
	/// EpicPastLives
	/// </summary>
	[Description("EpicPastLives")]
	EpicPastLives,

	/// <summary>
	/// TwoWeaponFighting
	/// </summary>
	[Description("TwoWeaponFighting")]
	TwoWeaponFighting,

	/// <summary>
	/// Epic
	/// </summary>
	[Description("Epic")]
	Epic,

	/// <summary>
	/// ShieldMastery
	/// </summary>
	[Description("ShieldMastery")]
	ShieldMastery,

	/// <summary>
	/// Warlock
	/// </summary>
	[Description("Warlock")]
	Warlock,

	/// <summary>
	/// Cleric
	/// </summary>
	[Description("Cleric")]
	Cleric,

	/// <summary>
	/// Monk
	/// </summary>
	[Description("Monk")]
	Monk,

	/// <summary>
	/// Racial
	/// </summary>
	[Description("Racial")]
	Racial,

	/// <summary>
	/// Druid
	/// </summary>
	[Description("Druid")]
	Druid,

	/// <summary>
	/// FavoredSoul
	/// </summary>
	[Description("FavoredSoul")]
	FavoredSoul,

	/// <summary>
	/// Bard
	/// </summary>
	[Description("Bard")]
	Bard,

	/// <summary>
	/// Artificer
	/// </summary>
	[Description("Artificer")]
	Artificer,

	/// <summary>
	/// PastLives
	/// </summary>
	[Description("PastLives")]
	PastLives,

	/// <summary>
	/// Alchemist
	/// </summary>
	[Description("Alchemist")]
	Alchemist,

	/// <summary>
	/// CombatStyles
	/// </summary>
	[Description("CombatStyles")]
	CombatStyles,

	/// <summary>
	/// Caster
	/// </summary>
	[Description("Caster")]
	Caster,

	/// <summary>
	/// Ranged
	/// </summary>
	[Description("Ranged")]
	Ranged,

	/// <summary>
	/// Proficiency
	/// </summary>
	[Description("Proficiency")]
	Proficiency,

	/// <summary>
	/// Religion
	/// </summary>
	[Description("Religion")]
	Religion,

	/// <summary>
	/// Rogue
	/// </summary>
	[Description("Rogue")]
	Rogue,

	/// <summary>
	/// Martial
	/// </summary>
	[Description("Martial")]
	Martial,

	/// <summary>
	/// Fighter
	/// </summary>
	[Description("Fighter")]
	Fighter,

	/// <summary>
	/// Skill
	/// </summary>
	[Description("Skill")]
	Skill,

	/// <summary>
	/// Ranger
	/// </summary>
	[Description("Ranger")]
	Ranger,

	/// <summary>
	/// Favor
	/// </summary>
	[Description("Favor")]
	Favor,

	/// <summary>
	/// Defensive
	/// </summary>
	[Description("Defensive")]
	Defensive,

	/// <summary>
	/// Barbarian
	/// </summary>
	[Description("Barbarian")]
	Barbarian,

	/// <summary>
	/// Paladin
	/// </summary>
	[Description("Paladin")]
	Paladin,

	/// <summary>
	/// Metamagic
	/// </summary>
	[Description("Metamagic")]
	Metamagic,

	/// <summary>
	/// Special
	/// </summary>
	[Description("Special")]
	Special,

	/// <summary>
	/// SpellFocus
	/// </summary>
	[Description("SpellFocus")]
	SpellFocus,

	/// <summary>
	/// WildShapes
	/// </summary>
	[Description("WildShapes")]
	WildShapes,

	/// <summary>
	/// Cosmetics
	/// </summary>
	[Description("Cosmetics")]
	Cosmetics,

	/// <summary>
	/// Base
	/// </summary>
	[Description("Base")]
	Base,

	/// <summary>
	/// DarkGifts
	/// </summary>
	[Description("DarkGifts")]
	DarkGifts,

	/// <summary>
	/// Wizard
	/// </summary>
	[Description("Wizard")]
	Wizard,

	/// <summary>
	/// CasterCantrips
	/// </summary>
	[Description("CasterCantrips")]
	CasterCantrips,
}

/// <summary>
/// Enum Enums.FeatDisplayInfo
/// </summary>
[EnumSource(0x230001D9U)]
public enum FeatDisplayInfo : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[Description("Undef")]
	Undef,

	/// <summary>
	/// Active
	/// </summary>
	[Description("Active")]
	Active,

	/// <summary>
	/// Aquired
	/// </summary>
	[Description("Aquired")]
	Aquired,

	/// <summary>
	/// CannotAfford
	/// </summary>
	[Description("CannotAfford")]
	CannotAfford,

	/// <summary>
	/// SpecialAbility
	/// </summary>
	[Description("SpecialAbility")]
	SpecialAbility,

	/// <summary>
	/// CanTrain
	/// </summary>
	[Description("CanTrain")]
	CanTrain,

	/// <summary>
	/// ViewByDefault
	/// </summary>
	[Description("ViewByDefault")]
	ViewByDefault,

	/// <summary>
	/// GrantedSpecialAbility
	/// </summary>
	[Description("GrantedSpecialAbility")]
	GrantedSpecialAbility,

	/// <summary>
	/// Passive
	/// </summary>
	[Description("Passive")]
	Passive,

	/// <summary>
	/// CanPotentiallyAquire
	/// </summary>
	[Description("CanPotentiallyAquire")]
	CanPotentiallyAquire,

	/// <summary>
	/// SubFeatTrainable
	/// </summary>
	[Description("SubFeatTrainable")]
	SubFeatTrainable,

	/// <summary>
	/// SubFeat
	/// </summary>
	[Description("SubFeat")]
	SubFeat,

	/// <summary>
	/// CondensedFormat
	/// </summary>
	[Description("CondensedFormat")]
	CondensedFormat,

	/// <summary>
	/// RacialSpecialAbility
	/// </summary>
	[Description("RacialSpecialAbility")]
	RacialSpecialAbility,
}

/// <summary>
/// Enum Enums.FeatSpecialAttackType
/// </summary>
[EnumSource(0x2300020CU)]
public enum FeatSpecialAttackType : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[Description("Undef")]
	Undef,

	/// <summary>
	/// Earth
	/// </summary>
	[Description("Earth")]
	Earth,

	/// <summary>
	/// Negative
	/// </summary>
	[Description("Negative")]
	Negative,

	/// <summary>
	/// Fire
	/// </summary>
	[Description("Fire")]
	Fire,

	/// <summary>
	/// Water
	/// </summary>
	[Description("Water")]
	Water,

	/// <summary>
	/// Positive
	/// </summary>
	[Description("Positive")]
	Positive,

	/// <summary>
	/// Air
	/// </summary>
	[Description("Air")]
	Air,

	/// <summary>
	/// Finisher_Water_1
	/// </summary>
	[Description("Finisher_Water_1")]
	Finisher_Water_1,

	/// <summary>
	/// Finisher_Fire_1
	/// </summary>
	[Description("Finisher_Fire_1")]
	Finisher_Fire_1,

	/// <summary>
	/// Finisher_Air_1
	/// </summary>
	[Description("Finisher_Air_1")]
	Finisher_Air_1,

	/// <summary>
	/// Finisher_Earth_1
	/// </summary>
	[Description("Finisher_Earth_1")]
	Finisher_Earth_1,

	/// <summary>
	/// Finisher
	/// </summary>
	[Description("Finisher")]
	Finisher,

	/// <summary>
	/// Void
	/// </summary>
	[Description("Void")]
	Void,

	/// <summary>
	/// Finisher_Void_1
	/// </summary>
	[Description("Finisher_Void_1")]
	Finisher_Void_1,
}

/// <summary>
/// Enum Enums.Feat_Category
/// </summary>
[EnumSource(0x2300016DU)]
public enum Feat_Category : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[Description("Undef")]
	Undef,

	/// <summary>
	/// Racial
	/// </summary>
	[Description("Racial")]
	Racial,

	/// <summary>
	/// Normal
	/// </summary>
	[Description("Normal")]
	Normal,

	/// <summary>
	/// Class
	/// </summary>
	[Description("Class")]
	Class,

	/// <summary>
	/// Benefit
	/// </summary>
	[Description("Benefit")]
	Benefit,

	/// <summary>
	/// Innate
	/// </summary>
	[Description("Innate")]
	Innate,

	/// <summary>
	/// SelectableRacial
	/// </summary>
	[Description("SelectableRacial")]
	SelectableRacial = 8,

	/// <summary>
	/// Destiny
	/// </summary>
	[Description("Destiny")]
	Destiny,

	/// <summary>
	/// RacePLCapstone
	/// </summary>
	[Description("RacePLCapstone")]
	RacePLCapstone = 12,

	/// <summary>
	/// Destiny2
	/// </summary>
	[Description("Destiny2")]
	Destiny2,
}

/// <summary>
/// Enum Enums.Font
/// </summary>
[EnumSource(0x2800000BU)]
public enum Font : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[Description("Undef")]
	Undef,

	/// <summary>
	/// Default_Korean
	/// </summary>
	[Description("Default_Korean")]
	Default_Korean = 1107296256U,

	/// <summary>
	/// Default_Japanese
	/// </summary>
	[Description("Default_Japanese")]
	Default_Japanese = 1107296256U,

	/// <summary>
	/// Lucida_Console_12
	/// </summary>
	[Description("Lucida_Console_12")]
	Lucida_Console_12 = 1107296272U,

	/// <summary>
	/// FixedSys_15
	/// </summary>
	[Description("FixedSys_15")]
	FixedSys_15 = 1107296273U,
}

/// <summary>
/// Enum Enums.GLOSSARYTERM
/// </summary>
[EnumSource(0x2800001FU)]
public enum GLOSSARYTERM : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[Description("Undef")]
	Undef,

	/// <summary>
	/// ArmorBonus
	/// </summary>
	[Description("ArmorBonus")]
	ArmorBonus = 0x70007C4CU,

	/// <summary>
	/// Critical
	/// </summary>
	[Description("Critical")]
	Critical = 0x70007C5FU,

	/// <summary>
	/// DamageReduction
	/// </summary>
	[Description("DamageReduction")]
	DamageReduction = 0x70007C62U,

	/// <summary>
	/// ShieldBonus
	/// </summary>
	[Description("ShieldBonus")]
	ShieldBonus = 0x70007CA7U,

	/// <summary>
	/// SpellFailure
	/// </summary>
	[Description("SpellFailure")]
	SpellFailure = 0x70007CAEU,

	/// <summary>
	/// ArmorCheckPenalty
	/// </summary>
	[Description("ArmorCheckPenalty")]
	ArmorCheckPenalty = 0x70008254U,

	/// <summary>
	/// MyArmorBonus
	/// </summary>
	[Description("MyArmorBonus")]
	MyArmorBonus = 0x70008255U,

	/// <summary>
	/// MaxDexBonus
	/// </summary>
	[Description("MaxDexBonus")]
	MaxDexBonus = 0x70008256U,

	/// <summary>
	/// LeaderOnly
	/// </summary>
	[Description("LeaderOnly")]
	LeaderOnly = 0x70008257U,

	/// <summary>
	/// Reserved
	/// </summary>
	[Description("Reserved")]
	Reserved = 0x70008258U,

	/// <summary>
	/// Bound
	/// </summary>
	[Description("Bound")]
	Bound = 0x70008259U,

	/// <summary>
	/// Unique
	/// </summary>
	[Description("Unique")]
	Unique = 0x7000825AU,

	/// <summary>
	/// BoundOnAquire
	/// </summary>
	[Description("BoundOnAquire")]
	BoundOnAquire = 0x7000825BU,

	/// <summary>
	/// BoundOnEquip
	/// </summary>
	[Description("BoundOnEquip")]
	BoundOnEquip = 0x7000825CU,

	/// <summary>
	/// DestroyedOnDeath
	/// </summary>
	[Description("DestroyedOnDeath")]
	DestroyedOnDeath = 0x7000825DU,

	/// <summary>
	/// DestroyedOnExitModule
	/// </summary>
	[Description("DestroyedOnExitModule")]
	DestroyedOnExitModule = 0x7000825EU,

	/// <summary>
	/// DroppedOnExitModule
	/// </summary>
	[Description("DroppedOnExitModule")]
	DroppedOnExitModule = 0x7000825FU,

	/// <summary>
	/// DroppedOnDeath
	/// </summary>
	[Description("DroppedOnDeath")]
	DroppedOnDeath = 0x70008260U,

	/// <summary>
	/// OpenLockBonus
	/// </summary>
	[Description("OpenLockBonus")]
	OpenLockBonus = 0x70008261U,

	/// <summary>
	/// HealBonus
	/// </summary>
	[Description("HealBonus")]
	HealBonus = 0x70008262U,

	/// <summary>
	/// DisableDeviceBonus
	/// </summary>
	[Description("DisableDeviceBonus")]
	DisableDeviceBonus = 0x70008263U,

	/// <summary>
	/// RepairBonus
	/// </summary>
	[Description("RepairBonus")]
	RepairBonus = 0x70008264U,

	/// <summary>
	/// Proficiency
	/// </summary>
	[Description("Proficiency")]
	Proficiency = 0x70008266U,

	/// <summary>
	/// AttackPenalty
	/// </summary>
	[Description("AttackPenalty")]
	AttackPenalty = 0x70008267U,

	/// <summary>
	/// Damage
	/// </summary>
	[Description("Damage")]
	Damage = 0x70008268U,

	/// <summary>
	/// BaseDamageRating
	/// </summary>
	[Description("BaseDamageRating")]
	BaseDamageRating = 0x70008269U,

	/// <summary>
	/// DamageMod
	/// </summary>
	[Description("DamageMod")]
	DamageMod = 0x7000826AU,

	/// <summary>
	/// AttackMod
	/// </summary>
	[Description("AttackMod")]
	AttackMod = 0x7000826BU,

	/// <summary>
	/// Difficulty
	/// </summary>
	[Description("Difficulty")]
	Difficulty = 0x7000826CU,

	/// <summary>
	/// DestroyedAfterLogout
	/// </summary>
	[Description("DestroyedAfterLogout")]
	DestroyedAfterLogout = 0x700095B7U,

	/// <summary>
	/// NotBankable
	/// </summary>
	[Description("NotBankable")]
	NotBankable = 0x70009644U,

	/// <summary>
	/// BlackHole
	/// </summary>
	[Description("BlackHole")]
	BlackHole = 0x70009E7CU,

	/// <summary>
	/// BoundToAccount
	/// </summary>
	[Description("BoundToAccount")]
	BoundToAccount = 0x7000C14BU,

	/// <summary>
	/// CannotMail
	/// </summary>
	[Description("CannotMail")]
	CannotMail = 0x7000C156U,

	/// <summary>
	/// CannotAuction
	/// </summary>
	[Description("CannotAuction")]
	CannotAuction = 0x7000C174U,

	/// <summary>
	/// OnAirshipInternal
	/// </summary>
	[Description("OnAirshipInternal")]
	OnAirshipInternal = 0x7001029DU,

	/// <summary>
	/// OnAirshipExterior
	/// </summary>
	[Description("OnAirshipExterior")]
	OnAirshipExterior = 0x7001029EU,

	/// <summary>
	/// UniqueAmenity
	/// </summary>
	[Description("UniqueAmenity")]
	UniqueAmenity = 0x7001029FU,

	/// <summary>
	/// OnAirship
	/// </summary>
	[Description("OnAirship")]
	OnAirship = 0x700102A0U,

	/// <summary>
	/// BoundToCharacterOnEquip
	/// </summary>
	[Description("BoundToCharacterOnEquip")]
	BoundToCharacterOnEquip = 0x700115DAU,

	/// <summary>
	/// BoundToAccountOnEquip
	/// </summary>
	[Description("BoundToAccountOnEquip")]
	BoundToAccountOnEquip = 0x700115DBU,

	/// <summary>
	/// BoundToAccountOnAcquire
	/// </summary>
	[Description("BoundToAccountOnAcquire")]
	BoundToAccountOnAcquire = 0x700115DCU,

	/// <summary>
	/// BoundToCharacterOnAcquire
	/// </summary>
	[Description("BoundToCharacterOnAcquire")]
	BoundToCharacterOnAcquire = 0x700115DDU,

	/// <summary>
	/// BoundToAccountByCosmetic
	/// </summary>
	[Description("BoundToAccountByCosmetic")]
	BoundToAccountByCosmetic = 0x70011BA6U,

	/// <summary>
	/// BoundToAccountViaContainedItem
	/// </summary>
	[Description("BoundToAccountViaContainedItem")]
	BoundToAccountViaContainedItem = 0x700140F9U,

	/// <summary>
	/// BoundToAccountUntilEquipped
	/// </summary>
	[Description("BoundToAccountUntilEquipped")]
	BoundToAccountUntilEquipped = 0x700327C9U,

	/// <summary>
	/// HasBeenBoundToAccountOnAcquire
	/// </summary>
	[Description("HasBeenBoundToAccountOnAcquire")]
	HasBeenBoundToAccountOnAcquire = 0x70038D24U,

	/// <summary>
	/// HasBeenBoundToCharacterOnAcquire
	/// </summary>
	[Description("HasBeenBoundToCharacterOnAcquire")]
	HasBeenBoundToCharacterOnAcquire = 0x70038D25U,

	/// <summary>
	/// HasBeenBoundToAccountOnEquip
	/// </summary>
	[Description("HasBeenBoundToAccountOnEquip")]
	HasBeenBoundToAccountOnEquip = 0x70038D26U,

	/// <summary>
	/// HasBeenBoundToCharacterOnEquip
	/// </summary>
	[Description("HasBeenBoundToCharacterOnEquip")]
	HasBeenBoundToCharacterOnEquip = 0x70038D27U,
}

/// <summary>
/// Enum Enums.GRSDisabledEvent
/// </summary>
[EnumSource(0x230001EEU)]
public enum GRSDisabledEvent : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[Description("Undef")]
	Undef,

	/// <summary>
	/// Character_Deletion
	/// </summary>
	[Description("Character_Deletion")]
	Character_Deletion,
}

/// <summary>
/// Enum Enums.GeneratorPauseMethod
/// </summary>
[EnumSource(0x23000271U)]
public enum GeneratorPauseMethod : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[Description("Undef")]
	Undef,

	/// <summary>
	/// Script
	/// </summary>
	[Description("Script")]
	Script,

	/// <summary>
	/// HitAlivePopCap
	/// </summary>
	[Description("HitAlivePopCap")]
	HitAlivePopCap,

	/// <summary>
	/// NoActivePlayers
	/// </summary>
	[Description("NoActivePlayers")]
	NoActivePlayers,

	/// <summary>
	/// Admin
	/// </summary>
	[Description("Admin")]
	Admin,
}

/// <summary>
/// Enum Enums.GoalType
/// </summary>
[EnumSource(0x23000226U)]
public enum GoalType : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[Description("Undef")]
	Undef,

	/// <summary>
	/// Combat
	/// </summary>
	[Description("Combat")]
	Combat,

	/// <summary>
	/// Leash
	/// </summary>
	[Description("Leash")]
	Leash,

	/// <summary>
	/// Idle
	/// </summary>
	[Description("Idle")]
	Idle,

	/// <summary>
	/// Command
	/// </summary>
	[Description("Command")]
	Command,

	/// <summary>
	/// Explore
	/// </summary>
	[Description("Explore")]
	Explore,

	/// <summary>
	/// Wander
	/// </summary>
	[Description("Wander")]
	Wander,

	/// <summary>
	/// Follow
	/// </summary>
	[Description("Follow")]
	Follow,

	/// <summary>
	/// Movement
	/// </summary>
	[Description("Movement")]
	Movement,

	/// <summary>
	/// Action
	/// </summary>
	[Description("Action")]
	Action,

	/// <summary>
	/// AutoLeash
	/// </summary>
	[Description("AutoLeash")]
	AutoLeash,

	/// <summary>
	/// TrapLeash
	/// </summary>
	[Description("TrapLeash")]
	TrapLeash,

	/// <summary>
	/// AutoLeashTeleport
	/// </summary>
	[Description("AutoLeashTeleport")]
	AutoLeashTeleport,

	/// <summary>
	/// TrapWait
	/// </summary>
	[Description("TrapWait")]
	TrapWait,
}

/// <summary>
/// Enum Enums.GrantedFeatType
/// </summary>
[EnumSource(0x23000101U)]
public enum GrantedFeatType : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[Description("Undef")]
	Undef,

	/// <summary>
	/// HealMode
	/// </summary>
	[Description("HealMode")]
	HealMode,

	/// <summary>
	/// SpecialAction
	/// </summary>
	[Description("SpecialAction")]
	SpecialAction,

	/// <summary>
	/// Passive
	/// </summary>
	[Description("Passive")]
	Passive,

	/// <summary>
	/// MetaMagic
	/// </summary>
	[Description("MetaMagic")]
	MetaMagic,
}

/// <summary>
/// Enum Enums.GraphicsQualityLevel
/// </summary>
[EnumSource(0x230002C9U)]
public enum GraphicsQualityLevel : uint
{
	/// <summary>
	/// Custom
	/// </summary>
	[Description("Custom")]
	Custom,

	/// <summary>
	/// VeryLow
	/// </summary>
	[Description("VeryLow")]
	VeryLow,

	/// <summary>
	/// Low
	/// </summary>
	[Description("Low")]
	Low,

	/// <summary>
	/// Medium
	/// </summary>
	[Description("Medium")]
	Medium,

	/// <summary>
	/// High
	/// </summary>
	[Description("High")]
	High,

	/// <summary>
	/// VeryHigh
	/// </summary>
	[Description("VeryHigh")]
	VeryHigh,

	/// <summary>
	/// UltraHigh
	/// </summary>
	[Description("UltraHigh")]
	UltraHigh,
}

/// <summary>
/// Enum Enums.GroupSizeType
/// </summary>
[EnumSource(0x23000187U)]
public enum GroupSizeType : uint
{
	/// <summary>
	/// Invalid
	/// </summary>
	[Description("Invalid")]
	Invalid,

	/// <summary>
	/// Party
	/// </summary>
	[Description("Party")]
	Party,

	/// <summary>
	/// Solo
	/// </summary>
	[Description("Solo")]
	Solo,

	/// <summary>
	/// Raid
	/// </summary>
	[Description("Raid")]
	Raid = 4,

	/// <summary>
	/// SoloOrParty
	/// </summary>
	[Description("SoloOrParty")]
	SoloOrParty,

	/// <summary>
	/// Arena
	/// </summary>
	[Description("Arena")]
	Arena,
}

/// <summary>
/// Enum Enums.GuildChestType
/// </summary>
[EnumSource(0x23000257U)]
public enum GuildChestType : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[Description("Undef")]
	Undef,

	/// <summary>
	/// Small
	/// </summary>
	[Description("Small")]
	Small,

	/// <summary>
	/// Small2
	/// </summary>
	[Description("Small2")]
	Small2,

	/// <summary>
	/// Small3
	/// </summary>
	[Description("Small3")]
	Small3,

	/// <summary>
	/// Large
	/// </summary>
	[Description("Large")]
	Large,

	/// <summary>
	/// Large2
	/// </summary>
	[Description("Large2")]
	Large2,

	/// <summary>
	/// Large3
	/// </summary>
	[Description("Large3")]
	Large3,

	/// <summary>
	/// ShiproomGeneral_1
	/// </summary>
	[Description("ShiproomGeneral_1")]
	ShiproomGeneral_1,

	/// <summary>
	/// ShiproomGeneral_2
	/// </summary>
	[Description("ShiproomGeneral_2")]
	ShiproomGeneral_2,

	/// <summary>
	/// ShiproomGeneral_3
	/// </summary>
	[Description("ShiproomGeneral_3")]
	ShiproomGeneral_3,

	/// <summary>
	/// ShiproomOfficer_1
	/// </summary>
	[Description("ShiproomOfficer_1")]
	ShiproomOfficer_1,

	/// <summary>
	/// ShiproomOfficer_2
	/// </summary>
	[Description("ShiproomOfficer_2")]
	ShiproomOfficer_2,

	/// <summary>
	/// ShiproomOfficer_3
	/// </summary>
	[Description("ShiproomOfficer_3")]
	ShiproomOfficer_3,
}

/// <summary>
/// Enum Enums.GuildDisbandReason
/// </summary>
[EnumSource(0x23000349U)]
public enum GuildDisbandReason : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[Description("Undef")]
	Undef,

	/// <summary>
	/// AdminInitiated
	/// </summary>
	[Description("AdminInitiated")]
	AdminInitiated,

	/// <summary>
	/// PlayerInitiated
	/// </summary>
	[Description("PlayerInitiated")]
	PlayerInitiated,

	/// <summary>
	/// Emptied
	/// </summary>
	[Description("Emptied")]
	Emptied,

	/// <summary>
	/// ShardTransfer
	/// </summary>
	[Description("ShardTransfer")]
	ShardTransfer,
}

/// <summary>
/// Enum Enums.GuildPermissionType
/// </summary>
[EnumSource(0x23000144U)]
public enum GuildPermissionType : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[Description("Undef")]
	Undef,

	/// <summary>
	/// Rename
	/// </summary>
	[Description("Rename")]
	Rename,

	/// <summary>
	/// Expel
	/// </summary>
	[Description("Expel")]
	Expel,

	/// <summary>
	/// MotD
	/// </summary>
	[Description("MotD")]
	MotD,

	/// <summary>
	/// Disband
	/// </summary>
	[Description("Disband")]
	Disband,

	/// <summary>
	/// Promote
	/// </summary>
	[Description("Promote")]
	Promote,

	/// <summary>
	/// Resign
	/// </summary>
	[Description("Resign")]
	Resign,

	/// <summary>
	/// Chat
	/// </summary>
	[Description("Chat")]
	Chat,

	/// <summary>
	/// Recruit
	/// </summary>
	[Description("Recruit")]
	Recruit,

	/// <summary>
	/// OfficerChat
	/// </summary>
	[Description("OfficerChat")]
	OfficerChat,

	/// <summary>
	/// Demote
	/// </summary>
	[Description("Demote")]
	Demote,

	/// <summary>
	/// ModifyRank
	/// </summary>
	[Description("ModifyRank")]
	ModifyRank,

	/// <summary>
	/// Create
	/// </summary>
	[Description("Create")]
	Create,
}

/// <summary>
/// Enum Enums.HOH_ERS_MannequinID
/// </summary>
[EnumSource(0x230002F1U)]
public enum HOH_ERS_MannequinID : uint
{
	/// <summary>
	/// Invalid
	/// </summary>
	[Description("Invalid")]
	Invalid,

	/// <summary>
	/// HOH_Eberron_1
	/// </summary>
	[Description("HOH_Eberron_1")]
	HOH_Eberron_1,

	/// <summary>
	/// HOH_Eberron_2
	/// </summary>
	[Description("HOH_Eberron_2")]
	HOH_Eberron_2,
}

/// <summary>
/// Enum Enums.HenchmanContractType
/// </summary>
[EnumSource(0x23000238U)]
public enum HenchmanContractType : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[Description("Undef")]
	Undef,

	/// <summary>
	/// eStoreContract
	/// </summary>
	[Description("eStoreContract")]
	eStoreContract,

	/// <summary>
	/// NormalContract
	/// </summary>
	[Description("NormalContract")]
	NormalContract,

	/// <summary>
	/// PetContract
	/// </summary>
	[Description("PetContract")]
	PetContract,
}

/// <summary>
/// Enum Enums.HoldingLocation
/// </summary>
[EnumSource(0x23000029U)]
public enum HoldingLocation : uint
{
	/// <summary>
	/// Target_Head
	/// </summary>
	[Description("Target_Head")]
	Target_Head = 268435457U,

	/// <summary>
	/// Target_Thorax1
	/// </summary>
	[Description("Target_Thorax1")]
	Target_Thorax1 = 268435458U,

	/// <summary>
	/// Target_Thorax2
	/// </summary>
	[Description("Target_Thorax2")]
	Target_Thorax2 = 268435459U,

	/// <summary>
	/// Target_Thorax3
	/// </summary>
	[Description("Target_Thorax3")]
	Target_Thorax3 = 268435460U,

	/// <summary>
	/// Target_LShoulder
	/// </summary>
	[Description("Target_LShoulder")]
	Target_LShoulder = 268435461U,

	/// <summary>
	/// Target_RShoulder
	/// </summary>
	[Description("Target_RShoulder")]
	Target_RShoulder = 268435462U,

	/// <summary>
	/// Target_Shield1
	/// </summary>
	[Description("Target_Shield1")]
	Target_Shield1 = 268435463U,

	/// <summary>
	/// Target_Shield2
	/// </summary>
	[Description("Target_Shield2")]
	Target_Shield2 = 268435464U,

	/// <summary>
	/// Target_Shield3
	/// </summary>
	[Description("Target_Shield3")]
	Target_Shield3 = 268435465U,

	/// <summary>
	/// Target_LThigh
	/// </summary>
	[Description("Target_LThigh")]
	Target_LThigh = 268435466U,

	/// <summary>
	/// Target_RThigh
	/// </summary>
	[Description("Target_RThigh")]
	Target_RThigh = 268435467U,

	/// <summary>
	/// Target_Back
	/// </summary>
	[Description("Target_Back")]
	Target_Back = 268435468U,

	/// <summary>
	/// Arrow
	/// </summary>
	[Description("Arrow")]
	Arrow = 268435469U,

	/// <summary>
	/// Arrow_Offhand
	/// </summary>
	[Description("Arrow_Offhand")]
	Arrow_Offhand = 268435470U,

	/// <summary>
	/// Target_Block
	/// </summary>
	[Description("Target_Block")]
	Target_Block = 268435487U,

	/// <summary>
	/// Target_Weapon_Tip2
	/// </summary>
	[Description("Target_Weapon_Tip2")]
	Target_Weapon_Tip2 = 268435488U,

	/// <summary>
	/// Target_Weapon_Tip3
	/// </summary>
	[Description("Target_Weapon_Tip3")]
	Target_Weapon_Tip3 = 268435489U,

	/// <summary>
	/// Target_Weapon_Tip4
	/// </summary>
	[Description("Target_Weapon_Tip4")]
	Target_Weapon_Tip4 = 268435490U,

	/// <summary>
	/// Target_Weapon_Mid1
	/// </summary>
	[Description("Target_Weapon_Mid1")]
	Target_Weapon_Mid1 = 268435491U,

	/// <summary>
	/// Target_Weapon_Mid2
	/// </summary>
	[Description("Target_Weapon_Mid2")]
	Target_Weapon_Mid2 = 268435492U,

	/// <summary>
	/// Target_Weapon_Mid3
	/// </summary>
	[Description("Target_Weapon_Mid3")]
	Target_Weapon_Mid3 = 268435493U,

	/// <summary>
	/// Target_Weapon_Mid4
	/// </summary>
	[Description("Target_Weapon_Mid4")]
	Target_Weapon_Mid4 = 268435494U,

	/// <summary>
	/// Target_Weapon_Mid5
	/// </summary>
	[Description("Target_Weapon_Mid5")]
	Target_Weapon_Mid5 = 268435495U,

	/// <summary>
	/// Target_Weapon_Mid6
	/// </summary>
	[Description("Target_Weapon_Mid6")]
	Target_Weapon_Mid6 = 268435496U,

	/// <summary>
	/// Target_Weapon_Mid7
	/// </summary>
	[Description("Target_Weapon_Mid7")]
	Target_Weapon_Mid7 = 268435497U,

	/// <summary>
	/// Target_Weapon_Tip
	/// </summary>
	[Description("Target_Weapon_Tip")]
	Target_Weapon_Tip = 268435498U,

	/// <summary>
	/// Target_Weapon_Base
	/// </summary>
	[Description("Target_Weapon_Base")]
	Target_Weapon_Base = 268435499U,

	/// <summary>
	/// Target_Weapon_ArrowTip
	/// </summary>
	[Description("Target_Weapon_ArrowTip")]
	Target_Weapon_ArrowTip = 268435500U,

	/// <summary>
	/// Target_Overhead
	/// </summary>
	[Description("Target_Overhead")]
	Target_Overhead = 268435501U,

	/// <summary>
	/// BackSlot_Bow
	/// </summary>
	[Description("BackSlot_Bow")]
	BackSlot_Bow = 268435502U,

	/// <summary>
	/// BackSlot_Shield
	/// </summary>
	[Description("BackSlot_Shield")]
	BackSlot_Shield = 268435503U,

	/// <summary>
	/// BackSlot_Sword_L
	/// </summary>
	[Description("BackSlot_Sword_L")]
	BackSlot_Sword_L = 268435504U,

	/// <summary>
	/// BackSlot_Staff
	/// </summary>
	[Description("BackSlot_Staff")]
	BackSlot_Staff = 268435505U,

	/// <summary>
	/// BackSlot_Sword_R
	/// </summary>
	[Description("BackSlot_Sword_R")]
	BackSlot_Sword_R = 268435506U,

	/// <summary>
	/// Generic1
	/// </summary>
	[Description("Generic1")]
	Generic1 = 268435559U,

	/// <summary>
	/// Generic2
	/// </summary>
	[Description("Generic2")]
	Generic2 = 268435560U,

	/// <summary>
	/// Generic3
	/// </summary>
	[Description("Generic3")]
	Generic3 = 268435561U,

	/// <summary>
	/// Generic4
	/// </summary>
	[Description("Generic4")]
	Generic4 = 268435562U,

	/// <summary>
	/// Generic5
	/// </summary>
	[Description("Generic5")]
	Generic5 = 268435563U,

	/// <summary>
	/// Generic6
	/// </summary>
	[Description("Generic6")]
	Generic6 = 268435564U,

	/// <summary>
	/// Target_Overhead_Origin
	/// </summary>
	[Description("Target_Overhead_Origin")]
	Target_Overhead_Origin = 268435565U,

	/// <summary>
	/// ParticleX
	/// </summary>
	[Description("ParticleX")]
	ParticleX = 268435568U,

	/// <summary>
	/// ParticleA
	/// </summary>
	[Description("ParticleA")]
	ParticleA = 268435569U,

	/// <summary>
	/// ParticleY
	/// </summary>
	[Description("ParticleY")]
	ParticleY = 268435570U,

	/// <summary>
	/// ParticleB
	/// </summary>
	[Description("ParticleB")]
	ParticleB = 268435571U,

	/// <summary>
	/// ParticleZ
	/// </summary>
	[Description("ParticleZ")]
	ParticleZ = 268435572U,

	/// <summary>
	/// ParticleC
	/// </summary>
	[Description("ParticleC")]
	ParticleC = 268435573U,

	/// <summary>
	/// ParticleD
	/// </summary>
	[Description("ParticleD")]
	ParticleD = 268435574U,

	/// <summary>
	/// ParticleE
	/// </summary>
	[Description("ParticleE")]
	ParticleE = 268435575U,

	/// <summary>
	/// ParticleF
	/// </summary>
	[Description("ParticleF")]
	ParticleF = 268435576U,

	/// <summary>
	/// ParticleG
	/// </summary>
	[Description("ParticleG")]
	ParticleG = 268435577U,

	/// <summary>
	/// ParticleH
	/// </summary>
	[Description("ParticleH")]
	ParticleH = 268435578U,

	/// <summary>
	/// ParticleI
	/// </summary>
	[Description("ParticleI")]
	ParticleI = 268435579U,

	/// <summary>
	/// ParticleJ
	/// </summary>
	[Description("ParticleJ")]
	ParticleJ = 268435580U,

	/// <summary>
	/// ParticleK
	/// </summary>
	[Description("ParticleK")]
	ParticleK = 268435581U,

	/// <summary>
	/// ParticleL
	/// </summary>
	[Description("ParticleL")]
	ParticleL = 268435582U,

	/// <summary>
	/// ParticleM
	/// </summary>
	[Description("ParticleM")]
	ParticleM = 268435583U,

	/// <summary>
	/// ParticleN
	/// </summary>
	[Description("ParticleN")]
	ParticleN = 268435584U,

	/// <summary>
	/// ParticleO
	/// </summary>
	[Description("ParticleO")]
	ParticleO = 268435585U,

	/// <summary>
	/// ParticleP
	/// </summary>
	[Description("ParticleP")]
	ParticleP = 268435586U,

	/// <summary>
	/// ParticleQ
	/// </summary>
	[Description("ParticleQ")]
	ParticleQ = 268435587U,

	/// <summary>
	/// ParticleR
	/// </summary>
	[Description("ParticleR")]
	ParticleR = 268435588U,

	/// <summary>
	/// ParticleS
	/// </summary>
	[Description("ParticleS")]
	ParticleS = 268435589U,

	/// <summary>
	/// ParticleT
	/// </summary>
	[Description("ParticleT")]
	ParticleT = 268435590U,

	/// <summary>
	/// ParticleU
	/// </summary>
	[Description("ParticleU")]
	ParticleU = 268435591U,

	/// <summary>
	/// ParticleV
	/// </summary>
	[Description("ParticleV")]
	ParticleV = 268435592U,

	/// <summary>
	/// ParticleW
	/// </summary>
	[Description("ParticleW")]
	ParticleW = 268435593U,
}

/// <summary>
/// Enum Enums.Holding_Location
/// </summary>
[EnumSource(0x230000BBU)]
public enum Holding_Location : uint
{
	/// <summary>
	/// Invalid
	/// </summary>
	[Description("Invalid")]
	Invalid,

	/// <summary>
	/// RHand
	/// </summary>
	[Description("RHand")]
	RHand,

	/// <summary>
	/// LHand
	/// </summary>
	[Description("LHand")]
	LHand,

	/// <summary>
	/// Camera_Origin
	/// </summary>
	[Description("Camera_Origin")]
	Camera_Origin,

	/// <summary>
	/// Camera_Target
	/// </summary>
	[Description("Camera_Target")]
	Camera_Target,

	/// <summary>
	/// origin
	/// </summary>
	[Description("origin")]
	origin,

	/// <summary>
	/// LOffHand
	/// </summary>
	[Description("LOffHand")]
	LOffHand,

	/// <summary>
	/// LHand2
	/// </summary>
	[Description("LHand2")]
	LHand2 = 0x11,

	/// <summary>
	/// RHand2
	/// </summary>
	[Description("RHand2")]
	RHand2,

	/// <summary>
	/// LHand3
	/// </summary>
	[Description("LHand3")]
	LHand3,
}

/// <summary>
/// Enum Enums.HookPointSize
/// </summary>
[EnumSource(0x2300025FU)]
public enum HookPointSize : uint
{
	/// <summary>
	/// Undef
	/// </summary>
	[Description("Undef")]
	Undef,

	/// <summary>
	/// Medium
	/// </summary>
	[Description("Medium")]
	Medium = 4,

	/// <summary>
	/// Large
	/// </summary>
	[Description("Large")]
	Large = 8,

	/// <summary>
	/// Small
	/// </summary>
	[Description("Small")]
	Small,

	/// <summary>
	/// Crew
	/// </summary>
	[Description("Crew")]
	Crew,

	/// <summary>
	/// LargeRoom
	/// </summary>
	[Description("LargeRoom")]
	LargeRoom,

	/// <summary>
	/// SmallRoom
	/// </summary>
	[Description("SmallRoom")]
	SmallRoom,

	/// <summary>
	/// Weapon
	/// </summary>
	[Description("Weapon")]
	Weapon,
}

/*
 * Lists uint-backed ingredient categories, each carrying a Description string equal to its member
 * name, and tags the type with an EnumSource number. Values run from 0 to 119 but skip 4, 17, 59,
 * 63, 103 and 115. Casting a skipped number such as 4 to IngredientType still compiles and runs,
 * but the result has no named member: Enum.IsDefined returns false for it and ToString yields "4"
 * rather than a name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// The EnumSource argument is a bare number specific to this enum and differs from the one on
/// IngredientMutationType.
/// </summary>
[EnumSource(587203072U)]
public enum IngredientType : uint
{
	/// <summary>
	/// Undef is 0, so it is the default of any IngredientType field left unassigned.
	/// </summary>
	[Description("Undef")]
	Undef = 0U,
	[Description("Mod6Raid")]
	Mod6Raid = 1U,
	[Description("Mod6RaidEquipment")]
	Mod6RaidEquipment = 2U,
	[Description("Mod6RaidWeapon")]
	Mod6RaidWeapon = 3U,
	/// <summary>
	/// Deconstruction is 5 because 4 has no member; a loop that counts upward from 0 reaches that
	/// unnamed value, whereas Enum.GetValues returns only the named ones.
	/// </summary>
	[Description("Deconstruction")]
	Deconstruction = 5U,
	[Description("CraftingRawMaterial")]
	CraftingRawMaterial = 6U,
	[Description("CraftingSpecialMaterial")]
	CraftingSpecialMaterial = 7U,
	/// <summary>
	/// M8Tier1 to M8Tier3 are contiguous (8, 9, 10), with M8Sigil at 11, so the range 8 to 10
	/// selects exactly the three tiers.
	/// </summary>
	[Description("M8Tier1")]
	M8Tier1 = 8U,
	[Description("M8Tier2")]
	M8Tier2 = 9U,
	[Description("M8Tier3")]
	M8Tier3 = 10U,
	[Description("M8Sigil")]
	M8Sigil = 11U,
	/// <summary>
	/// EpicIngredient members are spread across several blocks: 12 to 16, 18 to 20 (17 is skipped),
	/// 54 to 56, and 77 to 94, where the Chrono, RedFens, Carnival, Web, Sentinels and Von variants
	/// are interleaved rather than grouped. Selecting all of them therefore needs an explicit list
	/// or a name test, not one range.
	/// </summary>
	[Description("EpicIngredientBlue")]
	EpicIngredientBlue = 12U,
	[Description("EpicIngredientRed")]
	EpicIngredientRed = 13U,
	[Description("EpicIngredientYellow")]
	EpicIngredientYellow = 14U,
	[Description("EpicIngredientColorless")]
	EpicIngredientColorless = 15U,
	[Description("EpicIngredientCatalyst")]
	EpicIngredientCatalyst = 16U,
	[Description("EpicIngredientSeal")]
	EpicIngredientSeal = 18U,
	[Description("EpicIngredientShard")]
	EpicIngredientShard = 19U,
	[Description("EpicIngredientScroll")]
	EpicIngredientScroll = 20U,
	[Description("EpicExclusiveInterimItem")]
	EpicExclusiveInterimItem = 21U,
	[Description("SentinelsSigils")]
	SentinelsSigils = 22U,
	[Description("SwampToken")]
	SwampToken = 23U,
	[Description("DroaamMark")]
	DroaamMark = 24U,
	[Description("XoriatDrop")]
	XoriatDrop = 25U,
	/// <summary>
	/// Cannith members occupy 26 to 34 in one run; CannithRaidSceptre sits apart at 52.
	/// </summary>
	[Description("CannithPart")]
	CannithPart = 26U,
	[Description("CannithRaidWeapon")]
	CannithRaidWeapon = 27U,
	[Description("CannithUnattunedWeapon")]
	CannithUnattunedWeapon = 28U,
	[Description("CannithAttunedWeapon")]
	CannithAttunedWeapon = 29U,
	[Description("CannithSlag")]
	CannithSlag = 30U,
	[Description("CannithCell")]
	CannithCell = 31U,
	[Description("CannithShard")]
	CannithShard = 32U,
	[Description("CannithFragment")]
	CannithFragment = 33U,
	[Description("CannithSpirit")]
	CannithSpirit = 34U,
	[Description("CraftingShard")]
	CraftingShard = 35U,
	[Description("ChallengeCrystal")]
	ChallengeCrystal = 36U,
	/// <summary>
	/// Wand members run from 37 to 51. CannithRaidSceptre then takes 52, before
	/// WandBraceletComponent at 53, so the wand values are not one unbroken range.
	/// </summary>
	[Description("WandElectric")]
	WandElectric = 37U,
	[Description("WandFire")]
	WandFire = 38U,
	[Description("WandBuffDivine")]
	WandBuffDivine = 39U,
	[Description("WandHoly")]
	WandHoly = 40U,
	[Description("WandCold")]
	WandCold = 41U,
	[Description("WandEnergyResist")]
	WandEnergyResist = 42U,
	[Description("WandAcid")]
	WandAcid = 43U,
	[Description("WandUtility")]
	WandUtility = 44U,
	[Description("WandDebuff")]
	WandDebuff = 45U,
	[Description("WandHeal")]
	WandHeal = 46U,
	[Description("WandBuffArcane")]
	WandBuffArcane = 47U,
	[Description("WandSonic")]
	WandSonic = 48U,
	[Description("WandForce")]
	WandForce = 49U,
	[Description("WandNegative")]
	WandNegative = 50U,
	[Description("WandRepair")]
	WandRepair = 51U,
	[Description("CannithRaidSceptre")]
	CannithRaidSceptre = 52U,
	[Description("WandBraceletComponent")]
	WandBraceletComponent = 53U,
	[Description("EpicIngredientScrollSands")]
	EpicIngredientScrollSands = 54U,
	[Description("EpicIngredientSealSands")]
	EpicIngredientSealSands = 55U,
	[Description("EpicIngredientShardSands")]
	EpicIngredientShardSands = 56U,
	[Description("GreenSteelDeconstruction")]
	GreenSteelDeconstruction = 57U,
	[Description("TODRing")]
	TODRing = 58U,
	[Description("Delicious")]
	Delicious = 60U,
	[Description("Dragonscale")]
	Dragonscale = 61U,
	[Description("Relic")]
	Relic = 62U,
	[Description("ThunderholmeRaidWeapon")]
	ThunderholmeRaidWeapon = 64U,
	[Description("ThunderholmeRaidWeapon2H")]
	ThunderholmeRaidWeapon2H = 65U,
	[Description("ThunderholmeRaidOrb")]
	ThunderholmeRaidOrb = 66U,
	[Description("ToeeIngredientWeapon")]
	ToeeIngredientWeapon = 67U,
	[Description("ToeeIngredientArmor")]
	ToeeIngredientArmor = 68U,
	[Description("ToeeIngredientArmorEpic")]
	ToeeIngredientArmorEpic = 69U,
	[Description("ToeeIngredientWeaponEpic")]
	ToeeIngredientWeaponEpic = 70U,
	[Description("EpicVale")]
	EpicVale = 71U,
	[Description("FallFest")]
	FallFest = 72U,
	[Description("EpicValeUnslot")]
	EpicValeUnslot = 73U,
	[Description("NewRandomLoot")]
	NewRandomLoot = 74U,
	[Description("XoriatCraftable")]
	XoriatCraftable = 75U,
	[Description("LegAlchIngredientWeapon")]
	LegAlchIngredientWeapon = 76U,
	[Description("EpicIngredientShardChrono")]
	EpicIngredientShardChrono = 77U,
	[Description("EpicIngredientShardRedFens")]
	EpicIngredientShardRedFens = 78U,
	[Description("EpicIngredientSealChrono")]
	EpicIngredientSealChrono = 79U,
	[Description("EpicIngredientSealCarnival")]
	EpicIngredientSealCarnival = 80U,
	[Description("EpicIngredientScrollWeb")]
	EpicIngredientScrollWeb = 81U,
	[Description("EpicIngredientScrollChrono")]
	EpicIngredientScrollChrono = 82U,
	[Description("EpicIngredientShardWeb")]
	EpicIngredientShardWeb = 83U,
	[Description("EpicIngredientScrollRedFens")]
	EpicIngredientScrollRedFens = 84U,
	[Description("EpicIngredientScrollCarnival")]
	EpicIngredientScrollCarnival = 85U,
	[Description("EpicIngredientShardSentinels")]
	EpicIngredientShardSentinels = 86U,
	[Description("EpicIngredientSealRedFens")]
	EpicIngredientSealRedFens = 87U,
	[Description("EpicIngredientShardVon")]
	EpicIngredientShardVon = 88U,
	[Description("EpicIngredientSealWeb")]
	EpicIngredientSealWeb = 89U,
	[Description("EpicIngredientSealVon")]
	EpicIngredientSealVon = 90U,
	[Description("EpicIngredientScrollSentinels")]
	EpicIngredientScrollSentinels = 91U,
	[Description("EpicIngredientShardCarnival")]
	EpicIngredientShardCarnival = 92U,
	[Description("EpicIngredientScrollVon")]
	EpicIngredientScrollVon = 93U,
	[Description("EpicIngredientSealSentinels")]
	EpicIngredientSealSentinels = 94U,
	[Description("SlaveLordsCrafting")]
	SlaveLordsCrafting = 95U,
	/// <summary>
	/// Morgrave members span 96 to 102, with heroic and legendary variants mixed in no regular
	/// pattern, so the tier cannot be read from a member's position.
	/// </summary>
	[Description("MorgraveSetItemHeroic")]
	MorgraveSetItemHeroic = 96U,
	[Description("MorgraveSetItemLegendary")]
	MorgraveSetItemLegendary = 97U,
	[Description("MorgraveUpgradedWeaponHeroic")]
	MorgraveUpgradedWeaponHeroic = 98U,
	[Description("MorgraveBasicWeaponHeroic")]
	MorgraveBasicWeaponHeroic = 99U,
	[Description("MorgraveUpgradedWeaponLegendary")]
	MorgraveUpgradedWeaponLegendary = 100U,
	[Description("MorgraveBasicWeaponLegendary")]
	MorgraveBasicWeaponLegendary = 101U,
	[Description("MorgraveSecretArtifact")]
	MorgraveSecretArtifact = 102U,
	/// <summary>
	/// The Myth weapon values 104 to 107 are not in name order: Myth2WeaponLegendary is 104 and
	/// Myth1WeaponHeroic is 105, so sorting by value and sorting by name give different sequences.
	/// </summary>
	[Description("Myth2WeaponLegendary")]
	Myth2WeaponLegendary = 104U,
	[Description("Myth1WeaponHeroic")]
	Myth1WeaponHeroic = 105U,
	[Description("Myth2WeaponHeroic")]
	Myth2WeaponHeroic = 106U,
	[Description("Myth1WeaponLegendary")]
	Myth1WeaponLegendary = 107U,
	[Description("MythRaidWeapon")]
	MythRaidWeapon = 108U,
	[Description("MythRaidAccessory")]
	MythRaidAccessory = 109U,
	[Description("HydraRaidWeapon")]
	HydraRaidWeapon = 110U,
	[Description("HydraRaidAccessory")]
	HydraRaidAccessory = 111U,
	/// <summary>
	/// DemonScaleArmorLegendary (112) and DemonScaleArmorHeroic (114) are split by MOTUDrowWeapons
	/// at 113, and 115 has no member before Demonlords1WeaponHeroic at 116.
	/// </summary>
	[Description("DemonScaleArmorLegendary")]
	DemonScaleArmorLegendary = 112U,
	[Description("MOTUDrowWeapons")]
	MOTUDrowWeapons = 113U,
	[Description("DemonScaleArmorHeroic")]
	DemonScaleArmorHeroic = 114U,
	[Description("Demonlords1WeaponHeroic")]
	Demonlords1WeaponHeroic = 116U,
	[Description("Demonlords1WeaponLegendary")]
	Demonlords1WeaponLegendary = 117U,
	[Description("NearlyCompletedHeroic")]
	NearlyCompletedHeroic = 118U,
	/// <summary>
	/// NearlyCompletedLegendary at 119 is the largest defined value, so any larger number cast to
	/// this type is undefined.
	/// </summary>
	[Description("NearlyCompletedLegendary")]
	NearlyCompletedLegendary = 119U
}

/*
 * Enumerates sixty-one uint-backed values, 0 through 60 with no gaps, each tagged with a
 * Description string identical to its member name, and tags the type with an EnumSource number.
 * Every value is written out explicitly, so the order of members in source carries no meaning, and
 * changing a number changes what any stored value of that number maps to.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// The EnumSource argument is a bare number specific to this enum and differs from the one on
/// IngredientType.
/// </summary>
[EnumSource(587203080U)]
public enum IngredientMutationType : uint
{
	/// <summary>
	/// Undef is 0, so it is the value of default(IngredientMutationType) and of any field of this
	/// type left unassigned.
	/// </summary>
	[Description("Undef")]
	Undef = 0U,
	/// <summary>
	/// Augment slot members are scattered: RedAugmentSlot is 1, GreenAugmentSlot 8,
	/// ColorlessAugmentSlot 21 and BlueAugmentSlot 26, so no single contiguous range selects all
	/// the slots.
	/// </summary>
	[Description("RedAugmentSlot")]
	RedAugmentSlot = 1U,
	[Description("ArmorGearsetColor")]
	ArmorGearsetColor = 2U,
	[Description("Cost")]
	Cost = 3U,
	[Description("Prefix")]
	Prefix = 4U,
	[Description("Suffix")]
	Suffix = 5U,
	[Description("RedAugment")]
	RedAugment = 6U,
	[Description("SpellCharge")]
	SpellCharge = 7U,
	[Description("GreenAugmentSlot")]
	GreenAugmentSlot = 8U,
	[Description("PirateEventPhase1")]
	PirateEventPhase1 = 9U,
	[Description("Jumpsuit")]
	Jumpsuit = 10U,
	[Description("PirateEventPhase2")]
	PirateEventPhase2 = 11U,
	[Description("Gearset")]
	Gearset = 12U,
	[Description("Enhancement")]
	Enhancement = 13U,
	[Description("EpicAugmentCrystal")]
	EpicAugmentCrystal = 14U,
	[Description("Festival")]
	Festival = 15U,
	[Description("Misc")]
	Misc = 16U,
	[Description("EldritchRitual")]
	EldritchRitual = 17U,
	[Description("TemporaryEnchantment")]
	TemporaryEnchantment = 18U,
	[Description("ArmorColor")]
	ArmorColor = 19U,
	[Description("GreenAugment")]
	GreenAugment = 20U,
	[Description("ColorlessAugmentSlot")]
	ColorlessAugmentSlot = 21U,
	[Description("PirateEventAdventuring")]
	PirateEventAdventuring = 22U,
	[Description("Material")]
	Material = 23U,
	[Description("BlueAugment")]
	BlueAugment = 24U,
	[Description("DocentGearsetColor")]
	DocentGearsetColor = 25U,
	[Description("BlueAugmentSlot")]
	BlueAugmentSlot = 26U,
	/// <summary>
	/// Mod8Tier1, Mod8Tier2 and Mod8Tier3 are 27, 28 and 30, with DocentColor at 29 between them,
	/// so a numeric test from 27 to 30 also matches DocentColor.
	/// </summary>
	[Description("Mod8Tier1")]
	Mod8Tier1 = 27U,
	[Description("Mod8Tier2")]
	Mod8Tier2 = 28U,
	[Description("DocentColor")]
	DocentColor = 29U,
	[Description("Mod8Tier3")]
	Mod8Tier3 = 30U,
	[Description("Restriction")]
	Restriction = 31U,
	[Description("ColorlessAugment")]
	ColorlessAugment = 32U,
	[Description("PirateEventSkill")]
	PirateEventSkill = 33U,
	[Description("Robe")]
	Robe = 34U,
	[Description("Wear")]
	Wear = 35U,
	[Description("YellowAugment")]
	YellowAugment = 36U,
	[Description("YellowAugmentSlot")]
	YellowAugmentSlot = 37U,
	[Description("OrangeAugmentSlot")]
	OrangeAugmentSlot = 38U,
	[Description("PurpleAugment")]
	PurpleAugment = 39U,
	[Description("OrangeAugment")]
	OrangeAugment = 40U,
	[Description("PurpleAugmentSlot")]
	PurpleAugmentSlot = 41U,
	/// <summary>
	/// Suffix_New (42), Prefix_New (44) and the Extra*_New members are separate values from Suffix
	/// (5) and Prefix (4); a comparison against one never matches the other.
	/// </summary>
	[Description("Suffix_New")]
	Suffix_New = 42U,
	[Description("Extra_New")]
	Extra_New = 43U,
	[Description("Prefix_New")]
	Prefix_New = 44U,
	[Description("Extra2_New")]
	Extra2_New = 45U,
	[Description("Crafting")]
	Crafting = 46U,
	[Description("Reaper")]
	Reaper = 47U,
	[Description("Mythic")]
	Mythic = 48U,
	[Description("CloakColor2")]
	CloakColor2 = 49U,
	[Description("CloakKey")]
	CloakKey = 50U,
	[Description("CloakColor")]
	CloakColor = 51U,
	[Description("OrbBonus")]
	OrbBonus = 52U,
	[Description("SunAugmentSlot")]
	SunAugmentSlot = 53U,
	[Description("SunAugment")]
	SunAugment = 54U,
	[Description("MoonAugment")]
	MoonAugment = 55U,
	[Description("MoonAugmentSlot")]
	MoonAugmentSlot = 56U,
	[Description("LamordiaExtraAugment")]
	LamordiaExtraAugment = 57U,
	[Description("LamordiaExtra2Augment")]
	LamordiaExtra2Augment = 58U,
	[Description("StarsAugmentSlot")]
	StarsAugmentSlot = 59U,
	[Description("StarsAugment")]
	StarsAugment = 60U
}

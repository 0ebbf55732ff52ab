/*
 * Numbers item version steps as uint codes from Invalid (0) up to 21, each with a Description
 * identical to its name. Every member has an explicit value, so reordering the lines does not
 * change any number, and the EnumSource attribute on the type carries a fixed hex id.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x2300031Fu)]
public enum ItemVersionNumber : uint
{
	[Description("Invalid")]
	Invalid = 0u,
	[Description("RemoveGhostTouchEffects")]
	RemoveGhostTouchEffects = 1u,
	[Description("FixRavenloftEpicDocent")]
	FixRavenloftEpicDocent = 2u,
	[Description("FixRavenloft3Outfits")]
	FixRavenloft3Outfits = 3u,
	[Description("FixEchoSunsword")]
	FixEchoSunsword = 4u,
	[Description("FixPurifyingQuiver")]
	FixPurifyingQuiver = 5u,
	[Description("FixRLBadCosmeticVersioning")]
	FixRLBadCosmeticVersioning = 6u,
	/// <summary>
	/// Value 7 is unused: FixRLBadCosmeticVersioning is 6 and this member is 8, so casting 7 gives
	/// an unnamed value whose ToString is the text "7".
	/// </summary>
	[Description("FixEchoofRavenkindDeception")]
	FixEchoofRavenkindDeception = 8u,
	[Description("FixCoveLootU47")]
	FixCoveLootU47 = 9u,
	[Description("FixAugmentBinding")]
	FixAugmentBinding = 10u,
	[Description("FixSlaversMythicExploit")]
	FixSlaversMythicExploit = 11u,
	[Description("FixStudiousMageGoggles")]
	FixStudiousMageGoggles = 12u,
	[Description("FixRaidWarblade")]
	FixRaidWarblade = 13u,
	[Description("FixRaidWarblade_ButTakeItOffCosmeticsThisTime")]
	FixRaidWarblade_ButTakeItOffCosmeticsThisTime = 14u,
	[Description("FixLamordiaArmorAugmentSlots")]
	FixLamordiaArmorAugmentSlots = 15u,
	[Description("FixWarbladeHelm")]
	FixWarbladeHelm = 16u,
	[Description("FixWarbladeHelmAgain")]
	FixWarbladeHelmAgain = 17u,
	[Description("FixU79ThrowingAxe")]
	FixU79ThrowingAxe = 18u,
	[Description("FixU81OrcusArtifact")]
	FixU81OrcusArtifact = 19u,
	[Description("FixU81OozeScepter")]
	FixU81OozeScepter = 20u,
	[Description("u81ReplaceLostAccessoryItemPower")]
	u81ReplaceLostAccessoryItemPower = 21u
}

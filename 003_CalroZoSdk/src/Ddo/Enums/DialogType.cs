/*
 * Names eighteen dialog kinds with uint values in the 0x10000000 range, each with a Description
 * that repeats its member name. The type carries its own fixed EnumSource number.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202672u)]
public enum DialogType : uint
{
	/// <summary>
	/// Values 0x10000001 through 0x10000010 are contiguous, giving 16 members. No member is 0, so
	/// default(DialogType) is undefined.
	/// </summary>
	[Description("NameVerification")]
	NameVerification = 0x10000001u,
	[Description("ConfirmDeleteDialog")]
	ConfirmDeleteDialog = 0x10000002u,
	[Description("SpellSwapDialog")]
	SpellSwapDialog = 0x10000003u,
	[Description("SpellSelectorDialog")]
	SpellSelectorDialog = 0x10000004u,
	[Description("FeatRespecDialog")]
	FeatRespecDialog = 0x10000005u,
	[Description("EffectDialog")]
	EffectDialog = 0x10000006u,
	[Description("ShopQuantityDialog")]
	ShopQuantityDialog = 0x10000007u,
	[Description("AvailableCharSelectDialog")]
	AvailableCharSelectDialog = 0x10000008u,
	[Description("PurchaseContentDialog")]
	PurchaseContentDialog = 0x10000009u,
	[Description("ReincarnationDialog")]
	ReincarnationDialog = 0x1000000Au,
	[Description("ConfirmReincarnateDialog")]
	ConfirmReincarnateDialog = 0x1000000Bu,
	[Description("ConfirmNameDialog")]
	ConfirmNameDialog = 0x1000000Cu,
	[Description("ConfirmAmountDialog")]
	ConfirmAmountDialog = 0x1000000Du,
	[Description("EnhancementTreeMultiSelectDialog")]
	EnhancementTreeMultiSelectDialog = 0x1000000Eu,
	[Description("ConfirmThreeOptionsDialog")]
	ConfirmThreeOptionsDialog = 0x1000000Fu,
	[Description("PayShardsOrPlatDialog")]
	PayShardsOrPlatDialog = 0x10000010u,
	/// <summary>
	/// After 0x10000010 the sequence skips: this entry is 0x10000013 and the last is 0x10000015,
	/// leaving 0x10000011, 0x10000012 and 0x10000014 without members.
	/// </summary>
	[Description("ReaperEnhancementTreeMultiSelectDialog")]
	ReaperEnhancementTreeMultiSelectDialog = 0x10000013u,
	[Description("NewEpicDestinyTreeMultiSelectDialog")]
	NewEpicDestinyTreeMultiSelectDialog = 0x10000015u,
}

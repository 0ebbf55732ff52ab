/*
 * Assigns uint codes to web store context names, running without gaps from Invalid at 0 to
 * CharCreate at 41. Every Description string matches its member name exactly, so changing one
 * without the other would make them differ. Because the run is contiguous, a raw value is a named
 * member exactly when it is at most 41.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203299)]
public enum UI_WebStore_Context_ID : uint
{
	/// <summary>
	/// Invalid holds 0, so an unset field or default(UI_WebStore_Context_ID) reads as Invalid
	/// rather than as a real context.
	/// </summary>
	[Description("Invalid")]
	Invalid = 0U,
	[Description("CharSelect_BuyAccountUpgrades")]
	CharSelect_BuyAccountUpgrades = 1U,
	/// <summary>
	/// Codes 2 through 9 form the first CharCreate_ block; later creation entries sit apart at 40
	/// and 41.
	/// </summary>
	[Description("CharCreate_Artificer")]
	CharCreate_Artificer = 2U,
	[Description("CharCreate_FavoredSoul")]
	CharCreate_FavoredSoul = 3U,
	[Description("CharCreate_Druid")]
	CharCreate_Druid = 4U,
	[Description("CharCreate_Monk")]
	CharCreate_Monk = 5U,
	[Description("CharCreate_Iconic_Bladeforged")]
	CharCreate_Iconic_Bladeforged = 6U,
	[Description("CharCreate_Iconic_ShadarKai")]
	CharCreate_Iconic_ShadarKai = 7U,
	[Description("CharCreate_Iconic_PurpleDragonKnight")]
	CharCreate_Iconic_PurpleDragonKnight = 8U,
	[Description("CharCreate_Iconic_Morninglord")]
	CharCreate_Iconic_Morninglord = 9U,
	/// <summary>
	/// From 10 onward, each name pairs a screen or object with an action, and each still takes the
	/// next free integer.
	/// </summary>
	[Description("CharSheet_Stats_Ability")]
	CharSheet_Stats_Ability = 10U,
	[Description("Inventory_Repair_CantAfford")]
	Inventory_Repair_CantAfford = 11U,
	[Description("Inventory_BackpackSpace")]
	Inventory_BackpackSpace = 12U,
	[Description("Inventory_Shards_ClickToAddMore")]
	Inventory_Shards_ClickToAddMore = 13U,
	[Description("Social_Guild_GuildCharter")]
	Social_Guild_GuildCharter = 14U,
	[Description("MonsterManual_ExtraVolumes")]
	MonsterManual_ExtraVolumes = 15U,
	[Description("DailyDice_Roll_CantAfford")]
	DailyDice_Roll_CantAfford = 16U,
	[Description("MainMenu_DDOStore")]
	MainMenu_DDOStore = 17U,
	[Description("Reincarnation_BuyNow")]
	Reincarnation_BuyNow = 18U,
	[Description("Shop_DDOStore")]
	Shop_DDOStore = 19U,
	[Description("Shop_Shards_ClickToAddMore")]
	Shop_Shards_ClickToAddMore = 20U,
	[Description("Shop_Buy_CantAfford")]
	Shop_Buy_CantAfford = 21U,
	[Description("Bank_BankSpace")]
	Bank_BankSpace = 22U,
	[Description("ShardExchange_Shards_ClickToAddMore")]
	ShardExchange_Shards_ClickToAddMore = 23U,
	[Description("NPC_Auctineer_GetShardsFromDDOStore")]
	NPC_Auctineer_GetShardsFromDDOStore = 24U,
	[Description("NPC_OpenWebstore")]
	NPC_OpenWebstore = 25U,
	[Description("Item_RightClickToGoToStore")]
	Item_RightClickToGoToStore = 26U,
	/// <summary>
	/// UnspecifiedBuyNowMarker and the other Unspecified entries are ordinary members with their
	/// own codes; nothing in the enum groups them.
	/// </summary>
	[Description("UnspecifiedBuyNowMarker")]
	UnspecifiedBuyNowMarker = 27U,
	[Description("NPC_Trainer_NotifyClassRestriction")]
	NPC_Trainer_NotifyClassRestriction = 28U,
	[Description("Portal_DoesntOwnArea")]
	Portal_DoesntOwnArea = 29U,
	[Description("NPC_Dialog_OnValidate")]
	NPC_Dialog_OnValidate = 30U,
	[Description("Unspecified_OpenWebstoreToItemCB")]
	Unspecified_OpenWebstoreToItemCB = 31U,
	[Description("Area_DoesntOwnArea")]
	Area_DoesntOwnArea = 32U,
	[Description("Unspecified_OpenWebstoreDialogCB")]
	Unspecified_OpenWebstoreDialogCB = 33U,
	[Description("Unspecified_PurchaseContentDialogCB")]
	Unspecified_PurchaseContentDialogCB = 34U,
	[Description("Admin_Cmd")]
	Admin_Cmd = 35U,
	[Description("Inventory_CosmeticPet_Rename")]
	Inventory_CosmeticPet_Rename = 36U,
	[Description("CharSelect_HOHPassport_BuyNow")]
	CharSelect_HOHPassport_BuyNow = 37U,
	[Description("EpicDestiny_GetEpicDestiniesButton")]
	EpicDestiny_GetEpicDestiniesButton = 38U,
	[Description("EnhancementTreeCell1MTXClick")]
	EnhancementTreeCell1MTXClick = 39U,
	/// <summary>
	/// CharCreate_Warlock and CharCreate come after all the other members, at 40 and 41, so the
	/// creation codes are not one continuous range, and a range check of 2 to 9 misses these two.
	/// </summary>
	[Description("CharCreate_Warlock")]
	CharCreate_Warlock = 40U,
	/// <summary>
	/// Every value from 0 to 41 is taken, so a new member can only be added above 41 without
	/// renumbering existing codes; renumbering would change what any stored raw value means.
	/// </summary>
	[Description("CharCreate")]
	CharCreate = 41U
}

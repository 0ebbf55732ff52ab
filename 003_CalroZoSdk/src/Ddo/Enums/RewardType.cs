/*
 * Names reward codes as uint values, with Invalid at 0 so an unset field reads as Invalid. Each
 * Description string matches its member name, so reading the description and calling ToString give
 * the same text. Codes run from 0 to 106 with holes, so casting an arbitrary uint can yield a
 * value that Enum.IsDefined rejects and that prints as a bare number.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202992)]
public enum RewardType : uint {
	[Description("Invalid")]
	Invalid = 0,
	[Description("DrowAvailability")]
	DrowAvailability = 1,
	[Description("InventoryUpgrade1")]
	InventoryUpgrade1 = 2,
	/// <summary>
	/// Code 3 has no member, so BankUpgrade1 follows InventoryUpgrade1 with a gap: 2 is followed by
	/// 4.
	/// </summary>
	[Description("BankUpgrade1")]
	BankUpgrade1 = 4,
	[Description("BankUpgrade2")]
	BankUpgrade2 = 5,
	[Description("BankUpgrade3")]
	BankUpgrade3 = 6,
	[Description("BankUpgrade4")]
	BankUpgrade4 = 7,
	/// <summary>
	/// InventoryEligibility1 takes 8 right after BankUpgrade4 at 7, so a loop over 4–7 covers
	/// exactly the four bank upgrades.
	/// </summary>
	[Description("InventoryEligibility1")]
	InventoryEligibility1 = 8,
	[Description("BuffArcane1")]
	BuffArcane1 = 9,
	[Description("AmmoVendor1")]
	AmmoVendor1 = 10,
	[Description("AmmoVendor2")]
	AmmoVendor2 = 11,
	[Description("BuffRunSpeed1")]
	BuffRunSpeed1 = 12,
	[Description("KitVendor1")]
	KitVendor1 = 13,
	[Description("BuffDivine1")]
	BuffDivine1 = 14,
	[Description("KitVendor2")]
	KitVendor2 = 15,
	[Description("BuffDivine2")]
	BuffDivine2 = 16,
	[Description("CureVendor1")]
	CureVendor1 = 17,
	[Description("ExpertEquipmentRepair")]
	ExpertEquipmentRepair = 18,
	[Description("ExpertAccessoryRepair")]
	ExpertAccessoryRepair = 19,
	[Description("ThirtyTwoPointCharacter")]
	ThirtyTwoPointCharacter = 20,
	[Description("ChamberReward1")]
	ChamberReward1 = 21,
	/// <summary>
	/// Codes 22 and 24 have no member, so DraconicVitalityReward sits at 23 and SilverFlameArmory
	/// at 25.
	/// </summary>
	[Description("DraconicVitalityReward")]
	DraconicVitalityReward = 23,
	[Description("SilverFlameArmory")]
	SilverFlameArmory = 25,
	[Description("MeridiaEldritchAccessReward")]
	MeridiaEldritchAccessReward = 26,
	[Description("LargeIngredientsBagReward")]
	LargeIngredientsBagReward = 27,
	[Description("YugolothReward1")]
	YugolothReward1 = 28,
	[Description("YugolothReward2")]
	YugolothReward2 = 29,
	[Description("NewCharacterHeadStart")]
	NewCharacterHeadStart = 30,
	[Description("FavoredSoul")]
	FavoredSoul = 31,
	[Description("CoinLord_FinishingSchool")]
	CoinLord_FinishingSchool = 32,
	[Description("CannithReward1")]
	CannithReward1 = 33,
	[Description("CannithReward2")]
	CannithReward2 = 34,
	[Description("CannithReward3")]
	CannithReward3 = 35,
	[Description("NewCharacterHeadStart2")]
	NewCharacterHeadStart2 = 36,
	[Description("PurpleDragonReward1")]
	PurpleDragonReward1 = 37,
	[Description("PurpleDragonReward2")]
	PurpleDragonReward2 = 38,
	[Description("PurpleDragonReward3")]
	PurpleDragonReward3 = 39,
	[Description("HarperReward1")]
	HarperReward1 = 40,
	[Description("HarperReward2")]
	HarperReward2 = 41,
	[Description("HarperReward3")]
	HarperReward3 = 42,
	[Description("HarperReward4")]
	HarperReward4 = 43,
	[Description("AllRewardRank7")]
	AllRewardRank7 = 44,
	[Description("PurpleDragonReward4")]
	PurpleDragonReward4 = 45,
	/// <summary>
	/// PurpleDragonReward4 is 45 but PurpleDragonReward5 is 47, with 46 and 48 unused; the five
	/// PurpleDragonReward tiers span 37–39, 45 and 47, so a tier number cannot be found from the
	/// code by subtraction.
	/// </summary>
	[Description("PurpleDragonReward5")]
	PurpleDragonReward5 = 47,
	[Description("GatekeeperReward1")]
	GatekeeperReward1 = 49,
	[Description("GatekeeperReward2")]
	GatekeeperReward2 = 50,
	[Description("Warlock")]
	Warlock = 51,
	[Description("FeatherReward1")]
	FeatherReward1 = 52,
	[Description("FeatherReward2")]
	FeatherReward2 = 53,
	[Description("FeatherReward3")]
	FeatherReward3 = 54,
	[Description("FeatherReward4")]
	FeatherReward4 = 55,
	/// <summary>
	/// In the Favor group the tier words do not follow code order: FavorHarpersTwo is 57 and
	/// FavorHarpersOne 58, FavorGatekeepersOne 56 but FavorGatekeepersTwo 62 and
	/// FavorGatekeepersFour 86, so sort or compare these by member, not by numeric value.
	/// </summary>
	[Description("FavorGatekeepersOne")]
	FavorGatekeepersOne = 56,
	[Description("FavorHarpersTwo")]
	FavorHarpersTwo = 57,
	[Description("FavorHarpersOne")]
	FavorHarpersOne = 58,
	[Description("FavorGatekeepersThree")]
	FavorGatekeepersThree = 59,
	[Description("FavorPdkFour")]
	FavorPdkFour = 60,
	[Description("FavorPdkTwo")]
	FavorPdkTwo = 61,
	[Description("FavorGatekeepersTwo")]
	FavorGatekeepersTwo = 62,
	[Description("FavorAoaThree")]
	FavorAoaThree = 63,
	[Description("FavorTwelveFour")]
	FavorTwelveFour = 64,
	[Description("FavorHousePOne")]
	FavorHousePOne = 65,
	[Description("FavorHouseJThree")]
	FavorHouseJThree = 66,
	[Description("FavorHouseJOne")]
	FavorHouseJOne = 67,
	[Description("FavorHouseDOne")]
	FavorHouseDOne = 68,
	[Description("FavorHouseJTwo")]
	FavorHouseJTwo = 69,
	[Description("FavorFreeAgentsFour")]
	FavorFreeAgentsFour = 70,
	[Description("FavorHouseDThree")]
	FavorHouseDThree = 71,
	[Description("FavorHouseDTwo")]
	FavorHouseDTwo = 72,
	/// <summary>
	/// SharnCouncil, SummerCourt and MorgraveUniversity rewards each take four consecutive codes in
	/// tier order, 73–76, 77–80 and 81–84, unlike the Favor members above.
	/// </summary>
	[Description("SharnCouncilReward1")]
	SharnCouncilReward1 = 73,
	[Description("SharnCouncilReward2")]
	SharnCouncilReward2 = 74,
	[Description("SharnCouncilReward3")]
	SharnCouncilReward3 = 75,
	[Description("SharnCouncilReward4")]
	SharnCouncilReward4 = 76,
	[Description("SummerCourtReward1")]
	SummerCourtReward1 = 77,
	[Description("SummerCourtReward2")]
	SummerCourtReward2 = 78,
	[Description("SummerCourtReward3")]
	SummerCourtReward3 = 79,
	[Description("SummerCourtReward4")]
	SummerCourtReward4 = 80,
	[Description("MorgraveUniversityReward1")]
	MorgraveUniversityReward1 = 81,
	[Description("MorgraveUniversityReward2")]
	MorgraveUniversityReward2 = 82,
	[Description("MorgraveUniversityReward3")]
	MorgraveUniversityReward3 = 83,
	[Description("MorgraveUniversityReward4")]
	MorgraveUniversityReward4 = 84,
	[Description("WarforgedAvailability")]
	WarforgedAvailability = 85,
	[Description("FavorGatekeepersFour")]
	FavorGatekeepersFour = 86,
	/// <summary>
	/// Codes 87 to 94 have no member; the list resumes at 95 with FavorMythFour, and the Myth,
	/// Lamordia and Demonlords groups again take codes out of tier order, for example
	/// FavorDemonlordsThree at 103 and FavorDemonlordsOne at 104.
	/// </summary>
	[Description("FavorMythFour")]
	FavorMythFour = 95,
	[Description("FavorMythOne")]
	FavorMythOne = 96,
	[Description("FavorMythThree")]
	FavorMythThree = 97,
	[Description("FavorMythTwo")]
	FavorMythTwo = 98,
	[Description("FavorLamordiaThree")]
	FavorLamordiaThree = 99,
	[Description("FavorLamordiaOne")]
	FavorLamordiaOne = 100,
	[Description("FavorLamordiaTwo")]
	FavorLamordiaTwo = 101,
	[Description("FavorLamordiaFour")]
	FavorLamordiaFour = 102,
	[Description("FavorDemonlordsThree")]
	FavorDemonlordsThree = 103,
	[Description("FavorDemonlordsOne")]
	FavorDemonlordsOne = 104,
	[Description("FavorDemonlordsFour")]
	FavorDemonlordsFour = 105,
	[Description("FavorDemonlordsTwo")]
	FavorDemonlordsTwo = 106
}

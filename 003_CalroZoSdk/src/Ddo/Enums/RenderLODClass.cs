/*
 * Names render level-of-detail classes as uint codes, each tagged with EnumSource and with a
 * Description string equal to its member name, so the description and ToString give the same text.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202610)]
public enum RenderLODClass : uint {
	[Description("LargeStructure")]
	LargeStructure = 17,
	[Description("PlayerAvatar")]
	PlayerAvatar = 18,
	[Description("SmallStructure")]
	SmallStructure = 19,
	[Description("SmallDecor")]
	SmallDecor = 20,
	[Description("Landmark")]
	Landmark = 21,
	[Description("MediumDecor")]
	MediumDecor = 22,
	[Description("LargeDecor")]
	LargeDecor = 23,
	[Description("DungeonLight")]
	DungeonLight = 24,
	/// <summary>
	/// Codes jump here from 24 to 268435457 (2^28 + 1) and run to 268435467, so a range check over
	/// 17–24 misses these members, though every value still fits in a signed int.
	/// </summary>
	[Description("NPC")]
	NPC = 268435457,
	[Description("StructureGear")]
	StructureGear = 268435458,
	[Description("Monster_Large")]
	Monster_Large = 268435459,
	[Description("Landmark_NearShadows")]
	Landmark_NearShadows = 268435460,
	[Description("Landmark_Extended_Farview")]
	Landmark_Extended_Farview = 268435461,
	[Description("Scenery_Large")]
	Scenery_Large = 268435462,
	[Description("Scenery_Medium")]
	Scenery_Medium = 268435463,
	[Description("Scenery_XLarge")]
	Scenery_XLarge = 268435464,
	[Description("Scenery_Small")]
	Scenery_Small = 268435465,
	[Description("Scenery_XSmall")]
	Scenery_XSmall = 268435466,
	[Description("Landmark_Extended_Farview_Ridiculous")]
	Landmark_Extended_Farview_Ridiculous = 268435467
}

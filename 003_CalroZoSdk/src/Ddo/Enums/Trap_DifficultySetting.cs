namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Enum type
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587203302u)]
public enum Trap_DifficultySetting : uint
{
	/// <summary>
	/// 9_VeryHard
	/// </summary>
	[System.ComponentModel.Description("9_VeryHard")]
	_9_VeryHard = 1u,

	/// <summary>
	/// 10_ExtremelyHard
	/// </summary>
	[System.ComponentModel.Description("10_ExtremelyHard")]
	_10_ExtremelyHard = 2u,

	/// <summary>
	/// 8_FairlyHard
	/// </summary>
	[System.ComponentModel.Description("8_FairlyHard")]
	_8_FairlyHard = 3u,

	/// <summary>
	/// 7_SomewhatHard
	/// </summary>
	[System.ComponentModel.Description("7_SomewhatHard")]
	_7_SomewhatHard = 4u,

	/// <summary>
	/// 6_SlightlyHard
	/// </summary>
	[System.ComponentModel.Description("6_SlightlyHard")]
	_6_SlightlyHard = 5u,

	/// <summary>
	/// 1_ExtremelyEasy
	/// </summary>
	[System.ComponentModel.Description("1_ExtremelyEasy")]
	_1_ExtremelyEasy = 6u,

	/// <summary>
	/// 3_FairlyEasy
	/// </summary>
	[System.ComponentModel.Description("3_FairlyEasy")]
	_3_FairlyEasy = 7u,

	/// <summary>
	/// 5_StandardDefault
	/// </summary>
	[System.ComponentModel.Description("5_StandardDefault")]
	_5_StandardDefault = 8u,

	/// <summary>
	/// 4_SlightlyEasy
	/// </summary>
	[System.ComponentModel.Description("4_SlightlyEasy")]
	_4_SlightlyEasy = 9u,

	/// <summary>
	/// 2_VeryEasy
	/// </summary>
	[System.ComponentModel.Description("2_VeryEasy")]
	_2_VeryEasy = 10u,

	/// <summary>
	/// 0_EveryoneSucceeds
	/// </summary>
	[System.ComponentModel.Description("0_EveryoneSucceeds")]
	_0_EveryoneSucceeds = 11u
}

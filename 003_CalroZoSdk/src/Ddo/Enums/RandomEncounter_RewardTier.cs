/*
 * Names six reward tiers as uint values 1 to 6; no member is 0, so the type's default value has no
 * name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource( 587203318 )]
public enum RandomEncounter_RewardTier : uint
{
	/// <summary>
	/// Each Description starts with a digit, which a C# identifier cannot, hence the leading
	/// underscore. The digit does not track the value: _0_NoReward is 2, so ordering by value is
	/// not ordering by that digit.
	/// </summary>
	[ Description( "8_ComplexReward" ) ]
	_8_ComplexReward = 1u,
	[ Description( "0_NoReward" ) ]
	_0_NoReward = 2u,
	[ Description( "9_ExtremelyComplexReward" ) ]
	_9_ExtremelyComplexReward = 3u,
	[ Description( "6_ModerateReward" ) ]
	_6_ModerateReward = 4u,
	[ Description( "7_ModerateComplexReward" ) ]
	_7_ModerateComplexReward = 5u,
	[ Description( "5_ModerateSimpleReward" ) ]
	_5_ModerateSimpleReward = 6u
}

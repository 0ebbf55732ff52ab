/*
 * Names uint-backed innate attack kinds whose Description strings repeat the lowercase member
 * names. Values skip 3 and 5 through 11, so Undef (0) is the default, and any of those skipped
 * numbers cast to this type has no name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202722U)]
public enum Innate_AttackType : uint
{
	[Description("Undef")]
	Undef = 0U,
	[Description("av_punch")]
	av_punch = 1U,
	[Description("av_kick")]
	av_kick = 2U,
	[Description("mn_minotaur_gore")]
	mn_minotaur_gore = 4U,
	[Description("mn_wing")]
	mn_wing = 12U,
	[Description("mn_claw")]
	mn_claw = 13U,
	[Description("mn_r_hand")]
	mn_r_hand = 14U,
	[Description("mn_bite")]
	mn_bite = 15U,
	[Description("mn_breath")]
	mn_breath = 16U,
	[Description("mn_tail")]
	mn_tail = 17U,
	[Description("mn_l_hand")]
	mn_l_hand = 18U,
	[Description("mn_horn")]
	mn_horn = 19U,
	[Description("mn_two_hand")]
	mn_two_hand = 20U,
	[Description("mn_l_foot")]
	mn_l_foot = 21U,
	[Description("mn_r_foot")]
	mn_r_foot = 22U,
	[Description("mn_l_hand2")]
	mn_l_hand2 = 23U,
	[Description("mn_r_hand2")]
	mn_r_hand2 = 24U
}

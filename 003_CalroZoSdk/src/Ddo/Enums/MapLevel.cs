/*
 * Uint map levels numbered contiguously from 0x11 (17) to 0x1D (29), with no 0 member.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x23000073u)]
public enum MapLevel : uint
{
	/// <summary>
	/// Suffixes do not follow the values: Game_8 is lowest at 0x11, plain Game is 0x19 and Game_7
	/// is highest at 0x1D.
	/// </summary>
	[Description("Game_8")]
	Game_8 = 0x11u,
	[Description("Game_9")]
	Game_9 = 0x12u,
	[Description("Game_10")]
	Game_10 = 0x13u,
	[Description("Game_11")]
	Game_11 = 0x14u,
	[Description("World")]
	World = 0x15u,
	[Description("Game_2")]
	Game_2 = 0x16u,
	[Description("Game_3")]
	Game_3 = 0x17u,
	[Description("Game_4")]
	Game_4 = 0x18u,
	[Description("Game")]
	Game = 0x19u,
	[Description("Game_5")]
	Game_5 = 0x1Au,
	[Description("Game_6")]
	Game_6 = 0x1Bu,
	[Description("Region")]
	Region = 0x1Cu,
	[Description("Game_7")]
	Game_7 = 0x1Du
}

/*
 * Names dialog responses by uint codes that are sparse: 0, then 3 through 7, then 0x18 and 0x1D.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202819u)]
public enum DialogResponse : uint
{
	[Description("Undef")]
	Undef = 0x0u,
	[Description("Fellowship_Recruit")]
	Fellowship_Recruit = 0x3u,
	[Description("Cancel")]
	Cancel = 0x4u,
	[Description("Fellowship_Decline")]
	Fellowship_Decline = 0x5u,
	[Description("Fellowship_Accept")]
	Fellowship_Accept = 0x6u,
	[Description("ConversationEnd")]
	ConversationEnd = 0x7u,
	/// <summary>
	/// Trade_Open is 24 and ResponseOption is 29; codes between and around them have no member.
	/// </summary>
	[Description("Trade_Open")]
	Trade_Open = 0x18u,
	[Description("ResponseOption")]
	ResponseOption = 0x1Du,
}

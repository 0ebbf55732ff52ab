namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Describes the type of text we are going to print.
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202662u)]
public enum TextTagType : uint
{
	/// <summary>
	/// Examine
	/// </summary>
	[System.ComponentModel.Description("Examine")]
	Examine = 268435462u,

	/// <summary>
	/// Player
	/// </summary>
	[System.ComponentModel.Description("Player")]
	Player = 268435463u,

	/// <summary>
	/// PartyTeleportToQuestEntry
	/// </summary>
	[System.ComponentModel.Description("PartyTeleportToQuestEntry")]
	PartyTeleportToQuestEntry = 268435465u,

	/// <summary>
	/// PartyTeleportToQuestGiver
	/// </summary>
	[System.ComponentModel.Description("PartyTeleportToQuestGiver")]
	PartyTeleportToQuestGiver = 268435466u,

	/// <summary>
	/// OpenQuestJournal
	/// </summary>
	[System.ComponentModel.Description("OpenQuestJournal")]
	OpenQuestJournal = 268435467u,

	/// <summary>
	/// DeclineJoinRequest
	/// </summary>
	[System.ComponentModel.Description("DeclineJoinRequest")]
	DeclineJoinRequest = 268435468u,

	/// <summary>
	/// AcceptJoinRequest
	/// </summary>
	[System.ComponentModel.Description("AcceptJoinRequest")]
	AcceptJoinRequest = 268435469u,

	/// <summary>
	/// OpenCreatePartyPanel
	/// </summary>
	[System.ComponentModel.Description("OpenCreatePartyPanel")]
	OpenCreatePartyPanel = 268435470u,

	/// <summary>
	/// MoreText
	/// </summary>
	[System.ComponentModel.Description("MoreText")]
	MoreText = 268435471u,

	/// <summary>
	/// DIDInfo
	/// </summary>
	[System.ComponentModel.Description("DIDInfo")]
	DIDInfo = 268435472u,

	/// <summary>
	/// IIDInfo
	/// </summary>
	[System.ComponentModel.Description("IIDInfo")]
	IIDInfo = 268435473u,

	/// <summary>
	/// DIDProperties
	/// </summary>
	[System.ComponentModel.Description("DIDProperties")]
	DIDProperties = 268435474u,

	/// <summary>
	/// IIDProperties
	/// </summary>
	[System.ComponentModel.Description("IIDProperties")]
	IIDProperties = 268435475u,

	/// <summary>
	/// GlossaryTerm
	/// </summary>
	[System.ComponentModel.Description("GlossaryTerm")]
	GlossaryTerm = 268435476u,

	/// <summary>
	/// GlossaryTooltip
	/// </summary>
	[System.ComponentModel.Description("GlossaryTooltip")]
	GlossaryTooltip = 268435477u,

	/// <summary>
	/// TextTooltip
	/// </summary>
	[System.ComponentModel.Description("TextTooltip")]
	TextTooltip = 268435478u,

	/// <summary>
	/// RunCmd
	/// </summary>
	[System.ComponentModel.Description("RunCmd")]
	RunCmd = 268435482u,

	/// <summary>
	/// Append
	/// </summary>
	[System.ComponentModel.Description("Append")]
	Append = 268435483u
}

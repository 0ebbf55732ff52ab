using System.Text.Json.Serialization;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Values run 0 to 7 with no gaps; AccountPackedForTransfer at 6 is a state of an account bank, yet
/// it stays a separate value from Account at 3.
/// </summary>
[EnumSource(587203123)]
public enum BankType : uint {
	[Description( "Undef" )]
	Undef=0,
	[Description( "Character" )]
	Character=1,
	[Description( "Guild" )]
	Guild=2,
	[Description( "Account" )]
	Account=3,
	[Description( "Reincarnation" )]
	Reincarnation=4,
	[Description( "Singleton" )]
	Singleton=5,
	[Description( "AccountPackedForTransfer" )]
	AccountPackedForTransfer=6,
	[Description( "CraftingStorage" )]
	CraftingStorage=7,
}

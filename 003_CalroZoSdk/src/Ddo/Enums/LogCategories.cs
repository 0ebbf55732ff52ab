/*
 * Assigns uint codes to log categories, from Invalid at 0 up to Transfer at 0x1B (27), each with a
 * Description equal to its name. The sequence is contiguous except for 8, which has no member.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230002E5u)]
public enum LogCategories : uint
{
	[Description("Invalid")]
	Invalid = 0u,
	[Description("Network")]
	Network = 1u,
	[Description("AIMovement")]
	AIMovement = 2u,
	[Description("ODBC")]
	ODBC = 3u,
	[Description("Default")]
	Default = 4u,
	[Description("PerfRaw")]
	PerfRaw = 5u,
	[Description("General")]
	General = 6u,
	[Description("Critical")]
	Critical = 7u,
	/// <summary>
	/// 8 is unused: Critical is 7 and Message is 9. From Monitor on the values are hex, so 0xA is
	/// 10 and Admin's 0x10 is 16.
	/// </summary>
	[Description("Message")]
	Message = 9u,
	[Description("Monitor")]
	Monitor = 0xAu,
	[Description("IDLocator")]
	IDLocator = 0xBu,
	[Description("Timing")]
	Timing = 0xCu,
	[Description("Logons")]
	Logons = 0xDu,
	[Description("Perf")]
	Perf = 0xEu,
	[Description("CharDB")]
	CharDB = 0xFu,
	[Description("Admin")]
	Admin = 0x10u,
	[Description("Assert")]
	Assert = 0x11u,
	[Description("VM")]
	VM = 0x12u,
	[Description("IError")]
	IError = 0x13u,
	[Description("Gameplay")]
	Gameplay = 0x14u,
	[Description("HttpServer")]
	HttpServer = 0x15u,
	[Description("BIS")]
	BIS = 0x16u,
	[Description("Reincarnation")]
	Reincarnation = 0x17u,
	[Description("PlayerSessions")]
	PlayerSessions = 0x18u,
	[Description("HardcoreServer")]
	HardcoreServer = 0x19u,
	[Description("TSI")]
	TSI = 0x1Au,
	[Description("Transfer")]
	Transfer = 0x1Bu
}

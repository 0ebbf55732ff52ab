/*
 * Describes native data for interop: two explicit-layout structs read at fixed byte offsets, plus
 * enums whose members carry Description text and, for two of them, an EnumSource number.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using CalroZo.Sdk.Properties;

namespace 콍;

[StructLayout(LayoutKind.Explicit)]
internal struct NdiFindInfo
{
	[FieldOffset(0)] public readonly int Id;
	[FieldOffset(4)] public readonly 켝 Kind;
	[FieldOffset(8)] public readonly uint Flags;
	[FieldOffset(12)] public readonly uint Version;
	[FieldOffset(16)] public readonly uint Reserved;
	/// <summary>
	/// Offsets jump from 16 to 28, so bytes 20 to 27 are skipped; the struct spans 48 bytes, ending
	/// after OsInfo at 44.
	/// </summary>
	[FieldOffset(28)] public readonly uint Options;
	[FieldOffset(32)] public readonly uint HardwareInfo;
	[FieldOffset(36)] public readonly uint SoftwareInfo;
	[FieldOffset(40)] public readonly uint Capabilities;
	[FieldOffset(44)] public readonly uint OsInfo;
}

[EnumSource(587202589u)]
internal enum FindCreateResult : uint
{
	[Description("Undef")] Undef = 0U,
	[Description("NoError")] NoError = 1U,
	[Description("NoSourceParam")] NoSourceParam = 2U,
	[Description("NoTargetParam")] NoTargetParam = 3U,
	[Description("Failure")] Failure = 4U,
	[Description("MissingParam")] MissingParam = 5U,
}

internal enum RecvCreateField
{
	/// <summary>
	/// Later members count up implicitly, so Slot19 equals 19.
	/// </summary>
	Slot00 = 0,
	Slot01,
	Slot02,
	Slot03,
	Slot04,
	Slot05,
	Slot06,
	Slot07,
	Slot08,
	Slot09,
	Slot10,
	Slot11,
	Slot12,
	Slot13,
	Slot14,
	Slot15,
	Slot16,
	Slot17,
	Slot18,
	Slot19
}

[EnumSource(587202888u)]
internal enum VariableKind : uint
{
	/// <summary>
	/// Numbering starts at 1, so the default value 0 matches no named member.
	/// </summary>
	[Description("Generic")] Generic = 1,
	[Description("Basic")] Basic = 2,
	[Description("Aggregate")] Aggregate = 3
};

/// <summary>
/// Size forces 64 bytes, although only offsets 12, 24 and 28 are read.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
internal struct FrameInfo
{
	[FieldOffset(12)] public readonly uint Constant1;
	[FieldOffset(24)] public readonly uint Constant2;
	[FieldOffset(28)] public readonly uint Constant3;
}

/*
 * Names skill check outcomes as uint codes 0 to 4, not in outcome order: Success (2) sits between
 * CriticalFailure (1) and Failure (3).
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x23000273)] // 587203187
public enum SkillResultRetVal : uint
{
    [Description("Undef")]
    Undef = 0x00000000,

    [Description("CriticalFailure")]
    CriticalFailure = 0x00000001,

    [Description("Success")]
    Success = 0x00000002,

    [Description("Failure")]
    Failure = 0x00000003,

    [Description("CriticalSuccess")]
    CriticalSuccess = 0x00000004,

}

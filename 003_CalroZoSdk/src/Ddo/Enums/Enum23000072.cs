/*
 * Names only Invalid at 0 and tools at 255, leaving 1 to 254 without names.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[CalroZo.Sdk.Properties.EnumSource(587202674u)]
public enum Enum23000072 : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("tools")]
    tools = 255,
}

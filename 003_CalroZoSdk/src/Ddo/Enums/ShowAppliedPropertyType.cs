/*
 * Names three render modes as uint codes 1 to 3; no member is zero, so the enum's default value is
 * unnamed.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x23000191)] // 587202961
public enum ShowAppliedPropertyType : uint
{
    [Description("NoRender")]
    NoRender = 0x00000001,

    [Description("AllRender")]
    AllRender = 0x00000002,

    [Description("SelectionRender")]
    SelectionRender = 0x00000003,

}

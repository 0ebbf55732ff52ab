/*
 * Names the enhancement season codes, written in lowercase in both the names and the Descriptions.
 * Invalid is 0 and none is a separate member at 5, so a default value reads as Invalid, not none.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203275)]
public enum Effect_Enh_ActiveSeason : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("winter")]
    winter = 1,
    [Description("summer")]
    summer = 2,
    [Description("fall")]
    fall = 3,
    [Description("spring")]
    spring = 4,
    [Description("none")]
    none = 5
}

/*
 * Names three physics display modes as uint codes 1 to 3 with Description labels; the zero default
 * is unnamed.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x23000133)] // 587202867
public enum ShowPhysicsType : uint
{
    [Description("NoPhysics")]
    NoPhysics = 0x00000001,

    [Description("JustPhysics")]
    JustPhysics = 0x00000002,

    [Description("PhysicsPlusMesh")]
    PhysicsPlusMesh = 0x00000003,

}

/*
 * Lists skin materials as consecutive uint codes 0 to 9, with Invalid at 0 as the default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202708)]
public enum Content_SkinMaterial : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("Wood")]
    Wood = 1,
    [Description("Metal_Hollow")]
    Metal_Hollow = 2,
    [Description("Stone")]
    Stone = 3,
    [Description("Custom")]
    Custom = 4,
    [Description("Wood_Hollow")]
    Wood_Hollow = 5,
    [Description("Flesh")]
    Flesh = 6,
    /// <summary>
    /// This member and its Description are lowercase mud, so case-sensitive parsing such as default
    /// Enum.Parse needs mud, not Mud.
    /// </summary>
    [Description("mud")]
    mud = 7,
    [Description("Bone")]
    Bone = 8,
    [Description("Metal")]
    Metal = 9
}

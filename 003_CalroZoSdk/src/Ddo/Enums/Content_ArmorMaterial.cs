/*
 * Lists armor materials as consecutive uint codes 0 to 11, with Invalid at 0 as the default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202707)]
public enum Content_ArmorMaterial : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("Leather")]
    Leather = 1,
    [Description("Wood")]
    Wood = 2,
    [Description("Metal_Plate")]
    Metal_Plate = 3,
    /// <summary>
    /// The Mixed_ materials sit at 4, 6 and 11 and the Metal ones at 3, 8 and 9, so neither family
    /// forms a numeric range for filtering.
    /// </summary>
    [Description("Mixed_Leather_Chain")]
    Mixed_Leather_Chain = 4,
    [Description("Stone")]
    Stone = 5,
    [Description("Mixed_Leather_Plate")]
    Mixed_Leather_Plate = 6,
    [Description("Bone")]
    Bone = 7,
    [Description("Metal")]
    Metal = 8,
    [Description("Metal_Chain")]
    Metal_Chain = 9,
    [Description("Custom")]
    Custom = 10,
    [Description("Mixed_Plate_Chain")]
    Mixed_Plate_Chain = 11
}

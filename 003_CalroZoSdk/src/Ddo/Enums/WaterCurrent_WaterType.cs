/*
 * Starts at 1 with no member for 0, so default(WaterCurrent_WaterType) and a zeroed field hold an
 * unnamed value whose ToString is "0".
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>WaterCurrent_WaterType - 3 values</summary>
[CalroZo.Sdk.Properties.EnumSource(587203261)]
public enum WaterCurrent_WaterType : uint
{
    [Description("Landscape_River")]
    Landscape_River = 1,
    [Description("Landscape_Ocean")]
    Landscape_Ocean = 2,
    [Description("Dungeon_Underwater")]
    Dungeon_Underwater = 3,
}

/*
 * Defines three uint values, Camera at 1 and Cursor at 2, with Invalid at 0 as the default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202759u)]
public enum CursorPlacementMode : uint
{
    [Description("Invalid")] Invalid = 0u,
    [Description("Camera")] Camera = 1u,
    [Description("Cursor")] Cursor = 2u
}

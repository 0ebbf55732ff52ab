/*
 * Names four shapes at 1 to 4, with Undef at 0 as the default. Each Description matches its member
 * name.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>VisualizedPropertyType - 5 values</summary>
[CalroZo.Sdk.Properties.EnumSource(587202822)]
public enum VisualizedPropertyType : uint
{
    [Description("Undef")]
    Undef = 0,
    [Description("Box")]
    Box = 1,
    [Description("Sphere")]
    Sphere = 2,
    [Description("Cylinder")]
    Cylinder = 3,
    [Description("BoxFromRadius")]
    BoxFromRadius = 4,
}

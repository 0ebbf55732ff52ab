/*
 * Lists color blend operations as consecutive uint codes 0 to 6, with None at 0 as the default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203258)]
public enum ColorBlendOp : uint
{
    [Description("None")]
    None = 0,
    /// <summary>
    /// Alpha and plain forms interleave (1, 2 and 6 against 3, 4 and 5), so no bit or range marks
    /// the alpha ones.
    /// </summary>
    [Description("AlphaMultiply")]
    AlphaMultiply = 1,
    [Description("AlphaSubtract")]
    AlphaSubtract = 2,
    [Description("Subtract")]
    Subtract = 3,
    [Description("Add")]
    Add = 4,
    [Description("Multiply")]
    Multiply = 5,
    [Description("AlphaAdd")]
    AlphaAdd = 6
}

/*
 * Gives two uint values, None at zero and Tree, each with Description text.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x23000076)]
public enum FarSceneEnum : uint
{
    [Description("None")]
    None = 0,
    [Description("Tree")]
    Tree = 1,
}

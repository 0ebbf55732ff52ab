/*
 * Lists chat text fit modes as consecutive uint codes 0 to 4, with Undef at 0 as the default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203051)]
public enum ChatTextFit : uint
{
    [Description("Undef")]
    Undef = 0,
    [Description("Desc")]
    Desc = 1,
    [Description("Parent")]
    Parent = 2,
    [Description("Max")]
    Max = 3,
    [Description("Current")]
    Current = 4
}

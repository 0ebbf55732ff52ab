/*
 * Lists seven chat font colors as consecutive uint codes 0 to 6, with White at 0 also being the
 * default value of the type.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202581)]
public enum ChatFontColor : uint
{
    [Description("White")]
    White = 0,
    [Description("Pink")]
    Pink = 1,
    [Description("Yellow")]
    Yellow = 2,
    [Description("Grey")]
    Grey = 3,
    [Description("Green")]
    Green = 4,
    [Description("Purple")]
    Purple = 5,
    [Description("Blue")]
    Blue = 6
}

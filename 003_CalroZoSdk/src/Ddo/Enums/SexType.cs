/*
 * Names three uint sex codes with Description labels; Undef is zero, the other two 0x1000 and
 * 0x2000.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x23000010)] // 587202576
public enum SexType : uint
{
    [Description("Undef")]
    Undef = 0x00000000,

    [Description("Male")]
    Male = 0x00001000,

    [Description("Female")]
    Female = 0x00002000,

}

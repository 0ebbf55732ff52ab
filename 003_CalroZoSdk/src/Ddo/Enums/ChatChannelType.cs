/*
 * Names two chat channel codes, Undef at 0 and Global_General at 77, with nothing defined between
 * them.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202732)]
public enum ChatChannelType : uint
{
    [Description("Undef")]
    Undef = 0,
    [Description("Global_General")]
    Global_General = 77
}

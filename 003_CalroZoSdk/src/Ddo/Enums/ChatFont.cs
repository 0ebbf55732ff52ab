/*
 * Names a single chat font code, Small, at uint 0.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202580)]
public enum ChatFont : uint
{
    [Description("Small")]
    Small = 0
}

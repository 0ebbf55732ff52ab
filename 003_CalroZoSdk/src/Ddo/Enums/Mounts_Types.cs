/*
 * Has two uint values: Undef at 0 and Horse at 1.
 */
namespace CalroZo.Sdk.Ddo.Enums;

using CalroZo.Sdk.Properties;
using System.ComponentModel;

[EnumSource(587203373)]
public enum Mounts_Types : uint {
    [Description("Undef")]
    Undef = 0x0,
    [Description("Horse")]
    Horse = 0x1,
}

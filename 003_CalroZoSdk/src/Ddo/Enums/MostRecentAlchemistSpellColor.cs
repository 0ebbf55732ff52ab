/*
 * Gives four uint values, 0 to 3. Undef at 0 is what an unset field of this type holds.
 */
namespace CalroZo.Sdk.Ddo.Enums;

using CalroZo.Sdk.Properties;
using System.ComponentModel;

[EnumSource(587203369)]
public enum MostRecentAlchemistSpellColor : uint {
    [Description("Undef")]
    Undef = 0x0,
    [Description("Gildleaf")]
    Gildleaf = 0x1,
    [Description("Ceruleite")]
    Ceruleite = 0x2,
    [Description("Crimsonite")]
    Crimsonite = 0x3,
}

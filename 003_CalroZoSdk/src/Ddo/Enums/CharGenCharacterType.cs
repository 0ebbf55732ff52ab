/*
 * Names one uint code, Bonus, with a Description matching its name; the default value 0 has no
 * member.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203038)]
public enum CharGenCharacterType : uint
{
    [Description("Bonus")]
    Bonus = 268435457
}

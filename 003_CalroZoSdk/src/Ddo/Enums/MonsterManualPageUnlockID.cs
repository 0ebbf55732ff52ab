/*
 * Lists page unlock ids as uint values 0 through 8 with no gaps, and each Description repeats its
 * member name. The numbers don't follow the Minimum, Normal and Full words in the names:
 * MinimumLoreText is 7 while FullLoreText is 2, so sorting by value won't order the members by
 * those words.
 */
namespace CalroZo.Sdk.Ddo.Enums;

using CalroZo.Sdk.Properties;
using System.ComponentModel;

[EnumSource(587203268)]
public enum MonsterManualPageUnlockID : uint {
    [Description("Undef")]
    Undef = 0x0,
    [Description("NormalLoreText")]
    NormalLoreText = 0x1,
    [Description("FullLoreText")]
    FullLoreText = 0x2,
    [Description("FullMonsterImage")]
    FullMonsterImage = 0x3,
    [Description("NormalMonsterAttributeText")]
    NormalMonsterAttributeText = 0x4,
    [Description("FullMonsterAttributeText")]
    FullMonsterAttributeText = 0x5,
    [Description("MinimumMonsterAttributeText")]
    MinimumMonsterAttributeText = 0x6,
    [Description("MinimumLoreText")]
    MinimumLoreText = 0x7,
    [Description("PreviewMonsterImage")]
    PreviewMonsterImage = 0x8,
}

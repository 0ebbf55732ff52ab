/*
 * Numbers the attributes a web store filter can use, from Undef at 0 to Scope at 0x18, with no
 * gaps, for 25 members. Because the range has no holes, checking that a raw uint is at most 0x18
 * gives the same answer as Enum.IsDefined. Each Description repeats its member name.
 */
#pragma warning disable CS1591
#nullable enable
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;


[EnumSource(0x2300030Fu)]
public enum WebStore_FilteringAttribute : uint
{
    [System.ComponentModel.Description("Undef")]
    Undef = 0,
    [System.ComponentModel.Description("Game")]
    Game = 1u,
    [System.ComponentModel.Description("ESA")]
    ESA = 2u,
    [System.ComponentModel.Description("LoginId")]
    LoginId = 3u,
    [System.ComponentModel.Description("Account")]
    Account = 4u,
    [System.ComponentModel.Description("Shard")]
    Shard = 5u,
    [System.ComponentModel.Description("BTS")]
    BTS = 6u,
    [System.ComponentModel.Description("CharId")]
    CharId = 7u,
    [System.ComponentModel.Description("Character")]
    Character = 8u,
    [System.ComponentModel.Description("Races")]
    Races = 9u,
    [System.ComponentModel.Description("Classes")]
    Classes = 0xAu,
    [System.ComponentModel.Description("Level")]
    Level = 0xBu,
    [System.ComponentModel.Description("GlsToken")]
    GlsToken = 0xCu,
    [System.ComponentModel.Description("Exclude")]
    Exclude = 0xDu,
    [System.ComponentModel.Description("ChSlots")]
    ChSlots = 0xEu,
    [System.ComponentModel.Description("Category")]
    Category = 0xFu,
    [System.ComponentModel.Description("SKUList")]
    SKUList = 0x10u,
    [System.ComponentModel.Description("GuildLevel")]
    GuildLevel = 0x11u,
    /// <summary>
    /// The six bonus members run from 0x12 to 0x17 in the order Str, Dex, Int, Wis, Con, Cha. Each
    /// value is written out, so moving these lines does not change any code.
    /// </summary>
    [System.ComponentModel.Description("StrBonus")]
    StrBonus = 0x12u,
    [System.ComponentModel.Description("DexBonus")]
    DexBonus = 0x13u,
    [System.ComponentModel.Description("IntBonus")]
    IntBonus = 0x14u,
    [System.ComponentModel.Description("WisBonus")]
    WisBonus = 0x15u,
    [System.ComponentModel.Description("ConBonus")]
    ConBonus = 0x16u,
    [System.ComponentModel.Description("ChaBonus")]
    ChaBonus = 0x17u,
    [System.ComponentModel.Description("Scope")]
    Scope = 0x18u,
}

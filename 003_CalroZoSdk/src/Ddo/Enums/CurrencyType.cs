/*
 * Names currency kinds as a uint enum; values 1 and 2 are unassigned, and Invalid at 0 is the
 * default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203026u)]
public enum CurrencyType : uint
{
    [Description("Invalid")] Invalid = 0u,
    [Description("Coins")] Coins = 3u,
    [Description("Tokens")] Tokens = 4u,
    [Description("AstralShards")] AstralShards = 5u
}

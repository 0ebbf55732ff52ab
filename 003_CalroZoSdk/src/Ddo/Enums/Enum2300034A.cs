/*
 * Names uint values Undef at 0 and PetWallet through PackedForTransfer at 2 to 9, each described
 * by its own name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203402u)]
    public enum Enum2300034A: uint
    {
        [Description("Undef")]
        Undef = 0u,
        /// <summary>
        /// Numbering starts at 2 here; 1 has no member, so casting 1 yields an unnamed value that
        /// prints as the bare number.
        /// </summary>
        [Description("PetWallet")]
        PetWallet = 2u,
        [Description("Guild")]
        Guild = 3u,
        [Description("MountWallet")]
        MountWallet = 4u,
        [Description("AstralShard")]
        AstralShard = 5u,
        [Description("AccountBank")]
        AccountBank = 6u,
        [Description("AccountCraftingStorage")]
        AccountCraftingStorage = 7u,
        [Description("PlatVault")]
        PlatVault = 8u,
        [Description("PackedForTransfer")]
        PackedForTransfer = 9u,
    }
}

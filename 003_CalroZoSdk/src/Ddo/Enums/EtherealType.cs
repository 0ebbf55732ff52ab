using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Classification of an ethereal.
/// </summary>
[EnumSource(0x230000C2)]
public enum EtherealType : uint
{
    /// <summary>
    /// Projectile.
    /// </summary>
    [Description("Projectile")]
    Projectile = 17,

    /// <summary>
    /// Monster.
    /// </summary>
    [Description("Monster")]
    Monster = 19,

    /// <summary>
    /// Water.
    /// </summary>
    [Description("Water")]
    Water = 20,

    /// <summary>
    /// Generic ethereal.
    /// </summary>
    [Description("Ethereal")]
    Ethereal = 21,

    /// <summary>
    /// Admin.
    /// </summary>
    [Description("Admin")]
    Admin = 22,

    /// <summary>
    /// Player.
    /// </summary>
    [Description("Player")]
    Player = 24,

    /// <summary>
    /// Dynamic solid (physics enabled).
    /// </summary>
    [Description("SolidDynamic")]
    SolidDynamic = 25,

    /// <summary>
    /// Static solid (physics disabled).
    /// </summary>
    [Description("SolidStatic")]
    SolidStatic = 26,

    /// <summary>
    /// Spell.
    /// </summary>
    [Description("Spell")]
    Spell = 27,

    /// <summary>
    /// Door.
    /// </summary>
    [Description("Door")]
    Door = 29,
}

/*
 * Names weapon imbue kinds as uint values from Invalid at 0 up to LionCleric_Black at 84, rising
 * with declaration order but with gaps. Related kinds, such as the weak and strong forms of four
 * elements and the VFX members beside plain elements, are each a separate value. The enum has no
 * Flags attribute, so members are single values, not bits to combine.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>WeaponImbueType - 70 values</summary>
[CalroZo.Sdk.Properties.EnumSource(587202687)]
public enum WeaponImbueType : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("Fire")]
    Fire = 1,
    /// <summary>
    /// Values 2, 4, 7, 12, 13, 17 and 19 to 22 have no member. Casting such a raw value succeeds
    /// but gives an unnamed value, and Enum.IsDefined returns false for it.
    /// </summary>
    [Description("Poison")]
    Poison = 3,
    [Description("Cold")]
    Cold = 5,
    [Description("Electric")]
    Electric = 6,
    [Description("Force")]
    Force = 8,
    [Description("Acid")]
    Acid = 9,
    [Description("Sonic")]
    Sonic = 10,
    [Description("Water")]
    Water = 11,
    [Description("Holy")]
    Holy = 14,
    [Description("Disintegrate")]
    Disintegrate = 15,
    [Description("Mundane")]
    Mundane = 16,
    [Description("Rock")]
    Rock = 18,
    [Description("PowerGlow")]
    PowerGlow = 23,
    [Description("HolySmite")]
    HolySmite = 24,
    [Description("Unholy")]
    Unholy = 25,
    [Description("Highlevel_A")]
    Highlevel_A = 26,
    [Description("Highlevel_B")]
    Highlevel_B = 27,
    [Description("Highlevel_C")]
    Highlevel_C = 28,
    /// <summary>
    /// The weak forms take 29 to 32 and the strong forms 33 to 36, but in different element orders:
    /// Acid, Cold, Fire, Electric, then Electric, Acid, Fire, Cold. The strong value therefore
    /// cannot be found by adding a fixed offset to the weak one; for example, Acid_Weak is 29 but
    /// Acid_Strong is 34.
    /// </summary>
    [Description("Acid_Weak")]
    Acid_Weak = 29,
    [Description("Cold_Weak")]
    Cold_Weak = 30,
    [Description("Fire_Weak")]
    Fire_Weak = 31,
    [Description("Electric_Weak")]
    Electric_Weak = 32,
    [Description("Electric_Strong")]
    Electric_Strong = 33,
    [Description("Acid_Strong")]
    Acid_Strong = 34,
    [Description("Fire_Strong")]
    Fire_Strong = 35,
    [Description("Cold_Strong")]
    Cold_Strong = 36,
    [Description("Petrifying")]
    Petrifying = 37,
    [Description("Bloody")]
    Bloody = 39,
    [Description("Destructive")]
    Destructive = 40,
    [Description("Infectious")]
    Infectious = 41,
    [Description("Mud")]
    Mud = 42,
    [Description("Brilliant")]
    Brilliant = 43,
    [Description("Shadow")]
    Shadow = 44,
    /// <summary>
    /// The VFX members 45 to 49 are values separate from Fire, Shadow, Electric, Cold and Acid, so
    /// a test for Fire (1) does not match FireVFX (45).
    /// </summary>
    [Description("FireVFX")]
    FireVFX = 45,
    [Description("ShadowVFX")]
    ShadowVFX = 46,
    [Description("ElectricVFX")]
    ElectricVFX = 47,
    [Description("ColdVFX")]
    ColdVFX = 48,
    [Description("AcidVFX")]
    AcidVFX = 49,
    [Description("Scourge")]
    Scourge = 50,
    [Description("Mist")]
    Mist = 51,
    [Description("MistVFX")]
    MistVFX = 52,
    [Description("HolyVFX")]
    HolyVFX = 53,
    /// <summary>
    /// No member holds 54 or 56 to 58, so StarsVFX at 55 and GalaxyVFX_Lite at 59 each follow a
    /// gap.
    /// </summary>
    [Description("StarsVFX")]
    StarsVFX = 55,
    [Description("GalaxyVFX_Lite")]
    GalaxyVFX_Lite = 59,
    [Description("GalaxyVFX_Heavy")]
    GalaxyVFX_Heavy = 60,
    [Description("Sharn_ForgewraithVFX")]
    Sharn_ForgewraithVFX = 61,
    [Description("Autumn")]
    Autumn = 62,
    [Description("Winter")]
    Winter = 63,
    [Description("Spring")]
    Spring = 64,
    [Description("Summer")]
    Summer = 65,
    [Description("ShadowBladeVFX")]
    ShadowBladeVFX = 66,
    [Description("Bloodflame")]
    Bloodflame = 67,
    [Description("Drow_DarkFlame")]
    Drow_DarkFlame = 68,
    [Description("Electric_Balor")]
    Electric_Balor = 69,
    [Description("Fire_Balor")]
    Fire_Balor = 70,
    [Description("WarforgedVFX")]
    WarforgedVFX = 71,
    [Description("SolarFlare")]
    SolarFlare = 72,
    [Description("Magic")]
    Magic = 73,
    [Description("Necromancer")]
    Necromancer = 74,
    [Description("Ghostly")]
    Ghostly = 75,
    [Description("Gothic")]
    Gothic = 76,
    [Description("Volcanic_Fire")]
    Volcanic_Fire = 77,
    [Description("Barbarian")]
    Barbarian = 78,
    [Description("RavenNinja")]
    RavenNinja = 79,
    [Description("Crystal")]
    Crystal = 80,
    [Description("Psionic")]
    Psionic = 81,
    [Description("UnderdarkShadow")]
    UnderdarkShadow = 82,
    [Description("LionCleric_White")]
    LionCleric_White = 83,
    [Description("LionCleric_Black")]
    LionCleric_Black = 84,
}

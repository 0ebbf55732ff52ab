/*
 * Names 209 champion kinds with explicit uint values: Invalid at 0, then every value from 1
 * through 208 with no gaps. Each member has a Description attribute whose text repeats the member
 * name exactly, so the description and ToString() give the same string; renaming one without the
 * other makes them differ. The numbers do not follow region or tier order, so code must go by
 * member names, not arithmetic on values. Each name except Invalid ends in a tier after its last
 * underscore: 1, 2, 3, Miniboss or MiniBoss.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// EnumSource comes from the CalroZo.Sdk.Properties namespace, which this file imports only for it;
/// its argument is a uint literal, the same type the enum is based on.
/// </summary>
[EnumSource(587203351u)]
public enum ChampionType : uint
{
    /// <summary>
    /// Zero is the default of the underlying uint, so default(ChampionType), an unassigned field of
    /// this type, and a cast of 0u all give Invalid.
    /// </summary>
    [Description("Invalid")]
    Invalid = 0,

    /// <summary>
    /// Values 1 through 69 hold tiers 1 to 3 for 23 regions, but the regions are interleaved rather
    /// than grouped: Fire_1 is 1, Fire_2 is 5 and Fire_3 is 10. Neither region nor tier can be
    /// computed from the number.
    /// </summary>
    [Description("Fire_1")]
    Fire_1 = 1,

    [Description("Elysium_1")]
    Elysium_1 = 2,

    /// <summary>
    /// Tier order and value order can disagree: Archeron_3 is 3, while Archeron_1 is 67 and
    /// Archeron_2 is 69. Sorting by value therefore puts this region's third tier first.
    /// </summary>
    [Description("Archeron_3")]
    Archeron_3 = 3,

    [Description("MountCelestia_1")]
    MountCelestia_1 = 4,

    [Description("Fire_2")]
    Fire_2 = 5,

    [Description("Elysium_2")]
    Elysium_2 = 6,

    [Description("Earth_1")]
    Earth_1 = 7,

    [Description("Arcadia_1")]
    Arcadia_1 = 8,

    [Description("MountCelestia_2")]
    MountCelestia_2 = 9,

    [Description("Fire_3")]
    Fire_3 = 10,

    [Description("Elysium_3")]
    Elysium_3 = 11,

    [Description("Earth_2")]
    Earth_2 = 12,

    [Description("Arcadia_2")]
    Arcadia_2 = 13,

    [Description("MountCelestia_3")]
    MountCelestia_3 = 14,

    [Description("Earth_3")]
    Earth_3 = 15,

    [Description("Arcadia_3")]
    Arcadia_3 = 16,

    /// <summary>
    /// Shadowfell, Air, NineHells and Hades first appear here, at 17 through 21. Their later tiers
    /// follow a few values apart, at 19, 22, 23, 24, 25, 27, 28 and 29.
    /// </summary>
    [Description("Shadowfell_1")]
    Shadowfell_1 = 17,

    [Description("Air_1")]
    Air_1 = 18,

    [Description("Shadowfell_2")]
    Shadowfell_2 = 19,

    [Description("NineHells_1")]
    NineHells_1 = 20,

    [Description("Hades_1")]
    Hades_1 = 21,

    [Description("Air_2")]
    Air_2 = 22,

    [Description("Shadowfell_3")]
    Shadowfell_3 = 23,

    [Description("NineHells_2")]
    NineHells_2 = 24,

    [Description("Hades_2")]
    Hades_2 = 25,

    [Description("Feywild_1")]
    Feywild_1 = 26,

    [Description("Air_3")]
    Air_3 = 27,

    [Description("NineHells_3")]
    NineHells_3 = 28,

    [Description("Hades_3")]
    Hades_3 = 29,

    [Description("Feywild_2")]
    Feywild_2 = 30,

    [Description("Feywild_3")]
    Feywild_3 = 31,

    [Description("Arborea_1")]
    Arborea_1 = 32,

    [Description("Arborea_2")]
    Arborea_2 = 33,

    [Description("Arborea_3")]
    Arborea_3 = 34,

    [Description("Ysgard_1")]
    Ysgard_1 = 35,

    [Description("Ysgard_2")]
    Ysgard_2 = 36,

    [Description("Ysgard_3")]
    Ysgard_3 = 37,

    [Description("Gehenna_1")]
    Gehenna_1 = 38,

    [Description("ElementalChaos_1")]
    ElementalChaos_1 = 39,

    [Description("Gehenna_2")]
    Gehenna_2 = 40,

    [Description("ElementalChaos_2")]
    ElementalChaos_2 = 41,

    [Description("Limbo_1")]
    Limbo_1 = 42,

    [Description("Gehenna_3")]
    Gehenna_3 = 43,

    [Description("ElementalChaos_3")]
    ElementalChaos_3 = 44,

    [Description("Pandemonium_1")]
    Pandemonium_1 = 45,

    [Description("Limbo_2")]
    Limbo_2 = 46,

    [Description("Carceri_1")]
    Carceri_1 = 47,

    [Description("Beastlands_1")]
    Beastlands_1 = 48,

    [Description("Abyss_1")]
    Abyss_1 = 49,

    [Description("Pandemonium_2")]
    Pandemonium_2 = 50,

    [Description("Limbo_3")]
    Limbo_3 = 51,

    [Description("Carceri_2")]
    Carceri_2 = 52,

    [Description("Bytopia_1")]
    Bytopia_1 = 53,

    [Description("Beastlands_2")]
    Beastlands_2 = 54,

    [Description("Abyss_2")]
    Abyss_2 = 55,

    [Description("Pandemonium_3")]
    Pandemonium_3 = 56,

    [Description("Carceri_3")]
    Carceri_3 = 57,

    [Description("Bytopia_2")]
    Bytopia_2 = 58,

    [Description("Beastlands_3")]
    Beastlands_3 = 59,

    [Description("Abyss_3")]
    Abyss_3 = 60,

    [Description("Mechanus_1")]
    Mechanus_1 = 61,

    [Description("Bytopia_3")]
    Bytopia_3 = 62,

    /// <summary>
    /// Water_1 (63), Water_2 (65) and Water_3 (68) are among the last regular tiers. With
    /// Archeron_1 and Archeron_2 they close the 1–69 block.
    /// </summary>
    [Description("Water_1")]
    Water_1 = 63,

    [Description("Mechanus_2")]
    Mechanus_2 = 64,

    [Description("Water_2")]
    Water_2 = 65,

    [Description("Mechanus_3")]
    Mechanus_3 = 66,

    [Description("Archeron_1")]
    Archeron_1 = 67,

    [Description("Water_3")]
    Water_3 = 68,

    [Description("Archeron_2")]
    Archeron_2 = 69,

    /// <summary>
    /// Values 70 through 92 give one Miniboss to each of the same 23 regions that hold tiers 1 to 3
    /// in 1–69. Their order does not match the order in which those regions first appear.
    /// </summary>
    [Description("NineHells_Miniboss")]
    NineHells_Miniboss = 70,

    [Description("Elysium_Miniboss")]
    Elysium_Miniboss = 71,

    [Description("Earth_Miniboss")]
    Earth_Miniboss = 72,

    [Description("Fire_Miniboss")]
    Fire_Miniboss = 73,

    [Description("Air_Miniboss")]
    Air_Miniboss = 74,

    [Description("Feywild_Miniboss")]
    Feywild_Miniboss = 75,

    [Description("Abyss_Miniboss")]
    Abyss_Miniboss = 76,

    [Description("Pandemonium_Miniboss")]
    Pandemonium_Miniboss = 77,

    [Description("MountCelestia_Miniboss")]
    MountCelestia_Miniboss = 78,

    [Description("Arcadia_Miniboss")]
    Arcadia_Miniboss = 79,

    [Description("Ysgard_Miniboss")]
    Ysgard_Miniboss = 80,

    [Description("Mechanus_Miniboss")]
    Mechanus_Miniboss = 81,

    [Description("Arborea_Miniboss")]
    Arborea_Miniboss = 82,

    [Description("Gehenna_Miniboss")]
    Gehenna_Miniboss = 83,

    [Description("Carceri_Miniboss")]
    Carceri_Miniboss = 84,

    [Description("Bytopia_Miniboss")]
    Bytopia_Miniboss = 85,

    [Description("Shadowfell_Miniboss")]
    Shadowfell_Miniboss = 86,

    [Description("ElementalChaos_Miniboss")]
    ElementalChaos_Miniboss = 87,

    [Description("Limbo_Miniboss")]
    Limbo_Miniboss = 88,

    [Description("Hades_Miniboss")]
    Hades_Miniboss = 89,

    [Description("Archeron_Miniboss")]
    Archeron_Miniboss = 90,

    [Description("Water_Miniboss")]
    Water_Miniboss = 91,

    [Description("Beastlands_Miniboss")]
    Beastlands_Miniboss = 92,

    /// <summary>
    /// Values 93 through 136 are 44 NineHells sub-entries: 11 named groups, each with tiers 1, 2, 3
    /// and a MiniBoss. They start with the same "NineHells_" prefix as NineHells_1 to NineHells_3
    /// and NineHells_Miniboss, so a prefix match on "NineHells_" returns all of them together.
    /// </summary>
    [Description("NineHells_Asmodeus_1")]
    NineHells_Asmodeus_1 = 93,

    [Description("NineHells_Asmodeus_2")]
    NineHells_Asmodeus_2 = 94,

    [Description("NineHells_Asmodeus_3")]
    NineHells_Asmodeus_3 = 95,

    /// <summary>
    /// These entries spell the suffix "MiniBoss" with a capital B, unlike the "Miniboss" used
    /// elsewhere. A case-sensitive comparison such as EndsWith("_Miniboss") does not match the 11
    /// NineHells_*_MiniBoss members.
    /// </summary>
    [Description("NineHells_Asmodeus_MiniBoss")]
    NineHells_Asmodeus_MiniBoss = 96,

    /// <summary>
    /// The groups are interleaved here as well: Dispater_1 is 97, Dispater_2 is 100, Dispater_3 is
    /// 104 and Dispater_MiniBoss is 133.
    /// </summary>
    [Description("NineHells_Dispater_1")]
    NineHells_Dispater_1 = 97,

    [Description("NineHells_Baalzebul_3")]
    NineHells_Baalzebul_3 = 98,

    [Description("NineHells_Levitus_1")]
    NineHells_Levitus_1 = 99,

    [Description("NineHells_Dispater_2")]
    NineHells_Dispater_2 = 100,

    [Description("NineHells_Zariel_MiniBoss")]
    NineHells_Zariel_MiniBoss = 101,

    [Description("NineHells_Levitus_2")]
    NineHells_Levitus_2 = 102,

    [Description("NineHells_Fierna_1")]
    NineHells_Fierna_1 = 103,

    [Description("NineHells_Dispater_3")]
    NineHells_Dispater_3 = 104,

    [Description("NineHells_Mephisto_MiniBoss")]
    NineHells_Mephisto_MiniBoss = 105,

    [Description("NineHells_Levitus_3")]
    NineHells_Levitus_3 = 106,

    [Description("NineHells_Fierna_2")]
    NineHells_Fierna_2 = 107,

    [Description("NineHells_Glasya_MiniBoss")]
    NineHells_Glasya_MiniBoss = 108,

    [Description("NineHells_Fierna_3")]
    NineHells_Fierna_3 = 109,

    [Description("NineHells_Belial_MiniBoss")]
    NineHells_Belial_MiniBoss = 110,

    [Description("NineHells_Fierna_MiniBoss")]
    NineHells_Fierna_MiniBoss = 111,

    [Description("NineHells_Mammon_MiniBoss")]
    NineHells_Mammon_MiniBoss = 112,

    [Description("NineHells_Mammon_1")]
    NineHells_Mammon_1 = 113,

    [Description("NineHells_Belial_1")]
    NineHells_Belial_1 = 114,

    [Description("NineHells_Mammon_2")]
    NineHells_Mammon_2 = 115,

    [Description("NineHells_Belial_2")]
    NineHells_Belial_2 = 116,

    [Description("NineHells_Mammon_3")]
    NineHells_Mammon_3 = 117,

    [Description("NineHells_Belial_3")]
    NineHells_Belial_3 = 118,

    [Description("NineHells_Baalzebul_MiniBoss")]
    NineHells_Baalzebul_MiniBoss = 119,

    [Description("NineHells_Levitus_MiniBoss")]
    NineHells_Levitus_MiniBoss = 120,

    [Description("NineHells_Zariel_1")]
    NineHells_Zariel_1 = 121,

    [Description("NineHells_Mephisto_1")]
    NineHells_Mephisto_1 = 122,

    [Description("NineHells_Zariel_2")]
    NineHells_Zariel_2 = 123,

    [Description("NineHells_Mephisto_2")]
    NineHells_Mephisto_2 = 124,

    [Description("NineHells_Glasya_1")]
    NineHells_Glasya_1 = 125,

    [Description("NineHells_Zariel_3")]
    NineHells_Zariel_3 = 126,

    [Description("NineHells_Mephisto_3")]
    NineHells_Mephisto_3 = 127,

    [Description("NineHells_Glasya_2")]
    NineHells_Glasya_2 = 128,

    [Description("NineHells_Geryon_MiniBoss")]
    NineHells_Geryon_MiniBoss = 129,

    [Description("NineHells_Glasya_3")]
    NineHells_Glasya_3 = 130,

    [Description("NineHells_Geryon_1")]
    NineHells_Geryon_1 = 131,

    [Description("NineHells_Geryon_2")]
    NineHells_Geryon_2 = 132,

    [Description("NineHells_Dispater_MiniBoss")]
    NineHells_Dispater_MiniBoss = 133,

    [Description("NineHells_Baalzebul_1")]
    NineHells_Baalzebul_1 = 134,

    [Description("NineHells_Geryon_3")]
    NineHells_Geryon_3 = 135,

    [Description("NineHells_Baalzebul_2")]
    NineHells_Baalzebul_2 = 136,

    /// <summary>
    /// Snowpeak holds 137 through 140 in plain tier order, followed by its Miniboss. It is one of
    /// the few groups whose values rise with its tiers.
    /// </summary>
    [Description("Snowpeak_1")]
    Snowpeak_1 = 137,

    [Description("Snowpeak_2")]
    Snowpeak_2 = 138,

    [Description("Snowpeak_3")]
    Snowpeak_3 = 139,

    [Description("Snowpeak_Miniboss")]
    Snowpeak_Miniboss = 140,

    /// <summary>
    /// Values 141 through 176 cover nine groups, each with tiers 1 to 3 and a Miniboss, in mixed
    /// order. Silent_Miniboss at 141 comes before Silent_1 at 147.
    /// </summary>
    [Description("Silent_Miniboss")]
    Silent_Miniboss = 141,

    [Description("Valaara_1")]
    Valaara_1 = 142,

    [Description("Valaara_2")]
    Valaara_2 = 143,

    [Description("Valaara_3")]
    Valaara_3 = 144,

    [Description("Stained_1")]
    Stained_1 = 145,

    [Description("Stained_2")]
    Stained_2 = 146,

    [Description("Silent_1")]
    Silent_1 = 147,

    [Description("Stained_3")]
    Stained_3 = 148,

    [Description("Silent_2")]
    Silent_2 = 149,

    [Description("Orlassk_1")]
    Orlassk_1 = 150,

    [Description("Silent_3")]
    Silent_3 = 151,

    [Description("Orlassk_2")]
    Orlassk_2 = 152,

    [Description("Belashyrra_1")]
    Belashyrra_1 = 153,

    /// <summary>
    /// Ysgithyrwyn_Miniboss (154) is numbered below Ysgithyrwyn_1, 2 and 3 (168, 169 and 171).
    /// Dyrrn_Miniboss (156) likewise comes before Dyrrn_1 (170).
    /// </summary>
    [Description("Ysgithyrwyn_Miniboss")]
    Ysgithyrwyn_Miniboss = 154,

    [Description("Orlassk_3")]
    Orlassk_3 = 155,

    [Description("Dyrrn_Miniboss")]
    Dyrrn_Miniboss = 156,

    [Description("Belashyrra_2")]
    Belashyrra_2 = 157,

    [Description("Kyrzin_1")]
    Kyrzin_1 = 158,

    [Description("Belashyrra_3")]
    Belashyrra_3 = 159,

    [Description("Avassh_1")]
    Avassh_1 = 160,

    [Description("Kyrzin_2")]
    Kyrzin_2 = 161,

    [Description("Avassh_Miniboss")]
    Avassh_Miniboss = 162,

    [Description("Avassh_2")]
    Avassh_2 = 163,

    [Description("Stained_Miniboss")]
    Stained_Miniboss = 164,

    [Description("Kyrzin_3")]
    Kyrzin_3 = 165,

    [Description("Avassh_3")]
    Avassh_3 = 166,

    [Description("Orlassk_Miniboss")]
    Orlassk_Miniboss = 167,

    [Description("Ysgithyrwyn_1")]
    Ysgithyrwyn_1 = 168,

    [Description("Ysgithyrwyn_2")]
    Ysgithyrwyn_2 = 169,

    [Description("Dyrrn_1")]
    Dyrrn_1 = 170,

    [Description("Ysgithyrwyn_3")]
    Ysgithyrwyn_3 = 171,

    [Description("Dyrrn_2")]
    Dyrrn_2 = 172,

    [Description("Dyrrn_3")]
    Dyrrn_3 = 173,

    [Description("Valaara_Miniboss")]
    Valaara_Miniboss = 174,

    [Description("Kyrzin_Miniboss")]
    Kyrzin_Miniboss = 175,

    [Description("Belashyrra_Miniboss")]
    Belashyrra_Miniboss = 176,

    /// <summary>
    /// The Fallfest group sits at 177 to 180 but in reverse: Fallfest_3 is 177, the Miniboss 178,
    /// Fallfest_1 179 and Fallfest_2 180.
    /// </summary>
    [Description("Fallfest_3")]
    Fallfest_3 = 177,

    [Description("Fallfest_Miniboss")]
    Fallfest_Miniboss = 178,

    [Description("Fallfest_1")]
    Fallfest_1 = 179,

    [Description("Fallfest_2")]
    Fallfest_2 = 180,

    /// <summary>
    /// CrystalCove holds 181 through 184 in tier order, then its Miniboss.
    /// </summary>
    [Description("CrystalCove_1")]
    CrystalCove_1 = 181,

    [Description("CrystalCove_2")]
    CrystalCove_2 = 182,

    [Description("CrystalCove_3")]
    CrystalCove_3 = 183,

    [Description("CrystalCove_Miniboss")]
    CrystalCove_Miniboss = 184,

    /// <summary>
    /// Values 185 through 204 have a two-part prefix, Dragon_&lt;element&gt;_&lt;tier&gt;, for five
    /// elements with four entries each. Splitting on the first underscore gives only "Dragon".
    /// Splitting on the last underscore gives the group, for example "Dragon_Cold", and the tier.
    /// </summary>
    [Description("Dragon_Poison_Miniboss")]
    Dragon_Poison_Miniboss = 185,

    [Description("Dragon_Fire_Miniboss")]
    Dragon_Fire_Miniboss = 186,

    [Description("Dragon_Cold_Miniboss")]
    Dragon_Cold_Miniboss = 187,

    [Description("Dragon_Cold_1")]
    Dragon_Cold_1 = 188,

    [Description("Dragon_Cold_2")]
    Dragon_Cold_2 = 189,

    [Description("Dragon_Cold_3")]
    Dragon_Cold_3 = 190,

    [Description("Dragon_Electric_1")]
    Dragon_Electric_1 = 191,

    [Description("Dragon_Fire_1")]
    Dragon_Fire_1 = 192,

    [Description("Dragon_Electric_2")]
    Dragon_Electric_2 = 193,

    [Description("Dragon_Fire_2")]
    Dragon_Fire_2 = 194,

    [Description("Dragon_Electric_3")]
    Dragon_Electric_3 = 195,

    [Description("Dragon_Fire_3")]
    Dragon_Fire_3 = 196,

    [Description("Dragon_Electric_Miniboss")]
    Dragon_Electric_Miniboss = 197,

    [Description("Dragon_Poison_1")]
    Dragon_Poison_1 = 198,

    [Description("Dragon_Acid_1")]
    Dragon_Acid_1 = 199,

    [Description("Dragon_Poison_2")]
    Dragon_Poison_2 = 200,

    [Description("Dragon_Acid_2")]
    Dragon_Acid_2 = 201,

    [Description("Dragon_Poison_3")]
    Dragon_Poison_3 = 202,

    /// <summary>
    /// Dragon_Acid_Miniboss (203) comes before Dragon_Acid_3 (204), so the Miniboss is not always
    /// the highest value in its group.
    /// </summary>
    [Description("Dragon_Acid_Miniboss")]
    Dragon_Acid_Miniboss = 203,

    [Description("Dragon_Acid_3")]
    Dragon_Acid_3 = 204,

    [Description("Mindflayer_Miniboss")]
    Mindflayer_Miniboss = 205,

    [Description("Mindflayer_1")]
    Mindflayer_1 = 206,

    [Description("Mindflayer_2")]
    Mindflayer_2 = 207,

    /// <summary>
    /// 208 is the highest defined value; a new member would take 209 and needs a comma after this
    /// line. Casting any uint above 208 gives an unnamed value: Enum.IsDefined returns false for
    /// it, and ToString() returns the digits.
    /// </summary>
    [Description("Mindflayer_3")]
    Mindflayer_3 = 208
}

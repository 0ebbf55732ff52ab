/*
 * Defines SentientFiligreeType, a uint-backed enumeration of 453 fixed codes. Each member carries
 * a DescriptionAttribute whose text is identical to the member name, so a lookup by Description
 * and a lookup by name currently give the same answer. Members are grouped by the text before
 * their first underscore, while Split_ members instead name two sources and a trailing stat.
 * Values climb by one in declaration order from Undef at 0 to 452, with 246 unused, and a single
 * extra member stands apart at 2046.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// EnumSource is applied once to the whole type with one integer constant, which is separate from
/// every member value below. The underlying type is uint, so no member can be negative. Because the
/// type has no Flags attribute and the values are consecutive rather than powers of two, OR-ing
/// members produces another member instead of a set: EyeOfTheBeholder_Intelligence (1) |
/// EyeOfTheBeholder_Charisma (2) gives 3, which reads back as EyeOfTheBeholder_Wisdom.
/// </summary>
[EnumSource(587203358)]
    public enum SentientFiligreeType : uint
    {
        /// <summary>
        /// Undef is 0, the default for any field, array slot or new instance of this enum, so an
        /// unset value reads as Undef rather than as a real member; every other member is non-zero.
        /// </summary>
        [Description("Undef")]
        Undef = 0,
        /// <summary>
        /// Every member has an explicit value, so moving a line changes nothing numerically. A new
        /// member left without "= n" takes the previous line's value plus one: inserted after
        /// EyeOfTheBeholder_MRR (6) it would get 7, the same value as
        /// SpinesOfTheManticore_Dexterity, which C# allows silently. EyeOfTheBeholder covers 1
        /// through 6, six members.
        /// </summary>
        [Description("EyeOfTheBeholder_Intelligence")]
        EyeOfTheBeholder_Intelligence = 1,
        [Description("EyeOfTheBeholder_Charisma")]
        EyeOfTheBeholder_Charisma = 2,
        [Description("EyeOfTheBeholder_Wisdom")]
        EyeOfTheBeholder_Wisdom = 3,
        [Description("EyeOfTheBeholder_Will")]
        EyeOfTheBeholder_Will = 4,
        [Description("EyeOfTheBeholder_Spellpower")]
        EyeOfTheBeholder_Spellpower = 5,
        [Description("EyeOfTheBeholder_MRR")]
        EyeOfTheBeholder_MRR = 6,
        /// <summary>
        /// SpinesOfTheManticore takes 7 through 11, five members, starting one past
        /// EyeOfTheBeholder_MRR at 6; each named group here begins at one past the previous group's
        /// last value.
        /// </summary>
        [Description("SpinesOfTheManticore_Dexterity")]
        SpinesOfTheManticore_Dexterity = 7,
        [Description("SpinesOfTheManticore_Strength")]
        SpinesOfTheManticore_Strength = 8,
        [Description("SpinesOfTheManticore_RangedPower")]
        SpinesOfTheManticore_RangedPower = 9,
        [Description("SpinesOfTheManticore_AttackAndDamage")]
        SpinesOfTheManticore_AttackAndDamage = 10,
        [Description("SpinesOfTheManticore_Reflex")]
        SpinesOfTheManticore_Reflex = 11,
        /// <summary>
        /// NystulsMysticalDefense runs 12 through 19, eight members. Its MRR and Will suffixes also
        /// appear under EyeOfTheBeholder (6 and 4), so a suffix alone never identifies a value; the
        /// prefix is part of the identity.
        /// </summary>
        [Description("NystulsMysticalDefense_MRR")]
        NystulsMysticalDefense_MRR = 12,
        [Description("NystulsMysticalDefense_Constitution")]
        NystulsMysticalDefense_Constitution = 13,
        [Description("NystulsMysticalDefense_Will")]
        NystulsMysticalDefense_Will = 14,
        [Description("NystulsMysticalDefense_FireAbsorb")]
        NystulsMysticalDefense_FireAbsorb = 15,
        [Description("NystulsMysticalDefense_SonicAbsorb")]
        NystulsMysticalDefense_SonicAbsorb = 16,
        [Description("NystulsMysticalDefense_ElectricAbsorb")]
        NystulsMysticalDefense_ElectricAbsorb = 17,
        [Description("NystulsMysticalDefense_ColdAbsorb")]
        NystulsMysticalDefense_ColdAbsorb = 18,
        [Description("NystulsMysticalDefense_AcidAbsorb")]
        NystulsMysticalDefense_AcidAbsorb = 19,
        /// <summary>
        /// TheLongShadow spans 20 through 27, eight members. Order inside a group is not shared
        /// between groups: this one lists Charisma first while SpinesOfTheManticore lists Dexterity
        /// first, so code cannot find a stat by its offset from a group's first value.
        /// </summary>
        [Description("TheLongShadow_Charisma")]
        TheLongShadow_Charisma = 20,
        [Description("TheLongShadow_Dexterity")]
        TheLongShadow_Dexterity = 21,
        [Description("TheLongShadow_Intelligence")]
        TheLongShadow_Intelligence = 22,
        [Description("TheLongShadow_MeleePower")]
        TheLongShadow_MeleePower = 23,
        [Description("TheLongShadow_AttackAndDamage")]
        TheLongShadow_AttackAndDamage = 24,
        [Description("TheLongShadow_Stealth")]
        TheLongShadow_Stealth = 25,
        [Description("TheLongShadow_RangedPower")]
        TheLongShadow_RangedPower = 26,
        [Description("TheLongShadow_Reflex")]
        TheLongShadow_Reflex = 27,
        /// <summary>
        /// SuckerPunch holds 28 through 31, four members. The prefixed runs after Undef vary from
        /// four to ten members, so no fixed stride separates one group's start from the next.
        /// </summary>
        [Description("SuckerPunch_Strength")]
        SuckerPunch_Strength = 28,
        [Description("SuckerPunch_Dexterity")]
        SuckerPunch_Dexterity = 29,
        [Description("SuckerPunch_AttackAndDamage")]
        SuckerPunch_AttackAndDamage = 30,
        [Description("SuckerPunch_MeleePower")]
        SuckerPunch_MeleePower = 31,
        /// <summary>
        /// TouchOfGrace is 32 through 35, four members. Its PositiveSpellpower puts Positive before
        /// Spellpower, whereas EmbracedByLight_Spellpower_Positive (41) puts it after, so a
        /// matching stat is not spelled one way across groups.
        /// </summary>
        [Description("TouchOfGrace_Wisdom")]
        TouchOfGrace_Wisdom = 32,
        [Description("TouchOfGrace_Charisma")]
        TouchOfGrace_Charisma = 33,
        [Description("TouchOfGrace_PositiveSpellpower")]
        TouchOfGrace_PositiveSpellpower = 34,
        [Description("TouchOfGrace_HealingAmplification")]
        TouchOfGrace_HealingAmplification = 35,
        /// <summary>
        /// EmbracedByLight runs 36 through 43, eight members. Its two Spellpower entries differ
        /// only in a third name segment, Light at 39 and Positive at 41, so splitting on
        /// underscores gives three parts for these and two for most members.
        /// </summary>
        [Description("EmbracedByLight_Wisdom")]
        EmbracedByLight_Wisdom = 36,
        [Description("EmbracedByLight_Charisma")]
        EmbracedByLight_Charisma = 37,
        [Description("EmbracedByLight_Constitution")]
        EmbracedByLight_Constitution = 38,
        [Description("EmbracedByLight_Spellpower_Light")]
        EmbracedByLight_Spellpower_Light = 39,
        [Description("EmbracedByLight_HealingAmplification")]
        EmbracedByLight_HealingAmplification = 40,
        [Description("EmbracedByLight_Spellpower_Positive")]
        EmbracedByLight_Spellpower_Positive = 41,
        [Description("EmbracedByLight_MRR")]
        EmbracedByLight_MRR = 42,
        [Description("EmbracedByLight_TurnUndead")]
        EmbracedByLight_TurnUndead = 43,
        /// <summary>
        /// TwilightsCloak covers 44 through 49, six members. Split_Treachery_TwilightsCloak_Dex at
        /// 184 names this group, yet it has its own value, and nothing in the enum maps 184 to 44.
        /// </summary>
        [Description("TwilightsCloak_Dexterity")]
        TwilightsCloak_Dexterity = 44,
        [Description("TwilightsCloak_Intelligence")]
        TwilightsCloak_Intelligence = 45,
        [Description("TwilightsCloak_Charisma")]
        TwilightsCloak_Charisma = 46,
        [Description("TwilightsCloak_Reflex")]
        TwilightsCloak_Reflex = 47,
        [Description("TwilightsCloak_Dodge")]
        TwilightsCloak_Dodge = 48,
        [Description("TwilightsCloak_Stealth")]
        TwilightsCloak_Stealth = 49,
        /// <summary>
        /// TheWreathOfFlame takes 50 through 55, six members. FireAbsorb at 51 also appears in
        /// NystulsMysticalDefense (15) and ToHellAndBack (93), and later in lowercase as
        /// draconic_fireabsorb (311) and crystalcove_fireabsorb (443), so a case-sensitive
        /// comparison treats those spellings as different text.
        /// </summary>
        [Description("TheWreathOfFlame_Spellpower_Fire")]
        TheWreathOfFlame_Spellpower_Fire = 50,
        [Description("TheWreathOfFlame_FireAbsorb")]
        TheWreathOfFlame_FireAbsorb = 51,
        [Description("TheWreathOfFlame_MeleePower")]
        TheWreathOfFlame_MeleePower = 52,
        [Description("TheWreathOfFlame_Constitution")]
        TheWreathOfFlame_Constitution = 53,
        [Description("TheWreathOfFlame_Fortitude")]
        TheWreathOfFlame_Fortitude = 54,
        [Description("TheWreathOfFlame_RangedPower")]
        TheWreathOfFlame_RangedPower = 55,
        /// <summary>
        /// TheInevitableGrave is 56 through 59, four members. The Split_ member at 190 writes it
        /// InevitableGrave, without the leading The, so the prefix and the text inside Split_ names
        /// do not match character for character.
        /// </summary>
        [Description("TheInevitableGrave_Spellpower_Negative")]
        TheInevitableGrave_Spellpower_Negative = 56,
        [Description("TheInevitableGrave_Intelligence")]
        TheInevitableGrave_Intelligence = 57,
        [Description("TheInevitableGrave_HealingAmplification")]
        TheInevitableGrave_HealingAmplification = 58,
        [Description("TheInevitableGrave_PRR")]
        TheInevitableGrave_PRR = 59,
        /// <summary>
        /// TheBeastsMantle spans 60 through 64, five members. Its Rage suffix recurs only as
        /// BraveryThroughout_Rage (296) and, in lowercase, fury_rage (381).
        /// </summary>
        [Description("TheBeastsMantle_Rage")]
        TheBeastsMantle_Rage = 60,
        [Description("TheBeastsMantle_MeleePower")]
        TheBeastsMantle_MeleePower = 61,
        [Description("TheBeastsMantle_RangedPower")]
        TheBeastsMantle_RangedPower = 62,
        [Description("TheBeastsMantle_Strength")]
        TheBeastsMantle_Strength = 63,
        [Description("TheBeastsMantle_Constitution")]
        TheBeastsMantle_Constitution = 64,
        /// <summary>
        /// TheEnlightenedStep runs 65 through 70, six members, ending with LightAbsorb, a suffix
        /// found elsewhere only as the lowercase fallfest_lightabsorb at 451.
        /// </summary>
        [Description("TheEnlightenedStep_Wisdom")]
        TheEnlightenedStep_Wisdom = 65,
        [Description("TheEnlightenedStep_Dexterity")]
        TheEnlightenedStep_Dexterity = 66,
        [Description("TheEnlightenedStep_Strength")]
        TheEnlightenedStep_Strength = 67,
        [Description("TheEnlightenedStep_Constitution")]
        TheEnlightenedStep_Constitution = 68,
        [Description("TheEnlightenedStep_Will")]
        TheEnlightenedStep_Will = 69,
        [Description("TheEnlightenedStep_LightAbsorb")]
        TheEnlightenedStep_LightAbsorb = 70,
        /// <summary>
        /// Prowess covers 71 through 77, seven members, and is the first group to hold both PRR and
        /// MRR (74 and 75), both kept as upper-case abbreviations as they stand.
        /// </summary>
        [Description("Prowess_Strength")]
        Prowess_Strength = 71,
        [Description("Prowess_Dexterity")]
        Prowess_Dexterity = 72,
        [Description("Prowess_MeleePower")]
        Prowess_MeleePower = 73,
        [Description("Prowess_PRR")]
        Prowess_PRR = 74,
        [Description("Prowess_MRR")]
        Prowess_MRR = 75,
        [Description("Prowess_AttackAndDamage")]
        Prowess_AttackAndDamage = 76,
        [Description("Prowess_CriticalConfirmation")]
        Prowess_CriticalConfirmation = 77,
        /// <summary>
        /// DeadlyRain takes 78 through 84, seven members. Like Prowess it has CriticalConfirmation,
        /// here 82 against 77 there: the suffix repeats while the value belongs to the group.
        /// </summary>
        [Description("DeadlyRain_Dexterity")]
        DeadlyRain_Dexterity = 78,
        [Description("DeadlyRain_Wisdom")]
        DeadlyRain_Wisdom = 79,
        [Description("DeadlyRain_RangedPower")]
        DeadlyRain_RangedPower = 80,
        [Description("DeadlyRain_AttackAndDamage")]
        DeadlyRain_AttackAndDamage = 81,
        [Description("DeadlyRain_CriticalConfirmation")]
        DeadlyRain_CriticalConfirmation = 82,
        [Description("DeadlyRain_PRR")]
        DeadlyRain_PRR = 83,
        [Description("DeadlyRain_Reflex")]
        DeadlyRain_Reflex = 84,
        /// <summary>
        /// MelonysMelody is 85 through 90, six members. BardSongs at 87 is written the same in
        /// SplendidCacophony (254) but as the singular, lowercase bardsong in fatesinger_bardsong
        /// (320).
        /// </summary>
        [Description("MelonysMelody_Charisma")]
        MelonysMelody_Charisma = 85,
        [Description("MelonysMelody_Intelligence")]
        MelonysMelody_Intelligence = 86,
        [Description("MelonysMelody_BardSongs")]
        MelonysMelody_BardSongs = 87,
        [Description("MelonysMelody_Spellpower")]
        MelonysMelody_Spellpower = 88,
        [Description("MelonysMelody_Will")]
        MelonysMelody_Will = 89,
        [Description("MelonysMelody_Perform")]
        MelonysMelody_Perform = 90,
        /// <summary>
        /// ToHellAndBack spans 91 through 95, five members. Split_ToHellAndBack_EmbracedByLight_Cha
        /// at 187 ends with Cha where this group writes Charisma.
        /// </summary>
        [Description("ToHellAndBack_Charisma")]
        ToHellAndBack_Charisma = 91,
        [Description("ToHellAndBack_Constitution")]
        ToHellAndBack_Constitution = 92,
        [Description("ToHellAndBack_FireAbsorb")]
        ToHellAndBack_FireAbsorb = 93,
        [Description("ToHellAndBack_Spellpower")]
        ToHellAndBack_Spellpower = 94,
        [Description("ToHellAndBack_MRR")]
        ToHellAndBack_MRR = 95,
        /// <summary>
        /// Celerity holds 96 through 99, four members. Dodge here (97) also appears in
        /// TwilightsCloak (48), Zephyr (164) and ThroughtheMists (222), each with its own value.
        /// </summary>
        [Description("Celerity_Dexterity")]
        Celerity_Dexterity = 96,
        [Description("Celerity_Dodge")]
        Celerity_Dodge = 97,
        [Description("Celerity_Reflex")]
        Celerity_Reflex = 98,
        [Description("Celerity_Intelligence")]
        Celerity_Intelligence = 99,
        /// <summary>
        /// GrandfathersShield takes 100 through 103, four members, and spells its last stat
        /// ArmorClass, while later groups write AC (RadiantShield_AC 273, DanceofSeasons_AC 293) or
        /// lowercase ac (divinecrusader_ac 334).
        /// </summary>
        [Description("GrandfathersShield_Constitution")]
        GrandfathersShield_Constitution = 100,
        [Description("GrandfathersShield_HealingAmplification")]
        GrandfathersShield_HealingAmplification = 101,
        [Description("GrandfathersShield_PRR")]
        GrandfathersShield_PRR = 102,
        [Description("GrandfathersShield_ArmorClass")]
        GrandfathersShield_ArmorClass = 103,
        /// <summary>
        /// OneAgainstMany covers 104 through 108, five members.
        /// Split_SuckerPunch_OneAgainstMany_Str at 189 names this group and SuckerPunch but has a
        /// value distinct from both Strength entries, 104 and 28.
        /// </summary>
        [Description("OneAgainstMany_Strength")]
        OneAgainstMany_Strength = 104,
        [Description("OneAgainstMany_Dexterity")]
        OneAgainstMany_Dexterity = 105,
        [Description("OneAgainstMany_MeleePower")]
        OneAgainstMany_MeleePower = 106,
        [Description("OneAgainstMany_AttackAndDamage")]
        OneAgainstMany_AttackAndDamage = 107,
        [Description("OneAgainstMany_CriticalConfirmation")]
        OneAgainstMany_CriticalConfirmation = 108,
        /// <summary>
        /// OttosIrrevocablePower runs 109 through 116, eight members, closing with SpellFailure;
        /// the suffix reappears in lowercase as draconic_spellfailure (310) and
        /// fatesinger_spellfailure (321).
        /// </summary>
        [Description("OttosIrrevocablePower_Intelligence")]
        OttosIrrevocablePower_Intelligence = 109,
        [Description("OttosIrrevocablePower_Charisma")]
        OttosIrrevocablePower_Charisma = 110,
        [Description("OttosIrrevocablePower_Spellpower")]
        OttosIrrevocablePower_Spellpower = 111,
        [Description("OttosIrrevocablePower_Will")]
        OttosIrrevocablePower_Will = 112,
        [Description("OttosIrrevocablePower_MRR")]
        OttosIrrevocablePower_MRR = 113,
        [Description("OttosIrrevocablePower_PRR")]
        OttosIrrevocablePower_PRR = 114,
        [Description("OttosIrrevocablePower_Constitution")]
        OttosIrrevocablePower_Constitution = 115,
        [Description("OttosIrrevocablePower_SpellFailure")]
        OttosIrrevocablePower_SpellFailure = 116,
        /// <summary>
        /// TheBloodFeast is 117 through 123, seven members. Split_BloodFeast_FrozenWanderer_PRR at
        /// 192 refers to it without the leading The, as the split at 190 does for
        /// TheInevitableGrave.
        /// </summary>
        [Description("TheBloodFeast_Strength")]
        TheBloodFeast_Strength = 117,
        [Description("TheBloodFeast_Dexterity")]
        TheBloodFeast_Dexterity = 118,
        [Description("TheBloodFeast_Constitution")]
        TheBloodFeast_Constitution = 119,
        [Description("TheBloodFeast_PRR")]
        TheBloodFeast_PRR = 120,
        [Description("TheBloodFeast_HealingAmplification")]
        TheBloodFeast_HealingAmplification = 121,
        [Description("TheBloodFeast_MRR")]
        TheBloodFeast_MRR = 122,
        [Description("TheBloodFeast_MeleePower")]
        TheBloodFeast_MeleePower = 123,
        /// <summary>
        /// TheCryOfBattle spans 124 through 127, four members, and no Split_ member names it.
        /// </summary>
        [Description("TheCryOfBattle_Constitution")]
        TheCryOfBattle_Constitution = 124,
        [Description("TheCryOfBattle_Will")]
        TheCryOfBattle_Will = 125,
        [Description("TheCryOfBattle_PRR")]
        TheCryOfBattle_PRR = 126,
        [Description("TheCryOfBattle_Fortitude")]
        TheCryOfBattle_Fortitude = 127,
        /// <summary>
        /// Electrocution covers 128 through 134, seven members.
        /// Split_NystulsMysticDefense_Electrocution_MRR at 191 spells its other group
        /// NystulsMysticDefense, while the group itself is NystulsMysticalDefense.
        /// </summary>
        [Description("Electrocution_Constitution")]
        Electrocution_Constitution = 128,
        [Description("Electrocution_Spellpower_Electric")]
        Electrocution_Spellpower_Electric = 129,
        [Description("Electrocution_ElectricAbsorb")]
        Electrocution_ElectricAbsorb = 130,
        [Description("Electrocution_Fortitude")]
        Electrocution_Fortitude = 131,
        [Description("Electrocution_MRR")]
        Electrocution_MRR = 132,
        [Description("Electrocution_AirKnockdownProtection")]
        Electrocution_AirKnockdownProtection = 133,
        [Description("Electrocution_PRR")]
        Electrocution_PRR = 134,
        /// <summary>
        /// Vigilance is 135 through 139, five members, with Alertness at 136;
        /// TrappersDelight_Alertness at 166 repeats that suffix with its own value.
        /// </summary>
        [Description("Vigilance_Wisdom")]
        Vigilance_Wisdom = 135,
        [Description("Vigilance_Alertness")]
        Vigilance_Alertness = 136,
        [Description("Vigilance_Reflex")]
        Vigilance_Reflex = 137,
        [Description("Vigilance_Will")]
        Vigilance_Will = 138,
        [Description("Vigilance_Fortitude")]
        Vigilance_Fortitude = 139,
        /// <summary>
        /// SnakeBite takes 140 through 144, five members, and is the first group with a DC suffix,
        /// PoisonDC at 144. Later DC entries are lowercase and underscore-split:
        /// exaltedangel_turn_dc (343), grandmaster_stun_dc (356), machrotech_runearm_dc (418).
        /// </summary>
        [Description("SnakeBite_PoisonProtection")]
        SnakeBite_PoisonProtection = 140,
        [Description("SnakeBite_Fortitude")]
        SnakeBite_Fortitude = 141,
        [Description("SnakeBite_Constitution")]
        SnakeBite_Constitution = 142,
        [Description("SnakeBite_AttackAndDamage")]
        SnakeBite_AttackAndDamage = 143,
        [Description("SnakeBite_PoisonDC")]
        SnakeBite_PoisonDC = 144,
        /// <summary>
        /// Treachery spans 145 through 150, six members. Its Dexterity at 146,
        /// TwilightsCloak_Dexterity at 44 and Split_Treachery_TwilightsCloak_Dex at 184 are three
        /// distinct numbers for three names.
        /// </summary>
        [Description("Treachery_Intelligence")]
        Treachery_Intelligence = 145,
        [Description("Treachery_Dexterity")]
        Treachery_Dexterity = 146,
        [Description("Treachery_MeleePower")]
        Treachery_MeleePower = 147,
        [Description("Treachery_CriticalConfirmation")]
        Treachery_CriticalConfirmation = 148,
        [Description("Treachery_Stealth")]
        Treachery_Stealth = 149,
        [Description("Treachery_ThreatReduction")]
        Treachery_ThreatReduction = 150,
        /// <summary>
        /// Purity runs 151 through 156, six members; DeathBlock at 156 is a suffix found in no
        /// other member.
        /// </summary>
        [Description("Purity_Constitution")]
        Purity_Constitution = 151,
        [Description("Purity_Wisdom")]
        Purity_Wisdom = 152,
        [Description("Purity_HealingAmplification")]
        Purity_HealingAmplification = 153,
        [Description("Purity_Fortitude")]
        Purity_Fortitude = 154,
        [Description("Purity_Spellpower_Positive")]
        Purity_Spellpower_Positive = 155,
        [Description("Purity_DeathBlock")]
        Purity_DeathBlock = 156,
        /// <summary>
        /// Zephyr covers 157 through 165, nine members, the largest named group before the first
        /// Split_ run. DoubleStrike and DoubleShot at 161 and 162 are written Doublestrike and
        /// Doubleshot by VoltaicExperiment and all lowercase by later groups.
        /// </summary>
        [Description("Zephyr_Dexterity")]
        Zephyr_Dexterity = 157,
        [Description("Zephyr_Reflex")]
        Zephyr_Reflex = 158,
        [Description("Zephyr_Charisma")]
        Zephyr_Charisma = 159,
        [Description("Zephyr_Intelligence")]
        Zephyr_Intelligence = 160,
        [Description("Zephyr_DoubleStrike")]
        Zephyr_DoubleStrike = 161,
        [Description("Zephyr_DoubleShot")]
        Zephyr_DoubleShot = 162,
        [Description("Zephyr_FeatherFall")]
        Zephyr_FeatherFall = 163,
        [Description("Zephyr_Dodge")]
        Zephyr_Dodge = 164,
        [Description("Zephyr_MRR")]
        Zephyr_MRR = 165,
        /// <summary>
        /// TrappersDelight holds 166 through 170, five members; TrapSaves at 170 appears only here.
        /// </summary>
        [Description("TrappersDelight_Alertness")]
        TrappersDelight_Alertness = 166,
        [Description("TrappersDelight_Intelligence")]
        TrappersDelight_Intelligence = 167,
        [Description("TrappersDelight_Reflex")]
        TrappersDelight_Reflex = 168,
        [Description("TrappersDelight_Dexterity")]
        TrappersDelight_Dexterity = 169,
        [Description("TrappersDelight_TrapSaves")]
        TrappersDelight_TrapSaves = 170,
        /// <summary>
        /// CityBeacon spans 171 through 176, six members. Trip and Sunder at 175 and 176 recur in
        /// lowercase later, for example divinecrusader_sunder (332) and crystalcove_trip (440).
        /// </summary>
        [Description("CityBeacon_Intelligence")]
        CityBeacon_Intelligence = 171,
        [Description("CityBeacon_Strength")]
        CityBeacon_Strength = 172,
        [Description("CityBeacon_MeleePower")]
        CityBeacon_MeleePower = 173,
        [Description("CityBeacon_Fortification")]
        CityBeacon_Fortification = 174,
        [Description("CityBeacon_Trip")]
        CityBeacon_Trip = 175,
        [Description("CityBeacon_Sunder")]
        CityBeacon_Sunder = 176,
        /// <summary>
        /// FrozenWanderer runs 177 through 183, seven members. Resistance_Cold at 183 holds a
        /// second underscore, so only the first underscore separates the prefix: splitting there
        /// yields FrozenWanderer and Resistance_Cold.
        /// </summary>
        [Description("FrozenWanderer_Intelligence")]
        FrozenWanderer_Intelligence = 177,
        [Description("FrozenWanderer_Charisma")]
        FrozenWanderer_Charisma = 178,
        [Description("FrozenWanderer_Wisdom")]
        FrozenWanderer_Wisdom = 179,
        [Description("FrozenWanderer_PRR")]
        FrozenWanderer_PRR = 180,
        [Description("FrozenWanderer_Spellpower_Cold")]
        FrozenWanderer_Spellpower_Cold = 181,
        [Description("FrozenWanderer_ASF")]
        FrozenWanderer_ASF = 182,
        [Description("FrozenWanderer_Resistance_Cold")]
        FrozenWanderer_Resistance_Cold = 183,
        /// <summary>
        /// The first Split_ block spans 184 through 193, ten members. Each name has four
        /// underscore-separated parts: Split, two group names and a stat. The middle two need not
        /// equal any prefix above, as with InevitableGrave at 190, and splitting at the first
        /// underscore yields Split rather than a group.
        /// </summary>
        [Description("Split_Treachery_TwilightsCloak_Dex")]
        Split_Treachery_TwilightsCloak_Dex = 184,
        [Description("Split_Purity_TouchOfGrace_HealingAmplification")]
        Split_Purity_TouchOfGrace_HealingAmplification = 185,
        [Description("Split_SnakeBite_GrandfathersShield_Con")]
        Split_SnakeBite_GrandfathersShield_Con = 186,
        [Description("Split_ToHellAndBack_EmbracedByLight_Cha")]
        Split_ToHellAndBack_EmbracedByLight_Cha = 187,
        [Description("Split_Celerity_Vigilance_Wis")]
        Split_Celerity_Vigilance_Wis = 188,
        [Description("Split_SuckerPunch_OneAgainstMany_Str")]
        Split_SuckerPunch_OneAgainstMany_Str = 189,
        [Description("Split_EyeOfTheBeholder_InevitableGrave_Int")]
        Split_EyeOfTheBeholder_InevitableGrave_Int = 190,
        [Description("Split_NystulsMysticDefense_Electrocution_MRR")]
        Split_NystulsMysticDefense_Electrocution_MRR = 191,
        [Description("Split_BloodFeast_FrozenWanderer_PRR")]
        Split_BloodFeast_FrozenWanderer_PRR = 192,
        /// <summary>
        /// Split_SpinesoftheManticore_WreathofFlame_MP at 193 differs from the groups
        /// SpinesOfTheManticore and TheWreathOfFlame in letter case and in the missing The, so a
        /// case-sensitive comparison fails on both halves.
        /// </summary>
        [Description("Split_SpinesoftheManticore_WreathofFlame_MP")]
        Split_SpinesoftheManticore_WreathofFlame_MP = 193,
        /// <summary>
        /// SanctifiedFervor begins the next named groups at 194, one past the last Split_ value,
        /// and spans seven members to 200. HealingAmp at 200 is a shorter spelling than the
        /// HealingAmplification used elsewhere.
        /// </summary>
        [Description("SanctifiedFervor_Strength")]
        SanctifiedFervor_Strength = 194,
        [Description("SanctifiedFervor_Charisma")]
        SanctifiedFervor_Charisma = 195,
        [Description("SanctifiedFervor_Wisdom")]
        SanctifiedFervor_Wisdom = 196,
        [Description("SanctifiedFervor_MeleePower")]
        SanctifiedFervor_MeleePower = 197,
        [Description("SanctifiedFervor_PRR")]
        SanctifiedFervor_PRR = 198,
        [Description("SanctifiedFervor_SmiteEvil")]
        SanctifiedFervor_SmiteEvil = 199,
        [Description("SanctifiedFervor_HealingAmp")]
        SanctifiedFervor_HealingAmp = 200,
        /// <summary>
        /// SoulWeaver covers 201 through 207, seven members.
        /// Split_Soulweaver_SplendidCacophony_Constitution at 302 writes it Soulweaver, with a
        /// lowercase w.
        /// </summary>
        [Description("SoulWeaver_SpellPower_Universal")]
        SoulWeaver_SpellPower_Universal = 201,
        [Description("SoulWeaver_SpellPower_Positive")]
        SoulWeaver_SpellPower_Positive = 202,
        [Description("SoulWeaver_SpellCrit_Positive")]
        SoulWeaver_SpellCrit_Positive = 203,
        [Description("SoulWeaver_SpellPoints")]
        SoulWeaver_SpellPoints = 204,
        [Description("SoulWeaver_Wisdom")]
        SoulWeaver_Wisdom = 205,
        [Description("SoulWeaver_Charisma")]
        SoulWeaver_Charisma = 206,
        [Description("SoulWeaver_Constitution")]
        SoulWeaver_Constitution = 207,
        /// <summary>
        /// CoalescedMagic runs 208 through 214, seven members. It writes SpellPower with a capital
        /// P and a trailing segment, as at 211, unlike the single-segment Spellpower of
        /// EyeOfTheBeholder_Spellpower at 5.
        /// </summary>
        [Description("CoalescedMagic_Intelligence")]
        CoalescedMagic_Intelligence = 208,
        [Description("CoalescedMagic_Charisma")]
        CoalescedMagic_Charisma = 209,
        [Description("CoalescedMagic_Wisdom")]
        CoalescedMagic_Wisdom = 210,
        [Description("CoalescedMagic_SpellPower_Universal")]
        CoalescedMagic_SpellPower_Universal = 211,
        [Description("CoalescedMagic_SpellCrit_Universal")]
        CoalescedMagic_SpellCrit_Universal = 212,
        [Description("CoalescedMagic_MRR")]
        CoalescedMagic_MRR = 213,
        [Description("CoalescedMagic_ASF")]
        CoalescedMagic_ASF = 214,
        /// <summary>
        /// ShatteredDevice spans 215 through 221, seven members, introducing ArmorPiercing at 220.
        /// </summary>
        [Description("ShatteredDevice_PRR")]
        ShatteredDevice_PRR = 215,
        [Description("ShatteredDevice_AttackAndDamage")]
        ShatteredDevice_AttackAndDamage = 216,
        [Description("ShatteredDevice_MRR")]
        ShatteredDevice_MRR = 217,
        [Description("ShatteredDevice_MeleePower")]
        ShatteredDevice_MeleePower = 218,
        [Description("ShatteredDevice_RangedPower")]
        ShatteredDevice_RangedPower = 219,
        [Description("ShatteredDevice_ArmorPiercing")]
        ShatteredDevice_ArmorPiercing = 220,
        [Description("ShatteredDevice_Strength")]
        ShatteredDevice_Strength = 221,
        /// <summary>
        /// ThroughtheMists holds 222 through 228, seven members. It repeats ArmorPiercing,
        /// MeleePower and AttackAndDamage from ShatteredDevice just above, each with its own value,
        /// and keeps a lowercase "the" in its prefix.
        /// </summary>
        [Description("ThroughtheMists_Dodge")]
        ThroughtheMists_Dodge = 222,
        [Description("ThroughtheMists_MeleePower")]
        ThroughtheMists_MeleePower = 223,
        [Description("ThroughtheMists_AttackAndDamage")]
        ThroughtheMists_AttackAndDamage = 224,
        [Description("ThroughtheMists_Dexterity")]
        ThroughtheMists_Dexterity = 225,
        [Description("ThroughtheMists_PRR")]
        ThroughtheMists_PRR = 226,
        [Description("ThroughtheMists_MRR")]
        ThroughtheMists_MRR = 227,
        [Description("ThroughtheMists_ArmorPiercing")]
        ThroughtheMists_ArmorPiercing = 228,
        /// <summary>
        /// ShardsofMechanus spans 229 through 234, six members. RepairAmplification at 229 and
        /// SpellPower_Repair at 233 are its two Repair entries, and sentinel_repairamp at 351 is a
        /// shortened lowercase form.
        /// </summary>
        [Description("ShardsofMechanus_RepairAmplification")]
        ShardsofMechanus_RepairAmplification = 229,
        [Description("ShardsofMechanus_Constitution")]
        ShardsofMechanus_Constitution = 230,
        [Description("ShardsofMechanus_Fortification")]
        ShardsofMechanus_Fortification = 231,
        [Description("ShardsofMechanus_Intelligence")]
        ShardsofMechanus_Intelligence = 232,
        [Description("ShardsofMechanus_SpellPower_Repair")]
        ShardsofMechanus_SpellPower_Repair = 233,
        [Description("ShardsofMechanus_MRR")]
        ShardsofMechanus_MRR = 234,
        /// <summary>
        /// Darkhallow runs 235 through 239, five members. Resistance_Light at 239 has the same
        /// three-segment shape as FrozenWanderer_Resistance_Cold at 183.
        /// </summary>
        [Description("Darkhallow_Intelligence")]
        Darkhallow_Intelligence = 235,
        [Description("Darkhallow_Constitution")]
        Darkhallow_Constitution = 236,
        [Description("Darkhallow_SpellPower_Negative")]
        Darkhallow_SpellPower_Negative = 237,
        [Description("Darkhallow_NegativeAmplification")]
        Darkhallow_NegativeAmplification = 238,
        [Description("Darkhallow_Resistance_Light")]
        Darkhallow_Resistance_Light = 239,
        /// <summary>
        /// CrackshotNegotiator covers 240 through 244, five members; Diplomacy at 240 appears in no
        /// other member.
        /// </summary>
        [Description("CrackshotNegotiator_Diplomacy")]
        CrackshotNegotiator_Diplomacy = 240,
        [Description("CrackshotNegotiator_AttackAndDamage")]
        CrackshotNegotiator_AttackAndDamage = 241,
        [Description("CrackshotNegotiator_RangedPower")]
        CrackshotNegotiator_RangedPower = 242,
        [Description("CrackshotNegotiator_Reflex")]
        CrackshotNegotiator_Reflex = 243,
        [Description("CrackshotNegotiator_Charisma")]
        CrackshotNegotiator_Charisma = 244,
        /// <summary>
        /// Reverberation_SpellPower_Sonic is 245 and the next member, Reverberation_PRR, is 247, so
        /// no member has the value 246. Casting 246 to this type still compiles and runs, but
        /// Enum.IsDefined returns false for it, ToString gives "246", and it carries no
        /// Description.
        /// </summary>
        [Description("Reverberation_SpellPower_Sonic")]
        Reverberation_SpellPower_Sonic = 245,
        /// <summary>
        /// Reverberation holds 245 and 247 through 250 here, plus
        /// Reverberation_SpellPower_Universal declared last at 2046, so a test for values in
        /// 245..250 misses that member.
        /// </summary>
        [Description("Reverberation_PRR")]
        Reverberation_PRR = 247,
        [Description("Reverberation_Resistance_Sonic")]
        Reverberation_Resistance_Sonic = 248,
        [Description("Reverberation_Reflex")]
        Reverberation_Reflex = 249,
        [Description("Reverberation_Charisma")]
        Reverberation_Charisma = 250,
        /// <summary>
        /// SplendidCacophony resumes the one-step sequence at 251 and spans six members to 256.
        /// From 256 onward a value no longer fits in a byte, which matters only where a caller
        /// narrows the uint.
        /// </summary>
        [Description("SplendidCacophony_Charisma")]
        SplendidCacophony_Charisma = 251,
        [Description("SplendidCacophony_Constitution")]
        SplendidCacophony_Constitution = 252,
        [Description("SplendidCacophony_SpellPower_Positive")]
        SplendidCacophony_SpellPower_Positive = 253,
        [Description("SplendidCacophony_BardSongs")]
        SplendidCacophony_BardSongs = 254,
        [Description("SplendidCacophony_PRR")]
        SplendidCacophony_PRR = 255,
        [Description("SplendidCacophony_MRR")]
        SplendidCacophony_MRR = 256,
        /// <summary>
        /// FinalBurial spans 257 through 262, six members. Its three Turn entries put Turn as a
        /// middle segment (Turn_Charge, Turn_Dice, Turn_MaxDice), the shape
        /// exaltedangel_turn_charge at 339 repeats in lowercase.
        /// </summary>
        [Description("FinalBurial_Wisdom")]
        FinalBurial_Wisdom = 257,
        [Description("FinalBurial_Charisma")]
        FinalBurial_Charisma = 258,
        [Description("FinalBurial_Constitution")]
        FinalBurial_Constitution = 259,
        [Description("FinalBurial_Turn_Charge")]
        FinalBurial_Turn_Charge = 260,
        [Description("FinalBurial_Turn_Dice")]
        FinalBurial_Turn_Dice = 261,
        [Description("FinalBurial_Turn_MaxDice")]
        FinalBurial_Turn_MaxDice = 262,
        /// <summary>
        /// NextFall covers 263 through 268, six members, and is named with DanceofSeasons in
        /// Split_DanceofSeasons_NextFall_Dex at 303.
        /// </summary>
        [Description("NextFall_AttackAndDamage")]
        NextFall_AttackAndDamage = 263,
        [Description("NextFall_Dexterity")]
        NextFall_Dexterity = 264,
        [Description("NextFall_Wisdom")]
        NextFall_Wisdom = 265,
        [Description("NextFall_MeleePower")]
        NextFall_MeleePower = 266,
        [Description("NextFall_Reflex")]
        NextFall_Reflex = 267,
        [Description("NextFall_Trip")]
        NextFall_Trip = 268,
        /// <summary>
        /// RadiantShield runs 269 through 274, six members. Threat at 274 recurs as
        /// BraveryThroughout_Threat (299) and sentinel_threat (348), while Treachery uses the
        /// different suffix ThreatReduction (150).
        /// </summary>
        [Description("RadiantShield_Constitution")]
        RadiantShield_Constitution = 269,
        [Description("RadiantShield_PRR")]
        RadiantShield_PRR = 270,
        [Description("RadiantShield_MRR")]
        RadiantShield_MRR = 271,
        [Description("RadiantShield_HealingAmplification")]
        RadiantShield_HealingAmplification = 272,
        [Description("RadiantShield_AC")]
        RadiantShield_AC = 273,
        [Description("RadiantShield_Threat")]
        RadiantShield_Threat = 274,
        /// <summary>
        /// VoltaicExperiment spans 275 through 279, five members, and writes Doublestrike and
        /// Doubleshot with a lowercase s, unlike Zephyr's DoubleStrike and DoubleShot at 161 and
        /// 162.
        /// </summary>
        [Description("VoltaicExperiment_Intelligence")]
        VoltaicExperiment_Intelligence = 275,
        [Description("VoltaicExperiment_Doublestrike")]
        VoltaicExperiment_Doublestrike = 276,
        [Description("VoltaicExperiment_Doubleshot")]
        VoltaicExperiment_Doubleshot = 277,
        [Description("VoltaicExperiment_Spellpower_Electric")]
        VoltaicExperiment_Spellpower_Electric = 278,
        [Description("VoltaicExperiment_Spellpower_Acid")]
        VoltaicExperiment_Spellpower_Acid = 279,
        /// <summary>
        /// ArcaneEnlightenment covers 280 through 286, seven members, and shortens its first three
        /// stats to Int, Wis and Cha, where most earlier named groups write full words.
        /// </summary>
        [Description("ArcaneEnlightenment_Int")]
        ArcaneEnlightenment_Int = 280,
        [Description("ArcaneEnlightenment_Wis")]
        ArcaneEnlightenment_Wis = 281,
        [Description("ArcaneEnlightenment_Cha")]
        ArcaneEnlightenment_Cha = 282,
        [Description("ArcaneEnlightenment_SpellPoints")]
        ArcaneEnlightenment_SpellPoints = 283,
        [Description("ArcaneEnlightenment_PRR")]
        ArcaneEnlightenment_PRR = 284,
        [Description("ArcaneEnlightenment_ForceSpellPower")]
        ArcaneEnlightenment_ForceSpellPower = 285,
        [Description("ArcaneEnlightenment_ForceAbsorption")]
        ArcaneEnlightenment_ForceAbsorption = 286,
        /// <summary>
        /// DanceofSeasons runs 287 through 293, seven members, mixing short forms (Dex, Str) with
        /// full words (Tumble, Trip) in one group.
        /// </summary>
        [Description("DanceofSeasons_AttackAndDamage")]
        DanceofSeasons_AttackAndDamage = 287,
        [Description("DanceofSeasons_Dex")]
        DanceofSeasons_Dex = 288,
        [Description("DanceofSeasons_Str")]
        DanceofSeasons_Str = 289,
        [Description("DanceofSeasons_PRR")]
        DanceofSeasons_PRR = 290,
        [Description("DanceofSeasons_Tumble")]
        DanceofSeasons_Tumble = 291,
        [Description("DanceofSeasons_Trip")]
        DanceofSeasons_Trip = 292,
        [Description("DanceofSeasons_AC")]
        DanceofSeasons_AC = 293,
        /// <summary>
        /// BraveryThroughout spans 294 through 300, seven members. The second Split_ block starts
        /// right after it, at 301.
        /// </summary>
        [Description("BraveryThroughout_Con")]
        BraveryThroughout_Con = 294,
        [Description("BraveryThroughout_PRR")]
        BraveryThroughout_PRR = 295,
        [Description("BraveryThroughout_Rage")]
        BraveryThroughout_Rage = 296,
        [Description("BraveryThroughout_Intimidate")]
        BraveryThroughout_Intimidate = 297,
        [Description("BraveryThroughout_AC")]
        BraveryThroughout_AC = 298,
        [Description("BraveryThroughout_Threat")]
        BraveryThroughout_Threat = 299,
        [Description("BraveryThroughout_ActionBoost")]
        BraveryThroughout_ActionBoost = 300,
        /// <summary>
        /// The second Split_ block spans 301 through 305, five members, each with four
        /// underscore-separated parts. As in the first block, every member has its own value rather
        /// than one taken from either group it names.
        /// </summary>
        [Description("Split_SanctifiedFervor_Reverberation_Charisma")]
        Split_SanctifiedFervor_Reverberation_Charisma = 301,
        [Description("Split_Soulweaver_SplendidCacophony_Constitution")]
        Split_Soulweaver_SplendidCacophony_Constitution = 302,
        [Description("Split_DanceofSeasons_NextFall_Dex")]
        Split_DanceofSeasons_NextFall_Dex = 303,
        [Description("Split_BraveryThroughout_ShatteredDevice_PRR")]
        Split_BraveryThroughout_ShatteredDevice_PRR = 304,
        [Description("Split_ArcaneEnlightenment_VoltaicExperiment_Int")]
        Split_ArcaneEnlightenment_VoltaicExperiment_Int = 305,
        /// <summary>
        /// Names from 306 through 429 are entirely lowercase. Enum.Parse is case-sensitive unless
        /// told otherwise, so it needs the exact lowercase text for these and mixed case for most
        /// other members. draconic spans 306 through 314, nine members.
        /// </summary>
        [Description("draconic_cha")]
        draconic_cha = 306,
        [Description("draconic_int")]
        draconic_int = 307,
        [Description("draconic_wis")]
        draconic_wis = 308,
        [Description("draconic_univ")]
        draconic_univ = 309,
        [Description("draconic_spellfailure")]
        draconic_spellfailure = 310,
        [Description("draconic_fireabsorb")]
        draconic_fireabsorb = 311,
        [Description("draconic_coldabsorb")]
        draconic_coldabsorb = 312,
        [Description("draconic_electricabsorb")]
        draconic_electricabsorb = 313,
        [Description("draconic_acidabsorb")]
        draconic_acidabsorb = 314,
        /// <summary>
        /// fatesinger covers 315 through 321, seven members. Suffixes such as sonic_sp and hit_dam
        /// contain an underscore themselves, so only the first underscore separates the prefix.
        /// </summary>
        [Description("fatesinger_cha")]
        fatesinger_cha = 315,
        [Description("fatesinger_dex")]
        fatesinger_dex = 316,
        [Description("fatesinger_sonic_sp")]
        fatesinger_sonic_sp = 317,
        [Description("fatesinger_reflex")]
        fatesinger_reflex = 318,
        [Description("fatesinger_hit_dam")]
        fatesinger_hit_dam = 319,
        [Description("fatesinger_bardsong")]
        fatesinger_bardsong = 320,
        [Description("fatesinger_spellfailure")]
        fatesinger_spellfailure = 321,
        /// <summary>
        /// magister runs 322 through 328, seven members. magister_univ_spellpower at 326 puts its
        /// qualifier before spellpower, while magister_spellpower_force at 328 puts it after.
        /// </summary>
        [Description("magister_int")]
        magister_int = 322,
        [Description("magister_wis")]
        magister_wis = 323,
        [Description("magister_cha")]
        magister_cha = 324,
        [Description("magister_mrr")]
        magister_mrr = 325,
        [Description("magister_univ_spellpower")]
        magister_univ_spellpower = 326,
        [Description("magister_spellresist")]
        magister_spellresist = 327,
        [Description("magister_spellpower_force")]
        magister_spellpower_force = 328,
        /// <summary>
        /// divinecrusader spans 329 through 336, eight members. smiteevil at 336 matches
        /// SanctifiedFervor_SmiteEvil at 199 except in letter case.
        /// </summary>
        [Description("divinecrusader_str")]
        divinecrusader_str = 329,
        [Description("divinecrusader_con")]
        divinecrusader_con = 330,
        [Description("divinecrusader_cha")]
        divinecrusader_cha = 331,
        [Description("divinecrusader_sunder")]
        divinecrusader_sunder = 332,
        [Description("divinecrusader_crit_dam")]
        divinecrusader_crit_dam = 333,
        [Description("divinecrusader_ac")]
        divinecrusader_ac = 334,
        [Description("divinecrusader_prr")]
        divinecrusader_prr = 335,
        [Description("divinecrusader_smiteevil")]
        divinecrusader_smiteevil = 336,
        /// <summary>
        /// exaltedangel covers 337 through 343, seven members. Its two turn entries, turn_charge at
        /// 339 and turn_dc at 343, are not adjacent.
        /// </summary>
        [Description("exaltedangel_cha")]
        exaltedangel_cha = 337,
        [Description("exaltedangel_wis")]
        exaltedangel_wis = 338,
        [Description("exaltedangel_turn_charge")]
        exaltedangel_turn_charge = 339,
        [Description("exaltedangel_mrr")]
        exaltedangel_mrr = 340,
        [Description("exaltedangel_healamp")]
        exaltedangel_healamp = 341,
        [Description("exaltedangel_spellpower_univ")]
        exaltedangel_spellpower_univ = 342,
        [Description("exaltedangel_turn_dc")]
        exaltedangel_turn_dc = 343,
        /// <summary>
        /// sentinel runs 344 through 351, eight members, ending with the three amp suffixes
        /// healamp, negamp and repairamp at 349 through 351.
        /// </summary>
        [Description("sentinel_dex")]
        sentinel_dex = 344,
        [Description("sentinel_con")]
        sentinel_con = 345,
        [Description("sentinel_mrr")]
        sentinel_mrr = 346,
        [Description("sentinel_prr")]
        sentinel_prr = 347,
        [Description("sentinel_threat")]
        sentinel_threat = 348,
        [Description("sentinel_healamp")]
        sentinel_healamp = 349,
        [Description("sentinel_negamp")]
        sentinel_negamp = 350,
        [Description("sentinel_repairamp")]
        sentinel_repairamp = 351,
        /// <summary>
        /// grandmaster spans 352 through 358, seven members, with stun_dc at 356 and the
        /// doublestrike and doubleshot pair at 357 and 358.
        /// </summary>
        [Description("grandmaster_wis")]
        grandmaster_wis = 352,
        [Description("grandmaster_dex")]
        grandmaster_dex = 353,
        [Description("grandmaster_reflex")]
        grandmaster_reflex = 354,
        [Description("grandmaster_prr")]
        grandmaster_prr = 355,
        [Description("grandmaster_stun_dc")]
        grandmaster_stun_dc = 356,
        [Description("grandmaster_doublestrike")]
        grandmaster_doublestrike = 357,
        [Description("grandmaster_doubleshot")]
        grandmaster_doubleshot = 358,
        /// <summary>
        /// dreadnaught covers 359 through 366, eight members. Its lowercase mp and rp at 365 and
        /// 366 appear in no other member in that case.
        /// </summary>
        [Description("dreadnaught_dex")]
        dreadnaught_dex = 359,
        [Description("dreadnaught_str")]
        dreadnaught_str = 360,
        [Description("dreadnaught_prr")]
        dreadnaught_prr = 361,
        [Description("dreadnaught_fort_save")]
        dreadnaught_fort_save = 362,
        [Description("dreadnaught_tactics")]
        dreadnaught_tactics = 363,
        [Description("dreadnaught_ac")]
        dreadnaught_ac = 364,
        [Description("dreadnaught_mp")]
        dreadnaught_mp = 365,
        [Description("dreadnaught_rp")]
        dreadnaught_rp = 366,
        /// <summary>
        /// shadowdancer runs 367 through 374, eight members, and shares dodge_maxdodge with
        /// snowpeaks_dodge_maxdodge at 426.
        /// </summary>
        [Description("shadowdancer_dex")]
        shadowdancer_dex = 367,
        [Description("shadowdancer_int")]
        shadowdancer_int = 368,
        [Description("shadowdancer_prr")]
        shadowdancer_prr = 369,
        [Description("shadowdancer_dodge_maxdodge")]
        shadowdancer_dodge_maxdodge = 370,
        [Description("shadowdancer_reflex")]
        shadowdancer_reflex = 371,
        [Description("shadowdancer_sneak_attack")]
        shadowdancer_sneak_attack = 372,
        [Description("shadowdancer_doublestrike")]
        shadowdancer_doublestrike = 373,
        [Description("shadowdancer_doubleshot")]
        shadowdancer_doubleshot = 374,
        /// <summary>
        /// fury spans 375 through 381, seven members, and writes hit_dam like fatesinger_hit_dam at
        /// 319 and shiradi_hit_dam at 394.
        /// </summary>
        [Description("fury_hit_dam")]
        fury_hit_dam = 375,
        [Description("fury_con")]
        fury_con = 376,
        [Description("fury_str")]
        fury_str = 377,
        [Description("fury_prr")]
        fury_prr = 378,
        [Description("fury_fort")]
        fury_fort = 379,
        [Description("fury_trip")]
        fury_trip = 380,
        [Description("fury_rage")]
        fury_rage = 381,
        /// <summary>
        /// primal covers 382 through 389, eight members. Four of them, 386 through 389, are
        /// spellpower entries for fire, cold, electric and acid.
        /// </summary>
        [Description("primal_wis")]
        primal_wis = 382,
        [Description("primal_con")]
        primal_con = 383,
        [Description("primal_prr")]
        primal_prr = 384,
        [Description("primal_will")]
        primal_will = 385,
        [Description("primal_spellpower_fire")]
        primal_spellpower_fire = 386,
        [Description("primal_spellpower_cold")]
        primal_spellpower_cold = 387,
        [Description("primal_spellpower_electric")]
        primal_spellpower_electric = 388,
        [Description("primal_spellpower_acid")]
        primal_spellpower_acid = 389,
        /// <summary>
        /// shiradi runs 390 through 397, eight members, with sneak_attack at 396 and crit_damage at
        /// 397; divinecrusader writes crit_dam at 333.
        /// </summary>
        [Description("shiradi_dex")]
        shiradi_dex = 390,
        [Description("shiradi_wis")]
        shiradi_wis = 391,
        [Description("shiradi_prr")]
        shiradi_prr = 392,
        [Description("shiradi_spellpower_univ")]
        shiradi_spellpower_univ = 393,
        [Description("shiradi_hit_dam")]
        shiradi_hit_dam = 394,
        [Description("shiradi_ranged_power")]
        shiradi_ranged_power = 395,
        [Description("shiradi_sneak_attack")]
        shiradi_sneak_attack = 396,
        [Description("shiradi_crit_damage")]
        shiradi_crit_damage = 397,
        /// <summary>
        /// cursekeeper spans 398 through 405, eight members. neg_amp at 402 is split by an
        /// underscore, while sentinel_negamp at 350 is not.
        /// </summary>
        [Description("cursekeeper_cha")]
        cursekeeper_cha = 398,
        [Description("cursekeeper_con")]
        cursekeeper_con = 399,
        [Description("cursekeeper_prr")]
        cursekeeper_prr = 400,
        [Description("cursekeeper_mrr")]
        cursekeeper_mrr = 401,
        [Description("cursekeeper_neg_amp")]
        cursekeeper_neg_amp = 402,
        [Description("cursekeeper_will")]
        cursekeeper_will = 403,
        [Description("cursekeeper_spellpower_light")]
        cursekeeper_spellpower_light = 404,
        [Description("cursekeeper_spellpower_negative")]
        cursekeeper_spellpower_negative = 405,
        /// <summary>
        /// medusa covers 406 through 413, eight members, and writes melee_power and ranged_power
        /// where dreadnaught writes mp and rp.
        /// </summary>
        [Description("medusa_dex")]
        medusa_dex = 406,
        [Description("medusa_wis")]
        medusa_wis = 407,
        [Description("medusa_int")]
        medusa_int = 408,
        [Description("medusa_spellpower_poison")]
        medusa_spellpower_poison = 409,
        [Description("medusa_doublestrike")]
        medusa_doublestrike = 410,
        [Description("medusa_doubleshot")]
        medusa_doubleshot = 411,
        [Description("medusa_melee_power")]
        medusa_melee_power = 412,
        [Description("medusa_ranged_power")]
        medusa_ranged_power = 413,
        /// <summary>
        /// machrotech runs 414 through 421, eight members. It puts the element first in
        /// electric_spellpower and sonic_spellpower, the reverse of primal_spellpower_fire and its
        /// neighbours.
        /// </summary>
        [Description("machrotech_int")]
        machrotech_int = 414,
        [Description("machrotech_con")]
        machrotech_con = 415,
        [Description("machrotech_prr")]
        machrotech_prr = 416,
        [Description("machrotech_mrr")]
        machrotech_mrr = 417,
        [Description("machrotech_runearm_dc")]
        machrotech_runearm_dc = 418,
        [Description("machrotech_ac")]
        machrotech_ac = 419,
        [Description("machrotech_electric_spellpower")]
        machrotech_electric_spellpower = 420,
        [Description("machrotech_sonic_spellpower")]
        machrotech_sonic_spellpower = 421,
        /// <summary>
        /// snowpeaks spans 422 through 429, eight members, and is the last of the all-lowercase run
        /// that began at 306.
        /// </summary>
        [Description("snowpeaks_cha")]
        snowpeaks_cha = 422,
        [Description("snowpeaks_dex")]
        snowpeaks_dex = 423,
        [Description("snowpeaks_movementspeed")]
        snowpeaks_movementspeed = 424,
        [Description("snowpeaks_imbuedice")]
        snowpeaks_imbuedice = 425,
        [Description("snowpeaks_dodge_maxdodge")]
        snowpeaks_dodge_maxdodge = 426,
        [Description("snowpeaks_spellpower_cold")]
        snowpeaks_spellpower_cold = 427,
        [Description("snowpeaks_coldabsorb")]
        snowpeaks_coldabsorb = 428,
        [Description("snowpeaks_hamstring")]
        snowpeaks_hamstring = 429,
        /// <summary>
        /// The third Split_ block spans 430 through 436, seven members, back in mixed case. Most of
        /// its middle names, such as Divinity, UltimateFury and Shadowstrike, match no group prefix
        /// in this enum, so these members cannot be tied to a group through their names.
        /// </summary>
        [Description("Split_FinalBurial_CoalescedMagic_Wis")]
        Split_FinalBurial_CoalescedMagic_Wis = 430,
        [Description("Split_Divinity_UltimateFury_Str")]
        Split_Divinity_UltimateFury_Str = 431,
        [Description("Split_Shadowstrike_BendFate_Dex")]
        Split_Shadowstrike_BendFate_Dex = 432,
        [Description("Split_Technomage_Dreadbringer_Con")]
        Split_Technomage_Dreadbringer_Con = 433,
        [Description("Split_LunarMagic_Serpent_Int")]
        Split_LunarMagic_Serpent_Int = 434,
        [Description("Split_AbidingPath_ElementalAvatar_Wis")]
        Split_AbidingPath_ElementalAvatar_Wis = 435,
        [Description("Split_KeeperOfTheCurse_AngelicWings_Cha")]
        Split_KeeperOfTheCurse_AngelicWings_Cha = 436,
        /// <summary>
        /// crystalcove covers 437 through 444, eight members, in lowercase again. fireabsorb and
        /// firespellpower at 443 and 444 join fire to the stat with no separator.
        /// </summary>
        [Description("crystalcove_str")]
        crystalcove_str = 437,
        [Description("crystalcove_con")]
        crystalcove_con = 438,
        [Description("crystalcove_sunder")]
        crystalcove_sunder = 439,
        [Description("crystalcove_trip")]
        crystalcove_trip = 440,
        [Description("crystalcove_stun")]
        crystalcove_stun = 441,
        [Description("crystalcove_fort")]
        crystalcove_fort = 442,
        [Description("crystalcove_fireabsorb")]
        crystalcove_fireabsorb = 443,
        [Description("crystalcove_firespellpower")]
        crystalcove_firespellpower = 444,
        /// <summary>
        /// fallfest runs 445 through 452, eight members, ending at 452, the top of the unbroken
        /// sequence. Nothing is declared from 453 to 2045, so any value there behaves like 246:
        /// IsDefined is false and there is no Description.
        /// </summary>
        [Description("fallfest_wis")]
        fallfest_wis = 445,
        [Description("fallfest_int")]
        fallfest_int = 446,
        [Description("fallfest_mrr")]
        fallfest_mrr = 447,
        [Description("fallfest_mrrcap")]
        fallfest_mrrcap = 448,
        [Description("fallfest_will")]
        fallfest_will = 449,
        [Description("fallfest_negativeabsorb")]
        fallfest_negativeabsorb = 450,
        [Description("fallfest_lightabsorb")]
        fallfest_lightabsorb = 451,
        [Description("fallfest_forceabsorb")]
        fallfest_forceabsorb = 452,
        /// <summary>
        /// Reverberation_SpellPower_Universal is declared last with value 2046, far above 452, and
        /// Enum.GetValues, which orders members by unsigned value, also returns it last. An array
        /// indexed by these codes would need 2047 slots to reach it, against 453 for every other
        /// member.
        /// </summary>
        [Description("Reverberation_SpellPower_Universal")]
        Reverberation_SpellPower_Universal = 2046,
    }

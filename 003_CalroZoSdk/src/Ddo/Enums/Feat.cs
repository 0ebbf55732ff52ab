/*
 * Defines Feat, a uint-backed enum that gives C# names to a fixed set of 32-bit identifiers. Each
 * member carries a DescriptionAttribute from System.ComponentModel whose text repeats the member
 * name exactly. The type has no methods or state: a raw number becomes a Feat by a cast, and a
 * member becomes text through its name or its Description attribute. Members are listed in
 * ascending numeric order, with two alias pairs that share a value. Every member except Undef has
 * a value whose hex form begins with 0x70. The values are plain identifiers and are not combined
 * as bit flags.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    /// <summary>
    /// EnumSource attaches the single number 0x28000013 to the type as a whole; nothing inside the
    /// enum reads it and it sets no member value. Because the backing type is uint, a cast accepts
    /// any uint, named or not. For example, (Feat)0x70000062 compiles and runs although no member
    /// has that value, and its ToString() returns the digits 1879048290 rather than a name.
    /// </summary>
    [EnumSource(0x28000013)]
    public enum Feat : uint
    {
        /// <summary>
        /// Undef holds 0, which is also default(Feat). An unassigned Feat field or a new Feat array
        /// element therefore reads back as Undef, not as a listed identifier. It is the only member
        /// whose value does not begin with 0x70, so a zero check alone separates the unset case
        /// from every other member.
        /// </summary>
        [Description(@"Undef")]
        Undef = 0,
        /// <summary>
        /// Feat_RogueSneakAttack and the next member, Feat_SneakAttack, share 0x7000005E, which is
        /// 1879048286 in decimal (0x70000000 is 1879048192, plus 0x5E, which is 94). Both names
        /// denote the same value and compare equal. Going from that value back to a name is
        /// ambiguous: Enum.GetName and ToString return one of the two with no guaranteed choice, so
        /// a Description lookup made through the value may yield either string. Parsing either name
        /// gives the same number.
        /// </summary>
        [Description(@"Feat_RogueSneakAttack")]
        Feat_RogueSneakAttack = 0x7000005E,
        [Description(@"Feat_SneakAttack")]
        Feat_SneakAttack = 0x7000005E,
        /// <summary>
        /// Each member's value is greater than or equal to the one above it, so the enum reads as a
        /// table sorted by value, and only the alias pairs repeat a value. A member inserted at its
        /// value's position keeps that layout. Names sharing a stem are not necessarily adjacent.
        /// </summary>
        [Description(@"Feat_CombatCasting")]
        Feat_CombatCasting = 0x7000005F,
        [Description(@"Feat_Trapfinding")]
        Feat_Trapfinding = 0x70000060,
        [Description(@"Feat_ImprovedCritical")]
        Feat_ImprovedCritical = 0x70000061,
        /// <summary>
        /// Feat_ImprovedCritical at 0x70000061 and Feat_ArmorProficiency_Light at 0x70000063 leave
        /// 0x70000062 without a name. Gaps like this appear throughout the list, so neighbouring
        /// values cannot be assumed to belong to the same family.
        /// </summary>
        [Description(@"Feat_ArmorProficiency_Light")]
        Feat_ArmorProficiency_Light = 0x70000063,
        [Description(@"Feat_ArmorProficiency_Medium")]
        Feat_ArmorProficiency_Medium = 0x70000064,
        [Description(@"Feat_ArmorProficiency_Heavy")]
        Feat_ArmorProficiency_Heavy = 0x70000065,
        [Description(@"Feat_ShieldProficiency_General")]
        Feat_ShieldProficiency_General = 0x70000066,
        [Description(@"Feat_ShieldProficiency_Tower")]
        Feat_ShieldProficiency_Tower = 0x70000067,
        /// <summary>
        /// sp_wiz_scorchingray keeps a lower-case name, as do several later members. By default,
        /// Enum.Parse and Enum.TryParse match names case-sensitively, so "sp_wiz_scorchingray"
        /// parses but "Sp_Wiz_ScorchingRay" does not unless the ignore-case overload is used.
        /// </summary>
        [Description(@"sp_wiz_scorchingray")]
        sp_wiz_scorchingray = 0x70000090,
        /// <summary>
        /// The jump from 0x70000090 to 0x700000E2 leaves 81 unnamed values in between (0xE2 minus
        /// 0x90 is 0x52, or 82). Enum.IsDefined(typeof(Feat), x) returns false for all of them. The
        /// argument must be a uint or a Feat, because an int argument does not match the uint
        /// backing type and throws ArgumentException.
        /// </summary>
        [Description(@"Feat_MartialWeaponProficiency")]
        Feat_MartialWeaponProficiency = 0x700000E2,
        [Description(@"Feat_PointBlankShot")]
        Feat_PointBlankShot = 0x70000100,
        [Description(@"Feat_ShotOnTheRun")]
        Feat_ShotOnTheRun = 0x70000103,
        [Description(@"Feat_QuickDraw")]
        Feat_QuickDraw = 0x70000104,
        [Description(@"Feat_SpellFocus")]
        Feat_SpellFocus = 0x7000011C,
        [Description(@"Feat_SimpleWeaponProficiency")]
        Feat_SimpleWeaponProficiency = 0x7000013A,
        [Description(@"Feat_ExoticWeaponProficiency")]
        Feat_ExoticWeaponProficiency = 0x70000149,
        [Description(@"Feat_ExoticWeaponProficiency_RepeatingLightCrossbow")]
        Feat_ExoticWeaponProficiency_RepeatingLightCrossbow = 0x7000014B,
        [Description(@"Feat_ExoticWeaponProficiency_RepeatingHeavyCrossbow")]
        Feat_ExoticWeaponProficiency_RepeatingHeavyCrossbow = 0x7000014C,
        /// <summary>
        /// Between 0x7000034E and 0x7000035A the values are close but incomplete: 0x7000034F,
        /// 0x70000354 and 0x70000356 through 0x70000358 have no member. A range test over this span
        /// would therefore also accept unnamed numbers.
        /// </summary>
        [Description(@"Feat_SpringAttack")]
        Feat_SpringAttack = 0x7000034E,
        [Description(@"Feat_Mobility")]
        Feat_Mobility = 0x70000350,
        [Description(@"Feat_ExtraTurning")]
        Feat_ExtraTurning = 0x70000351,
        [Description(@"Feat_ImprovedTurning")]
        Feat_ImprovedTurning = 0x70000352,
        [Description(@"Feat_PreciseShot")]
        Feat_PreciseShot = 0x70000353,
        [Description(@"Feat_CombatExpertise")]
        Feat_CombatExpertise = 0x70000355,
        [Description(@"Feat_TwoWeaponDefense")]
        Feat_TwoWeaponDefense = 0x70000359,
        /// <summary>
        /// Feat_ImprovedTwoWeaponFighting and Feat_TwoWeaponFighting form the second alias pair,
        /// both 0x7000035A. A switch cannot list both as separate case labels, because the compiler
        /// rejects duplicate case values. A Dictionary&lt;Feat, T&gt; given both through Add would
        /// throw on the second call as a duplicate key.
        /// </summary>
        [Description(@"Feat_ImprovedTwoWeaponFighting")]
        Feat_ImprovedTwoWeaponFighting = 0x7000035A,
        [Description(@"Feat_TwoWeaponFighting")]
        Feat_TwoWeaponFighting = 0x7000035A,
        /// <summary>
        /// The values from 0x70000551 to 0x7000055F are densely packed but not complete:
        /// 0x70000557, 0x70000558 and 0x7000055E have no member. A number inside this span is not
        /// guaranteed to have a name.
        /// </summary>
        [Description(@"Feat_DivineHealth")]
        Feat_DivineHealth = 0x70000551,
        [Description(@"Feat_DivineGrace")]
        Feat_DivineGrace = 0x70000552,
        [Description(@"Feat_TirelessRage")]
        Feat_TirelessRage = 0x70000553,
        [Description(@"Feat_InspireCompetence")]
        Feat_InspireCompetence = 0x70000554,
        [Description(@"Feat_Fascinate")]
        Feat_Fascinate = 0x70000555,
        [Description(@"Feat_IndomitableWill")]
        Feat_IndomitableWill = 0x70000556,
        [Description(@"Feat_Suggestion")]
        Feat_Suggestion = 0x70000559,
        [Description(@"Feat_InspireHeroics")]
        Feat_InspireHeroics = 0x7000055A,
        [Description(@"Feat_MightyRage")]
        Feat_MightyRage = 0x7000055B,
        [Description(@"Feat_GreaterRage")]
        Feat_GreaterRage = 0x7000055C,
        [Description(@"Feat_MassSuggestion")]
        Feat_MassSuggestion = 0x7000055D,
        [Description(@"Feat_InspireCourage")]
        Feat_InspireCourage = 0x7000055F,
        /// <summary>
        /// FeatDirectory, and later FeatSystemControl and MonsterFeatDirectory, sit in the same
        /// value list as the Feat_ members without that prefix. The enum draws no line between
        /// them, so any code that iterates Enum.GetValues for Feat receives these members as well.
        /// </summary>
        [Description(@"FeatDirectory")]
        FeatDirectory = 0x7000057D,
        [Description(@"Feat_BowStrength")]
        Feat_BowStrength = 0x7000057E,
        [Description(@"Feat_Evasion")]
        Feat_Evasion = 0x700005DA,
        [Description(@"Feat_FearImmunity")]
        Feat_FearImmunity = 0x70000612,
        [Description(@"Feat_ImprovedEvasion")]
        Feat_ImprovedEvasion = 0x7000062E,
        /// <summary>
        /// Feat_ClericTurnUndead and Feat_PaladinTurnUndead take the consecutive values 0x7000095D
        /// and 0x7000095E. The later Enh_Cleric_MightyTurning and Enh_Paladin_MightyTurning, at
        /// 0x7001E631 and 0x7001E674, are not adjacent to these or to each other, so related names
        /// cannot be matched by arithmetic on their values.
        /// </summary>
        [Description(@"Feat_ClericTurnUndead")]
        Feat_ClericTurnUndead = 0x7000095D,
        [Description(@"Feat_PaladinTurnUndead")]
        Feat_PaladinTurnUndead = 0x7000095E,
        [Description(@"Feat_DwarvenWarAxe")]
        Feat_DwarvenWarAxe = 0x70000B97,
        [Description(@"Feat_ImprovedShieldBash")]
        Feat_ImprovedShieldBash = 0x70000C2B,
        [Description(@"Feat_WeaponFinesse")]
        Feat_WeaponFinesse = 0x7000109D,
        [Description(@"Feat_SkillFocus")]
        Feat_SkillFocus = 0x7000109E,
        [Description(@"Feat_WeaponAlacrity")]
        Feat_WeaponAlacrity = 0x7000113E,
        [Description(@"Feat_TwoHandedFighting")]
        Feat_TwoHandedFighting = 0x70001141,
        [Description(@"Feat_ImprovedTwoHandedFighting")]
        Feat_ImprovedTwoHandedFighting = 0x70001142,
        [Description(@"Feat_GreaterTwoHandedFighting")]
        Feat_GreaterTwoHandedFighting = 0x70001143,
        /// <summary>
        /// The four Warforged members use 0x70002026, 0x70002027, 0x70002028 and 0x7000202A, while
        /// 0x70002029 has no name. A single lower-and-upper bound check over 0x70002026 to
        /// 0x7000202A would match that unnamed value too.
        /// </summary>
        [Description(@"Feat_Race_Warforged_CompositePlating")]
        Feat_Race_Warforged_CompositePlating = 0x70002026,
        [Description(@"Feat_Race_Warforged_MithralBody")]
        Feat_Race_Warforged_MithralBody = 0x70002027,
        [Description(@"Feat_Race_Warforged_AdamantineBody")]
        Feat_Race_Warforged_AdamantineBody = 0x70002028,
        [Description(@"Feat_Race_Warforged_MithralFluidity")]
        Feat_Race_Warforged_MithralFluidity = 0x7000202A,
        [Description(@"Benefit_Barbarian_Extend_Rage_1")]
        Benefit_Barbarian_Extend_Rage_1 = 0x70002BA5,
        [Description(@"Benefit_Barbarian_Intimidation")]
        Benefit_Barbarian_Intimidation = 0x70002BAA,
        [Description(@"Feat_ImprovedUncannyDodge")]
        Feat_ImprovedUncannyDodge = 0x70002DFD,
        [Description(@"Feat_RogueImprovedUncannyDodge")]
        Feat_RogueImprovedUncannyDodge = 0x70002E02,
        [Description(@"Feat_Ranger_Evasion")]
        Feat_Ranger_Evasion = 0x70002FA4,
        /// <summary>
        /// The five ImprovedCritical variants fill 0x700037F9 through 0x700037FD with no gap, so a
        /// bound check over exactly that range matches these five and nothing else. The plain
        /// Feat_ImprovedCritical, at 0x70000061, lies far outside it.
        /// </summary>
        [Description(@"Feat_ImprovedCritical_Slashing")]
        Feat_ImprovedCritical_Slashing = 0x700037F9,
        [Description(@"Feat_ImprovedCritical_Piercing")]
        Feat_ImprovedCritical_Piercing = 0x700037FA,
        [Description(@"Feat_ImprovedCritical_Bludgeoning")]
        Feat_ImprovedCritical_Bludgeoning = 0x700037FB,
        [Description(@"Feat_ImprovedCritical_Thrown")]
        Feat_ImprovedCritical_Thrown = 0x700037FC,
        [Description(@"Feat_ImprovedCritical_Ranged")]
        Feat_ImprovedCritical_Ranged = 0x700037FD,
        [Description(@"Feat_Sneak")]
        Feat_Sneak = 0x70003DE4,
        [Description(@"Feat_MagicalTraining")]
        Feat_MagicalTraining = 0x70003E76,
        /// <summary>
        /// Every value from 0x700056B0 to 0x700056E4 is named: 0xE4 minus 0xB0 is 0x34, or 52, and
        /// adding one gives the 53 members that end at Feat_Attack_Melee_1h_Combo2_Mobile. Weapon
        /// styles are interleaved because the list follows value order. The Staff combos, for
        /// instance, are Combo1 at 0x700056BA, Combo2 at 0x700056B4 and Combo3 at 0x700056B0, so
        /// the combo number in a name does not rise with the value.
        /// </summary>
        [Description(@"Feat_Attack_Melee_Staff_Combo3")]
        Feat_Attack_Melee_Staff_Combo3 = 0x700056B0,
        [Description(@"Feat_Attack_Melee_Dual_Combo2_Mobile")]
        Feat_Attack_Melee_Dual_Combo2_Mobile = 0x700056B1,
        [Description(@"Feat_Attack_Melee_2h_Combo4")]
        Feat_Attack_Melee_2h_Combo4 = 0x700056B2,
        [Description(@"Feat_Attack_Melee_Shield_Combo1_Mobile")]
        Feat_Attack_Melee_Shield_Combo1_Mobile = 0x700056B3,
        [Description(@"Feat_Attack_Melee_Staff_Combo2")]
        Feat_Attack_Melee_Staff_Combo2 = 0x700056B4,
        [Description(@"Feat_Attack_Melee_2h_Combo5")]
        Feat_Attack_Melee_2h_Combo5 = 0x700056B5,
        [Description(@"Feat_Attack_Melee_2h_Combo1_Mobile")]
        Feat_Attack_Melee_2h_Combo1_Mobile = 0x700056B6,
        [Description(@"Feat_Attack_Selection")]
        Feat_Attack_Selection = 0x700056B7,
        [Description(@"Feat_Attack_Melee_Shield_Combo1")]
        Feat_Attack_Melee_Shield_Combo1 = 0x700056B8,
        [Description(@"Feat_Attack_Melee_Axe_Combo1")]
        Feat_Attack_Melee_Axe_Combo1 = 0x700056B9,
        [Description(@"Feat_Attack_Melee_Staff_Combo1")]
        Feat_Attack_Melee_Staff_Combo1 = 0x700056BA,
        [Description(@"Feat_Attack_Melee_Axe_Combo2_Mobile")]
        Feat_Attack_Melee_Axe_Combo2_Mobile = 0x700056BB,
        [Description(@"Feat_Attack_Melee_Shield_Combo2")]
        Feat_Attack_Melee_Shield_Combo2 = 0x700056BC,
        [Description(@"Feat_Attack_Melee_Unarmed_Combo2")]
        Feat_Attack_Melee_Unarmed_Combo2 = 0x700056BD,
        [Description(@"Feat_Attack_Melee_Unarmed_Combo2_Mobile")]
        Feat_Attack_Melee_Unarmed_Combo2_Mobile = 0x700056BE,
        [Description(@"Feat_Attack_Melee_Shield_Combo3")]
        Feat_Attack_Melee_Shield_Combo3 = 0x700056BF,
        [Description(@"Feat_Attack_Melee_Unarmed_Combo3")]
        Feat_Attack_Melee_Unarmed_Combo3 = 0x700056C0,
        [Description(@"Feat_Attack_Melee_Axe_Combo1_Mobile")]
        Feat_Attack_Melee_Axe_Combo1_Mobile = 0x700056C1,
        [Description(@"Feat_Attack_Melee_ShieldBash")]
        Feat_Attack_Melee_ShieldBash = 0x700056C2,
        [Description(@"Feat_Attack_Melee_Shield_Combo4")]
        Feat_Attack_Melee_Shield_Combo4 = 0x700056C3,
        [Description(@"Feat_Attack_Melee_Axe_Combo4")]
        Feat_Attack_Melee_Axe_Combo4 = 0x700056C4,
        /// <summary>
        /// The missile members fall inside the same gap-free block as the melee ones: Bow here,
        /// Crossbow at 0x700056D5 and Thrown at 0x700056DF. The block's bounds therefore do not
        /// separate melee from missile; only the names do.
        /// </summary>
        [Description(@"Feat_Attack_Missile_Bow")]
        Feat_Attack_Missile_Bow = 0x700056C5,
        [Description(@"Feat_Attack_Melee_Unarmed_Combo1_Mobile")]
        Feat_Attack_Melee_Unarmed_Combo1_Mobile = 0x700056C6,
        [Description(@"Feat_Attack_Melee_Shield_Combo2_Mobile")]
        Feat_Attack_Melee_Shield_Combo2_Mobile = 0x700056C7,
        [Description(@"Feat_Attack_Melee_Shield_Combo5")]
        Feat_Attack_Melee_Shield_Combo5 = 0x700056C8,
        [Description(@"Feat_Attack_Melee_Axe_Combo5")]
        Feat_Attack_Melee_Axe_Combo5 = 0x700056C9,
        [Description(@"Feat_Attack_Melee_Dual_Combo1")]
        Feat_Attack_Melee_Dual_Combo1 = 0x700056CA,
        [Description(@"Feat_Attack_Melee_2h_Combo2_Mobile")]
        Feat_Attack_Melee_2h_Combo2_Mobile = 0x700056CB,
        [Description(@"Feat_Attack_Melee_1h_Combo1_Mobile")]
        Feat_Attack_Melee_1h_Combo1_Mobile = 0x700056CC,
        [Description(@"Feat_Attack_Melee_Dual_Combo1_Mobile")]
        Feat_Attack_Melee_Dual_Combo1_Mobile = 0x700056CD,
        [Description(@"Feat_Attack_Melee_1h_Combo1")]
        Feat_Attack_Melee_1h_Combo1 = 0x700056CE,
        [Description(@"Feat_Attack_Melee_Axe_Combo2")]
        Feat_Attack_Melee_Axe_Combo2 = 0x700056CF,
        [Description(@"Feat_Attack_Melee_Dual_Combo2")]
        Feat_Attack_Melee_Dual_Combo2 = 0x700056D0,
        [Description(@"Feat_Attack_Melee_Staff_Combo1_Mobile")]
        Feat_Attack_Melee_Staff_Combo1_Mobile = 0x700056D1,
        [Description(@"Feat_Attack_Melee_1h_Combo2")]
        Feat_Attack_Melee_1h_Combo2 = 0x700056D2,
        [Description(@"Feat_Attack_Melee_Axe_Combo3")]
        Feat_Attack_Melee_Axe_Combo3 = 0x700056D3,
        [Description(@"Feat_Attack_Melee_Dual_Combo3")]
        Feat_Attack_Melee_Dual_Combo3 = 0x700056D4,
        [Description(@"Feat_Attack_Missile_Crossbow")]
        Feat_Attack_Missile_Crossbow = 0x700056D5,
        [Description(@"Feat_Attack_Melee_2h_Combo1")]
        Feat_Attack_Melee_2h_Combo1 = 0x700056D6,
        [Description(@"Feat_Attack_Melee_1h_Combo3")]
        Feat_Attack_Melee_1h_Combo3 = 0x700056D7,
        [Description(@"Feat_Attack_Melee_Dual_Combo4")]
        Feat_Attack_Melee_Dual_Combo4 = 0x700056D8,
        [Description(@"Feat_Attack_Melee_Staff_Combo5")]
        Feat_Attack_Melee_Staff_Combo5 = 0x700056D9,
        [Description(@"Feat_Attack_Melee_Staff_Combo2_Mobile")]
        Feat_Attack_Melee_Staff_Combo2_Mobile = 0x700056DA,
        [Description(@"Feat_Attack_Melee_2h_Combo2")]
        Feat_Attack_Melee_2h_Combo2 = 0x700056DB,
        [Description(@"Feat_Attack_Melee_1h_Combo4")]
        Feat_Attack_Melee_1h_Combo4 = 0x700056DC,
        [Description(@"Feat_Attack_Melee_Unarmed_Combo1")]
        Feat_Attack_Melee_Unarmed_Combo1 = 0x700056DD,
        [Description(@"Feat_Attack_Melee_Dual_Combo5")]
        Feat_Attack_Melee_Dual_Combo5 = 0x700056DE,
        [Description(@"Feat_Attack_Missile_Thrown")]
        Feat_Attack_Missile_Thrown = 0x700056DF,
        [Description(@"Feat_Attack_Melee_Staff_Combo4")]
        Feat_Attack_Melee_Staff_Combo4 = 0x700056E0,
        [Description(@"Feat_Attack_Melee_2h_Combo3")]
        Feat_Attack_Melee_2h_Combo3 = 0x700056E1,
        [Description(@"Feat_Attack_Melee_1h_Combo5")]
        Feat_Attack_Melee_1h_Combo5 = 0x700056E2,
        [Description(@"Feat_Attack_Melee_ShieldBashimproved")]
        Feat_Attack_Melee_ShieldBashimproved = 0x700056E3,
        [Description(@"Feat_Attack_Melee_1h_Combo2_Mobile")]
        Feat_Attack_Melee_1h_Combo2_Mobile = 0x700056E4,
        /// <summary>
        /// The two Repeating_Crossbow members take the consecutive values 0x70005D86 and
        /// 0x70005D87. The related Fire_Two member sits at 0x70006D6D, which is 0xFE6 higher, so
        /// members sharing a name stem can lie far apart.
        /// </summary>
        [Description(@"Feat_Attack_Missile_Repeating_Crossbow")]
        Feat_Attack_Missile_Repeating_Crossbow = 0x70005D86,
        [Description(@"Feat_Attack_Missile_Repeating_Crossbow_Fire_Reload")]
        Feat_Attack_Missile_Repeating_Crossbow_Fire_Reload = 0x70005D87,
        [Description(@"Feat_Attack_Melee_SneakAttack")]
        Feat_Attack_Melee_SneakAttack = 0x70006029,
        [Description(@"Feat_ImprovedPreciseShot")]
        Feat_ImprovedPreciseShot = 0x700063FF,
        [Description(@"Feat_Attack_Melee_Unarmed_SneakAttack")]
        Feat_Attack_Melee_Unarmed_SneakAttack = 0x70006A2B,
        [Description(@"Feat_RespecToken")]
        Feat_RespecToken = 0x70006C49,
        [Description(@"Feat_Attack_Missile_Repeating_Crossbow_Fire_Two")]
        Feat_Attack_Missile_Repeating_Crossbow_Fire_Two = 0x70006D6D,
        [Description(@"Feat_Auto_Attack_Selection")]
        Feat_Auto_Attack_Selection = 0x70006EE2,
        [Description(@"Feat_Rogue_CripplingStrike")]
        Feat_Rogue_CripplingStrike = 0x700073BA,
        [Description(@"Feat_DraconicVitality")]
        Feat_DraconicVitality = 0x70007B95,
        /// <summary>
        /// Eight members from 0x70007BB9 to 0x70007BC0 form a gap-free run (0xC0 minus 0xB9 is 7,
        /// plus one). The run holds the seven Monk unarmed combos and ends with Feat_FlurryOfBlows.
        /// The Monk unarmed SneakAttack member is not part of it and sits at 0x7000B6BF.
        /// </summary>
        [Description(@"Feat_Attack_Melee_Monk_Unarmed_Combo5")]
        Feat_Attack_Melee_Monk_Unarmed_Combo5 = 0x70007BB9,
        [Description(@"Feat_Attack_Melee_Monk_Unarmed_Combo2_Mobile")]
        Feat_Attack_Melee_Monk_Unarmed_Combo2_Mobile = 0x70007BBA,
        [Description(@"Feat_Attack_Melee_Monk_Unarmed_Combo1_Mobile")]
        Feat_Attack_Melee_Monk_Unarmed_Combo1_Mobile = 0x70007BBB,
        [Description(@"Feat_Attack_Melee_Monk_Unarmed_Combo1")]
        Feat_Attack_Melee_Monk_Unarmed_Combo1 = 0x70007BBC,
        [Description(@"Feat_Attack_Melee_Monk_Unarmed_Combo2")]
        Feat_Attack_Melee_Monk_Unarmed_Combo2 = 0x70007BBD,
        [Description(@"Feat_Attack_Melee_Monk_Unarmed_Combo3")]
        Feat_Attack_Melee_Monk_Unarmed_Combo3 = 0x70007BBE,
        [Description(@"Feat_Attack_Melee_Monk_Unarmed_Combo4")]
        Feat_Attack_Melee_Monk_Unarmed_Combo4 = 0x70007BBF,
        [Description(@"Feat_FlurryOfBlows")]
        Feat_FlurryOfBlows = 0x70007BC0,
        [Description(@"Benefit_Rogue_Mechanic_1")]
        Benefit_Rogue_Mechanic_1 = 0x70007BF1,
        [Description(@"Benefit_Rogue_ThiefAcrobat_1")]
        Benefit_Rogue_ThiefAcrobat_1 = 0x70007BFA,
        [Description(@"Feat_ForceOfPersonality")]
        Feat_ForceOfPersonality = 0x7000884C,
        [Description(@"Feat_InsightfulReflexes")]
        Feat_InsightfulReflexes = 0x7000884D,
        [Description(@"Feat_OversizedTwoWeaponFighting")]
        Feat_OversizedTwoWeaponFighting = 0x700088A9,
        [Description(@"Feat_DefensiveRoll")]
        Feat_DefensiveRoll = 0x70008905,
        [Description(@"Feat_SlipperyMind")]
        Feat_SlipperyMind = 0x70008B49,
        [Description(@"Feat_Evasion_Monk")]
        Feat_Evasion_Monk = 0x70009CF3,
        [Description(@"Feat_WeaponBAB")]
        Feat_WeaponBAB = 0x70009E79,
        [Description(@"Feat_Attack_Melee_Monk_Unarmed_SneakAttack")]
        Feat_Attack_Melee_Monk_Unarmed_SneakAttack = 0x7000B6BF,
        [Description(@"Feat_Admin_AuraOfSmite")]
        Feat_Admin_AuraOfSmite = 0x7000BD29,
        [Description(@"Feat_PerfectSlowFall")]
        Feat_PerfectSlowFall = 0x7000C304,
        [Description(@"Feat_WildMage")]
        Feat_WildMage = 0x7000C5A3,
        [Description(@"Feat_DragonmarkHeir")]
        Feat_DragonmarkHeir = 0x7000C5C5,
        [Description(@"Feat_FavoredSoul_LordofBlades")]
        Feat_FavoredSoul_LordofBlades = 0x7000C922,
        [Description(@"Feat_FavoredSoul_SilverFlame")]
        Feat_FavoredSoul_SilverFlame = 0x7000C923,
        [Description(@"Feat_FavoredSoul_Sovereignhost")]
        Feat_FavoredSoul_Sovereignhost = 0x7000C924,
        [Description(@"Benefit_Monk_NinjaSpy_3")]
        Benefit_Monk_NinjaSpy_3 = 0x7000F22A,
        [Description(@"Feat_ZenArchery")]
        Feat_ZenArchery = 0x7000F25A,
        [Description(@"Feat_BrutalThrow")]
        Feat_BrutalThrow = 0x7000F265,
        /// <summary>
        /// From here on, values exceed 0x7000FFFF, so the part above 0x70000000 no longer fits in
        /// 16 bits. For example, Benefit_Cleric_RadiantServant_1 is 0x7001008B, and keeping only
        /// its low 16 bits would give 0x008B, the same low half that a value such as 0x7000008B
        /// would have.
        /// </summary>
        [Description(@"Benefit_Cleric_RadiantServant_1")]
        Benefit_Cleric_RadiantServant_1 = 0x7001008B,
        [Description(@"Benefit_Cleric_RadiantServant_2")]
        Benefit_Cleric_RadiantServant_2 = 0x70010097,
        [Description(@"Feat_CoinLordFinishing")]
        Feat_CoinLordFinishing = 0x70011613,
        [Description(@"Feat_Expertise_Shuriken")]
        Feat_Expertise_Shuriken = 0x70011A84,
        [Description(@"Feat_Artificer_Retain_Essence")]
        Feat_Artificer_Retain_Essence = 0x70014E3B,
        /// <summary>
        /// The four Homun alignment members fill 0x700160C7 through 0x700160CA in the order Chaos,
        /// Evil, Law, Good. The value order is fixed by the numbers, not by any ordering in the
        /// names.
        /// </summary>
        [Description(@"Benefit_Homun_Alignment_Chaos")]
        Benefit_Homun_Alignment_Chaos = 0x700160C7,
        [Description(@"Benefit_Homun_Alignment_Evil")]
        Benefit_Homun_Alignment_Evil = 0x700160C8,
        [Description(@"Benefit_Homun_Alignment_Law")]
        Benefit_Homun_Alignment_Law = 0x700160C9,
        [Description(@"Benefit_Homun_Alignment_Good")]
        Benefit_Homun_Alignment_Good = 0x700160CA,
        [Description(@"Benefit_Barbarian_FearMe_1")]
        Benefit_Barbarian_FearMe_1 = 0x700197C2,
        [Description(@"EpicDestinyTree_Shadowdancer")]
        EpicDestinyTree_Shadowdancer = 0x7001982F,
        [Description(@"Enh_Monk_NinjaSpy_2")]
        Enh_Monk_NinjaSpy_2 = 0x7001A161,
        [Description(@"Feat_ImprovedFlurryOfBlows")]
        Feat_ImprovedFlurryOfBlows = 0x7001A66A,
        [Description(@"EpicDestinyTree_LegendaryDreadnought")]
        EpicDestinyTree_LegendaryDreadnought = 0x7001A678,
        [Description(@"Enh_Epic_GrandmasterOfFlowers_LightAsAFeather_1")]
        Enh_Epic_GrandmasterOfFlowers_LightAsAFeather_1 = 0x7001A700,
        /// <summary>
        /// The Fatesinger FragmentOfClarity members are 0x7001A8B8, 0x7001A8B9 and 0x7001A8BE, with
        /// 0x7001A8BA through 0x7001A8BD unnamed. The three ChordOfDisruption members that follow
        /// are contiguous, from 0x7001A9D5 to 0x7001A9D7.
        /// </summary>
        [Description(@"Enh_Fatesinger_FragmentOfClarity_Extend")]
        Enh_Fatesinger_FragmentOfClarity_Extend = 0x7001A8B8,
        [Description(@"Enh_Fatesinger_FragmentOfClarity_Enlarge")]
        Enh_Fatesinger_FragmentOfClarity_Enlarge = 0x7001A8B9,
        [Description(@"Enh_Fatesinger_FragmentOfClarity_Eschew")]
        Enh_Fatesinger_FragmentOfClarity_Eschew = 0x7001A8BE,
        [Description(@"Enh_Fatesinger_ChordOfDisruption_Embolden")]
        Enh_Fatesinger_ChordOfDisruption_Embolden = 0x7001A9D5,
        [Description(@"Enh_Fatesinger_ChordOfDisruption_Quicken")]
        Enh_Fatesinger_ChordOfDisruption_Quicken = 0x7001A9D6,
        [Description(@"Enh_Fatesinger_ChordOfDisruption_Intensify")]
        Enh_Fatesinger_ChordOfDisruption_Intensify = 0x7001A9D7,
        [Description(@"FeatSystemControl")]
        FeatSystemControl = 0x7001AA21,
        /// <summary>
        /// The EpicDestinyTree_ members are spread from 0x7001982F to 0x700254D5 with unrelated
        /// members between them. Two pairs are adjacent, 0x7001B302/0x7001B303 and
        /// 0x7001B53C/0x7001B53D, but no range test selects the whole family; the name prefix is
        /// the only trait the code shows they share.
        /// </summary>
        [Description(@"EpicDestinyTree_ExaltedAngel")]
        EpicDestinyTree_ExaltedAngel = 0x7001AA6F,
        [Description(@"EpicDestinyTree_GrandmasterOfFlowers")]
        EpicDestinyTree_GrandmasterOfFlowers = 0x7001AB6F,
        [Description(@"EpicDestinyTree_ShiradiChampion")]
        EpicDestinyTree_ShiradiChampion = 0x7001AC64,
        [Description(@"EpicDestinyTree_Magister")]
        EpicDestinyTree_Magister = 0x7001ACAB,
        [Description(@"EpicDestinyTree_FuryOfTheWild")]
        EpicDestinyTree_FuryOfTheWild = 0x7001B302,
        [Description(@"EpicDestinyTree_DraconicIncarnation")]
        EpicDestinyTree_DraconicIncarnation = 0x7001B303,
        [Description(@"Feat_Attack_Melee_Unarmed_Combo4")]
        Feat_Attack_Melee_Unarmed_Combo4 = 0x7001B4DA,
        [Description(@"EpicDestinyTree_Fatesinger")]
        EpicDestinyTree_Fatesinger = 0x7001B53C,
        [Description(@"EpicDestinyTree_UnyieldingSentinel")]
        EpicDestinyTree_UnyieldingSentinel = 0x7001B53D,
        /// <summary>
        /// Sixteen Bear and Wolf unarmed members fill 0x7001B5AD through 0x7001B5BC without a gap
        /// (0xBC minus 0xAD is 15, plus one), with the two animals alternating irregularly. The
        /// Bear and Wolf members without Unarmed in their names form a separate sixteen-value run
        /// starting at 0x7003015B.
        /// </summary>
        [Description(@"Feat_Attack_Melee_Bear_Unarmed_Combo4")]
        Feat_Attack_Melee_Bear_Unarmed_Combo4 = 0x7001B5AD,
        [Description(@"Feat_Attack_Melee_Wolf_Unarmed_Combo1_Mobile")]
        Feat_Attack_Melee_Wolf_Unarmed_Combo1_Mobile = 0x7001B5AE,
        [Description(@"Feat_Attack_Melee_Bear_Unarmed_Combo3")]
        Feat_Attack_Melee_Bear_Unarmed_Combo3 = 0x7001B5AF,
        [Description(@"Feat_Attack_Melee_Wolf_Unarmed_Combo2_Mobile")]
        Feat_Attack_Melee_Wolf_Unarmed_Combo2_Mobile = 0x7001B5B0,
        [Description(@"Feat_Attack_Melee_Bear_Unarmed_Combo2")]
        Feat_Attack_Melee_Bear_Unarmed_Combo2 = 0x7001B5B1,
        [Description(@"Feat_Attack_Melee_Bear_Unarmed_SneakAttack")]
        Feat_Attack_Melee_Bear_Unarmed_SneakAttack = 0x7001B5B2,
        [Description(@"Feat_Attack_Melee_Wolf_Unarmed_Combo1")]
        Feat_Attack_Melee_Wolf_Unarmed_Combo1 = 0x7001B5B3,
        [Description(@"Feat_Attack_Melee_Bear_Unarmed_Combo1")]
        Feat_Attack_Melee_Bear_Unarmed_Combo1 = 0x7001B5B4,
        [Description(@"Feat_Attack_Melee_Wolf_Unarmed_Combo3")]
        Feat_Attack_Melee_Wolf_Unarmed_Combo3 = 0x7001B5B5,
        [Description(@"Feat_Attack_Melee_Wolf_Unarmed_SneakAttack")]
        Feat_Attack_Melee_Wolf_Unarmed_SneakAttack = 0x7001B5B6,
        [Description(@"Feat_Attack_Melee_Wolf_Unarmed_Combo2")]
        Feat_Attack_Melee_Wolf_Unarmed_Combo2 = 0x7001B5B7,
        [Description(@"Feat_Attack_Melee_Bear_Unarmed_Combo1_Mobile")]
        Feat_Attack_Melee_Bear_Unarmed_Combo1_Mobile = 0x7001B5B8,
        [Description(@"Feat_Attack_Melee_Wolf_Unarmed_Combo5")]
        Feat_Attack_Melee_Wolf_Unarmed_Combo5 = 0x7001B5B9,
        [Description(@"Feat_Attack_Melee_Wolf_Unarmed_Combo4")]
        Feat_Attack_Melee_Wolf_Unarmed_Combo4 = 0x7001B5BA,
        [Description(@"Feat_Attack_Melee_Bear_Unarmed_Combo2_Mobile")]
        Feat_Attack_Melee_Bear_Unarmed_Combo2_Mobile = 0x7001B5BB,
        [Description(@"Feat_Attack_Melee_Bear_Unarmed_Combo5")]
        Feat_Attack_Melee_Bear_Unarmed_Combo5 = 0x7001B5BC,
        [Description(@"EpicDestinyTree_PrimalAvatar")]
        EpicDestinyTree_PrimalAvatar = 0x7001C1DC,
        [Description(@"Enh_Cleric_MightyTurning")]
        Enh_Cleric_MightyTurning = 0x7001E631,
        [Description(@"Enh_Cleric_ImprovedEmpowerHealing")]
        Enh_Cleric_ImprovedEmpowerHealing = 0x7001E649,
        [Description(@"Enh_Paladin_ImprovedEmpowerHealing")]
        Enh_Paladin_ImprovedEmpowerHealing = 0x7001E656,
        [Description(@"Enh_Paladin_MightyTurning")]
        Enh_Paladin_MightyTurning = 0x7001E674,
        /// <summary>
        /// The six Race_Emulate members use 0x70020817, 0x7002081A, 0x7002081B, 0x7002081C,
        /// 0x7002081E and 0x70020822. The values 0x70020818, 0x70020819, 0x7002081D and 0x7002081F
        /// through 0x70020821 are unnamed, so a bound check over this span would also accept those
        /// numbers.
        /// </summary>
        [Description(@"Feat_Race_Emulate_Orc")]
        Feat_Race_Emulate_Orc = 0x70020817,
        [Description(@"Feat_Race_Emulate_Warforged")]
        Feat_Race_Emulate_Warforged = 0x7002081A,
        [Description(@"Feat_Race_Emulate_Elf")]
        Feat_Race_Emulate_Elf = 0x7002081B,
        [Description(@"Feat_Race_Emulate_Dwarf")]
        Feat_Race_Emulate_Dwarf = 0x7002081C,
        [Description(@"Feat_Race_Emulate_Halfling")]
        Feat_Race_Emulate_Halfling = 0x7002081E,
        [Description(@"Feat_Race_Emulate_Human")]
        Feat_Race_Emulate_Human = 0x70020822,
        /// <summary>
        /// The three Faith unique members take 0x70023AB7, 0x70023AB9 and 0x70023ABA, leaving
        /// 0x70023AB8 without a name between the first two.
        /// </summary>
        [Description(@"Feat_Faith_Silverflame_Unique")]
        Feat_Faith_Silverflame_Unique = 0x70023AB7,
        [Description(@"Feat_Faith_LordofBlades_Unique")]
        Feat_Faith_LordofBlades_Unique = 0x70023AB9,
        [Description(@"Feat_Faith_Soverignhost_Unique")]
        Feat_Faith_Soverignhost_Unique = 0x70023ABA,
        [Description(@"EpicDestinyTree_DivineCrusader")]
        EpicDestinyTree_DivineCrusader = 0x700254D5,
        [Description(@"Enh_Any_HarperAgent_MagicOfPatience_1")]
        Enh_Any_HarperAgent_MagicOfPatience_1 = 0x70026C65,
        [Description(@"Enh_Any_HarperAgent_MagicOfAusterity_1")]
        Enh_Any_HarperAgent_MagicOfAusterity_1 = 0x70026C68,
        [Description(@"Feat_Admin_Telekinesis")]
        Feat_Admin_Telekinesis = 0x70026DDB,
        [Description(@"Feat_Admin_Blink")]
        Feat_Admin_Blink = 0x70026DDC,
        /// <summary>
        /// The seven Chain members fill 0x70026F0C through 0x70026F12 without a gap, but their
        /// combo numbers run 3, 2, 5, 4, 1 Mobile, 2 Mobile, 1. Position in the list therefore says
        /// nothing about combo order.
        /// </summary>
        [Description(@"Feat_Attack_Melee_Chain_Combo3")]
        Feat_Attack_Melee_Chain_Combo3 = 0x70026F0C,
        [Description(@"Feat_Attack_Melee_Chain_Combo2")]
        Feat_Attack_Melee_Chain_Combo2 = 0x70026F0D,
        [Description(@"Feat_Attack_Melee_Chain_Combo5")]
        Feat_Attack_Melee_Chain_Combo5 = 0x70026F0E,
        [Description(@"Feat_Attack_Melee_Chain_Combo4")]
        Feat_Attack_Melee_Chain_Combo4 = 0x70026F0F,
        [Description(@"Feat_Attack_Melee_Chain_Combo1_Mobile")]
        Feat_Attack_Melee_Chain_Combo1_Mobile = 0x70026F10,
        [Description(@"Feat_Attack_Melee_Chain_Combo2_Mobile")]
        Feat_Attack_Melee_Chain_Combo2_Mobile = 0x70026F11,
        [Description(@"Feat_Attack_Melee_Chain_Combo1")]
        Feat_Attack_Melee_Chain_Combo1 = 0x70026F12,
        /// <summary>
        /// Polearm, at 0x70026F5A to 0x70026F60, and PunchWeapon, starting at 0x70026F61, together
        /// make thirteen gap-free values up to 0x70026F66 (0x66 minus 0x5A is 12, plus one). The
        /// boundary between the two styles is visible only in the names.
        /// </summary>
        [Description(@"Feat_Attack_Melee_Polearm_Combo1")]
        Feat_Attack_Melee_Polearm_Combo1 = 0x70026F5A,
        [Description(@"Feat_Attack_Melee_Polearm_Combo2_Mobile")]
        Feat_Attack_Melee_Polearm_Combo2_Mobile = 0x70026F5B,
        [Description(@"Feat_Attack_Melee_Polearm_Combo1_Mobile")]
        Feat_Attack_Melee_Polearm_Combo1_Mobile = 0x70026F5C,
        [Description(@"Feat_Attack_Melee_Polearm_Combo2")]
        Feat_Attack_Melee_Polearm_Combo2 = 0x70026F5D,
        [Description(@"Feat_Attack_Melee_Polearm_Combo3")]
        Feat_Attack_Melee_Polearm_Combo3 = 0x70026F5E,
        [Description(@"Feat_Attack_Melee_Polearm_Combo4")]
        Feat_Attack_Melee_Polearm_Combo4 = 0x70026F5F,
        [Description(@"Feat_Attack_Melee_Polearm_Combo5")]
        Feat_Attack_Melee_Polearm_Combo5 = 0x70026F60,
        [Description(@"Feat_Attack_Melee_PunchWeapon_Combo1_Mobile")]
        Feat_Attack_Melee_PunchWeapon_Combo1_Mobile = 0x70026F61,
        [Description(@"Feat_Attack_Melee_PunchWeapon_Combo4")]
        Feat_Attack_Melee_PunchWeapon_Combo4 = 0x70026F62,
        [Description(@"Feat_Attack_Melee_PunchWeapon_Combo3")]
        Feat_Attack_Melee_PunchWeapon_Combo3 = 0x70026F63,
        [Description(@"Feat_Attack_Melee_PunchWeapon_Combo2_Mobile")]
        Feat_Attack_Melee_PunchWeapon_Combo2_Mobile = 0x70026F64,
        [Description(@"Feat_Attack_Melee_PunchWeapon_Combo2")]
        Feat_Attack_Melee_PunchWeapon_Combo2 = 0x70026F65,
        [Description(@"Feat_Attack_Melee_PunchWeapon_Combo1")]
        Feat_Attack_Melee_PunchWeapon_Combo1 = 0x70026F66,
        /// <summary>
        /// Feat_Attack_Melee_PunchWeapon_Combo5 is at 0x70026F68, which leaves 0x70026F67 unnamed
        /// after the thirteen-value run above. That makes this the only PunchWeapon member outside
        /// the gap-free span.
        /// </summary>
        [Description(@"Feat_Attack_Melee_PunchWeapon_Combo5")]
        Feat_Attack_Melee_PunchWeapon_Combo5 = 0x70026F68,
        /// <summary>
        /// The eldritch blast members mix three spellings of the same stem: feat_ and Feat_
        /// prefixes, and sp_wlk_. Because Enum.Parse is case-sensitive by default,
        /// "feat_eldritchblast_singletarget_1" and "Feat_eldritchblast_singletarget_1" are treated
        /// as different text, and only the first matches a member.
        /// </summary>
        [Description(@"feat_eldritchblast_singletarget_1")]
        feat_eldritchblast_singletarget_1 = 0x70028003,
        [Description(@"Feat_Warlock_EldritchBlast_1")]
        Feat_Warlock_EldritchBlast_1 = 0x70028022,
        [Description(@"sp_wlk_eldritchblast_singletarget_1")]
        sp_wlk_eldritchblast_singletarget_1 = 0x70028046,
        [Description(@"feat_eldritchblast_singletarget_1_active")]
        feat_eldritchblast_singletarget_1_active = 0x70028049,
        /// <summary>
        /// Between 0x700282B0 and 0x700282BF only eight values are named; 0x700282B3, 0x700282B5,
        /// 0x700282B8 through 0x700282BA and 0x700282BC through 0x700282BE are not. The numeric
        /// suffixes do not follow value order either: cone_2 is at 0x700282B0 and cone_1 is at
        /// 0x700282BB.
        /// </summary>
        [Description(@"sp_wlk_eldritchblast_cone_2")]
        sp_wlk_eldritchblast_cone_2 = 0x700282B0,
        [Description(@"sp_wlk_eldritchblast_pbaoe_2")]
        sp_wlk_eldritchblast_pbaoe_2 = 0x700282B1,
        [Description(@"sp_wlk_eldritchblast_chain_1")]
        sp_wlk_eldritchblast_chain_1 = 0x700282B2,
        [Description(@"sp_wlk_eldritchblast_singletarget_2")]
        sp_wlk_eldritchblast_singletarget_2 = 0x700282B4,
        [Description(@"sp_wlk_eldritchblast_pbaoe_1")]
        sp_wlk_eldritchblast_pbaoe_1 = 0x700282B6,
        [Description(@"sp_wlk_eldritchblast_chain_2")]
        sp_wlk_eldritchblast_chain_2 = 0x700282B7,
        [Description(@"sp_wlk_eldritchblast_cone_1")]
        sp_wlk_eldritchblast_cone_1 = 0x700282BB,
        [Description(@"sp_wlk_eldritchblast_singletarget_3")]
        sp_wlk_eldritchblast_singletarget_3 = 0x700282BF,
        /// <summary>
        /// The three enervatingshadow variants are consecutive values, but their suffixes are
        /// ordered 3, 1, 2, at 0x700284CA, 0x700284CB and 0x700284CC. The later cone_3, cone_4,
        /// chain_4 and chain_3 at 0x700284D3 through 0x700284D7 skip 0x700284D4.
        /// </summary>
        [Description(@"sp_wlk_eldritchblast_singletarget_3_enervatingshadow")]
        sp_wlk_eldritchblast_singletarget_3_enervatingshadow = 0x700284CA,
        [Description(@"sp_wlk_eldritchblast_singletarget_1_enervatingshadow")]
        sp_wlk_eldritchblast_singletarget_1_enervatingshadow = 0x700284CB,
        [Description(@"sp_wlk_eldritchblast_singletarget_2_enervatingshadow")]
        sp_wlk_eldritchblast_singletarget_2_enervatingshadow = 0x700284CC,
        [Description(@"sp_wlk_eldritchblast_cone_3")]
        sp_wlk_eldritchblast_cone_3 = 0x700284D3,
        [Description(@"sp_wlk_eldritchblast_cone_4")]
        sp_wlk_eldritchblast_cone_4 = 0x700284D5,
        [Description(@"sp_wlk_eldritchblast_chain_4")]
        sp_wlk_eldritchblast_chain_4 = 0x700284D6,
        [Description(@"sp_wlk_eldritchblast_chain_3")]
        sp_wlk_eldritchblast_chain_3 = 0x700284D7,
        /// <summary>
        /// The seven Knife members fill 0x7002CB73 through 0x7002CB79 without a gap, starting with
        /// the two Mobile variants, followed by Combo1 through Combo5 in rising order.
        /// </summary>
        [Description(@"Feat_Attack_Melee_Knife_Combo2_Mobile")]
        Feat_Attack_Melee_Knife_Combo2_Mobile = 0x7002CB73,
        [Description(@"Feat_Attack_Melee_Knife_Combo1_Mobile")]
        Feat_Attack_Melee_Knife_Combo1_Mobile = 0x7002CB74,
        [Description(@"Feat_Attack_Melee_Knife_Combo1")]
        Feat_Attack_Melee_Knife_Combo1 = 0x7002CB75,
        [Description(@"Feat_Attack_Melee_Knife_Combo2")]
        Feat_Attack_Melee_Knife_Combo2 = 0x7002CB76,
        [Description(@"Feat_Attack_Melee_Knife_Combo3")]
        Feat_Attack_Melee_Knife_Combo3 = 0x7002CB77,
        [Description(@"Feat_Attack_Melee_Knife_Combo4")]
        Feat_Attack_Melee_Knife_Combo4 = 0x7002CB78,
        [Description(@"Feat_Attack_Melee_Knife_Combo5")]
        Feat_Attack_Melee_Knife_Combo5 = 0x7002CB79,
        [Description(@"Enh_VistaniKnifeTraining_1")]
        Enh_VistaniKnifeTraining_1 = 0x7002F666,
        [Description(@"Feat_RavenloftFavorUndeadSave")]
        Feat_RavenloftFavorUndeadSave = 0x7002FE05,
        /// <summary>
        /// Sixteen Bear and Wolf members without Unarmed in their names fill 0x7003015B through
        /// 0x7003016A without a gap (0x6A minus 0x5B is 15, plus one). Their names differ from the
        /// Unarmed run at 0x7001B5AD only by that word, so text matching on Bear or Wolf alone
        /// would catch both runs.
        /// </summary>
        [Description(@"Feat_Attack_Melee_Wolf_Combo4")]
        Feat_Attack_Melee_Wolf_Combo4 = 0x7003015B,
        [Description(@"Feat_Attack_Melee_Bear_SneakAttack")]
        Feat_Attack_Melee_Bear_SneakAttack = 0x7003015C,
        [Description(@"Feat_Attack_Melee_Wolf_SneakAttack")]
        Feat_Attack_Melee_Wolf_SneakAttack = 0x7003015D,
        [Description(@"Feat_Attack_Melee_Wolf_Combo5")]
        Feat_Attack_Melee_Wolf_Combo5 = 0x7003015E,
        [Description(@"Feat_Attack_Melee_Bear_Combo1")]
        Feat_Attack_Melee_Bear_Combo1 = 0x7003015F,
        [Description(@"Feat_Attack_Melee_Bear_Combo2")]
        Feat_Attack_Melee_Bear_Combo2 = 0x70030160,
        [Description(@"Feat_Attack_Melee_Wolf_Combo2_Mobile")]
        Feat_Attack_Melee_Wolf_Combo2_Mobile = 0x70030161,
        [Description(@"Feat_Attack_Melee_Bear_Combo3")]
        Feat_Attack_Melee_Bear_Combo3 = 0x70030162,
        [Description(@"Feat_Attack_Melee_Wolf_Combo1")]
        Feat_Attack_Melee_Wolf_Combo1 = 0x70030163,
        [Description(@"Feat_Attack_Melee_Wolf_Combo1_Mobile")]
        Feat_Attack_Melee_Wolf_Combo1_Mobile = 0x70030164,
        [Description(@"Feat_Attack_Melee_Bear_Combo4")]
        Feat_Attack_Melee_Bear_Combo4 = 0x70030165,
        [Description(@"Feat_Attack_Melee_Wolf_Combo2")]
        Feat_Attack_Melee_Wolf_Combo2 = 0x70030166,
        [Description(@"Feat_Attack_Melee_Bear_Combo2_Mobile")]
        Feat_Attack_Melee_Bear_Combo2_Mobile = 0x70030167,
        [Description(@"Feat_Attack_Melee_Bear_Combo5")]
        Feat_Attack_Melee_Bear_Combo5 = 0x70030168,
        [Description(@"Feat_Attack_Melee_Wolf_Combo3")]
        Feat_Attack_Melee_Wolf_Combo3 = 0x70030169,
        [Description(@"Feat_Attack_Melee_Bear_Combo1_Mobile")]
        Feat_Attack_Melee_Bear_Combo1_Mobile = 0x7003016A,
        [Description(@"Feat_Barbarian_Damage_Reduction_Improved")]
        Feat_Barbarian_Damage_Reduction_Improved = 0x70030D2E,
        /// <summary>
        /// The Favor members from 0x70031739 to 0x70031747 cover every value except 0x70031743. The
        /// suffixes One to Four are not in value order within a name; for example,
        /// FavorGatekeepersThree at 0x7003173B comes before FavorGatekeepersOne at 0x7003173C.
        /// </summary>
        [Description(@"FavorPdkTwo")]
        FavorPdkTwo = 0x70031739,
        [Description(@"FavorHousePOne")]
        FavorHousePOne = 0x7003173A,
        [Description(@"FavorGatekeepersThree")]
        FavorGatekeepersThree = 0x7003173B,
        [Description(@"FavorGatekeepersOne")]
        FavorGatekeepersOne = 0x7003173C,
        [Description(@"FavorHouseJTwo")]
        FavorHouseJTwo = 0x7003173D,
        [Description(@"FavorTwelveFour")]
        FavorTwelveFour = 0x7003173E,
        [Description(@"FavorHouseDThree")]
        FavorHouseDThree = 0x7003173F,
        [Description(@"FavorHouseJOne")]
        FavorHouseJOne = 0x70031740,
        [Description(@"FavorHouseJThree")]
        FavorHouseJThree = 0x70031741,
        [Description(@"FavorPdkFour")]
        FavorPdkFour = 0x70031742,
        /// <summary>
        /// FavorHouseDTwo at 0x70031744 follows FavorPdkFour at 0x70031742, so the gap at
        /// 0x70031743 falls here. A value taken from this span still needs a check such as
        /// Enum.IsDefined before its name is assumed.
        /// </summary>
        [Description(@"FavorHouseDTwo")]
        FavorHouseDTwo = 0x70031744,
        [Description(@"FavorGatekeepersTwo")]
        FavorGatekeepersTwo = 0x70031745,
        [Description(@"FavorAoaThree")]
        FavorAoaThree = 0x70031746,
        [Description(@"FavorHouseDOne")]
        FavorHouseDOne = 0x70031747,
        [Description(@"FavorHarpersOne")]
        FavorHarpersOne = 0x7003179B,
        [Description(@"FavorHarpersTwo")]
        FavorHarpersTwo = 0x7003179C,
        [Description(@"Enh_Inquisitive_DualShooter")]
        Enh_Inquisitive_DualShooter = 0x70031C81,
        [Description(@"FavorSharnCouncilTwo")]
        FavorSharnCouncilTwo = 0x7003208F,
        [Description(@"FavorSharnCouncilOne")]
        FavorSharnCouncilOne = 0x70032090,
        [Description(@"Feat_Alchemist_Field_2")]
        Feat_Alchemist_Field_2 = 0x70032CE2,
        [Description(@"Feat_Alchemist_Field_3")]
        Feat_Alchemist_Field_3 = 0x70032CF5,
        [Description(@"Feat_Alchemist_Simplethrownexpertise_1")]
        Feat_Alchemist_Simplethrownexpertise_1 = 0x70032CF8,
        [Description(@"Feat_Smite_Evil_Ranged")]
        Feat_Smite_Evil_Ranged = 0x700337C0,
        [Description(@"Feat_Shifter_Subrace_Iconic")]
        Feat_Shifter_Subrace_Iconic = 0x70033D3D,
        [Description(@"Enh_Feydark_Enlarge")]
        Enh_Feydark_Enlarge = 0x70034837,
        [Description(@"FavorSummerCourtFour")]
        FavorSummerCourtFour = 0x7003519A,
        [Description(@"FavorSummerCourtTwo")]
        FavorSummerCourtTwo = 0x7003519B,
        [Description(@"FavorSummerCourtOne")]
        FavorSummerCourtOne = 0x7003519C,
        [Description(@"Enh_Draconic_Eschew")]
        Enh_Draconic_Eschew = 0x70035973,
        [Description(@"FavorMorgraveOne")]
        FavorMorgraveOne = 0x70036219,
        [Description(@"Feat_ShadarKai_Chain")]
        Feat_ShadarKai_Chain = 0x70036665,
        /// <summary>
        /// The three grandmaster blast members are spaced four apart, at 0x70036853, 0x70036857 and
        /// 0x7003685B, carrying suffixes 3, 1 and 2 in that value order. The three values between
        /// each pair have no member.
        /// </summary>
        [Description(@"sp_monk_grandmaster_blast_3")]
        sp_monk_grandmaster_blast_3 = 0x70036853,
        [Description(@"sp_monk_grandmaster_blast_1")]
        sp_monk_grandmaster_blast_1 = 0x70036857,
        [Description(@"sp_monk_grandmaster_blast_2")]
        sp_monk_grandmaster_blast_2 = 0x7003685B,
        [Description(@"enh_tabaxi_falldamage_1")]
        enh_tabaxi_falldamage_1 = 0x70038623,
        [Description(@"Feat_Epic_Specialty_TwoWeaponFighting")]
        Feat_Epic_Specialty_TwoWeaponFighting = 0x70038D3F,
        [Description(@"FavorMorgraveTwo")]
        FavorMorgraveTwo = 0x7003984E,
        /// <summary>
        /// The second set of eldritch blast shapes spans 0x70039CA3 to 0x70039CE7, with only
        /// 0x70039CA3, 0x70039CA5, 0x70039CA8, 0x70039CA9, 0x70039CAB, 0x70039CAD and 0x70039CE7
        /// named. line_3 sits 0x3A above aoecone_2, well apart from line_1 and line_2.
        /// </summary>
        [Description(@"sp_wlk_eldritchblast_shortcone_1")]
        sp_wlk_eldritchblast_shortcone_1 = 0x70039CA3,
        [Description(@"sp_wlk_eldritchblast_line_2")]
        sp_wlk_eldritchblast_line_2 = 0x70039CA5,
        [Description(@"sp_wlk_eldritchblast_shortcone_2")]
        sp_wlk_eldritchblast_shortcone_2 = 0x70039CA8,
        [Description(@"sp_wlk_eldritchblast_aoecone_1")]
        sp_wlk_eldritchblast_aoecone_1 = 0x70039CA9,
        [Description(@"sp_wlk_eldritchblast_line_1")]
        sp_wlk_eldritchblast_line_1 = 0x70039CAB,
        [Description(@"sp_wlk_eldritchblast_aoecone_2")]
        sp_wlk_eldritchblast_aoecone_2 = 0x70039CAD,
        [Description(@"sp_wlk_eldritchblast_line_3")]
        sp_wlk_eldritchblast_line_3 = 0x70039CE7,
        [Description(@"FavorMorgraveThree")]
        FavorMorgraveThree = 0x7003A64C,
        [Description(@"FavorRLFour")]
        FavorRLFour = 0x7003A64D,
        [Description(@"MonsterFeatDirectory")]
        MonsterFeatDirectory = 0x7003A76B,
        /// <summary>
        /// The seven Claw members fill 0x7003B0E7 through 0x7003B0ED without a gap, beginning with
        /// Combo5 and the two Mobile variants, then Combo1 to Combo4 in rising order.
        /// </summary>
        [Description(@"Feat_Attack_Melee_Claw_Combo5")]
        Feat_Attack_Melee_Claw_Combo5 = 0x7003B0E7,
        [Description(@"Feat_Attack_Melee_Claw_Combo2_Mobile")]
        Feat_Attack_Melee_Claw_Combo2_Mobile = 0x7003B0E8,
        [Description(@"Feat_Attack_Melee_Claw_Combo1_Mobile")]
        Feat_Attack_Melee_Claw_Combo1_Mobile = 0x7003B0E9,
        [Description(@"Feat_Attack_Melee_Claw_Combo1")]
        Feat_Attack_Melee_Claw_Combo1 = 0x7003B0EA,
        [Description(@"Feat_Attack_Melee_Claw_Combo2")]
        Feat_Attack_Melee_Claw_Combo2 = 0x7003B0EB,
        [Description(@"Feat_Attack_Melee_Claw_Combo3")]
        Feat_Attack_Melee_Claw_Combo3 = 0x7003B0EC,
        [Description(@"Feat_Attack_Melee_Claw_Combo4")]
        Feat_Attack_Melee_Claw_Combo4 = 0x7003B0ED,
        [Description(@"FavorMorgraveFour")]
        FavorMorgraveFour = 0x7003B171,
        /// <summary>
        /// FavorMythFour, at 0x7003BDF9, has a lower value than FavorMythOne, FavorMythTwo and
        /// FavorMythThree, which follow contiguously at 0x7003BE04 to 0x7003BE06. Sorting these
        /// members by value therefore puts Four first.
        /// </summary>
        [Description(@"FavorMythFour")]
        FavorMythFour = 0x7003BDF9,
        [Description(@"FavorMythOne")]
        FavorMythOne = 0x7003BE04,
        [Description(@"FavorMythTwo")]
        FavorMythTwo = 0x7003BE05,
        [Description(@"FavorMythThree")]
        FavorMythThree = 0x7003BE06,
        [Description(@"FavorLamordiaTwo")]
        FavorLamordiaTwo = 0x7003D73F,
        [Description(@"FavorLamordiaThree")]
        FavorLamordiaThree = 0x7003D740,
        [Description(@"FavorLamordiaOne")]
        FavorLamordiaOne = 0x7003D741,
        [Description(@"FavorLamordiaFour")]
        FavorLamordiaFour = 0x7003D742,
        /// <summary>
        /// The four Demonlords members are 0x7003F634, 0x7003F635, 0x7003F637 and 0x7003F638,
        /// leaving 0x7003F636 unnamed. FavorDemonlordsTwo, the last member, holds the largest
        /// value, 0x7003F638, which is 1879307832 (1879048192 plus 0x3F638, or 259640). That is
        /// below int.MaxValue, so every member also fits in an int without changing sign.
        /// </summary>
        [Description(@"FavorDemonlordsThree")]
        FavorDemonlordsThree = 0x7003F634,
        [Description(@"FavorDemonlordsOne")]
        FavorDemonlordsOne = 0x7003F635,
        [Description(@"FavorDemonlordsFour")]
        FavorDemonlordsFour = 0x7003F637,
        [Description(@"FavorDemonlordsTwo")]
        FavorDemonlordsTwo = 0x7003F638,
    }
}

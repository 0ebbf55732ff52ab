/*
 * Lists further effect categories as a uint enum running from 0 to 0x3F, with only 0x28
 * unassigned, giving 63 members whose Descriptions equal their names. Several blocks repeat one
 * pattern across attack kinds, so a member's value follows from its block start and position.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203009u)]
public enum EffectCategoryExtended : uint
{
	/// <summary>
	/// Undef is 0 and the default of any unassigned value.
	/// </summary>
	[Description("Undef")]
	Undef = 0x0u,
	[Description("OnVorpal")]
	OnVorpal = 0x1u,
	[Description("OnITakeDamage")]
	OnITakeDamage = 0x2u,
	[Description("OnIGetHit")]
	OnIGetHit = 0x3u,
	[Description("OnResurrect")]
	OnResurrect = 0x4u,
	[Description("OnHitAfterDamage")]
	OnHitAfterDamage = 0x5u,
	[Description("OnApplicationAfterFiltration")]
	OnApplicationAfterFiltration = 0x6u,
	[Description("OnSneakAttack")]
	OnSneakAttack = 0x7u,
	[Description("OnIGetSneakAttacked")]
	OnIGetSneakAttacked = 0x8u,
	[Description("OnDeclinePastHalfHP")]
	OnDeclinePastHalfHP = 0x9u,
	/// <summary>
	/// The melee, missile and unarmed blocks each hold Hit, Damage, Vorpal and CriticalHit in that
	/// order, and start four apart: melee at 0xA, missile at 0xE, unarmed at 0x12. For example,
	/// OnCriticalHitUnarmed is 0x12 + 3 = 0x15.
	/// </summary>
	[Description("OnHitMelee")]
	OnHitMelee = 0xAu,
	[Description("OnDamageMelee")]
	OnDamageMelee = 0xBu,
	[Description("OnVorpalMelee")]
	OnVorpalMelee = 0xCu,
	[Description("OnCriticalHitMelee")]
	OnCriticalHitMelee = 0xDu,
	[Description("OnHitMissile")]
	OnHitMissile = 0xEu,
	[Description("OnDamageMissile")]
	OnDamageMissile = 0xFu,
	[Description("OnVorpalMissile")]
	OnVorpalMissile = 0x10u,
	[Description("OnCriticalHitMissile")]
	OnCriticalHitMissile = 0x11u,
	[Description("OnHitUnarmed")]
	OnHitUnarmed = 0x12u,
	[Description("OnDamageUnarmed")]
	OnDamageUnarmed = 0x13u,
	[Description("OnVorpalUnarmed")]
	OnVorpalUnarmed = 0x14u,
	[Description("OnCriticalHitUnarmed")]
	OnCriticalHitUnarmed = 0x15u,
	[Description("OnDeathSelf")]
	OnDeathSelf = 0x16u,
	[Description("OnKill")]
	OnKill = 0x17u,
	[Description("OnVorpalSneakAttack")]
	OnVorpalSneakAttack = 0x18u,
	[Description("OnSpellcast")]
	OnSpellcast = 0x19u,
	[Description("OnInduction")]
	OnInduction = 0x1Au,
	[Description("OnInductionInterrupted")]
	OnInductionInterrupted = 0x1Bu,
	[Description("OnITakeSpellDamage")]
	OnITakeSpellDamage = 0x1Cu,
	[Description("SaveAutoFailureImmunity")]
	SaveAutoFailureImmunity = 0x1Du,
	[Description("AblativeDamageReduction")]
	AblativeDamageReduction = 0x1Eu,
	[Description("AblativeDamageResistance")]
	AblativeDamageResistance = 0x1Fu,
	/// <summary>
	/// Five space entries run from 0x20 to 0x24: public first, then solo, normal, hard and elite.
	/// </summary>
	[Description("OnPublicSpace")]
	OnPublicSpace = 0x20u,
	[Description("OnSoloDungeonSpace")]
	OnSoloDungeonSpace = 0x21u,
	[Description("OnNormalDungeonSpace")]
	OnNormalDungeonSpace = 0x22u,
	[Description("OnHardDungeonSpace")]
	OnHardDungeonSpace = 0x23u,
	[Description("OnEliteDungeonSpace")]
	OnEliteDungeonSpace = 0x24u,
	[Description("IsInterestedInDeclinePastHalfHP")]
	IsInterestedInDeclinePastHalfHP = 0x25u,
	[Description("OnOnSneakAttackUnarmed")]
	OnOnSneakAttackUnarmed = 0x26u,
	[Description("OnHitAfterDamageUnarmed")]
	OnHitAfterDamageUnarmed = 0x27u,
	/// <summary>
	/// 0x28 has no member and OnKilledCompareLevel is 0x29, so casting 40 gives a value
	/// Enum.IsDefined rejects.
	/// </summary>
	[Description("OnKilledCompareLevel")]
	OnKilledCompareLevel = 0x29u,
	/// <summary>
	/// The miss entries after OnMiss run in unarmed, melee, missile order (0x2B to 0x2D), unlike
	/// the melee, missile, unarmed order of the hit blocks.
	/// </summary>
	[Description("OnMiss")]
	OnMiss = 0x2Au,
	[Description("OnMissUnarmed")]
	OnMissUnarmed = 0x2Bu,
	[Description("OnMissMelee")]
	OnMissMelee = 0x2Cu,
	[Description("OnMissMissile")]
	OnMissMissile = 0x2Du,
	[Description("OnIGetMissed")]
	OnIGetMissed = 0x2Eu,
	[Description("OnAttack")]
	OnAttack = 0x2Fu,
	[Description("OnIGetAttacked")]
	OnIGetAttacked = 0x30u,
	/// <summary>
	/// Quest completion entries run from 0x31 to 0x38: heroic and epic in general first, then epic
	/// elite, hard and normal, then heroic elite, hard and normal.
	/// </summary>
	[Description("OnQuestHeroicComplete")]
	OnQuestHeroicComplete = 0x31u,
	[Description("OnQuestEpicComplete")]
	OnQuestEpicComplete = 0x32u,
	[Description("OnQuestEpicEliteComplete")]
	OnQuestEpicEliteComplete = 0x33u,
	[Description("OnQuestEpicHardComplete")]
	OnQuestEpicHardComplete = 0x34u,
	[Description("OnQuestEpicNormalComplete")]
	OnQuestEpicNormalComplete = 0x35u,
	[Description("OnQuestHeroicEliteComplete")]
	OnQuestHeroicEliteComplete = 0x36u,
	[Description("OnQuestHeroicHardComplete")]
	OnQuestHeroicHardComplete = 0x37u,
	[Description("OnQuestHeroicNormalComplete")]
	OnQuestHeroicNormalComplete = 0x38u,
	/// <summary>
	/// The avoid entries use melee, missile, unarmed order twice, OnAvoidHit at 0x39 to 0x3B and
	/// OnIAvoidHit at 0x3C to 0x3E, so each I-form is its counterpart plus 3.
	/// </summary>
	[Description("OnAvoidHitMelee")]
	OnAvoidHitMelee = 0x39u,
	[Description("OnAvoidHitMissile")]
	OnAvoidHitMissile = 0x3Au,
	[Description("OnAvoidHitUnarmed")]
	OnAvoidHitUnarmed = 0x3Bu,
	[Description("OnIAvoidHitMelee")]
	OnIAvoidHitMelee = 0x3Cu,
	[Description("OnIAvoidHitMissile")]
	OnIAvoidHitMissile = 0x3Du,
	[Description("OnIAvoidHitUnarmed")]
	OnIAvoidHitUnarmed = 0x3Eu,
	/// <summary>
	/// OnITakeRangedDamage at 0x3F (63 decimal) is the highest member.
	/// </summary>
	[Description("OnITakeRangedDamage")]
	OnITakeRangedDamage = 0x3Fu,
}

/*
 * Lists effect categories with contiguous uint values 0 through 0x20, 33 members in all, each
 * Description matching its member name. Entries 1 to 8 carry an IsInterestedIn prefix and entries
 * from 9 upward an On prefix, so the two kinds split at the value 9.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202567u)]
public enum EffectCategory : uint
{
	/// <summary>
	/// Undef is 0, the value of any unassigned EffectCategory.
	/// </summary>
	[Description("Undef")]
	Undef = 0x0u,
	[Description("IsInterestedInDamage")]
	IsInterestedInDamage = 0x1u,
	[Description("IsInterestedInHeartbeats")]
	IsInterestedInHeartbeats = 0x2u,
	[Description("IsInterestedInOtherEffects")]
	IsInterestedInOtherEffects = 0x3u,
	[Description("IsInterestedInSpells")]
	IsInterestedInSpells = 0x4u,
	[Description("IsInterestedInAttacks")]
	IsInterestedInAttacks = 0x5u,
	[Description("IsInterestedInBeingDamaged")]
	IsInterestedInBeingDamaged = 0x6u,
	[Description("IsInterestedInBeingAttacked")]
	IsInterestedInBeingAttacked = 0x7u,
	[Description("IsInterestedInRest")]
	IsInterestedInRest = 0x8u,
	/// <summary>
	/// OnTavern at 9 is the first On entry, so a test such as value &gt;= 9 selects every On entry,
	/// and 1 to 8 select the IsInterestedIn ones.
	/// </summary>
	[Description("OnTavern")]
	OnTavern = 0x9u,
	[Description("OnUse")]
	OnUse = 0xAu,
	[Description("OnDeath")]
	OnDeath = 0xBu,
	[Description("OnEquip")]
	OnEquip = 0xCu,
	[Description("OnAcquire")]
	OnAcquire = 0xDu,
	[Description("OnHit")]
	OnHit = 0xEu,
	[Description("OnCriticalHit")]
	OnCriticalHit = 0xFu,
	[Description("OnEnterMonitor")]
	OnEnterMonitor = 0x10u,
	[Description("OnDamage")]
	OnDamage = 0x11u,
	[Description("OnCreation")]
	OnCreation = 0x12u,
	[Description("OnSpell")]
	OnSpell = 0x13u,
	[Description("OnSave")]
	OnSave = 0x14u,
	[Description("OnLeaveMonitor")]
	OnLeaveMonitor = 0x15u,
	[Description("OnDamaged")]
	OnDamaged = 0x16u,
	[Description("OnExpiration")]
	OnExpiration = 0x17u,
	[Description("OnExecution")]
	OnExecution = 0x18u,
	[Description("OnQuestComplete")]
	OnQuestComplete = 0x19u,
	[Description("OnQuestFailure")]
	OnQuestFailure = 0x1Au,
	[Description("OnLoot")]
	OnLoot = 0x1Bu,
	[Description("OnApplication")]
	OnApplication = 0x1Cu,
	[Description("OnBroken")]
	OnBroken = 0x1Du,
	[Description("OnSummoned")]
	OnSummoned = 0x1Eu,
	[Description("OnRest")]
	OnRest = 0x1Fu,
	/// <summary>
	/// OnDispel at 0x20 (32 decimal) is the highest member.
	/// </summary>
	[Description("OnDispel")]
	OnDispel = 0x20u,
}

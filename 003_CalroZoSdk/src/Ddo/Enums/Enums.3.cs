/*
 * Declares six uint-backed enums, each tagged with a numeric EnumSource identifier, and gives
 * every member a Description whose text matches the member's own name. Code that reads the
 * Description attribute therefore gets the same string as ToString for any named value. Each enum
 * stands alone, with no shared state and no required call order.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202996)]
public enum SceneRenderPhase : uint
{
    [Description("Default")]
    Default = 1u,
    [Description("Invalid")]
    Invalid = 2u,
    [Description("AfterFrills_BeforeTranslucentNodes")]
    AfterFrills_BeforeTranslucentNodes = 3u,
    [Description("AfterOpaqueObjects_BeforeSpritesAndFrills")]
    AfterOpaqueObjects_BeforeSpritesAndFrills = 4u,
    [Description("DynamicDecalLights")]
    DynamicDecalLights = 5u,
}

[EnumSource(587202575)]
public enum SchoolType : uint
{
    [Description("Undef")]
    Undef = 0u,
    [Description("Evocation")]
    Evocation = 1u,
    [Description("Necromancy")]
    Necromancy = 2u,
    [Description("Divination")]
    Divination = 3u,
    [Description("Conjuration")]
    Conjuration = 4u,
    [Description("Illusion")]
    Illusion = 5u,
    [Description("Enchantment")]
    Enchantment = 6u,
    [Description("Abjuration")]
    Abjuration = 7u,
    [Description("Transmutation")]
    Transmutation = 8u,
    [Description("BreathWeapon")]
    BreathWeapon = 9u,
    [Description("SpellLikeAbility")]
    SpellLikeAbility = 10u,
    [Description("InnateAttack")]
    InnateAttack = 11u,
    /// <summary>
    /// Values jump from InnateAttack (11) to RuneArm (14), so casting 12 or 13 gives an unnamed
    /// value, and Enum.IsDefined returns false for it.
    /// </summary>
    [Description("RuneArm")]
    RuneArm = 14u,
}

[EnumSource(587202734)]
public enum SecondaryChatChannelType : uint
{
    [Description("Undef")]
    Undef = 0u,
    [Description("NormalPlayer")]
    NormalPlayer = 1u,
}

[EnumSource(587203044)]
public enum SeeMeVisibilityMask : uint
{
    [Description("Special1")]
    Special1 = 4096u,
    [Description("Special1_Chasm")]
    Special1_Chasm = 4097u,
    [Description("Special2")]
    Special2 = 8192u,
    [Description("Special2_Chasm")]
    Special2_Chasm = 8193u,
    [Description("Morgrave_Secret")]
    Morgrave_Secret = 12288u,
}

[EnumSource(587202972)]
public enum SelectionRingType : uint
{
    [Description("Invalid")]
    Invalid = 0u,
    [Description("Boss_Monster")]
    Boss_Monster = 1u,
    [Description("Default")]
    Default = 2u,
}

[EnumSource(587203357)]
public enum SentientActionID : uint
{
    [Description("Undef")]
    Undef = 0u,
    [Description("Equip")]
    Equip = 1u,
    [Description("XPAdded")]
    XPAdded = 2u,
    [Description("FilgreeSlotUnlocked")]
    FilgreeSlotUnlocked = 3u,
    [Description("ItemDamaged")]
    ItemDamaged = 4u,
    [Description("ItemDestroyed")]
    ItemDestroyed = 5u,
    [Description("Unequip")]
    Unequip = 6u,
    [Description("StoryQuestBestow")]
    StoryQuestBestow = 7u,
    [Description("StoryQuestTurnIn")]
    StoryQuestTurnIn = 8u,
    [Description("MonsterKill")]
    MonsterKill = 9u,
    [Description("OwnerLowHealth")]
    OwnerLowHealth = 10u,
    [Description("OwnerTakeDamage")]
    OwnerTakeDamage = 11u,
    [Description("OwnerKilled")]
    OwnerKilled = 12u,
    [Description("OwnerFailedLockpick")]
    OwnerFailedLockpick = 13u,
    [Description("OwnerFailedTrapDisarm")]
    OwnerFailedTrapDisarm = 14u,
    [Description("OwnerHitsTrap")]
    OwnerHitsTrap = 15u,
    [Description("OwnerFailedLever")]
    OwnerFailedLever = 16u,
    [Description("OwnerSearchSucceeded")]
    OwnerSearchSucceeded = 17u,
    [Description("OwnerDisablesTrap")]
    OwnerDisablesTrap = 18u,
    [Description("OwnerRaised")]
    OwnerRaised = 19u,
    [Description("OwnerInteractsChest")]
    OwnerInteractsChest = 20u,
    [Description("OwnerInteractsCollectible")]
    OwnerInteractsCollectible = 21u,
    [Description("OwnerInteractsRestShrine")]
    OwnerInteractsRestShrine = 22u,
    [Description("OtherPlayerDeath")]
    OtherPlayerDeath = 23u,
    [Description("EventWorse")]
    EventWorse = 24u,
    [Description("PlaceSuspicious")]
    PlaceSuspicious = 25u,
    [Description("PlaceNice")]
    PlaceNice = 26u,
    [Description("NPCNice")]
    NPCNice = 27u,
    [Description("NPCShady")]
    NPCShady = 28u,
    [Description("LookElsewhere")]
    LookElsewhere = 29u,
    [Description("OwnerActionGood")]
    OwnerActionGood = 30u,
    [Description("OwnerActionEvil")]
    OwnerActionEvil = 31u,
    [Description("OwnerActionChaotic")]
    OwnerActionChaotic = 32u,
    [Description("OwnerActionLawful")]
    OwnerActionLawful = 33u,
    [Description("OwnerCCTarget")]
    OwnerCCTarget = 34u,
    [Description("EventGood")]
    EventGood = 35u,
    [Description("EventBad")]
    EventBad = 36u,
    [Description("Preview")]
    Preview = 37u,
    [Description("EventSuspicious")]
    EventSuspicious = 38u,
    [Description("EventBetrayed")]
    EventBetrayed = 39u,
    [Description("PlaceCreepy")]
    PlaceCreepy = 40u,
}

using CalroZo.Sdk.Ddo.Enums;
using Scooper.Configuration;
using Newtonsoft.Json;

namespace Scooper.Configuration
{
    using System.Collections.Generic;

    /// <summary>
    /// Defines a single loot matching and action rule.
    /// This is the unified matching rule used by the Loot Manager system.
    /// </summary>
    internal class Rule
    {
        /// <summary>
        /// Gets or sets the unique user-visible name or UI label for the rule.
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets whether this rule is enabled.
        /// </summary>
        public bool Enabled { get; set; } = true;

        /// <summary>
        /// Gets or sets the logical category used in the Loot Manager UI.
        /// </summary>
        public string Group { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets how the rule identifies target objects.
        /// </summary>
        public RuleDetectionType DetectionType { get; set; } = RuleDetectionType.Composite;

        /// <summary>
        /// Gets or sets the primary weenie types to match (and manage in Loot Manager).
        /// </summary>
        public List<WeenieType> WeenieTypes { get; set; } = null!;

        /// <summary>
        /// Gets or sets specific weenie identifiers to match explicitly.
        /// </summary>
        public List<uint> WeenieIds { get; set; } = null!;

        /// <summary>
        /// Gets or sets the name matching pattern used when this rule requires DetectionType == NamePattern.
        /// </summary>
        public string? NamePattern { get; set; }

        /// <summary>
        /// Gets or sets how the <see cref="NamePattern"/> should be interpreted.
        /// </summary>
        public NameMatchMode NameMatchMode { get; set; }

        // ==================== PICKUP RANGE ====================

        /// <summary>
        /// Gets or sets an optional per-rule pickup-range cap.
        /// A <see langword="null"/> value means the rule does not impose an additional range limit.
        /// </summary>
        public float? UsablePickupRange { get; set; }

        // ==================== CONDITIONS ====================

        /// <summary>
        /// Gets or sets whether the rule applies while INSIDE of town when true.
        /// </summary>
        public bool Condition_InTown { get; set; }

        /// <summary>
        /// Gets or sets whether the rule applies while OUTSIDE of town when true.
        /// </summary>
        public bool Condition_OutOfTown { get; set; }

        /// <summary>
        /// Gets or sets whether the rule applies while in an active quest when true.
        /// </summary>
        public bool Condition_InQuest { get; set; }

        /// <summary>
        /// Gets or sets whether the rule applies while in an active explorer run when true.
        /// </summary>
        public bool Condition_InExplorer { get; set; }

        /// <summary>
        /// Gets or sets whether the rule applies to items lying on the ground when true.
        /// </summary>
        public bool Condition_FromGround { get; set; }

        /// <summary>
        /// Gets or sets whether the rule applies to items received as a reward when true.
        /// </summary>
        public bool Condition_FromReward { get; set; }

        /// <summary>
        /// Gets or sets whether the rule requires a Reaper effect when true.
        /// </summary>
        public bool Condition_HasReaperEffect { get; set; }

        /// <summary>
        /// Gets or sets whether the rule requires a mythic effect when true.
        /// </summary>
        public bool Condition_HasMythicEffect { get; set; }

        /// <summary>
        /// Gets or sets whether the rule excludes items with a +1 mythic effect when true.
        /// </summary>
        public bool ExcludedMythic_Plus1 { get; set; }

        /// <summary>
        /// Gets or sets whether the rule excludes items with a +2 mythic effect when true.
        /// </summary>
        public bool ExcludedMythic_Plus2 { get; set; }

        /// <summary>
        /// Gets or sets whether the rule excludes items with a +3 mythic effect when true.
        /// </summary>
        public bool ExcludedMythic_Plus3 { get; set; }

        /// <summary>
        /// Gets or sets whether the rule excludes items with a +4 mythic effect when true.
        /// </summary>
        public bool ExcludedMythic_Plus4 { get; set; }

        /// <summary>
        /// Gets or sets whether the rule requires an item to have exactly 2 equipment augment slots when true.
        /// </summary>
        public bool Condition_HasDualSlotAugments { get; set; }

        /// <summary>
        /// Gets or sets whether the rule requires an item to have exactly 1 equipment augment slot when true.
        /// </summary>
        public bool Condition_HasSingleSlotAugment { get; set; }

        /// <summary>
        /// Gets or sets whether the rule excludes items with colorless augment slots when true.
        /// </summary>
        public bool ExcludedSlot_Colorless { get; set; }

        /// <summary>
        /// Gets or sets whether the rule excludes items with red augment slots when true.
        /// </summary>
        public bool ExcludedSlot_Red { get; set; }

        /// <summary>
        /// Gets or sets whether the rule excludes items with yellow augment slots when true.
        /// </summary>
        public bool ExcludedSlot_Yellow { get; set; }

        /// <summary>
        /// Gets or sets whether the rule excludes items with blue augment slots when true.
        /// </summary>
        public bool ExcludedSlot_Blue { get; set; }

        /// <summary>
        /// Gets or sets whether the rule excludes items with orange augment slots when true.
        /// </summary>
        public bool ExcludedSlot_Orange { get; set; }

        /// <summary>
        /// Gets or sets whether the rule excludes items with purple augment slots when true.
        /// </summary>
        public bool ExcludedSlot_Purple { get; set; }

        /// <summary>
        /// Gets or sets whether the rule excludes items with green augment slots when true.
        /// </summary>
        public bool ExcludedSlot_Green { get; set; }

        /// <summary>
        /// Gets or sets whether the rule only pickups named items when true.
        /// </summary>
        public bool Condition_IsNamed { get; set; }

        /// <summary>
        /// Gets or sets whether the rule only pickups randomly generated items when true.
        /// </summary>
        public bool Condition_IsRandomGen { get; set; }

        /// <summary>
        /// Gets or sets whether the rule only applies when mana is below the low mana threshold when true.
        /// </summary>
        public bool Condition_OnlyWhenLowMana { get; set; }

        /// <summary>
        /// Gets or sets whether matching items are always picked up.
        /// </summary>
        public bool AlwaysPickup { get; set; }

        // ==================== LOOT OVERRIDES ====================

        /// <summary>
        /// Gets or sets the chest-loot override for matching items.
        /// </summary>
        public LootOverride ChestLoot { get; set; }

        /// <summary>
        /// Gets or sets the bound-loot override for matching items.
        /// </summary>
        public LootOverride BoundLoot { get; set; }

        /// <summary>
        /// Gets or sets whether matching items can be picked from chests.
        /// A null value means the rule does not override the app's shared chest setting.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? PickFromChests { get; set; }

        /// <summary>
        /// Gets or sets whether matching bound items can be picked up.
        /// A null value means the rule does not override the app's shared bound-loot setting.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? PickupBound { get; set; }

        // ==================== INTERNAL FLAGS ====================

        /// <summary>
        /// Gets or sets whether this rule allows matching to objects that are open for triggers.
        /// </summary>
        public bool AllowsTriggerObjects { get; set; }

        /// <summary>
        /// Gets or sets whether the rule bypasses normal typed-object matching filters.
        /// </summary>
        public bool BypassTypeRestrictions { get; set; }

        /// <summary>
        /// Gets or sets whether this rule allows matching to objects that are world objects.
        /// </summary>
        public bool AllowsWorldObjects { get; set; }

        /// <summary>
        /// Gets or sets whether this rule allows matching objects that show as not receptive in examine data.
        /// </summary>
        public bool AllowsNonReceptive { get; set; }

        /// <summary>
        /// Gets or sets whether this rule is a built-in rule.
        /// </summary>
        [JsonIgnore]
        public bool IsBuiltIn { get; set; }

        /// <summary>
        /// Gets or sets the sort order within the rule's group for tie-breaking.
        /// </summary>
        public int SortOrder { get; set; }
    }
}

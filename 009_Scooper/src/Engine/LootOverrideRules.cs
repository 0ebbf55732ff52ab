/*
 * Resolves each rule's three-way loot overrides against global defaults, and cycles and describes
 * those settings. Permits combines the bound and chest checks for a single item.
 */
using Scooper.Configuration;

namespace Scooper.Engine {
    internal static class LootOverrideRules {
        internal static bool Resolve(LootOverride setting, bool globalDefault) {
            // Yes and No override the global default. Default, or any other value, defers to it.
            return setting switch {
                LootOverride.Yes => true,
                LootOverride.No => false,
                _ => globalDefault,
            };
        }

        internal static bool AllowsChest(Rule rule, bool globalDefault) {
            return Resolve(rule.ChestLoot, globalDefault);
        }

        internal static bool AllowsBound(Rule rule, bool globalDefault) {
            return Resolve(rule.BoundLoot, globalDefault);
        }

        internal static bool AllowsChestOrAlways(Rule rule, bool globalDefault) {
            // AlwaysPickup allows the item even when the chest override resolves to false.
            return AllowsChest(rule, globalDefault) || rule.AlwaysPickup;
        }

        /// <summary>
        /// An item that is neither bound nor from a chest is always permitted. The bound check runs
        /// first, so an item that is both is rejected on the bound setting alone.
        /// </summary>
        internal static bool Permits(Rule rule, bool chestDefault, bool boundDefault, bool isBound, bool isChest) {
            if (isBound && !AllowsBound(rule, boundDefault)) {
                return false;
            }
            if (isChest && !AllowsChest(rule, chestDefault)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Cycles Default to Yes to No, and back to Default.
        /// </summary>
        internal static LootOverride Next(LootOverride setting) {
            return setting switch {
                LootOverride.Default => LootOverride.Yes,
                LootOverride.Yes => LootOverride.No,
                _ => LootOverride.Default,
            };
        }

        internal static string Describe(LootOverride setting, bool globalDefault) {
            return setting switch {
                LootOverride.Yes => "Yes (rule)",
                LootOverride.No => "No (rule)",
                _ => globalDefault ? "yes (global)" : "no (global)",
            };
        }
    }
}

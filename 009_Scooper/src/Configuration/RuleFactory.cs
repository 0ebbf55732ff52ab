/*
 * Builds loot rules: CreateDefaultRules assembles the fixed built-in list through Make and then
 * sets extra flags by name, while CreateCustom turns one user-supplied name or identifier into a
 * single rule. Make is the shared construction path for both. It fills the default conditions,
 * copies the input arrays into fresh lists so WeenieTypes and WeenieIds are never null, appends
 * any extra identifiers, and derives the name pattern and its match mode. Every call returns new
 * instances, and nothing is cached or shared between them.
 */
namespace Scooper.Configuration
{
    using System;
    using System.Collections.Generic;
    using CalroZo.Sdk.Ddo.Enums;

    /// <summary>
    /// Builds built-in and custom <see cref="Rule"/> instances.
    /// </summary>
    internal static class RuleFactory
    {
        /// <summary>
        /// Returns a new list on every call, so a caller may edit the rules without touching later
        /// calls. Only the "Common Loot" entries start enabled; every other entry passes false for
        /// enabled.
        /// </summary>
        internal static List<Rule> CreateDefaultRules()
        {
            // Make's positional arguments are name, enabled, group, order, detection type, weenie
            // types, weenie ids, name patterns and extra ids. For example, "Collectables" passes
            // 23 names, so Make joins them with "|" and picks NameMatchMode.Any. "Tomes" passes
            // the single pattern "Tome of", which contains a space, so it gets Contains. "Mythic
            // Bonus" passes null ids and the GetExamEffectWeenieIds array as extra ids, so its
            // WeenieIds list holds only that array.
            List<Rule> rules = new List<Rule>
            {
                Make("Currency", true, "Common Loot", 0, RuleDetectionType.Composite, new[] { (WeenieType)0x000F0081 }, null, new[] { "Pile of Gold" }),
                Make("Collectables", true, "Common Loot", 2, RuleDetectionType.Composite, new[] { (WeenieType)0x00150081 }, new[] { 1879062608u, 1879062621u, 1879062622u, 1879062623u, 1879088409u, 1879088410u, 1879182658u, 1879182660u, 1879231439u, 1879231471u, 1879231490u, 1879231492u }, new[] { "Alchemy Table", "Reagents Cabinet", "Scroll Rack", "Scroll rack", "Crude Altar", "Mushroom", "Mold", "Moss", "Flowering Plant", "Bones", "Fungus Patch", "Rubble", "Cabinet", "Book case", "Bookcase", "Bookshelf", "Fungus", "Adventurer's Pack", "Colossal Clam", "Verdant Swamp Pearl", "Rosy Swamp Pearl", "Golden Swamp Pearl", "Sea Paw" }),
                Make("Tomes", true, "Common Loot", 3, RuleDetectionType.TypeAndName, new[] { (WeenieType)0x00070081 }, null, new[] { "Tome of" }),
                Make("Treasure Bags", true, "Common Loot", 4, RuleDetectionType.Composite, null, new[] { 1879095557u }, new[] { "Treasure Bag" }),
                Make("Explorers", true, "Common Loot", 5, RuleDetectionType.WeenieType, new[] { (WeenieType)0x00190081 }),
                Make("Guild XP", true, "Common Loot", 6, RuleDetectionType.GuildXP),
                Make("Augments", true, "Common Loot", 7, RuleDetectionType.WeenieType, new[] { (WeenieType)0x000D0081 }),
                Make("Cards", true, "Common Loot", 8, RuleDetectionType.WeenieType, new[] { (WeenieType)0x00350081 }),
                Make("Mysterious Remnants", true, "Common Loot", 9, RuleDetectionType.Composite, null, new[] { 1879208740u, 1879208741u, 1879208742u, 1879208743u, 1879208745u, 1879208494u }, new[] { "Mysterious Remnant" }),
                Make("Equipment", false, "Equipment", 10, RuleDetectionType.Composite, new[] { (WeenieType)0x00030081, (WeenieType)0x00100081, (WeenieType)0x00040081, (WeenieType)0x02900081, (WeenieType)0x00010081, (WeenieType)0x00020081, (WeenieType)0x00070081 }),
                Make("Potions", false, "Equipment", 11, RuleDetectionType.WeenieType, new[] { (WeenieType)0x000B0081 }),
                Make("Gems", false, "Equipment", 12, RuleDetectionType.WeenieType, new[] { (WeenieType)0x00080081 }),
                Make("Soul Stones", false, "Equipment", 13, RuleDetectionType.Composite, new[] { (WeenieType)0x02500081 }, new[] { 1879053595u }),
                Make("Missile Weapons", false, "Equipment", 14, RuleDetectionType.WeenieType, new[] { (WeenieType)0x00060081 }),
                Make("Keys", false, "Equipment", 15, RuleDetectionType.WeenieType, new[] { (WeenieType)0x000C0081 }),
                Make("Ingredients", false, "Equipment", 16, RuleDetectionType.WeenieType, new[] { (WeenieType)0x02100081 }),
                Make("XP Stones", false, "Equipment", 17, RuleDetectionType.WeenieType, new[] { (WeenieType)0x00390081 }),
                Make("Components", false, "Equipment", 18, RuleDetectionType.WeenieType, new[] { (WeenieType)0x00120081 }),
                Make("Tools", false, "Equipment", 19, RuleDetectionType.WeenieType, new[] { (WeenieType)0x000E0081 }),
                Make("Scrolls", false, "Equipment", 20, RuleDetectionType.WeenieType, new[] { (WeenieType)0x00140081 }),
                Make("Wands", false, "Equipment", 21, RuleDetectionType.WeenieType, new[] { (WeenieType)0x00110081 }),
                Make("Lost Souls", false, "Special", 22, RuleDetectionType.Composite, null, new[] { 1879236386u }, new[] { "Lost Soul" }, onlyWhenLowMana: true),
                Make("Dual Slot Items", false, "Special", 23, RuleDetectionType.SlotCount),
                Make("Mythic Bonus", false, "Special", 24, RuleDetectionType.ExamEffect, null, null, null, GetExamEffectWeenieIds(), isNamed: true),
                Make("Reaper Bonus", false, "Special", 25, RuleDetectionType.ReaperBonus, isNamed: true),
                Make("Soul Gems", false, "Equipment", 26, RuleDetectionType.WeenieType, new[] { (WeenieType)0x02200081 }),
                Make("Breakables", false, "Special", 27, RuleDetectionType.WeenieType, new[] { (WeenieType)0x00130081 }),
                Make("Night Revels Keys", false, "Special", 28, RuleDetectionType.Composite, null, new[] { 1879215266u, 1879215284u, 1879242522u, 1879257991u, 1879274145u, 1879283149u, 1879288038u, 1879288041u, 1879288045u, 1879214326u, 1879214327u, 1879214328u, 1879214329u }, new[] { "Night Revels Key" })
            };

            // The flags are applied after construction by an exact, case-sensitive ordinal match
            // on Name. If an entry above is renamed without changing the matching branch here,
            // that rule silently loses its flags.
            foreach (Rule rule in rules)
            {
                if (string.Equals(rule.Name, "Currency", StringComparison.Ordinal))
                {
                    // Make leaves AllowsTriggerObjects false, so only the names handled in this
                    // chain can match trigger objects.
                    rule.AllowsTriggerObjects = true;
                }
                else if (string.Equals(rule.Name, "Collectables", StringComparison.Ordinal))
                {
                    rule.AllowsTriggerObjects = true;
                }
                else if (string.Equals(rule.Name, "Treasure Bags", StringComparison.Ordinal))
                {
                    rule.AllowsTriggerObjects = true;
                }
                else if (string.Equals(rule.Name, "Mysterious Remnants", StringComparison.Ordinal))
                {
                    rule.AllowsTriggerObjects = true;
                }
                else if (string.Equals(rule.Name, "Explorers", StringComparison.Ordinal))
                {
                    // Explorers is the only default rule that may match world objects.
                    rule.AllowsWorldObjects = true;
                }
                else if (string.Equals(rule.Name, "Lost Souls", StringComparison.Ordinal))
                {
                    // Lost Souls is the only default rule that sets both flags. It can match
                    // trigger objects and also skips the typed-object filters.
                    rule.AllowsTriggerObjects = true;
                    rule.BypassTypeRestrictions = true;
                }
                else if (string.Equals(rule.Name, "Breakables", StringComparison.Ordinal))
                {
                    rule.AllowsTriggerObjects = true;
                }
                else if (string.Equals(rule.Name, "Night Revels Keys", StringComparison.Ordinal))
                {
                    // Night Revels Keys forces the bound-loot override to Yes. It also turns on
                    // the in-town condition, which Make leaves false for every other rule.
                    rule.BoundLoot = LootOverride.Yes;
                    rule.Condition_InTown = true;
                }
            }

            return rules;
        }

        /// <summary>
        /// Returns null when there is neither a positive identifier nor a non-empty name. When both
        /// are given, the identifier wins and the name serves only as the label. For example,
        /// weenieId 0x1234 with a null name gives a rule named "0x00001234" that matches by
        /// WeenieId.
        /// </summary>
        internal static Rule? CreateCustom(string? name, uint? weenieId, int sortOrder)
        {
            Rule? rule;

            // The "is > 0" pattern rejects both null and zero, so weenieId.Value below always has
            // a value. An identifier of 0 falls through to name matching.
            if (weenieId is > 0)
            {
                rule = Make(name ?? $"0x{weenieId:X8}", true, "Custom", sortOrder, RuleDetectionType.WeenieId, null, new[] { weenieId.Value });
            }
            else if (!string.IsNullOrEmpty(name))
            {
                // The name becomes a single pattern. Make sets its mode to Contains if the name
                // holds a space, and to WholeWord otherwise.
                rule = Make(name, true, "Custom", sortOrder, RuleDetectionType.NamePattern, null, null, new[] { name });
            }
            else
            {
                return null;
            }

            // Make always sets IsBuiltIn to true, so custom rules must reset it here. The property
            // is JsonIgnore, so it exists only in memory and reads false after deserialization.
            rule.IsBuiltIn = false;
            return rule;
        }

        /// <summary>
        /// Shared constructor for both built-in and custom rules; the optional arguments left null
        /// or false leave the matching Rule properties at their defaults.
        /// </summary>
        public static Rule Make(string name, bool enabled, string group, int order, RuleDetectionType detectionType,
            WeenieType[]? weenieTypes = null, uint[]? weenieIds = null, string[]? namePatterns = null, uint[]? extraWeenieIds = null,
            bool onlyWhenLowMana = false, bool isNamed = false, float? usablePickupRange = null)
        {
            // By default a rule applies out of town, in quests, in explorer runs and to items on
            // the ground. In-town and reward conditions stay false until a caller turns them on.
            Rule r = new Rule
            {
                Name = name,
                Enabled = enabled,
                Group = group,
                SortOrder = order,
                DetectionType = detectionType,
                IsBuiltIn = true,
                UsablePickupRange = usablePickupRange,
                Condition_OutOfTown = true,
                Condition_InQuest = true,
                Condition_InExplorer = true,
                Condition_FromGround = true
            };

            // A null or empty array still produces an empty list, which replaces the null!
            // initializer in Rule.
            if (weenieTypes is { Length: > 0 })
            {
                r.WeenieTypes = new List<WeenieType>(weenieTypes);
            }
            else
            {
                r.WeenieTypes = new List<WeenieType>();
            }

            // The array is copied, so changing the caller's array later does not affect the rule.
            if (weenieIds is { Length: > 0 })
            {
                r.WeenieIds = new List<uint>(weenieIds);
            }
            else
            {
                r.WeenieIds = new List<uint>();
            }

            // Extra ids are appended after the primary ids, and duplicates are kept.
            if (extraWeenieIds is { Length: > 0 })
            {
                r.WeenieIds.AddRange(extraWeenieIds);
            }

            // With no patterns, NamePattern stays null and NameMatchMode keeps its enum default.
            if (namePatterns is { Length: > 0 })
            {
                r.NamePattern = string.Join("|", namePatterns);
                // For example, {"Rubble"} gives WholeWord, {"Pile of Gold"} gives Contains, and
                // any two or more patterns give Any no matter what they contain.
                r.NameMatchMode = namePatterns.Length == 1
                    ? namePatterns[0].Contains(' ') ? NameMatchMode.Contains : NameMatchMode.WholeWord
                    : NameMatchMode.Any;
            }

            if (onlyWhenLowMana)
            {
                r.Condition_OnlyWhenLowMana = true;
            }

            if (isNamed)
            {
                r.Condition_IsNamed = true;
            }

            return r;
        }

        /// <summary>
        /// Returns a new array on each call, so appending it to a rule never shares storage with
        /// another rule.
        /// </summary>
        private static uint[] GetExamEffectWeenieIds()
        {
            return new[] { 1879209955u, 1879209956u, 1879209957u, 1879209958u, 1879209959u, 1879209960u, 1879209961u, 1879209963u, 1879209964u, 1879209965u, 1879209966u, 1879209967u, 1879209968u, 1879209969u, 1879209971u, 1879209973u, 1879209974u, 1879209975u, 1879209976u, 1879209977u, 1879209978u, 1879209979u, 1879209981u, 1879209982u, 1879209983u, 1879209984u, 1879209985u, 1879209986u, 1879209987u, 1879209988u, 1879211624u, 1879211625u, 1879211626u, 1879211627u, 1879211628u, 1879211629u, 1879211630u, 1879211631u, 1879211632u, 1879211633u, 1879211634u, 1879211635u, 1879211636u, 1879211637u, 1879211638u, 1879211639u, 1879211640u, 1879211641u, 1879211642u, 1879211643u, 1879211644u, 1879211645u, 1879211646u, 1879211647u, 1879211648u, 1879211649u };
        }
    }
}

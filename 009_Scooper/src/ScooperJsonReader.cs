/*
 * Loads one character's loot settings from a Scooper.json file and builds a CharacterConfig from them.
 * It returns null whenever the folder, the file or the character entry is missing, or when reading
 * or parsing fails. Load reads and deserializes the whole file into RootDocument, picks the
 * character by id, and passes its CharacterSettings to Map. Map starts from the default rule list
 * and sets each rule's Enabled flag through IsRuleEnabled. It then changes the same list with
 * ApplyMythicLevel and ApplyAlwaysAcquire before copying the remaining options into the profile.
 * Missing JSON keys stay null and are turned into per-setting defaults only during mapping.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Scooper.Configuration;
using Scooper.Core;

namespace Scooper
{
    /// <summary>
    /// Holds no state; every Load call rereads the file, so edits on disk take effect on the next
    /// call.
    /// </summary>
    internal static class ScooperJsonReader
    {
        // Loads and maps character Scooper JSON into an in-memory CharacterConfig.
        internal static CharacterConfig Load(ulong characterId, string directory)
        {
            // This check sits outside the try block: Path.Combine throws on a null folder, and an
            // empty one would look for the file in the current working directory.
            if (string.IsNullOrEmpty(directory))
                return null;

            string jsonPath = System.IO.Path.Combine(directory, "Scooper.json");
            // A missing file is the normal no-settings case and returns null without entering the
            // try block.
            if (!File.Exists(jsonPath))
                return null;

            // Every failure below is swallowed and reported as a null profile, just like missing
            // settings. This covers unreadable files, malformed JSON, character keys that cannot
            // be parsed as ulong, and exceptions thrown inside Map.
            try
            {
                // The whole document is deserialized even though only one character is used; an
                // empty or null JSON body gives a null root, which the next check handles.
                RootDocument root = Newtonsoft.Json.JsonConvert.DeserializeObject<RootDocument>(File.ReadAllText(jsonPath));
                if (root?.Characters == null)
                    return null;

                // Character ids are matched as numeric dictionary keys, so the JSON property name
                // must be the decimal id, e.g. "12345".
                if (!root.Characters.TryGetValue(characterId, out CharacterSettings source))
                    return null;

                return Map(source);
            }
            catch
            {
                return null;
            }
        }

        // Converts JSON switches into the default Scooper rules; rules without a matching switch are disabled.
        private static CharacterConfig Map(CharacterSettings settings)
        {
            // The switches and the two Apply steps below change these Rule objects in place
            // rather than building new ones.
            System.Collections.Generic.List<Rule> rules = RuleFactory.CreateDefaultRules();

            // Enabled is set before the Apply steps; those steps change other fields and never
            // touch Enabled.
            foreach (Rule r in rules)
                r.Enabled = IsRuleEnabled(r.Name, settings);

            ApplyMythicLevel(rules, settings.MythicLevel);
            // A missing EnableAlwaysAcquire counts as false, so no rule is forced.
            ApplyAlwaysAcquire(rules, settings.EnableAlwaysAcquire.GetValueOrDefault());

            // Id is always 0 here. EmptySlotThreshold defaults to 2, and the cast truncates the
            // decimal toward zero, e.g. 3.7 becomes 3; a value outside int range throws, which
            // Load turns into a null profile. A missing CustomTargets list stays null rather than
            // empty. StartOnLoad defaults to true, and the three chest and bindable flags default
            // to false.
            return new CharacterConfig
            {
                Id = 0,
                Rules = rules,
                EmptySlotThreshold = (int)settings.EmptySlotThreshold.GetValueOrDefault(2),
                LootFromChests = settings.LootChests.GetValueOrDefault(),
                LootBindableItems = settings.LootBindableItems.GetValueOrDefault(),
                LootOnlyChests = settings.LootOnlyChests.GetValueOrDefault(),
                CustomTargets = settings.CustomTargets?.Select(x => new CustomPickupTarget { Name = x }).ToList(),
                StartOnLoad = settings.StartOnLoad.GetValueOrDefault(true)
            };
        }

        // Marks the mythic tiers below the configured level as excluded on the Mythic Bonus rule.
        private static void ApplyMythicLevel(System.Collections.Generic.List<Rule> rules, int? mythicLevel)
        {
            // A missing level, or a level of 1 or less, leaves the rule's exclusion flags as
            // RuleDefaults set them.
            if (!mythicLevel.HasValue || mythicLevel <= 1)
                return;

            // Uses an exact, case-sensitive name match; if no rule is named Mythic Bonus, nothing
            // is excluded.
            var mythic = rules.FirstOrDefault(r => r.Name == "Mythic Bonus");
            if (mythic == null)
                return;

            // Each flag is set when its tier is below the level: level 3 sets Plus1 and Plus2 and
            // clears Plus3 and Plus4, while level 5 or higher sets all four.
            mythic.ExcludedMythic_Plus1 = mythicLevel.GetValueOrDefault() > 1;
            mythic.ExcludedMythic_Plus2 = mythicLevel.GetValueOrDefault() > 2;
            mythic.ExcludedMythic_Plus3 = mythicLevel.GetValueOrDefault() > 3;
            mythic.ExcludedMythic_Plus4 = mythicLevel.GetValueOrDefault() > 4;
        }

        // Forces pickup on the rules whose items are always acquired.
        private static void ApplyAlwaysAcquire(System.Collections.Generic.List<Rule> rules, bool enabled)
        {
            if (!enabled)
                return;

            // These names must equal rule names exactly; any name not found in the list is
            // skipped.
            var alwaysPickup = new[] { "Guild XP", "Mysterious Remnants" };

            for (var i = 0; i < alwaysPickup.Length; i++)
            {
                // FirstOrDefault runs at once, so the lambda reads alwaysPickup[i] for the current
                // i. AlwaysPickup is set whether or not the rule was enabled by its own switch.
                var rule = rules.FirstOrDefault(r => r.Name == alwaysPickup[i]);
                if (rule != null)
                    rule.AlwaysPickup = true;
            }
        }

        // Maps a rule name to its JSON switch; missing values fall back to each rule's default.
        private static bool IsRuleEnabled(string ruleName, CharacterSettings settings)
        {
            // Ten rules default to on when their key is absent: Currency, Collectables, Tomes,
            // Treasure Bags, Explorers, Guild XP, Augments, Cards, Mysterious Remnants and XP
            // Stones. All others default to off.
            switch (ruleName)
            {
                case "Currency":
                    return settings.Currency.GetValueOrDefault(true);

                case "Collectables":
                    return settings.Collectables.GetValueOrDefault(true);

                case "Tomes":
                    return settings.Tomes.GetValueOrDefault(true);

                case "Treasure Bags":
                    return settings.TreasureBags.GetValueOrDefault(true);

                case "Explorers":
                    return settings.Explorers.GetValueOrDefault(true);

                case "Guild XP":
                    return settings.GuildXP.GetValueOrDefault(true);

                case "Augments":
                    return settings.Augments.GetValueOrDefault(true);

                case "Cards":
                    return settings.Cards.GetValueOrDefault(true);

                case "Mysterious Remnants":
                    return settings.MysteriousRemnants.GetValueOrDefault(true);

                case "Equipment":
                    return settings.Equipment.GetValueOrDefault();

                case "Potions":
                    return settings.Potions.GetValueOrDefault();

                case "Gems":
                    return settings.Gems.GetValueOrDefault();

                case "Lost Souls":
                    return settings.LostSouls.GetValueOrDefault();

                case "Soul Stones":
                    return settings.SoulStones.GetValueOrDefault();

                case "Soul Gems":
                    return settings.SoulGems.GetValueOrDefault();

                case "Breakables":
                    return settings.Breakables.GetValueOrDefault();

                case "Missile Weapons":
                    return settings.MissileWeapons.GetValueOrDefault();

                case "Keys":
                    return settings.Keys.GetValueOrDefault();

                case "Ingredients":
                    return settings.Ingredients.GetValueOrDefault();

                case "XP Stones":
                    return settings.XPStones.GetValueOrDefault(true);

                case "Dual Slot Items":
                    return settings.DualSlotItems.GetValueOrDefault();

                case "Mythic Bonus":
                    return settings.MythicBonus.GetValueOrDefault();

                case "Reaper Bonus":
                    return settings.ReaperBonus.GetValueOrDefault();

                case "Components":
                    return settings.Components.GetValueOrDefault();

                case "Tools":
                    return settings.Tools.GetValueOrDefault();

                case "Scrolls":
                    return settings.Scrolls.GetValueOrDefault();

                case "Wands":
                    return settings.Wands.GetValueOrDefault();

                // A rule name with no case here is always disabled, so a new default rule needs a
                // matching case and property before it can be switched on.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Describes the top-level JSON shape: a Characters object keyed by character id.
        /// </summary>
        private class RootDocument
        {
            [Newtonsoft.Json.JsonPropertyAttribute("Characters")]
            public Dictionary<ulong, CharacterSettings> Characters { get; set; }
        }

        // Nullable bools intentionally distinguish missing keys from true/false values in JSON.
        private class CharacterSettings
        {
            [Newtonsoft.Json.JsonPropertyAttribute("StartOnLoad")]
            public bool? StartOnLoad { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("Currency")]
            public bool? Currency { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("MysteriousRemnants")]
            public bool? MysteriousRemnants { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("Tomes")]
            public bool? Tomes { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("Equipment")]
            public bool? Equipment { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("Collectables")]
            public bool? Collectables { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("TreasureBags")]
            public bool? TreasureBags { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("Potions")]
            public bool? Potions { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("Gems")]
            public bool? Gems { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("LostSouls")]
            public bool? LostSouls { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("SoulStones")]
            public bool? SoulStones { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("SoulGems")]
            public bool? SoulGems { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("Breakables")]
            public bool? Breakables { get; set; }

            /// <summary>
            /// ApplyMythicLevel compares this as a whole number; only values from 2 to 5 change
            /// which tiers are excluded, and higher values act like 5.
            /// </summary>
            [Newtonsoft.Json.JsonPropertyAttribute("MythicLevel")]
            public int? MythicLevel { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("EnableAlwaysAcquire")]
            public bool? EnableAlwaysAcquire { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("MissileWeapons")]
            public bool? MissileWeapons { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("Keys")]
            public bool? Keys { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("Ingredients")]
            public bool? Ingredients { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("Explorers")]
            public bool? Explorers { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("GuildXP")]
            public bool? GuildXP { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("XPStones")]
            public bool? XPStones { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("Augments")]
            public bool? Augments { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("Tools")]
            public bool? Tools { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("Components")]
            public bool? Components { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("Scrolls")]
            public bool? Scrolls { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("Wands")]
            public bool? Wands { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("Cards")]
            public bool? Cards { get; set; }

            /// <summary>
            /// Map turns each string into a CustomTarget with that Name, keeping duplicates and
            /// empty strings as given.
            /// </summary>
            [Newtonsoft.Json.JsonPropertyAttribute("CustomTargets")]
            public List<string> CustomTargets { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("DualSlotItems")]
            public bool? DualSlotItems { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("MythicBonus")]
            public bool? MythicBonus { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("ReaperBonus")]
            public bool? ReaperBonus { get; set; }

            /// <summary>
            /// Declared as decimal so fractional JSON numbers deserialize; Map truncates the value
            /// to an int.
            /// </summary>
            [Newtonsoft.Json.JsonPropertyAttribute("EmptySlotThreshold")]
            public decimal? EmptySlotThreshold { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("LootChests")]
            public bool? LootChests { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("LootBindableItems")]
            public bool? LootBindableItems { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("LootOnlyChests")]
            public bool? LootOnlyChests { get; set; }
        }
    }
}

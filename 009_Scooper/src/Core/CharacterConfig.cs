/*
 * Loads one character's settings from a JSON file, brings older files up to the current format,
 * and writes them back. Load refuses an unset ID or directory and returns null for a missing or
 * unreadable file. Otherwise it sets Id and SourceFile, flags built-in rules by name and group,
 * and runs numbered migration steps gated by GateFlagsVersion. Each step edits Rules in place,
 * raises the version and saves at once, so later loads skip steps that are done. Save and SaveAs
 * serialize the whole object, and Save depends on SourceFile, which only Load and SaveAs set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Scooper.Configuration;
using CalroZo.Sdk.Ddo.Enums;

/** Per-character configuration. One JSON file per character, keyed by
*   the character's ID, under <workingDirectory>/ScooperConfigs/. */

namespace Scooper.Core {

    /** Per-character Scooper configuration. */
    internal class CharacterConfig {
        /// <summary>Character ID. File name = "0x" + Id.ToString("X16") + ".json". Set on load.</summary>
        public ulong Id { get; set; }

        /// <summary>Pickup rules; built-in ones are flagged on load.</summary>
        public List<Rule> Rules { get; set; } = new List<Rule>();

        /// <summary>Full path to this config's JSON file. Set on load; used to write back.</summary>
        [JsonIgnore]
        internal string SourceFile { get; private set; }

        public int EmptySlotThreshold { get; set; } = 2;

        public bool LootFromChests { get; set; }

        public bool LootBindableItems { get; set; }

        public bool LootOnlyChests { get; set; }

        /// <summary>Cached character name so it can be shown before live data is available.</summary>
        public string CachedCharacterName { get; set; }

        public string CachedServerName { get; set; }

        /// <summary>
        /// There is no initializer, so this stays null when the JSON lacks it, unlike Rules.
        /// </summary>
        public List<CustomPickupTarget> CustomTargets { get; set; }

        public bool StartOnLoad { get; set; } = true;

        /// <summary>Default pickup distance.</summary>
        public float DefaultPickupRange { get; set; } = 3.7f;

        public bool ShowPickupRange { get; set; } = false;

        public float PickupRangeFillAlpha { get; set; } = 0.25f;

        /// <summary>Minimum spacing between consecutive pickups, in milliseconds.</summary>
        public float MinPickupSpacingMs { get; set; } = 250f;

        public bool ProbeRecording { get; set; } = false;

        public float LowManaPercent { get; set; } = 10f;

        /// <summary>
        /// A file without this property deserializes it as 0, so every migration step in Load runs
        /// for that file.
        /// </summary>
        public int GateFlagsVersion { get; set; }

        /** Loads per-character config for the given ID, or returns null if
        *   no readable JSON exists at workingDirectory/ScooperConfigs/0x<id>.json.
        *   Older files are migrated and saved back. */
        internal static CharacterConfig Load(ulong id, string workingDirectory) {
            // Id 0 counts as no character; Save also refuses it, so such a config is never
            // written.
            if (id == 0L) {
                return null;
            }
            if (string.IsNullOrEmpty(workingDirectory)) {
                return null;
            }
            // X16 pads to sixteen uppercase hex digits, e.g. id 255 gives 0x00000000000000FF.json.
            string fileName = $"0x{id:X16}.json";
            string path = Path.Combine(workingDirectory, "ScooperConfigs", fileName);
            CharacterConfig config = null;
            if (File.Exists(path)) {
                try {
                    // Any read or parse failure is swallowed and treated as no config; a file
                    // holding only null also deserializes to null.
                    config = JsonConvert.DeserializeObject<CharacterConfig>(File.ReadAllText(path));
                } catch {
                    config = null;
                }
            }
            if (config == null) {
                return null;
            }
            // Replaces any Id stored in the file, so the file name decides the character.
            config.Id = id;
            config.SourceFile = path;
            // Must run before the loops below, which act only on rules whose IsBuiltIn flag this
            // call sets.
            config.MarkBuiltIns();
            foreach (Rule rule in config.Rules) {
                if (rule.IsBuiltIn)
                {
                    // Runs on every load, outside the version gates. A built-in rule whose range
                    // is exactly 14 has it cleared to null, while any other value, or none, is
                    // kept. This change alone does not cause a save.
                    float? range = rule.UsablePickupRange;
                    if (!(range.GetValueOrDefault() == 14f & range.HasValue))
                    {
                        continue;
                    }

                    rule.UsablePickupRange = null;
                }
            }

            if (config.GateFlagsVersion < 5) {
                // Catalog rules missing by name and group are appended before the flag pass below.
                // That pass reaches them too if their IsBuiltIn is set.
                config.AddMissingBuiltIns();
                foreach (Rule rule in config.Rules) {
                    if (rule.IsBuiltIn) {
                        if (rule.Name == "Collectables") {
                            rule.AllowsTriggerObjects = true;
                        }
                        if (rule.Name == "Explorers") {
                            rule.AllowsWorldObjects = true;
                        }
                        if (rule.Name == "Lost Souls") {
                            rule.AllowsTriggerObjects = true;
                            rule.BypassTypeRestrictions = true;
                        }
                        if (rule.Name == "Tomes") {
                            rule.DetectionType = RuleDetectionType.TypeAndName;
                        }
                        if (rule.Name == "Treasure Bags") {
                            rule.AllowsTriggerObjects = true;
                        }
                        if (rule.Name == "Breakables") {
                            rule.AllowsTriggerObjects = true;
                        }
                    }
                }
                // Raising and saving after each step means an exception in a later step does not
                // make this step run again on the next load.
                config.GateFlagsVersion = 5;
                config.Save();
            }
            if (config.GateFlagsVersion < 6) {
                config.CollapseSingleWeenieRules();
                config.GateFlagsVersion = 6;
                config.Save();
            }
            if (config.GateFlagsVersion < 7) {
                config.EnableRemnantsTriggers();
                config.GateFlagsVersion = 7;
                config.Save();
            }
            // MigrateLegacyLootFlags sits left of ||, so it runs on every load, even at version 8
            // or above. A save follows when it changed something or when the file is below 8.
            if (config.MigrateLegacyLootFlags() || config.GateFlagsVersion < 8) {
                config.GateFlagsVersion = 8;
                config.Save();
            }
            if (config.GateFlagsVersion < 9) {
                config.UseWholeWordForPipePatterns();
                config.GateFlagsVersion = 9;
                config.Save();
            }
            if (config.GateFlagsVersion < 10) {
                // Adds the rule only if the catalog has it and no rule with the same name and
                // group exists, e.g. when step 5 already appended it. The version rises either
                // way.
                config.AddBuiltInRule("Night Revels Keys");
                config.GateFlagsVersion = 10;
                config.Save();
            }
            return config;
        }

        /// <summary>
        /// Converts user rules of Composite type to WeenieId detection. A rule qualifies only with
        /// exactly one weenie ID (a null list never matches), at most one weenie type, and a name
        /// pattern equal to its name. Example: one ID, no types, and pattern "Foo" on a rule named
        /// "Foo" is converted, its types are emptied and its pattern is set to null.
        /// </summary>
        internal bool CollapseSingleWeenieRules() {
            bool changed = false;
            foreach (Rule rule in Rules) {
                if (!rule.IsBuiltIn && rule.DetectionType == RuleDetectionType.Composite) {
                    int? weenieIdCount = rule.WeenieIds?.Count;
                    if (weenieIdCount == 1) {
                        int weenieTypeCount = rule.WeenieTypes?.Count ?? 0;
                        if (weenieTypeCount <= 1 && rule.NamePattern == rule.Name) {
                            rule.DetectionType = RuleDetectionType.WeenieId;
                            rule.WeenieTypes = new List<WeenieType>();
                            rule.NamePattern = null;
                            changed = true;
                        }
                    }
                }
            }
            return changed;
        }

        /// <summary>
        /// Touches only the built-in rule named Mysterious Remnants and returns nothing, so Load
        /// raises the version unconditionally.
        /// </summary>
        internal void EnableRemnantsTriggers() {
            foreach (Rule rule in Rules) {
                if (rule.IsBuiltIn && rule.Name == "Mysterious Remnants") {
                    rule.AllowsTriggerObjects = true;
                }
            }
        }

        internal bool UseWholeWordForPipePatterns() {
            bool changed = false;
            foreach (Rule rule in Rules) {
                if (rule.IsBuiltIn && rule.NameMatchMode == NameMatchMode.Contains) {
                    // A null pattern yields null, and the test below accepts only true, so such
                    // rules are left as they are. Example: pattern "a|b" in Contains mode becomes
                    // WholeWord.
                    bool? hasPipe = (rule.NamePattern?.Contains('|' ));
                    if (!(hasPipe != true)) {
                        rule.NameMatchMode = NameMatchMode.WholeWord;
                        changed = true;
                    }
                }
            }
            return changed;
        }

        internal bool MigrateLegacyLootFlags() {
            bool changed = false;
            foreach (Rule rule in Rules) {
                bool? flag = rule.PickFromChests;
                // Enters when either legacy field is set. A legacy true fills the new override
                // only while that override is still Default, so an explicit override wins, and a
                // legacy false is simply cleared. Both fields end as null, so a second call
                // returns false.
                if (flag.HasValue || (flag = rule.PickupBound).HasValue) {
                    flag = rule.PickFromChests;
                    if (flag.GetValueOrDefault() && rule.ChestLoot == LootOverride.Default) {
                        rule.ChestLoot = LootOverride.Yes;
                    }
                    flag = rule.PickupBound;
                    if (flag.GetValueOrDefault() && rule.BoundLoot == LootOverride.Default) {
                        rule.BoundLoot = LootOverride.Yes;
                    }
                    rule.PickFromChests = null;
                    rule.PickupBound = null;
                    changed = true;
                }
            }
            return changed;
        }

        internal void MarkBuiltIns() {
            // Keys join name and group with a pipe. IsBuiltIn is overwritten for every rule, so a
            // user rule with the same name and group as a catalog rule becomes built-in.
            HashSet<string> builtInKeys = new HashSet<string>(RuleFactory.CreateDefaultRules().Select((Rule builtIn) => builtIn.Name + "|" + builtIn.Group));
            foreach (Rule rule in Rules) {
                rule.IsBuiltIn = builtInKeys.Contains(rule.Name + "|" + rule.Group);
            }
        }

        internal bool AddMissingBuiltIns() {
            // Keys come from the rules present before the loop. Missing catalog rules are appended
            // at the end, and existing rules keep their order and settings.
            HashSet<string> existingKeys = new HashSet<string>(Rules.Select((Rule rule) => rule.Name + "|" + rule.Group));
            bool added = false;
            foreach (Rule builtIn in RuleFactory.CreateDefaultRules()) {
                if (!existingKeys.Contains(builtIn.Name + "|" + builtIn.Group))
                {
                    Rules.Add(builtIn);
                    added = true;
                }
            }
            return added;
        }

        internal bool AddBuiltInRule(string name) {
            // The catalog is searched by name alone and the first match is taken; the duplicate
            // check then uses that rule's name and group.
            Rule builtIn = RuleFactory.CreateDefaultRules().FirstOrDefault((Rule rule) => rule.Name == name);
            if (builtIn == null || Rules.Any((Rule rule) => rule.Name == builtIn.Name && rule.Group == builtIn.Group)) {
                return false;
            }
            Rules.Add(builtIn);
            return true;
        }

        /** Writes the file at SourceFile, overwriting existing content. No-op
        *   if SourceFile or Id is unset. */
        public void Save() {
            if (Id == 0L) {
                return;
            }
            if (string.IsNullOrEmpty(SourceFile)) {
                return;
            }
            // Recreates the ScooperConfigs folder if it is missing; the write then replaces the
            // whole file.
            Directory.CreateDirectory(Path.GetDirectoryName(SourceFile));
            // SourceFile is JsonIgnore, so the path is never stored. Id is written, although Load
            // replaces it with the value taken from the file name.
            string json = JsonConvert.SerializeObject(this, Formatting.Indented);
            File.WriteAllText(SourceFile, json);
        }

        /** Writes to an explicit path AND updates SourceFile so subsequent
        *   saves go to the new location. */
        internal void SaveAs(string path) {
            if (Id == 0L) {
                return;
            }
            if (string.IsNullOrEmpty(path)) {
                return;
            }
            // SourceFile is switched before the write, so it points to the new path even if the
            // write then throws.
            SourceFile = path;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            string json = JsonConvert.SerializeObject(this, Formatting.Indented);
            File.WriteAllText(path, json);
        }
    }
}

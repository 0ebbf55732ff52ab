using System;
using System.Collections.Generic;
using log4net;
using Newtonsoft.Json;
using CalroZo.Sdk.Ddo.Enums;

namespace CalroZo.Trove.Common.Models;

/// <summary>
/// Converts bank cache files written by older versions into the
/// normalized <see cref="BankCache"/> format.
///
/// Legacy format: each bank holds a <c>Tabs</c> dictionary (TabIId -> TabCache).
/// Each tab holds its own <c>Name</c>, an <c>Index</c>, and a <c>Pages</c>
/// dictionary (page number -> TabPageCache) of its own items.
/// The converter walks every tab and moves every item into the flat item bag of the
/// normalized bank, recording the tab identity (<see cref="Item.TabName"/>,
/// <see cref="Item.TabIId"/>) and the numeric tab index (<see cref="Item.Tab"/>).
/// </summary>
public static class LegacyBankConverter {
    /// <summary>
    /// Converts the account banks in place when the loaded cache is legacy.
    /// </summary>
    public static void ConvertIfLegacy(TroveAccountCache cache, string content) {
        // Version >= 2 is already normalized.
        if (cache == null || cache.SchemaVersion >= TroveCache.CurrentSchemaVersion)
            return;

        // Rereads the raw file in its legacy shape, because the normalized cache type has no Tabs
        // member to read from.
        var legacyFile = JsonConvert.DeserializeObject<LegacyBankFile>(content);

        Convert(
            source:      legacyFile?.SharedBank,
            target:      cache.SharedBank,
            container:   BankCache.ContainerFor(BankType.Account),
            description: "SharedBank");
        // The crafting bank uses a fixed container rather than the one ContainerFor gives for its
        // bank type.
        Convert(
            source:      legacyFile?.CraftingBank,
            target:      cache.CraftingBank,
            container:   Container.CraftingStorage,
            description: "CraftingBank");
    }

    /// <summary>
    /// Converts the character banks in place when the loaded cache is legacy.
    /// </summary>
    public static void ConvertIfLegacy(TroveCharacterBankCache cache, string content) {
        // Version >= 2 is already normalized.
        if (cache == null || cache.SchemaVersion >= TroveCache.CurrentSchemaVersion)
            return;

        var legacyFile = JsonConvert.DeserializeObject<LegacyBankFile>(content);

        Convert(
            source:      legacyFile?.PersonalBank,
            target:      cache.PersonalBank,
            container:   BankCache.ContainerFor(BankType.Character),
            description: $"{cache.Name}'s PersonalBank");
        Convert(
            source:      legacyFile?.ReincarnationBank,
            target:      cache.ReincarnationBank,
            container:   BankCache.ContainerFor(BankType.Reincarnation),
            description: $"{cache.Name}'s ReincarnationBank");
    }

    /// <summary>
    /// Merges every tab and page of the legacy bank into target.Items, keyed by ItemId. Null tabs,
    /// pages and item lists are skipped silently.
    /// </summary>
    private static void Convert(LegacyBankCache source, BankCache target, Container container, string description) {
        if (source?.Tabs == null || target == null)
            return;

        var converted   = 0;
        var duplicates  = 0;
        var unusable    = 0;

        foreach (var tabEntry in source.Tabs) {
            var tab = tabEntry.Value;

            if (tab?.Pages == null)
                continue;

            foreach (var pageEntry in tab.Pages) {
                if (pageEntry.Value?.Items == null)
                    continue;

                foreach (var item in pageEntry.Value.Items) {
                    // ItemId 0 cannot serve as a key, so these entries are counted as unusable and
                    // dropped.
                    if (item == null || item.ItemId == 0) {
                        unusable++;
                        continue;
                    }

                    item.TabIId     = tabEntry.Key.ToString();
                    item.TabName    = tab.Name;
                    // A negative legacy index is stored as a null Tab.
                    item.Tab        = tab.Index >= 0 ? (uint?) tab.Index : null;
                    item.Container  = container;

                    if (target.Items.TryGetValue(item.ItemId, out var existing)) {
                        duplicates++;
                        // The most recently recorded copy wins.
                        if ((item.LastSeenUtc ?? DateTime.MinValue) <= (existing.LastSeenUtc ?? DateTime.MinValue))
                            continue;
                    } else {
                        converted++;
                    }

                    target.Items[item.ItemId] = item;
                }
            }
        }

        _logger.Info($"Converted legacy {description}: {converted} items, {duplicates} duplicates merged, {unusable} unusable entries skipped.");
    }

    // --- legacy file layout -------------------------------------------------

    private class LegacyBankFile {
        public LegacyBankCache PersonalBank { get; set; }
        public LegacyBankCache ReincarnationBank { get; set; }
        public LegacyBankCache SharedBank { get; set; }
        public LegacyBankCache CraftingBank { get; set; }
    }

    private class LegacyBankCache {
        public Dictionary<ulong, LegacyTabCache> Tabs { get; set; }
    }

    private class LegacyTabCache {
        public string Name { get; set; }
        public int Index { get; set; }
        public Dictionary<int, LegacyTabPageCache> Pages { get; set; }
    }

    private class LegacyTabPageCache {
        public List<Item> Items { get; set; }
    }

    private static readonly ILog _logger = LogManager.GetLogger("LegacyBankConverter");
}

/*
 * Decodes enhancement-tree messages into EnhancementTreeItem objects. ParseAll walks a list
 * payload and keeps, keyed by Did, each item that Parse accepts. Parse checks the message type and
 * copies the Did, the selected enhancements and the property collection. It then looks up a
 * display name and an action-point total through the global property master.
 */
using System.Collections.Generic;
using CalroZo.Sdk.Properties;

namespace 죗 {
    internal static class InventoryBridgeProtocol {
        public const ushort MessageType = 0xAEA;
        private const uint SelectedEnhancementsKey = 0x9807673;
        private const uint DidKey = 0xAF9CBE5;
        private const uint PropertiesKey = 0xEF0C061;

        /// <summary>
        /// A payload of the wrong type gives an empty dictionary. Entries that fail to parse are
        /// dropped, and when items share a Did the last one seen is kept.
        /// </summary>
        public static Dictionary<uint, global::죮.EnhancementTreeItem> ParseAll(object? payload) {
            Dictionary<uint, global::죮.EnhancementTreeItem> items = [];
            죗? list = payload as 죗;
            if (list == null) {
                return items;
            }

            foreach (object? entry in list.awj()) {
                global::죮.EnhancementTreeItem? item = Parse(entry);
                if (item != null) {
                    items[item.Did] = item;
                }
            }

            return items;
        }

        public static global::죮.EnhancementTreeItem? Parse(object? payload) {
            global::줅.죕? message = payload as global::줅.죕;
            // Only messages whose type equals MessageType are accepted. Anything else, null
            // included, gives null.
            if (message == null || message.줅() != MessageType) {
                return null;
            }

            global::죮.EnhancementTreeItem item = new global::죮.EnhancementTreeItem();

            if (message.줅(DidKey, out global::줅.줃 didValue)) {
                item.Did = didValue.죭();
            }

            // This bridge collection message already carries the selected enhancement DIDs.
            List<uint> enhancements = [];
            if (message.줅(SelectedEnhancementsKey, out global::줅.줃 enhancementValue)
                && enhancementValue.죛() is List<uint> selected) {
                enhancements.AddRange(selected);
            }

            item.SelectedEnhancements = enhancements.AsReadOnly();

            // A missing or non-collection properties value is replaced by an empty collection, so
            // Properties is never null after this line.
            item.Properties = (message.줅(PropertiesKey, out global::줅.줃 propertiesValue) ? propertiesValue.죛() as IPropertyCollection : null)
                ?? new global::죮.PropertyCollection(null, new List<IProperty>(), null);

            IPropertyMaster? special = global::죮.PropertyMasterHolder.줅();
            IPropertyCollection? collection = special?.GetPropertyCollection(item.Did);
            // With no master or no name entry, the name falls back to the Did in eight hex digits;
            // for example, Did 0x1A2B gives "<0x00001A2B>".
            item.Name = collection?.GetStringInfoProperty(0x10005CF5)?.Text
                ?? $"<0x{item.Did:X8}>";
            // Sums the value under 0x100033C9 from each selected enhancement's collection, with
            // missing collections or values adding 0. Values 1, 2 and one missing entry total 3,
            // and with no master the total stays 0.
            int actionPoints = 0;
            if (special != null) {
                foreach (uint enhancementDid in item.SelectedEnhancements) {
                    actionPoints += special.GetPropertyCollection(enhancementDid)?.GetInt32PropertyValue(0x100033C9) ?? 0;
                }
            }
            item.ActionPointSpend = actionPoints;
            return item;
        }
    }
}

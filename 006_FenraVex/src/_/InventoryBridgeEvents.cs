/*
 * Translates effect and enhancement-tree messages into store updates and EventHub notifications.
 * Effect additions and removals keep ActiveEffectStore in step using the same int effect id.
 * ReadPayload pulls that id and an optional parameter collection out of each added-effect and
 * dialog message. Ablative-use and dialog messages are only published, not stored.
 * Enhancement-tree messages arrive in list and single-item forms for primary and secondary trees,
 * and InventoryBridgeProtocol parses both. A list replaces the whole primary or secondary set,
 * while a single item sets one entry.
 */
using System.Linq;
using CalroZo.Sdk.Properties;
using EventTarget = global::줅.죧;

namespace 죗 {
    [EventTarget]
    internal sealed class EffectEventHandler {
        /// <summary>
        /// The effect is added to the store before its event is published, so the store already
        /// holds it at that point.
        /// </summary>
        [EventTarget]
        public void OnEffectAdded(global::죌.죹 message) {
            EffectPayload payload = ReadPayload(message.줅());
            global::죛.EffectExpress effect = new global::죛.EffectExpress();
            effect.SetEffectDid(payload.EffectId);
            effect.SetPropertyCollection(payload.Parameters);
            global::줅.ActiveEffectStore.Add(effect);
            global::줅.EventHub.줅(effect);
        }

        [EventTarget]
        public void OnEffectRemoved(global::죌.죱 message) {
            uint effectId = message.줅();
            // Cast to int to match the id type stored when the effect was added through
            // ReadPayload.
            global::줅.ActiveEffectStore.Remove((int)effectId);
            global::줅.EventHub.줅((int)effectId);
        }

        [EventTarget]
        public void OnAblativeUse(global::죌.줇 message) {
            Booty.AblativeUse ablativeUse = new Booty.AblativeUse { EffectId = (int)message.줅(), DamageAmount = (int)message.죗() };
            global::줅.EventHub.줅(ablativeUse);
        }

        [EventTarget]
        public void OnEffectDialog(global::죌.죚 message) {
            EffectPayload payload = ReadPayload(message.줅());
            Booty.EffectDialog dialog = new Booty.EffectDialog { EffectDid = payload.EffectId, DecalEffect = payload.Parameters };
            global::줅.EventHub.줅(dialog);
        }

        /// <summary>
        /// Takes the first uint in the message's values as the id and the first property collection
        /// as the parameters. A payload of another type, or one with no uint, gives id 0, and a
        /// missing collection gives null.
        /// </summary>
        private static EffectPayload ReadPayload(object? payload) {
            global::줅.죕? message = payload as global::줅.죕;
            int effectId = message == null ? 0 : (int)message.죮().OfType<uint>().FirstOrDefault();
            IPropertyCollection? parameters = message?.죮().OfType<IPropertyCollection>().FirstOrDefault();
            return new EffectPayload { EffectId = effectId, Parameters = parameters };
        }

        private sealed class EffectPayload {
            internal int EffectId { get; set; }

            internal IPropertyCollection? Parameters { get; set; }
        }
    }

    [EventTarget]
    internal sealed class InventoryEventHandler {
        [EventTarget]
        public void OnPrimaryList(global::죌.죋 message) {
            global::줅.EnhancementTreeStore.ReplacePrimaryTrees(InventoryBridgeProtocol.ParseAll(message.줅()));
            global::줅.EventHub.죗();
        }

        [EventTarget]
        public void OnPrimaryItem(global::죌.좫 message) {
            global::죮.EnhancementTreeItem? item = InventoryBridgeProtocol.Parse(message.죗());
            if (item != null) {
                global::줅.EnhancementTreeStore.SetPrimaryTree(message.죮(), item);
            }
            global::줅.EventHub.죗(message.죮());
        }

        [EventTarget]
        public void OnSecondaryList(global::죌.줘 message) {
            global::줅.EnhancementTreeStore.ReplaceSecondaryTrees(InventoryBridgeProtocol.ParseAll(message.줅()));
            global::줅.EventHub.죮();
        }

        [EventTarget]
        public void OnSecondaryItem(global::죌.죬 message) {
            global::죮.EnhancementTreeItem? item = InventoryBridgeProtocol.Parse(message.죗());
            if (item != null) {
                global::줅.EnhancementTreeStore.SetSecondaryTree(message.죮(), item);
            }
            global::줅.EventHub.죛(message.죮());
        }
    }
}

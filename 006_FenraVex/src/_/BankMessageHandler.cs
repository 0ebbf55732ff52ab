/*
 * Feeds EnhancementTreeStore from InventoryBridgeProtocol parses: one handler replaces all
 * tertiary trees at once, the other sets a single tree.
 */
using 죌;
using 줅;

namespace 죗
{
    [죧]
    internal sealed class BankMessageHandler
    {
        [죧]
        public void Handle(줌 message)
        {
            EnhancementTreeStore.ReplaceTertiaryTrees(InventoryBridgeProtocol.ParseAll(message.줅()));
            EventHub.줅();
        }

        [죧]
        public void Handle(줎 message)
        {
            // A null parse leaves the stored tree unchanged, yet EventHub.줅 is still called with
            // the same message.죮() value.
            죮.EnhancementTreeItem from = InventoryBridgeProtocol.Parse(message.죗());
            if (from != null)
            {
                EnhancementTreeStore.SetTertiaryTree(message.죮(), from);
            }

            EventHub.줅(message.죮());
        }
    }
}

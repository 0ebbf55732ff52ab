/*
 * The enhancement tree under the name the enhancement-tree bridge (InventoryBridgeProtocol.cs), the
 * tree store and the bank handler use: FenraVex.Model.EnhancementTree (Packets/FenraVex.cs).
 */
namespace 죮
{
    internal sealed class EnhancementTreeItem : FenraVex.Model.EnhancementTree
    {
    }
}

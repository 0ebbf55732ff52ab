/*
 * Snapshot of an item's locked, sellable and equipped state, used to decide whether the item may
 * be marked to sell and, if not, why.
 */
namespace QuavadorDungeoneeringHelper;

internal readonly struct ItemMoveability {
    private readonly bool _locked;
    private readonly bool _sellable;
    private readonly bool _equipped;

    internal ItemMoveability(bool locked, bool sellable, bool equipped) {
        _locked = locked;
        _sellable = sellable;
        _equipped = equipped;
    }

    internal bool IsLocked => _locked;

    internal bool IsSellable => _sellable;

    internal bool IsEquipped => _equipped;

    internal bool CanMarkToSell => !IsLocked && IsSellable && !IsEquipped;

    /// <summary>
    /// Checks the lock before equipment, so a locked and equipped item reports the lock. It returns
    /// null exactly when CanMarkToSell is true.
    /// </summary>
    internal string? SellBlockReason {
        get {
            if (IsLocked) {
                return "the item is locked";
            }
            if (IsEquipped) {
                return "the item is equipped";
            }
            if (IsSellable) {
                return null;
            }
            return "the item cannot be sold";
        }
    }
}

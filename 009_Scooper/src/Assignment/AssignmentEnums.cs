/*
 * Enumerations that classify a pickup gate and the destination a picked-up item goes to.
 */
namespace Scooper.Assignment {
    internal enum GateClass {
        ContainableItem,
        TriggerObject,
        WorldObject,
        Unknown
    }

    internal enum PickupDestination {
        TriggerUse,
        Wallet,
        GatheringBag,
        Equipment,
        Inventory
    }
}

/*
 * Distinguishes pickup range for items from pickup range for containers.
 */
namespace Scooper.PickupRange {
    internal enum PickupRangeKind {
        Item,
        Container
    }
}

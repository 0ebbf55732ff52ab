/*
 * Enumerates where an item is held: the ground or a container kind.
 */
namespace Scooper.Assignment {
    internal enum ContainmentKind {
        Ground,
        OpenChest,
        RewardContainer,
        OtherContainer
    }
}

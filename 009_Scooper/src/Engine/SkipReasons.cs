/*
 * Decides whether an item should be skipped and names the reason. Describe checks its conditions
 * in priority order and returns null when nothing blocks the pickup.
 */
namespace Scooper.Engine {
    internal static class SkipReasons {
        internal static string? Describe(bool assignedToOther, byte? receptive, bool ignoreReceptive, bool thresholdEnabled, long? freeSlots, int threshold, bool bypassThreshold) {
            // The order matters: an item assigned to another player reports that reason even if
            // the inventory is also full.
            if (assignedToOther) {
                return "assigned to another player";
            }
            if (IsNotReceptive(receptive, ignoreReceptive)) {
                return "not receptive";
            }
            if (IsAtThreshold(thresholdEnabled, freeSlots, threshold, bypassThreshold)) {
                return "inventory threshold";
            }
            return null;
        }

        internal static bool IsNotReceptive(byte? receptive, bool ignoreReceptive) {
            // Only an explicit 0 blocks; a null receptive value is treated as receptive.
            return receptive == 0 && !ignoreReceptive;
        }

        internal static bool IsAtThreshold(bool thresholdEnabled, long? freeSlots, int threshold, bool bypassThreshold) {
            // An unknown free-slot count never blocks. The comparison is inclusive, so 3 free
            // slots with a threshold of 3 blocks.
            if (thresholdEnabled && !bypassThreshold && freeSlots.HasValue) {
                return freeSlots.GetValueOrDefault() <= threshold;
            }
            return false;
        }

        internal static long Difference(uint total, uint used) {
            // Widening to long before subtracting keeps an overuse negative: total 10 and used 12
            // gives -2 instead of a wrapped uint.
            return (long)total - used;
        }
    }
}

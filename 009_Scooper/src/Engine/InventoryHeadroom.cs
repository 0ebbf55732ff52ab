using System;

namespace Scooper.Engine {
    internal static class InventoryHeadroom {
        internal const float DefaultPercent = 10f;

        internal static bool HasHeadroom(int? used, int? capacity, int pending, int margin, float percent = DefaultPercent) {
            if (!used.HasValue || !capacity.HasValue || capacity.Value <= 0) {
                return false;
            }
            if (pending > 0) {
                var needed = 5 * (margin + pending + 3);
                return capacity.Value - used.Value >= needed;
            }
            if (used.Value < 1) {
                return true;
            }
            return (double)used.Value / (double)capacity.Value * 100d < ClampPercent(percent);
        }

        internal static float ClampPercent(float percent) {
            if (!float.IsNaN(percent)) {
                return Math.Clamp(percent, 0f, 100f);
            }
            return DefaultPercent;
        }
    }
}

using System;

namespace Scooper.Engine {
    internal static class SpellPointThreshold {
        internal const float DefaultPercent = 10f;

        internal static bool IsLow(int? current, int? maximum, int restores, int items, float percent = DefaultPercent) {
            if (!current.HasValue || !maximum.HasValue || maximum.Value <= 0) {
                return false;
            }
            if (restores > 0) {
                var needed = 5 * (items + restores + 3);
                return maximum.Value - current.Value >= needed;
            }
            if (current.Value < 1) {
                return true;
            }
            return (double)current.Value / maximum.Value * 100d < ClampPercent(percent);
        }

        internal static float ClampPercent(float percent) {
            if (!float.IsNaN(percent)) {
                return Math.Clamp(percent, 0f, 100f);
            }
            return DefaultPercent;
        }
    }
}

/*
 * Supplies shared constants and checks for the coloured rings: four ring colours, a distance fade
 * and a sanity test on positions.
 */
using System;
using System.Numerics;

namespace AutoFollow;

internal static class CharacterSpawnRing {
    public const float LowThreshold = 0.05f;

    public const float HighThreshold = 0.35f;

    public const float FadeStartDistance = 40f;

    public const float FadeEndDistance = 120f;

    public const float MaxCoordinate = 100000f;

    public static readonly Vector3 Blue = new Vector3(0.2f, 0.55f, 1f);

    public static readonly Vector3 Green = new Vector3(0.2f, 0.9f, 0.35f);

    public static readonly Vector3 Amber = new Vector3(1f, 0.8f, 0.1f);

    public static readonly Vector3 Red = new Vector3(1f, 0.25f, 0.2f);

    public static float FadeForDistance(float distance) {
        if (distance <= FadeStartDistance)
            return 1f;
        if (distance >= FadeEndDistance)
            return 0f;
        // The fade is linear between 40 and 120 units; for example, 80 gives 1 - 40 / 80 = 0.5.
        return 1f - (distance - FadeStartDistance) / 80f;
    }

    public static bool IsValidPosition(Vector3 position) {
        if (IsValidCoordinate(position.X) && IsValidCoordinate(position.Y))
            return IsValidCoordinate(position.Z);
        return false;
    }

    private static bool IsValidCoordinate(float value) {
        // A coordinate fails if it is NaN or infinite, or if its magnitude is 100000 or more.
        if (!float.IsNaN(value) && !float.IsInfinity(value))
            return MathF.Abs(value) < MaxCoordinate;
        return false;
    }
}

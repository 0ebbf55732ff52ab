/*
 * The look of a path or trail drawn in the world (PathLookSettings, edited in place by the
 * settings window), the flow animation it runs along its line (PathFlow, built from the look), and
 * the packing of a colour into a world vertex.
 */
using System;
using System.Numerics;
using Mapster.OverlayTypes;

namespace 챑;

internal sealed class PathLookSettings
{
    /// <summary>Index into Overlays.All.</summary>
    public int FlowEffect;
    public Vector3 FlowColor = Vector3.One;
    public float FlowAlpha = 1f;
    public float LineWidth = 1f;
    public float LineAlpha = 1f;
    public float TubeRadius = 0.15f;
    public float Height = 0.3f;
    public bool WallOutline = true;
    public float OutlineThickness = 1f;

    public PathFlow CreateFlow() => new PathFlow(Overlays.Get(FlowEffect), FlowColor, FlowAlpha);
}

/// <summary>A flow animation: bright bands of FlowColor that travel along the line.</summary>
internal readonly struct PathFlow
{
    /// <summary>World units of line per pass of the animation.</summary>
    public const float PassLength = 12f;

    public readonly Overlay Effect;
    public readonly Vector3 Color;
    public readonly float Alpha;

    public PathFlow(Overlay effect, Vector3 color, float alpha)
    {
        Effect = effect;
        Color = color;
        Alpha = alpha;
    }

    public bool IsOff => Effect == null || Effect is OffOverlay || Alpha <= 0f;

    /// <summary>
    /// The colour at a distance along the line at a time: the effect's brightness over one pass
    /// blends the base colour toward the flow colour; passes move forward over Overlays.CycleLength
    /// seconds.
    /// </summary>
    public Vector3 Shade(Vector3 baseColor, float distance, float now)
    {
        if (IsOff)
            return baseColor;
        float cycle = now % Overlays.CycleLength / Overlays.CycleLength * Effect.PassCount;
        float phase = distance / PassLength - cycle;
        phase -= MathF.Floor(phase);
        float amount = Math.Clamp(Alpha * Effect.Brightness(phase), 0f, 1f);
        return Vector3.Lerp(baseColor, Color, amount);
    }
}

internal static class VertexColor
{
    /// <summary>Packs a colour and opacity as a world vertex colour: alpha in the top byte, then blue, green and red.</summary>
    public static uint Pack(Vector3 rgb, float alpha)
    {
        static uint Channel(float value) => (uint)(Math.Clamp(value, 0f, 1f) * 255f + 0.5f);
        return Channel(rgb.X) | Channel(rgb.Y) << 8 | Channel(rgb.Z) << 16 | Channel(alpha) << 24;
    }
}

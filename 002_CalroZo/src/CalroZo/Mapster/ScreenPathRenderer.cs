/*
 * Draws a path or trail as screen lines on an ImGui draw list, for when the host can't draw in the
 * world: each segment is projected, segments near the player's figure are left out, and an outline
 * drawn under the line keeps it readable on any background.
 */
using System;
using System.Numerics;
using ImGuiNET;

namespace 챑;

internal sealed class ScreenPathRenderer
{
    /// <summary>Line width in pixels at a width setting of 1.</summary>
    private const float BaseWidth = 3f;

    /// <param name="drawList">Target draw list.</param>
    /// <param name="points">Line points in world units.</param>
    /// <param name="color">Base colour.</param>
    /// <param name="lift">Added to every point.</param>
    /// <param name="projector">World to screen.</param>
    /// <param name="breaks">Indices of points that start a new piece, or null.</param>
    /// <param name="outline">Draw a dark outline under the line.</param>
    /// <param name="flow">Flow animation.</param>
    /// <param name="now">Animation time in seconds.</param>
    /// <param name="targetOnScreen">Whether the player is on screen.</param>
    /// <param name="targetScreen">The player's screen position.</param>
    /// <param name="playerRadius">Screen radius around the player left free.</param>
    /// <param name="viewport">Screen size; segments wholly outside it are skipped.</param>
    /// <param name="lineWidth">Width multiplier.</param>
    /// <param name="lineAlpha">Opacity.</param>
    /// <param name="fade">Opacity factor per point, or null.</param>
    /// <param name="distances">Distance along the line per point, or null to measure it.</param>
    /// <param name="count">Number of points used, or -1 for all.</param>
    public void Draw(ImDrawListPtr drawList, Vector3[] points, Vector3 color, Vector3 lift, in CameraProjection projector, int[] breaks,
        bool outline, PathFlow flow, float now, bool targetOnScreen, Vector2 targetScreen, float playerRadius, Vector2 viewport,
        float lineWidth, float lineAlpha, float[] fade, float[] distances, int count = -1)
    {
        if (points == null)
            return;
        if (count < 0)
            count = points.Length;
        float width = BaseWidth * MathF.Max(lineWidth, 0.1f);
        float along = 0f;
        for (int i = 1; i < count; i++)
        {
            float startAlong = distances != null ? distances[i - 1] : along;
            along += Vector3.Distance(points[i - 1], points[i]);
            if (breaks != null && Array.IndexOf(breaks, i) >= 0)
                continue;
            if (!projector.TryProject(points[i - 1] + lift, out Vector2 a, out _) || !projector.TryProject(points[i] + lift, out Vector2 b, out _))
                continue;
            if (MathF.Max(a.X, b.X) < 0f || MathF.Min(a.X, b.X) > viewport.X || MathF.Max(a.Y, b.Y) < 0f || MathF.Min(a.Y, b.Y) > viewport.Y)
                continue;
            if (targetOnScreen && playerRadius > 0f && Vector2.Distance((a + b) * 0.5f, targetScreen) < playerRadius)
                continue;
            float opacity = lineAlpha * (fade == null ? 1f : fade[i]);
            if (outline)
                drawList.AddLine(a, b, VertexColor.Pack(Vector3.Zero, opacity * 0.6f), width + 2f);
            drawList.AddLine(a, b, VertexColor.Pack(flow.Shade(color, startAlong, now), opacity), width);
        }
    }
}

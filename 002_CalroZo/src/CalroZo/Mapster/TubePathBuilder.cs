/*
 * Builds a path or trail as a tube of world triangles: a ring of Sides vertices around the line
 * every RingSpacing units, each ring joined to the next. Breaks (indices where a new piece starts)
 * split the line, and pieces beyond MaxDistance from the eye are left out. The buffers are kept
 * between builds; only the first VertexCount and IndexCount entries are valid.
 * PathOutlineBuilder makes the wider tube drawn where walls hide the path, leaving a gap around
 * the player.
 */
using System;
using System.Numerics;
using CalroZo.Sdk;

namespace 챑;

internal class TubePathBuilder
{
    /// <summary>Segments with both ends further than this from the eye are not built.</summary>
    public const float MaxDistance = 140f;
    private const int MaxRingsPerSegment = 64;

    public float RingSpacing = 0.5f;
    public int Sides = 12;

    public WorldDrawVertex[] Vertices = new WorldDrawVertex[1024];
    public int[] Indices = new int[4096];
    public int VertexCount;
    public int IndexCount;

    /// <summary>Tube radius used for a requested radius.</summary>
    protected virtual float RadiusFor(float radius) => radius;

    /// <summary>Whether no ring is placed at this point.</summary>
    protected virtual bool SkipAt(Vector3 point) => false;

    /// <param name="points">Line points in world units.</param>
    /// <param name="color">Base colour.</param>
    /// <param name="lift">Added to every point.</param>
    /// <param name="eye">Camera eye, for the distance cut.</param>
    /// <param name="breaks">Indices of points that start a new piece, or null.</param>
    /// <param name="radius">Tube radius.</param>
    /// <param name="flow">Flow animation.</param>
    /// <param name="now">Animation time in seconds.</param>
    /// <param name="alpha">Opacity.</param>
    /// <param name="fade">Opacity factor per point, or null.</param>
    /// <param name="distances">Distance along the line per point, or null to measure it.</param>
    /// <param name="count">Number of points used, or -1 for all.</param>
    public void Build(Vector3[] points, Vector3 color, Vector3 lift, Vector3 eye, int[] breaks, float radius, PathFlow flow, float now,
        float alpha, float[] fade, float[] distances, int count = -1)
    {
        VertexCount = 0;
        IndexCount = 0;
        if (points == null)
            return;
        if (count < 0)
            count = points.Length;
        int sides = Math.Clamp(Sides, 3, 32);
        float spacing = MathF.Max(RingSpacing, 0.05f);
        float tubeRadius = RadiusFor(radius);
        float along = 0f;
        int breakIndex = 0;
        for (int i = 1; i < count; i++)
        {
            Vector3 a = points[i - 1] + lift;
            Vector3 b = points[i] + lift;
            float length = Vector3.Distance(a, b);
            float startAlong = distances != null ? distances[i - 1] : along;
            along += length;
            while (breaks != null && breakIndex < breaks.Length && breaks[breakIndex] < i)
                breakIndex++;
            if (breaks != null && breakIndex < breaks.Length && breaks[breakIndex] == i)
                continue;
            if (length < 1e-4f || Vector3.Distance(a, eye) > MaxDistance && Vector3.Distance(b, eye) > MaxDistance)
                continue;

            Vector3 direction = (b - a) / length;
            Vector3 side = Vector3.Cross(direction, Vector3.UnitZ);
            if (side.LengthSquared() < 1e-6f)
                side = Vector3.UnitX;
            side = Vector3.Normalize(side);
            Vector3 up = Vector3.Cross(side, direction);
            int rings = Math.Clamp((int)MathF.Ceiling(length / spacing), 1, MaxRingsPerSegment);
            int previousRing = -1;
            for (int r = 0; r <= rings; r++)
            {
                float t = (float)r / rings;
                Vector3 center = Vector3.Lerp(a, b, t);
                if (SkipAt(center))
                {
                    previousRing = -1;
                    continue;
                }
                float opacity = alpha * (fade == null ? 1f : fade[i - 1] + (fade[i] - fade[i - 1]) * t);
                uint packed = VertexColor.Pack(flow.Shade(color, startAlong + length * t, now), opacity);
                int ring = VertexCount;
                Reserve(sides, sides * 6);
                for (int s = 0; s < sides; s++)
                {
                    float angle = s * MathF.Tau / sides;
                    Vector3 offset = (side * MathF.Cos(angle) + up * MathF.Sin(angle)) * tubeRadius;
                    Vertices[VertexCount++] = new WorldDrawVertex(center + offset, packed);
                }
                if (previousRing >= 0)
                {
                    for (int s = 0; s < sides; s++)
                    {
                        int next = (s + 1) % sides;
                        Indices[IndexCount++] = previousRing + s;
                        Indices[IndexCount++] = ring + s;
                        Indices[IndexCount++] = ring + next;
                        Indices[IndexCount++] = previousRing + s;
                        Indices[IndexCount++] = ring + next;
                        Indices[IndexCount++] = previousRing + next;
                    }
                }
                previousRing = ring;
            }
        }
    }

    private void Reserve(int vertices, int indices)
    {
        if (VertexCount + vertices > Vertices.Length)
            Array.Resize(ref Vertices, Math.Max(Vertices.Length * 2, VertexCount + vertices));
        if (IndexCount + indices > Indices.Length)
            Array.Resize(ref Indices, Math.Max(Indices.Length * 2, IndexCount + indices));
    }
}

internal sealed class PathOutlineBuilder : TubePathBuilder
{
    /// <summary>No outline within this distance of the player.</summary>
    private const float PlayerGap = 1.5f;

    /// <summary>Outline width as a multiple of the tube radius added around it.</summary>
    public float Thickness = 1f;
    public bool SkipPlayer;
    public Vector3 PlayerPosition;

    protected override float RadiusFor(float radius) => radius * (1f + 0.5f * MathF.Max(Thickness, 0f));

    protected override bool SkipAt(Vector3 point) =>
        SkipPlayer && Vector2.Distance(new Vector2(point.X, point.Y), new Vector2(PlayerPosition.X, PlayerPosition.Y)) < PlayerGap;
}

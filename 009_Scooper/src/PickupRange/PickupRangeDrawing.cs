/*
 * Supplies the look of the pickup-range circles and the geometry that draws them. PickupRangeStyle
 * picks a colour by target kind and by whether the player is inside the range, and packs colour
 * with alpha into 32-bit values. CircleMesh appends each circle as a filled fan plus an outline
 * ring to growable vertex and index buffers, which Clear rewinds without freeing.
 */
using System;
using System.Numerics;
using CalroZo.Sdk;

namespace Scooper.PickupRange;

/// <summary>
/// Colours and limits of the pickup-range circles.
/// </summary>
internal static class PickupRangeStyle {
    public const float RingHalfWidth = 0.05f;
    public const float OccludedAlphaScale = 0.35f;
    public const float MaxDrawDistance = 40f;
    public const int MaxCircles = 48;

    public static readonly Vector3 ItemOutOfRange = new Vector3(1f, 0.62f, 0.15f);
    public static readonly Vector3 ItemInRange = new Vector3(0.25f, 0.9f, 0.35f);
    public static readonly Vector3 ContainerOutOfRange = new Vector3(0.62f, 0.42f, 0.95f);
    public static readonly Vector3 ContainerInRange = new Vector3(0.25f, 0.85f, 1f);

    public static Vector3 ColorFor(PickupRangeKind kind, bool inRange) {
        if (kind == PickupRangeKind.Container)
            return inRange ? ContainerInRange : ContainerOutOfRange;

        return inRange ? ItemInRange : ItemOutOfRange;
    }

    public static float ClampAlpha(float alpha) {
        // Math.Clamp passes NaN through, so NaN is mapped to 0 first.
        if (float.IsNaN(alpha))
            return 0f;

        return Math.Clamp(alpha, 0f, 1f);
    }

    /// <summary>
    /// Packs a colour and alpha into <c>0xAABBGGRR</c>.
    /// </summary>
    public static uint Pack(Vector3 color, float alpha) {
        // Channels are truncated, not rounded: ItemInRange at alpha 1 gives red 63, green 229,
        // blue 89 and 0xFF59E53F.
        uint red = (uint)(Math.Clamp(color.X, 0f, 1f) * 255f);
        uint green = (uint)(Math.Clamp(color.Y, 0f, 1f) * 255f);
        uint blue = (uint)(Math.Clamp(color.Z, 0f, 1f) * 255f);
        return (uint)(ClampAlpha(alpha) * 255f) << 24 | blue << 16 | green << 8 | red;
    }
}

/// <summary>
/// Reusable triangle buffers for filled circles with an outline ring, lifted slightly above the ground.
/// </summary>
internal sealed class CircleMesh {
    public const int Segments = 64;
    public const float RingWidth = 0.1f;
    /// <summary>
    /// One hub plus 64 rim vertices for the fill, and 128 for the ring: 1 + 64 + 128 = 193.
    /// </summary>
    public const int VerticesPerCircle = 193;
    /// <summary>
    /// The 64 fill triangles use 192 indices and the 64 ring quads of two triangles use 384, giving
    /// 576.
    /// </summary>
    public const int IndicesPerCircle = 576;

    private static readonly float[] Cosines;
    private static readonly float[] Sines;

    public int VertexCount;
    public int IndexCount;
    /// <summary>
    /// Initial capacity fits eight circles: 8 × 193 = 1544 and 8 × 576 = 4608.
    /// </summary>
    public WorldDrawVertex[] Vertices = new WorldDrawVertex[1544];
    public int[] Indices = new int[4608];

    static CircleMesh() {
        Cosines = new float[Segments];
        Sines = new float[Segments];
        for (int i = 0; i < Segments; i++) {
            // The step is a 64th of a full turn, since 64 × 0.09817477 ≈ 2π.
            float angle = i * 0.09817477f;
            Cosines[i] = MathF.Cos(angle);
            Sines[i] = MathF.Sin(angle);
        }
    }

    public void Clear() {
        VertexCount = 0;
        IndexCount = 0;
    }

    public void AddCircle(Vector3 center, float radius, uint fillColor, uint ringColor) {
        EnsureVertices(VertexCount + VerticesPerCircle);
        EnsureIndices(IndexCount + IndicesPerCircle);

        // Lifts the whole circle by the ring half-width above the centre's height.
        float z = center.Z + PickupRangeStyle.RingHalfWidth;
        // The ring spans radius ± 0.05; for radius 2 it runs from 1.95 to 2.05, and the fill ends
        // at the inner edge. A radius below 0.05 collapses the fill to a point.
        float inner = MathF.Max(0f, radius - PickupRangeStyle.RingHalfWidth);
        float outer = radius + PickupRangeStyle.RingHalfWidth;

        int hub = VertexCount;
        Vertices[VertexCount++] = new WorldDrawVertex(new Vector3(center.X, center.Y, z), fillColor);
        for (int i = 0; i < Segments; i++) {
            Vertices[VertexCount++] = new WorldDrawVertex(new Vector3(center.X + Cosines[i] * inner, center.Y + Sines[i] * inner, z), fillColor);
        }
        for (int i = 0; i < Segments; i++) {
            // Wraps segment 63 back to 0 to close the shape.
            int next = (i + 1) % Segments;
            Indices[IndexCount++] = hub;
            Indices[IndexCount++] = hub + 1 + i;
            Indices[IndexCount++] = hub + 1 + next;
        }

        int ring = VertexCount;
        for (int i = 0; i < Segments; i++) {
            Vertices[VertexCount++] = new WorldDrawVertex(new Vector3(center.X + Cosines[i] * inner, center.Y + Sines[i] * inner, z), ringColor);
            Vertices[VertexCount++] = new WorldDrawVertex(new Vector3(center.X + Cosines[i] * outer, center.Y + Sines[i] * outer, z), ringColor);
        }
        for (int i = 0; i < Segments; i++) {
            int next = (i + 1) % Segments;
            // Ring vertices alternate inner then outer, so segment i uses ring + 2i and ring + 2i
            // + 1.
            int innerA = ring + i * 2;
            int outerA = innerA + 1;
            int innerB = ring + next * 2;
            int outerB = innerB + 1;
            Indices[IndexCount++] = innerA;
            Indices[IndexCount++] = outerA;
            Indices[IndexCount++] = innerB;
            Indices[IndexCount++] = outerA;
            Indices[IndexCount++] = outerB;
            Indices[IndexCount++] = innerB;
        }
    }

    private void EnsureVertices(int required) {
        // Grows to double the length, or to the required size if that is larger.
        if (Vertices.Length < required)
            Array.Resize(ref Vertices, Math.Max(required, Vertices.Length * 2));
    }

    private void EnsureIndices(int required) {
        if (Indices.Length < required)
            Array.Resize(ref Indices, Math.Max(required, Indices.Length * 2));
    }
}

/*
 * Builds triangle meshes for pulsing rings around points in the world, appending any number of
 * rings into one shared vertex and index buffer. Each ring has 96 segments, each with an inner
 * vertex, an outer vertex and two triangles. Every vertex's colour and alpha come from a
 * brightness wave that travels around the ring once every 1.5 seconds. Callers run Reset, then
 * AddRing once per ring, then read the first VertexCount vertices and IndexCount indices.
 */
using System;
using System.Numerics;

using CalroZo.Sdk;

namespace AutoFollow;

internal sealed class RingMeshBuilder {
    public const int Segments = 96;

    public const float Radius = 1f;

    public const float RingWidth = 0.12f;

    public const float RaisedHeight = 0.15f;

    public const float PulsePeriod = 1.5f;

    public const float PulseExponent = 4f;

    public const float MinAlpha = 0.2f;

    public const float MaxAlpha = 1f;

    public const float HighlightBlend = 0.5f;

    /// <summary>
    /// 96 segments times two vertices.
    /// </summary>
    public const int VerticesPerRing = 192;

    /// <summary>
    /// 96 segments times two triangles of three indices, which is 576.
    /// </summary>
    public const int IndicesPerRing = 192 * 3;

    /// <summary>
    /// Starts with room for four rings. Both buffers grow on demand, so the arrays can be replaced
    /// and should not be held across AddRing calls.
    /// </summary>
    public WorldDrawVertex[] Vertices = new WorldDrawVertex[VerticesPerRing * 4];

    public int[] Indices = new int[192 * 6 * 2];

    public int VertexCount;

    public int IndexCount;

    /// <summary>
    /// Cosines and sines for each segment angle on the unit circle, computed once so AddRing needs
    /// no trigonometry.
    /// </summary>
    private static readonly float[] cosTable;

    private static readonly float[] sinTable;

    static RingMeshBuilder() {
        cosTable = new float[Segments];
        sinTable = new float[Segments];
        for (int i = 0; i < Segments; i++) {
            float angle = i * ((float)Math.PI * 2f / Segments);
            cosTable[i] = MathF.Cos(angle);
            sinTable[i] = MathF.Sin(angle);
        }
    }

    public void Reset() {
        VertexCount = 0;
        IndexCount = 0;
    }

    public void AddRing(in RingRequest request) {
        int firstVertex = VertexCount;
        EnsureVertexCapacity(VertexCount + VerticesPerRing);
        EnsureIndexCapacity(IndexCount + IndicesPerRing);
        // When request.Style equals RingStyle.Skirt, both edges sit at radius 1 and the outer edge is raised by
        // RaisedHeight, making an upright band. Otherwise the band lies flat from radius 0.94 to
        // 1.06 at the height of request.Position.
        bool upright = request.Style == RingStyle.Skirt;
        float innerScale = (upright ? 1f : 0.94f);
        float outerScale = (upright ? 1f : 1.06f);
        float outerZ = request.Position.Z + (upright ? RaisedHeight : 0f);
        for (int i = 0; i < Segments; i++) {
            uint color = SegmentColor(in request, PulsePhase(i, request.Time));
            float cos = cosTable[i];
            float sin = sinTable[i];
            // Vertex 2i is segment i's inner edge and vertex 2i+1 its outer edge; the index loop
            // relies on this layout.
            Vertices[VertexCount++] = new WorldDrawVertex(new Vector3(request.Position.X + cos * innerScale, request.Position.Y + sin * innerScale, request.Position.Z), color);
            Vertices[VertexCount++] = new WorldDrawVertex(new Vector3(request.Position.X + cos * outerScale, request.Position.Y + sin * outerScale, outerZ), color);
        }

        for (int j = 0; j < Segments; j++) {
            // Wrapping the last segment back to segment 0 closes the ring.
            int next = (j + 1) % Segments;
            // Offsetting by firstVertex lets these indices address this ring inside a buffer that
            // already holds earlier rings.
            int inner = firstVertex + j * 2;
            int outer = inner + 1;
            int nextInner = firstVertex + next * 2;
            int nextOuter = nextInner + 1;
            Indices[IndexCount++] = inner;
            Indices[IndexCount++] = outer;
            Indices[IndexCount++] = nextInner;
            Indices[IndexCount++] = outer;
            Indices[IndexCount++] = nextOuter;
            Indices[IndexCount++] = nextInner;
        }
    }

    public static float PulsePhase(int segment, float time) {
        // Phase rises with segment index and falls with time, so the bright edge moves toward
        // higher segments, one full turn per PulsePeriod. Example: segment 0 at time 0.75 gives
        // -0.5, which wraps to 0.5.
        float phase = (float)segment / Segments - time / PulsePeriod;
        return phase - MathF.Floor(phase);
    }

    public static float PulseIntensity(float phase) {
        return MathF.Pow(phase, PulseExponent);
    }

    private static uint SegmentColor(in RingRequest request, float phase) {
        float intensity = PulseIntensity(phase);
        // Alpha runs from 0.2 at phase 0 to 1 at phase 1, scaled by request.Alpha. At phase 0.5 the
        // intensity is 0.0625, which gives 0.25.
        float alpha = (MinAlpha + 0.8f * intensity) * request.Alpha;
        Vector3 highlight = Vector3.Lerp(request.Color, Vector3.One, HighlightBlend);
        return PackColor(Vector3.Lerp(request.Color, highlight, intensity), alpha);
    }

    public static uint PackColor(Vector3 color, float alpha) {
        uint red = (uint)(Math.Clamp(color.X, 0f, 1f) * 255f);
        uint green = (uint)(Math.Clamp(color.Y, 0f, 1f) * 255f);
        uint blue = (uint)(Math.Clamp(color.Z, 0f, 1f) * 255f);
        // Alpha goes in the top byte, then blue, then green, with red in the lowest byte. Channels
        // are clamped and truncated, so (1, 0.5, 0) at alpha 1 gives 0xFF007FFF.
        return (uint)(Math.Clamp(alpha, 0f, 1f) * 255f) << 24 | blue << 16 | green << 8 | red;
    }

    private void EnsureVertexCapacity(int required) {
        // Growth at least doubles the array, so repeated AddRing calls resize only occasionally.
        if (Vertices.Length < required)
            Array.Resize(ref Vertices, Math.Max(required, Vertices.Length * 2));
    }

    private void EnsureIndexCapacity(int required) {
        if (Indices.Length < required)
            Array.Resize(ref Indices, Math.Max(required, Indices.Length * 2));
    }
}

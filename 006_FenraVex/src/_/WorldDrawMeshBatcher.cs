using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using CalroZo.Sdk;

namespace 줅;

/// <summary>
/// Packs the world-draw buffer for the host. Colored meshes are kept per depth mode. Textured meshes are grouped
/// by depth mode and texture. Submissions are concatenated, and each one's local indices are remapped onto the
/// frame's vertices, with per-frame vertex and index caps.
/// </summary>
public sealed class WorldDrawMeshBatcher
{
    // Per-frame caps; a submission that won't fit is dropped whole.
    private const int MaxVertices = 524288;
    private const int MaxIndices = 3145728;

    public const int HostLimit = 1048576;

    // Depth-mode buckets the host draws; each bucket's indices stay contiguous.
    private const int DepthModeCount = 3;

    // Texture groups per frame; further textures this frame are dropped.
    private const int MaxTextureGroups = 64;

    private WorldDrawVertex[] vertices = new WorldDrawVertex[1024];
    private readonly int[][] bucketIndices = new int[][] { new int[4096], new int[1024], new int[1024] }; // per bucket
    private readonly int[] bucketIndexCounts = new int[DepthModeCount];                                    // per-bucket count, reset at flush
    private int vertexCount, indexCount;                                                                 // verts / indices this frame

    private WorldDrawTexturedVertex[] texturedVertices = new WorldDrawTexturedVertex[512];
    private readonly List<TextureGroup> textureGroups = [];                                               // per-texture groups, reused
    private int activeGroupCount;                                                                        // groups active this frame
    private int texturedVertexCount;                                                                     // textured verts this frame
    private int texturedIndexCount;                                                                      // textured indices this frame
    private bool geometryCapLogged, textureCapLogged;                                                    // cap-hit one-shot latches

    private nint buffer = IntPtr.Zero;                    // unmanaged frame buffer
    private int bufferCapacity;                           // buffer capacity in bytes

    private sealed class TextureGroup
    {
        public nint Texture;
        public int Mode;
        public int[] Indices = new int[512];
        public int Count;
    }

    // Source tag that attributes submissions, kept per thread.
    [ThreadStatic]
    private static string? sourceTag;

    public static void SetSourceTag(string tag) => sourceTag = tag;

    public static void ClearSourceTag() => sourceTag = null;

    private readonly Dictionary<string, int> submissionCounts = new(StringComparer.Ordinal);

    public IReadOnlyDictionary<string, int> SubmissionCounts => submissionCounts;

    public void ResetSubmissionCounts() => submissionCounts.Clear();

    public bool HostReady { get; private set; }
    public int HostStatus { get; private set; } = -1;
    public int LastVertexCount { get; private set; }
    public int LastIndexCount { get; private set; }

    public void ApplyHostStatus(int status)
    {
        if (status < 0) { HostReady = false; HostStatus = status; return; }
        var lowByte = status & 0xff; HostReady = lowByte == 1; HostStatus = lowByte;
    }

    public void Submit(ReadOnlySpan<WorldDrawVertex> meshVertices, ReadOnlySpan<int> meshIndices, WorldDrawDepthMode mode = default)
    {
        if (meshVertices.Length == 0 || meshIndices.Length == 0)
            return;
        var bucket = (int)mode;
        if (bucket < 0 || bucket >= DepthModeCount)
            return; // out-of-range mode: dropped
        if (vertexCount + texturedVertexCount + meshVertices.Length > MaxVertices || indexCount + texturedIndexCount + meshIndices.Length > MaxIndices)
        {
            if (!geometryCapLogged)
            {
                log4net.LogManager.GetLogger(typeof(WorldDrawMeshBatcher)).Warn($"World-draw geometry cap hit ({MaxVertices} verts); further submissions this frame dropped.");
                geometryCapLogged = true;
            }
            return;
        }

        var baseVertex = vertexCount;
        EnsureCapacity(ref vertices, vertexCount + meshVertices.Length);
        meshVertices.CopyTo(vertices.AsSpan(vertexCount));
        vertexCount += meshVertices.Length;

        var indices = bucketIndices[bucket];
        EnsureCapacity(ref indices, bucketIndexCounts[bucket] + meshIndices.Length);
        bucketIndices[bucket] = indices;
        for (var i = 0; i < meshIndices.Length; i++)
            indices[bucketIndexCounts[bucket] + i] = meshIndices[i] + baseVertex;
        bucketIndexCounts[bucket] += meshIndices.Length;
        indexCount += meshIndices.Length;

        // Attribute the submission's index count to the current source tag.
        var source = sourceTag ?? "(unattributed)";
        submissionCounts.TryGetValue(source, out var count);
        submissionCounts[source] = count + meshIndices.Length;
    }

    public void Submit(ReadOnlySpan<WorldDrawTexturedVertex> meshVertices, ReadOnlySpan<int> meshIndices, nint texture, WorldDrawDepthMode mode)
    {
        if (meshVertices.Length == 0 || meshIndices.Length == 0)
            return;
        if (texture == IntPtr.Zero)
            return; // no texture: nothing to draw
        var bucket = (int)mode;
        if (bucket < 0 || bucket >= DepthModeCount)
            return;

        // The caps also count this frame's accepted colored geometry.
        if (vertexCount + texturedVertexCount + meshVertices.Length > MaxVertices || indexCount + texturedIndexCount + meshIndices.Length > MaxIndices)
        {
            if (!geometryCapLogged)
            {
                geometryCapLogged = true;
                log4net.LogManager.GetLogger(typeof(WorldDrawMeshBatcher)).Warn($"World-draw geometry cap hit ({MaxVertices} verts); further submissions this frame dropped.");
            }
            return;
        }

        var group = GetOrAddGroup(bucket, texture);
        if (group == null)
            return;

        var baseVertex = texturedVertexCount;
        if (texturedVertexCount + meshVertices.Length > texturedVertices.Length)
        {
            var newSize = Math.Max(texturedVertexCount + meshVertices.Length, texturedVertices.Length * 2);
            Array.Resize(ref texturedVertices, newSize);
        }
        meshVertices.CopyTo(texturedVertices.AsSpan(texturedVertexCount));
        texturedVertexCount += meshVertices.Length;

        if (group.Count + meshIndices.Length > group.Indices.Length)
        {
            var newSize = Math.Max(group.Count + meshIndices.Length, group.Indices.Length * 2);
            Array.Resize(ref group.Indices, newSize);
        }
        for (var i = 0; i < meshIndices.Length; i++)
            group.Indices[group.Count + i] = meshIndices[i] + baseVertex;
        group.Count += meshIndices.Length;
        texturedIndexCount += meshIndices.Length;

        // Attribution: only tagged submissions are counted on this path.
        if (sourceTag != null)
        {
            submissionCounts.TryGetValue(sourceTag, out var count);
            submissionCounts[sourceTag] = count + meshIndices.Length;
        }
    }

    /// <summary>Finds the group for this depth mode and texture, or takes the next free one; null once the per-frame group limit is hit.</summary>
    private TextureGroup? GetOrAddGroup(int mode, nint texture)
    {
        for (var i = 0; i < activeGroupCount; i++)
        {
            var group = textureGroups[i];
            if (group.Mode == mode && group.Texture == texture)
                return group;
        }

        if (activeGroupCount >= MaxTextureGroups)
        {
            if (!textureCapLogged)
            {
                textureCapLogged = true;
                log4net.LogManager.GetLogger(typeof(WorldDrawMeshBatcher)).Warn($"World-draw textured batch limit hit ({MaxTextureGroups} mode/texture pairs); further textures this frame dropped.");
            }
            return null;
        }

        if (activeGroupCount == textureGroups.Count)
            textureGroups.Add(new TextureGroup());
        var added = textureGroups[activeGroupCount++];
        added.Mode = mode;
        added.Texture = texture;
        added.Count = 0;
        return added;
    }

    /// <summary>Builds the frame's buffer and returns its address, or 0 when nothing was submitted. The next flush reuses the buffer.</summary>
    public ulong Flush()
    {
        if (BuildBuffer() == 0)
            return 0ul;
        return (ulong)buffer;
    }

    private unsafe int BuildBuffer()
    {
        // Snapshot both geometry paths and reset before any early-out, so every frame clears its state.
        var vertexTotal = vertexCount;
        var indexTotal = indexCount;
        var texturedVertexTotal = texturedVertexCount;
        var texturedIndexTotal = texturedIndexCount;
        var bucketCounts = new int[DepthModeCount];
        Array.Copy(bucketIndexCounts, bucketCounts, DepthModeCount);
        var groups = new TextureGroup[activeGroupCount];
        var groupCount = 0;
        for (var i = 0; i < activeGroupCount; i++)
        {
            var group = textureGroups[i];
            if (group.Count > 0)
                groups[groupCount++] = group; // only groups that actually received indices are written
        }
        vertexCount = 0;
        indexCount = 0;
        texturedVertexCount = 0;
        texturedIndexCount = 0;
        activeGroupCount = 0;
        Array.Clear(bucketIndexCounts, 0, DepthModeCount);
        geometryCapLogged = false;
        textureCapLogged = false;
        LastVertexCount = vertexTotal + texturedVertexTotal;
        LastIndexCount = indexTotal + texturedIndexTotal;
        if (vertexTotal == 0 && texturedVertexTotal == 0)
            return 0; // nothing this frame

        // Layout: 16-byte header, a 12-byte region per non-empty depth mode, colored vertices (16 bytes each) and
        // their indices in mode order; then a 12-byte textured header, 24-byte groups, textured vertices
        // (24 bytes each) and the groups' indices.
        var regionCount = 0;
        for (var mode = 0; mode < DepthModeCount; mode++)
            if (bucketCounts[mode] > 0)
                regionCount++;
        var vertexOffset = 16 + regionCount * 12;
        var coloredSize = vertexOffset + vertexTotal * 16 + indexTotal * 4;
        var texturedSize = 12 + groupCount * 24 + texturedVertexTotal * 24 + texturedIndexTotal * 4;
        var totalSize = coloredSize + texturedSize;
        if (bufferCapacity < totalSize)
        {
            if (buffer != IntPtr.Zero)
                Marshal.FreeHGlobal(buffer);
            bufferCapacity = Math.Max(totalSize, bufferCapacity * 2);
            buffer = Marshal.AllocHGlobal(bufferCapacity);
        }

        var start = (byte*)buffer;
        *(int*)start = 6; // header, 16 bytes
        *(int*)(start + 4) = vertexTotal;
        *(int*)(start + 8) = indexTotal;
        *(int*)(start + 12) = regionCount;

        var region = start + 16; // region headers 12 bytes each
        var firstIndex = 0;
        for (var mode = 0; mode < DepthModeCount; mode++)
        {
            if (bucketCounts[mode] == 0)
                continue;
            *(int*)region = mode;
            *(int*)(region + 4) = firstIndex;
            *(int*)(region + 8) = bucketCounts[mode];
            region += 12;
            firstIndex += bucketCounts[mode];
        }

        var vertexData = start + vertexOffset;
        if (vertexTotal > 0)
            fixed (WorldDrawVertex* source = vertices)
                Buffer.MemoryCopy(source, vertexData, vertexTotal * 16, vertexTotal * 16);

        var indexData = vertexData + vertexTotal * 16;
        for (var mode = 0; mode < DepthModeCount; mode++)
        {
            if (bucketCounts[mode] == 0)
                continue;
            fixed (int* source = bucketIndices[mode])
                Buffer.MemoryCopy(source, indexData, bucketCounts[mode] * 4, bucketCounts[mode] * 4);
            indexData += bucketCounts[mode] * 4;
        }

        var textured = indexData; // textured section: counts, groups, vertices, indices
        *(int*)textured = texturedVertexTotal;
        *(int*)(textured + 4) = texturedIndexTotal;
        *(int*)(textured + 8) = groupCount;
        var groupData = textured + 12;
        var groupFirstIndex = 0;
        for (var i = 0; i < groupCount; i++)
        {
            var group = groups[i];
            *(int*)groupData = group.Mode;
            *(int*)(groupData + 4) = groupFirstIndex;
            *(int*)(groupData + 8) = group.Count;
            *(int*)(groupData + 12) = 0; // pad
            Unsafe.WriteUnaligned(groupData + 16, (long)group.Texture); // 64-bit texture id
            groupData += 24;
            groupFirstIndex += group.Count;
        }

        var texturedVertexData = textured + 12 + groupCount * 24;
        if (texturedVertexTotal > 0)
            fixed (WorldDrawTexturedVertex* source = texturedVertices)
                Buffer.MemoryCopy(source, texturedVertexData, texturedVertexTotal * 24, texturedVertexTotal * 24);

        var texturedIndexData = texturedVertexData + texturedVertexTotal * 24;
        for (var i = 0; i < groupCount; i++)
        {
            var group = groups[i];
            fixed (int* source = group.Indices)
                Buffer.MemoryCopy(source, texturedIndexData, group.Count * 4, group.Count * 4);
            texturedIndexData += group.Count * 4;
        }

        return totalSize;
    }

    private static void EnsureCapacity<T>(ref T[] array, int required)
    {
        if (array.Length >= required)
            return;
        Array.Resize(ref array, Math.Max(required, array.Length * 2));
    }
}

using System.Numerics;

namespace CalroZo.Sdk;

/// <summary>
/// Untextured vertex for world draw batches (no UVs).
/// </summary>
public readonly struct WorldDrawVertex
{
    /// <summary>
    /// Field order is the memory layout a draw batch reads; reordering changes the vertex format.
    /// </summary>
    public readonly Vector3 Position;
    public readonly uint Color;

    public WorldDrawVertex(Vector3 position, uint color)
    {
        Position = position;
        Color = color;
    }
}

/// <summary>
/// Textured vertex for world draw batches.
/// </summary>
public readonly struct WorldDrawTexturedVertex
{
    /// <summary>
    /// Position, Color and Uv are laid out in this order; the textured batch format depends on it.
    /// </summary>
    public readonly Vector3 Position;
    public readonly uint Color;
    public readonly Vector2 Uv;

    public WorldDrawTexturedVertex(Vector3 position, uint color, Vector2 uv)
    {
        Position = position;
        Color = color;
        Uv = uv;
    }
}

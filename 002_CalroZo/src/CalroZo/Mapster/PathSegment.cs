/*
 * Immutable value describing one drawn path: a point array, how many of its points are used, a
 * color, and whether the path is closed. All of it is set once by the constructor.
 */
namespace CalroZo.Mapster;
using Microsoft.Win32;
using System.Runtime.Versioning;
using System.Collections.Concurrent;
using Vortice.Direct2D1;
using Vortice.Mathematics;

internal readonly struct PathSegment {
    /// <summary>
    /// The field is readonly, but it holds an array reference, so the array's elements can still be
    /// changed.
    /// </summary>
    public readonly System.Numerics.Vector3[] Points;
    /// <summary>
    /// Kept apart from Points.Length so the array can be larger than the part in use. Callers keep
    /// it within the length.
    /// </summary>
    public readonly int PointCount;
    public readonly uint Color;
    public readonly bool IsClosed;

    public PathSegment(System.Numerics.Vector3[] points,
                                    int pointCount,
                                    uint color,
                                    bool isClosed)
    {
        this.Points = points;
        this.PointCount = pointCount;
        this.Color = color;
        this.IsClosed = isClosed;
    }
}

using System.Runtime.InteropServices;
using CalroZo.Sdk.Windows;

namespace CalroZo.Sdk;

/// <summary>
/// Explicit 16-byte layout of four ints keeps the field order fixed at offsets 0, 4, 8 and 12.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct WindowRect
{
    /// <summary>
    /// Screen coordinate X of left window bound.
    /// </summary>
    [FieldOffset(0)] public int Left;

    /// <summary>
    /// Screen coordinate Y of top window bound.
    /// </summary>
    [FieldOffset(4)] public int Top;

    /// <summary>
    /// Width of the window in pixels.
    /// </summary>
    [FieldOffset(8)] public int Width;

    /// <summary>
    /// Height of the window in pixels.
    /// </summary>
    [FieldOffset(12)] public int Height;

    /// <summary>
    /// Edges are inclusive, so a point at Left + Width or Top + Height counts as inside.
    /// </summary>
    public bool Contains(POINT p)
        => p.X >= Left && p.X <= Left + Width && p.Y >= Top && p.Y <= Top + Height;

    public bool Contains(POINT_SHORT p)
        => p.X >= Left && p.X <= Left + Width && p.Y >= Top && p.Y <= Top + Height;
}

using System.Runtime.InteropServices;

namespace CalroZo.Sdk.Common;

/// <summary>
/// Shape with 3 vertices.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct Triangle
{
    /// <summary>
    /// First vertex.
    /// </summary>
    public ushort a1;

    /// <summary>
    /// Second vertex.
    /// </summary>
    public ushort a2;

    /// <summary>
    /// Third vertex.
    /// </summary>
    public ushort a3;
}

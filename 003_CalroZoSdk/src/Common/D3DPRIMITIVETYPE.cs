namespace CalroZo.Sdk.Common;

/// <summary>
/// Direct3D primitive types.
/// </summary>
public enum D3DPRIMITIVETYPE : uint
{
    D3DPT_POINTLIST = 1,

    /// <summary>
    /// Each pair of vertices is a line.
    /// </summary>
    D3DPT_LINELIST = 2,

    D3DPT_LINESTRIP = 3,

    /// <summary>
    /// Each set of three vertices is a triangle.
    /// </summary>
    D3DPT_TRIANGLELIST = 4,

    /// <summary>
    /// After the first two vertices, each vertex forms a triangle with the two before it.
    /// </summary>
    D3DPT_TRIANGLESTRIP = 5,

    D3DPT_TRIANGLEFAN = 6,

    D3DPT_FORCE_DWORD = 0x7fffffff
}

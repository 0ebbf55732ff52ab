using System.Runtime.InteropServices;

namespace ImPlotNET;

/// <summary>
/// 2D point (x,y)
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct ImPlotPoint
{
    public double x;
    public double y;
}

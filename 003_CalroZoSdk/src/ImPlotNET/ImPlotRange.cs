using System.Runtime.InteropServices;

namespace ImPlotNET;

/// <summary>
/// Range defined by a min/max value.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct ImPlotRange
{
    public double Min;
    public double Max;
}

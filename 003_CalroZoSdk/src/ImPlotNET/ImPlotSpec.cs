using System;
using System.Numerics;
using System.Runtime.InteropServices;

namespace ImPlotNET;


/// <summary>
/// Interface for plotting when sending data structures. This is equivalent to passing raw
/// items to ImPlot (like with the other PlotX methods). 
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct ImPlotSpec
{
    public Vector4 LineColor;
    public uint* LineColors;
    public float LineWeight;
    public Vector4 FillColor;
    public uint* FillColors;
    public float FillAlpha;
    public ImPlotMarker Marker;
    public float MarkerSize;
    public float* MarkerSizes;
    public Vector4 MarkerLineColor;
    public uint* MarkerLineColors;
    public Vector4 MarkerFillColor;
    public uint* MarkerFillColors;

    public float Size;
    public int Offset;
    public int Stride;
    public ImPlotItemFlags Flags;
}

/*
 * Scatter option bits; NoClip is bit 10, which has the value 1024.
 */
using System;

namespace ImPlotNET;

[Flags]
public enum ImPlotScatterFlags
{
    None = 0,
    NoClip = 1 << 10,
}

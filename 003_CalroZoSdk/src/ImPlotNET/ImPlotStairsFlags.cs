/*
 * Stairs option bits: PreStep is 1024 and Shaded is 2048, and both can be combined.
 */
using System;

namespace ImPlotNET;

[Flags]
public enum ImPlotStairsFlags
{
    None = 0,
    PreStep = 1 << 10,
    Shaded = 1 << 11,
}

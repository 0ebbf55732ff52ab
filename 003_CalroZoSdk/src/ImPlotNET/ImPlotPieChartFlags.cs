/*
 * Pie chart option bits, starting at bit 10; combine them with bitwise OR.
 */
using System;

namespace ImPlotNET;

[Flags]
public enum ImPlotPieChartFlags
{
    None = 0,
    Normalize = 1 << 10,
    IgnoreHidden = 1 << 11,
    Exploding = 1 << 12,
    NoSliceBorder = 1 << 13,
}

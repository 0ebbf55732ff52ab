/*
 * Polygon option bits; Concave is bit 10, which has the value 1024.
 */
using System;

namespace ImPlotNET
{
    [Flags]
    public enum ImPlotPolygonFlags
    {
        None = 0,
        Concave = 1 << 10
    }
}

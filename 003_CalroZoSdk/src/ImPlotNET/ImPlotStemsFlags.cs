/*
 * Stem option bits; Horizontal is bit 10, which has the value 1024.
 */
using System;

namespace ImPlotNET;

[Flags]
public enum ImPlotStemsFlags
{
    None = 0,
    Horizontal = 1 << 10,
}

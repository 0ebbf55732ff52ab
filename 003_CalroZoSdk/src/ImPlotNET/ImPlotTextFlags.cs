/*
 * Text option bits; Vertical is bit 10, which has the value 1024.
 */
using System;

namespace ImPlotNET;

[Flags]
public enum ImPlotTextFlags
{
    None = 0,
    Vertical = 1 << 10,
}

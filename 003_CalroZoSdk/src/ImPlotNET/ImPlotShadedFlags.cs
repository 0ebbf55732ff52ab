/*
 * Shaded plot flags; only None, zero, is defined, so no option bit has a name.
 */
using System;

namespace ImPlotNET;

[Flags]
public enum ImPlotShadedFlags
{
    None = 0,
}

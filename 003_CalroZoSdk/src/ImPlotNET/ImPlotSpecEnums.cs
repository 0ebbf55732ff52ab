namespace ImPlotNET;

// The two ImPlot enums ImPlotSpec names; no ImPlot binding is served, and nothing sets a member.
public enum ImPlotMarker
{
    None = -1,
}

[Flags]
public enum ImPlotItemFlags
{
    None = 0,
}

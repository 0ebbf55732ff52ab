namespace ImPlotNET;

/// <summary>
/// Combination of two ranges for X and Y axes
/// </summary>
public struct ImPlotRect
{
    public ImPlotRange X;
    public ImPlotRange Y;
}

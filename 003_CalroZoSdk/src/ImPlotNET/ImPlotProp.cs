/*
 * Members follow ImPlotSpec's field order, numbered from 0 for LineColor up to 16 for Flags.
 */
namespace ImPlotNET;

// Identifies an element of an ImPlotSpec.
public enum ImPlotProp
{
    LineColor,
    LineColors,
    LineWeight,
    FillColor,
    FillColors,
    FillAlpha,
    Marker,
    MarkerSize,
    MarkerSizes,
    MarkerLineColor,
    MarkerLineColors,
    MarkerFillColor,
    MarkerFillColors,
    Size,
    Offset,
    Stride,
    Flags,
};

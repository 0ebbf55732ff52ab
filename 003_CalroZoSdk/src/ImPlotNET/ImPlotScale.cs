namespace ImPlotNET;

// Built-in axis scales.
public enum ImPlotScale
{
    Linear = 0,
    Time,
    Log10,
    SymLog,
};

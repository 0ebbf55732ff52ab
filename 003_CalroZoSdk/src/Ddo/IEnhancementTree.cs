namespace CalroZo.Sdk.Ddo;

using System.Collections.Generic;
using CalroZo.Sdk.Properties;

/// <summary>
/// One enhancement tree with its name, definition ID, action points spent, property
/// collection and selected enhancements. Cloneable so it can travel inside list messages.
/// </summary>
public interface IEnhancementTree : ICloneable
{
    /// <summary>
    /// SelectedEnhancements holds the definition ids of the chosen enhancements in this tree.
    /// </summary>
    string Name { get; }
    uint Did { get; }
    /// <summary>
    /// Action points spent in this tree alone.
    /// </summary>
    int ActionPointSpend { get; }
    IPropertyCollection Properties { get; }
    IReadOnlyCollection<uint> SelectedEnhancements { get; }
}

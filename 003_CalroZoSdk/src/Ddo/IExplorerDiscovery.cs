namespace CalroZo.Sdk.Ddo;

/// <summary>
/// A discovered explorer: the quest it contributes to, the property that triggers its
/// objective, its name, and where.
/// </summary>
public interface IExplorerDiscovery
{
    /// <summary>
    /// TriggerPropertyId is the property whose change marks this explorer objective as done.
    /// </summary>
    uint QuestDid { get; }
    uint TriggerPropertyId { get; }
    string ExplorerName { get; }
    ILocation Location { get; }
}

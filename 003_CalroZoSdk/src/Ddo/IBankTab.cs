namespace CalroZo.Sdk.Ddo;

/// <summary>
/// A single bank tab header: its position, name and id.
/// </summary>
public interface IBankTab
{
    /// <summary>
    /// TabIndex is the tab's position; Iid is the id used to address the tab elsewhere.
    /// </summary>
    int TabIndex { get; }
    string Name { get; }
    long Iid { get; }
}

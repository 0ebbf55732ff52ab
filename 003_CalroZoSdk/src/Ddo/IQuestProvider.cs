namespace CalroZo.Sdk.Ddo;

/// <summary>
/// Interface for quest related keystrokes
/// </summary>
public interface IQuestProvider
{
    /// <summary>
    /// Perform a quest recall
    /// </summary>
    bool Recall();
}

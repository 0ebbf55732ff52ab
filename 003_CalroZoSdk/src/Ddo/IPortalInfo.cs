namespace CalroZo.Sdk.Ddo;

using System.Collections.Generic;

/// <summary>
/// Portal activation info: open duration, active instance, quest availability and state.
/// </summary>
public interface IPortalInfo : ICloneable
{
    /// <summary>
    /// How long the portal stays open, if reported.
    /// </summary>
    ulong? OpenDuration { get; }

    /// <summary>
    /// Active instance definition id, if reported.
    /// </summary>
    uint? ActiveInstanceDid { get; }

    /// <summary>
    /// Null when the portal reported no difficulty.
    /// </summary>
    uint? QuestGenericDifficulty { get; }

    /// <summary>
    /// Quest definition ids the portal can start; the list may be empty.
    /// </summary>
    List<uint> AvailableQuests { get; }

    /// <summary>
    /// Whether the quest has already been bestowed on the player.
    /// </summary>
    bool QuestBestowed { get; }
}

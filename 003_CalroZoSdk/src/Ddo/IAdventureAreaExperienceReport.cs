/*
 * Read-only experience report for an adventure area, stamped with a UTC receipt time; the area
 * details and texts may be null.
 */
#region Using Directives

using System;
using System.Collections.Generic;

#endregion

namespace CalroZo.Sdk.Ddo;

public interface IAdventureAreaExperienceReport
{
    DateTime ReceivedUtc { get; }

    string? AreaName { get; }

    uint? Difficulty { get; }

    int? XpSinceEntry { get; }

    IReadOnlyList<IAreaActiveQuest> ActiveQuests { get; }

    IReadOnlyList<IExperienceAward> Awards { get; }

    string? ScoreboardText { get; }

    string? TrailerText { get; }
}

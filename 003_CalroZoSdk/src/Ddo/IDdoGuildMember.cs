namespace CalroZo.Sdk.Ddo;

using System.Collections.Generic;

/// <summary>
/// A guild member in the roster: identity, rank, class/level composition, online
/// state/last activity, and zone membership.
/// </summary>
public interface IDdoGuildMember
{
    /// <summary>
    /// CharacterId is the stable key for a member; names and rank text can change.
    /// </summary>
    ulong CharacterId { get; }
    string Name { get; }
    string RankName { get; }

    /// <summary>
    /// The character's total level.
    /// </summary>
    uint TotalLevel { get; }

    /// <summary>
    /// One entry per class the character has levels in; TotalLevel is reported on its own rather
    /// than worked out here.
    /// </summary>
    IReadOnlyList<IClassInfo> Classes { get; }
    string Race { get; }

    /// <summary>
    /// Area DID the character is in.
    /// </summary>
    uint AreaId { get; }

    /// <summary>
    /// Whether the character is currently online.
    /// </summary>
    bool IsOnline { get; }

    /// <summary>
    /// Null when no logout time is known, such as for a member who is online now.
    /// </summary>
    DateTime? LastLogout { get; }

    /// <summary>
    /// Whether this entry is the local player.
    /// </summary>
    bool IsSelf { get; }
}

namespace CalroZo.Sdk.Ddo;

using System.Collections.Generic;

/// <summary>
/// Interface for party related state (membership and party type).
/// </summary>
public interface IPartyProvider
{
    /// <summary>
    /// Whether the local player is the party leader.
    /// </summary>
    bool IsLeader { get; }

    /// <summary>
    /// The current party type.
    /// </summary>
    PartyType Type { get; }

    /// <summary>
    /// The maximum number of members the current party / raid allows.
    /// </summary>
    int MaxSize { get; }

    /// <summary>
    /// Gets the party members.
    /// </summary>
    IReadOnlyList<IPartyMember> GetMembers();

    /// <summary>
    /// Each action returns whether the request was sent, which is not the same as the server
    /// accepting it; outcomes come back through the party events.
    /// </summary>
    bool Invite(string playerName);

    bool AcceptInvite();

    bool DeclineInvite();

    bool Leave();

    /// <summary>
    /// Takes the game object id of the member, not a name.
    /// </summary>
    bool Remove(ulong characterId);

    bool PromoteLeader(ulong characterId);

    bool ConvertToRaid();

    bool ConvertToParty();

    /// <summary>
    /// Raid teams only apply once the group has been turned into a raid.
    /// </summary>
    bool SetRaidTeam(ulong characterId, RaidTeam team);
}

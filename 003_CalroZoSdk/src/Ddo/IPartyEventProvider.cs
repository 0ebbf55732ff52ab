namespace CalroZo.Sdk.Ddo;

using CalroZo.Sdk.Events;

/// <summary>
/// Interface for providing access to party related events.
/// </summary>
public interface IPartyEventProvider
{
    /// <summary>
    /// Raised when an invitation is received, with the inviter's game object ID and name.
    /// </summary>
    IEventRegistrar<ulong, string> OnInvitation { get; }

    /// <summary>
    /// Raised with the invited player's name and the outcome of an invite this player sent.
    /// </summary>
    IEventRegistrar<string, PartyInviteResult> OnInviteResult { get; }

    /// <summary>
    /// Raised when a member joins, with the member's game object ID and name.
    /// </summary>
    IEventRegistrar<ulong, string> OnMemberJoined { get; }

    /// <summary>
    /// Raised when a member leaves, with the member's game object ID and name.
    /// </summary>
    IEventRegistrar<ulong, string> OnMemberLeft { get; }

    /// <summary>
    /// Raised with the member's game object ID and whether they are connected.
    /// </summary>
    IEventRegistrar<ulong, bool> OnMemberConnectionChanged { get; }

    /// <summary>
    /// Raised with the new leader's game object ID.
    /// </summary>
    IEventRegistrar<ulong> OnLeaderChanged { get; }

    /// <summary>
    /// Raised with the new type when the group switches between party and raid.
    /// </summary>
    IEventRegistrar<PartyType> OnTypeChanged { get; }

    /// <summary>
    /// Raised with the member's game object ID and their assigned raid team.
    /// </summary>
    IEventRegistrar<ulong, RaidTeam> OnRaidTeamChanged { get; }

    /// <summary>
    /// Raised after the party has broken up; member state kept from before this point is out of
    /// date.
    /// </summary>
    IEventRegistrar OnDisbanded { get; }
}

/*
 * Answers party queries from shared state and turns party commands into native actions for the
 * current character. Each command asks a PartyActions builder for an action and passes the facts
 * it needs: the character id, whether the group is a raid, whether the target is a member, and the
 * pending invite. If the builder refuses, nothing is sent and the method returns false. Otherwise
 * the action is sent with a descriptive label.
 */
using System.Collections.Generic;
using FenraVex.Ddo.Game;
using FenraVex.Ddo.Interop;
using FenraVex.Ddo.Native;
using CalroZo.Sdk.Ddo;

namespace FenraVex.Ddo.Services;

internal sealed class PartyProvider : IPartyProvider
{
    internal const uint PendingInviteSymbol = 268438136u;

    public static readonly PartyProvider Instance = new();

    public bool IsLeader => DdoState.Party.IsLeader;

    public PartyType Type => DdoState.Party.Type;

    public int MaxSize => DdoState.Party.MaxSize;

    public IReadOnlyList<IPartyMember> GetMembers()
    {
        return PartyData.GetMembers();
    }

    public bool Invite(string name)
    {
        return 죭.ChatSendQueue.TryInviteByName(name);
    }

    public bool AcceptInvite()
    {
        if (!PartyActions.TryBuildAcceptInvite(DdoClient.CurrentCharacterId, GetPendingInvite(), out var action))
            return false;

        DdoClient.Send(action, "AcceptPartyInvite");
        return true;
    }

    public bool DeclineInvite()
    {
        if (!PartyActions.TryBuildDeclineInvite(DdoClient.CurrentCharacterId, GetPendingInvite(), out var action))
            return false;

        DdoClient.Send(action, "DeclinePartyInvite");
        return true;
    }

    public bool Leave()
    {
        if (!PartyActions.TryBuildLeave(DdoClient.CurrentCharacterId, IsRaid(), out var action))
            return false;

        DdoClient.Send(action, "LeaveParty");
        return true;
    }

    public bool Remove(ulong member)
    {
        if (!PartyActions.TryBuildRemove(DdoClient.CurrentCharacterId, IsLeader, member, IsMember(member), out var action))
            return false;

        DdoClient.Send(action, $"RemovePartyMember member=0x{member:X16}");
        return true;
    }

    public bool PromoteLeader(ulong member)
    {
        if (!PartyActions.TryBuildPromoteLeader(DdoClient.CurrentCharacterId, IsLeader, member, IsMember(member), out var action))
            return false;

        DdoClient.Send(action, $"PromotePartyLeader member=0x{member:X16}");
        return true;
    }

    public bool ConvertToRaid()
    {
        if (!PartyActions.TryBuildConvertToRaid(DdoClient.CurrentCharacterId, DdoState.Party.Type, out var action))
            return false;

        DdoClient.Send(action, "ConvertPartyToRaid");
        return true;
    }

    public bool ConvertToParty()
    {
        if (!PartyActions.TryBuildConvertToParty(DdoClient.CurrentCharacterId, DdoState.Party.Type, out var action))
            return false;

        DdoClient.Send(action, "ConvertRaidToParty");
        return true;
    }

    public bool SetRaidTeam(ulong member, RaidTeam team)
    {
        ulong characterId = DdoClient.CurrentCharacterId;
        // The current character counts as a member here even when absent from the member list, so
        // it can set its own raid team.
        bool isMember = member == characterId || IsMember(member);
        if (!PartyActions.TryBuildSetRaidTeam(characterId, DdoState.Party.Type, member, isMember, team, out var action))
            return false;

        DdoClient.Send(action, $"SetRaidTeam member=0x{member:X16} team={team}");
        return true;
    }

    private static ulong GetPendingInvite()
    {
        // Resolves a symbol and hands the resulting address value to the accept and decline
        // builders as the pending invite.
        return (ulong)DdoSymbols.Resolve(PendingInviteSymbol);
    }

    private static bool IsRaid()
    {
        // Any party type other than the enum's default value is treated as a raid.
        return DdoState.Party.Type != default(PartyType);
    }

    private static bool IsMember(ulong memberId)
    {
        List<NativePartyMember>? members = PartyData.GetMembers();
        // A null member list means no one matches; null entries are skipped.
        if (members == null)
            return false;

        foreach (NativePartyMember member in members)
        {
            if (member != null && member.Id == memberId)
                return true;
        }

        return false;
    }
}

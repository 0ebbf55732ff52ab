/*
 * Shared state the frame listeners fill from the client and the providers answer from: the party,
 * the friend notes, the guild and the open trade.
 */
using System.Collections.Generic;
using CalroZo.Sdk.Ddo;
using FenraVex.Ddo.Game;
using FenraVex.Ddo.Native;

namespace FenraVex.Ddo.Services;

internal static class DdoState
{
    public static readonly PartyState Party = new();

    public static readonly FriendsState Friends = new();

    public static readonly GuildState Guild = new();

    public static readonly TradeState Trade = new();

    public static readonly SocialState Social = new();
}

internal sealed class PartyState
{
    public bool IsLeader { get; private set; }

    public PartyType Type { get; private set; }

    public int MaxSize { get; private set; }

    public void Set(PartyType type, bool isLeader, int maxSize)
    {
        Type = type;
        IsLeader = isLeader;
        MaxSize = maxSize;
    }
}

internal sealed class FriendsState
{
    public IReadOnlyDictionary<ulong, string> Notes { get; set; } = new Dictionary<ulong, string>();
}

internal sealed class GuildState
{
    public IDdoGuild? Current { get; set; }

    public IReadOnlyList<IDdoGuildMember> Members { get; set; } = new List<IDdoGuildMember>();
}

/// <summary>Friends and guild, read from the client together, and the party invitation it shows.</summary>
internal sealed class SocialState
{
    private ulong _inviterId;

    public void Refresh()
    {
        RefreshInvitation();
        NativeSocial social = DdoClient.Memory?.ReadSocial();
        if (social == null)
            return;

        DdoState.Friends.Notes = social.Notes ?? new Dictionary<ulong, string>();
        DdoState.Guild.Current = social.Guild;
        DdoState.Guild.Members = social.GuildMembers ?? new List<IDdoGuildMember>();
    }

    /// <summary>
    /// An invitation shows as the client's pending invite (the id of whoever invited): each new
    /// inviter raises the plugins' party invitation once, with the inviter's name as last read.
    /// </summary>
    private void RefreshInvitation()
    {
        ulong inviterId = (ulong)DdoSymbols.Resolve(PartyProvider.PendingInviteSymbol);
        if (inviterId == _inviterId)
            return;

        _inviterId = inviterId;
        if (inviterId != 0)
            global::줅.EventHub.줅(inviterId, DdoClient.Memory?.FindEntity(inviterId)?.Name ?? string.Empty);
    }
}

/// <summary>
/// The open trade window: its partner from the moment it opens, and the latest snapshot the trade
/// listener read.
/// </summary>
internal sealed class TradeState
{
    private readonly object _lock = new();
    private TradeSnapshot? _snapshot;

    public bool IsActive { get; private set; }

    public ulong PartnerId { get; private set; }

    public string PartnerName { get; private set; } = string.Empty;

    public TradeSnapshot? Snapshot
    {
        get
        {
            lock (_lock)
                return _snapshot;
        }
    }

    public void Begin(ulong partnerId, string partnerName)
    {
        lock (_lock)
        {
            PartnerId = partnerId;
            PartnerName = partnerName ?? string.Empty;
            _snapshot = null;
            IsActive = true;
        }
    }

    public void End()
    {
        lock (_lock)
        {
            IsActive = false;
            PartnerId = 0;
            PartnerName = string.Empty;
            _snapshot = null;
        }
    }

    public void SetSnapshot(TradeSnapshot snapshot)
    {
        lock (_lock)
            _snapshot = snapshot;
    }
}

internal sealed class TradeSnapshot
{
    /// <summary>Who the trade is with; 0 while the client has no trade window open.</summary>
    public ulong PartnerId { get; set; }

    public string PartnerName { get; set; } = string.Empty;

    public int Version { get; set; }

    public TradeSideSnapshot You { get; set; } = new();

    public TradeSideSnapshot Partner { get; set; } = new();
}

internal sealed class TradeSideSnapshot
{
    public bool HasAccepted { get; set; }

    public List<ulong> Items { get; set; } = new();

    public uint Platinum { get; set; }

    public uint Gold { get; set; }

    public uint Silver { get; set; }

    public uint Copper { get; set; }
}

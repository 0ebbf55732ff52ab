/*
 * Exposes the current guild and its member list straight from shared state; neither call reads
 * game memory or sends anything.
 */
using System.Collections.Generic;
using CalroZo.Sdk.Ddo;

namespace FenraVex.Ddo.Services;

internal sealed class GuildProvider : IGuildProvider
{
    public static readonly GuildProvider Instance = new();

    public IDdoGuild? GetGuild()
    {
        return DdoState.Guild.Current;
    }

    public IReadOnlyList<IDdoGuildMember> GetMembers()
    {
        return DdoState.Guild.Members;
    }
}

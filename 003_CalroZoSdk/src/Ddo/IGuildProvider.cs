namespace CalroZo.Sdk.Ddo;

using System.Collections.Generic;

/// <summary>
/// Interface for guild related state (guild identity and the member roster).
/// </summary>
public interface IGuildProvider
{
    /// <summary>
    /// Gets the local player's guild, or null if not in one.
    /// </summary>
    IDdoGuild? GetGuild();

    /// <summary>
    /// Gets the guild member roster.
    /// </summary>
    IReadOnlyList<IDdoGuildMember> GetMembers();
}

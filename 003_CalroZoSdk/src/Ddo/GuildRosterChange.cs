namespace CalroZo.Sdk.Ddo;

/// <summary>
/// Change to the guild roster.
/// </summary>
public enum GuildRosterChange
{
    Joined = 0,
    Left = 1,
    Updated = 2
}

namespace CalroZo.Sdk.Ddo;


/// <summary>
/// A guild: identity, message of the day, and the member count.
/// </summary>
public interface IDdoGuild
{
    /// <summary>
    /// MessageOfTheDay may be empty when the guild has none set.
    /// </summary>
    string Name { get; }
    string MessageOfTheDay { get; }

    /// <summary>
    /// The number of members in the guild.
    /// </summary>
    int MemberCount { get; }
}

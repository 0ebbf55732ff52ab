namespace CalroZo.Sdk.Ddo;

using System.Collections.Generic;

/// <summary>
/// A character on the social list (guild, group, or friends): identity and basic
/// status/level information.
/// </summary>
public interface IDdoSocialEntity
{
    /// <summary>
    /// CharacterId identifies the entry across guild, group and friends lists.
    /// </summary>
    ulong CharacterId { get; }
    string Name { get; }
    uint Level { get; }
    bool InParty { get; }
    bool LookingForGroup { get; }
    bool LookingForMore { get; }
    bool Anonymous { get; }
    string PlayerLocation { get; }
    string Gender { get; }
    string Race { get; }
    string Guild { get; }
    /// <summary>
    /// The Lfm fields describe a looking-for-more posting and are null when no such posting exists.
    /// </summary>
    uint? PlayerLocationDid { get; }
    uint? LfmQuestDid { get; }
    uint? LfmQuestDifficulty { get; }
    uint? LfmMinLevel { get; }
    uint? LfmMaxLevel { get; }
    string LfmMessage { get; }
    /// <summary>
    /// A mutable list, unlike the read-only class lists on other contracts.
    /// </summary>
    List<IClassInfo> Classes { get; }
    /// <summary>
    /// Check Valid before trusting the other fields of this entry.
    /// </summary>
    bool Valid { get; }
}

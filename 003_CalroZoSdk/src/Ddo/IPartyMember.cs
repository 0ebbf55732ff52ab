namespace CalroZo.Sdk.Ddo;

/// <summary>
/// A party member: identity, leader flag, vitals, and location.
/// </summary>
public interface IPartyMember
{
    /// <summary>
    /// The game object id; it is the value passed to Remove and PromoteLeader.
    /// </summary>
    ulong Id { get; }
    string Name { get; }
    bool IsLeader { get; }
    /// <summary>
    /// Ki values are only meaningful for characters that use ki.
    /// </summary>
    int HitPoints { get; }
    int MaxHitPoints { get; }
    int SpellPoints { get; }
    int MaxSpellPoints { get; }
    int KiPoints { get; }
    int MaxKiPoints { get; }
    ILocation Location { get; }
}

namespace CalroZo.Sdk.Ddo;

/// <summary>
/// Provides information about the player's class
/// </summary>
public interface IClassInfo
{
    /// <summary>
    /// Gets the definition ID for the class
    /// </summary>
    uint Did { get; }

    /// <summary>
    /// Gets the name of the player's class
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Gets the abbreviation for the name of the player's class
    /// </summary>
    string Abbreviation { get; }

    /// <summary>
    /// Gets the number of levels of the character in this class, if any
    /// </summary>
    uint? Levels { get; }
    /// <summary>
    /// The icon ids are null when none was reported for the class.
    /// </summary>
    int? SmallIconId { get; }
    int? IconId { get; }
}

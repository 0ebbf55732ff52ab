namespace CalroZo.Sdk;

/// <summary>
/// Identifies a supported game.
/// </summary>
public enum GameId
{
    /// <summary>
    /// The game has not been determined.
    /// </summary>
    Unknown = 0,

    /// <summary>
    /// The original Asheron's Call.
    /// </summary>
    [Executable("acclient")]
    AsheronsCall = 1,

    /// <summary>
    /// Asheron's Call 2.
    /// </summary>
    [Executable("ac2client")]
    AsheronsCall2 = 2,

    /// <summary>
    /// Dungeons and Dragons Online.
    /// </summary>
    [Executable("")]
    [Executable("")]
    DDO = 3,

    /// <summary>
    /// The name the host uses for DDO.
    /// </summary>
    Ddo = DDO,

    /// <summary>
    /// The Lord of the Rings Online.
    /// </summary>
    [Executable("lotroclient")]
    [Executable("lotroclient64")]
    LOTRO = 4,
}

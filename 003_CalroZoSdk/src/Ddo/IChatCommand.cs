namespace CalroZo.Sdk.Ddo;

/// <summary>
/// A standard DDO chat command, e.g. "/shout hello there": the command token
/// and the remainder of the line.
/// </summary>
public interface IChatCommand
{
    /// <summary>
    /// Token is the command word, such as "/shout"; Rest holds the remainder of the line after it.
    /// </summary>
    string Token { get; }
    string Rest { get; }
}

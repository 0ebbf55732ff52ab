namespace CalroZo.Sdk.Ddo;

using System.Collections.Generic;

/// <summary>
/// Interface for friends related keystrokes
/// </summary>
public interface IFriendsProvider
{
    /// <summary>
    /// Sync up friend notes
    /// </summary>
    IReadOnlyDictionary<ulong, string> GetNotes();

    /// <summary>
    /// Add a friend
    /// </summary>
    bool Add(string name, string note = "");

    /// <summary>
    /// Set friend note
    /// </summary>
    bool SetNote(string name, string note);

    /// <summary>
    /// Remove a friend
    /// </summary>
    bool Remove(string name);
}

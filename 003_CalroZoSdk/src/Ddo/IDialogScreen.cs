namespace CalroZo.Sdk.Ddo;

using System.Collections.Generic;

/// <summary>
/// A server-driven dialog screen: the dialog node title, the NPC's
/// speech, the dialog options, and the ID of the interacted-with target the conversation
/// is about.
/// </summary>
public interface IDialogScreen
{
    /// <summary>
    /// Options may be empty, leaving the screen with only speech.
    /// </summary>
    string Title { get; }
    string Speech { get; }
    IReadOnlyList<IDialogOption> Options { get; }

    /// <summary>
    /// The interacted-with game object the conversation is about, used to close the
    /// dialog with the NPC.
    /// </summary>
    ulong SourceId { get; }
}

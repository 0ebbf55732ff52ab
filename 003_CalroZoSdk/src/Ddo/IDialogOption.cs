namespace CalroZo.Sdk.Ddo;


/// <summary>
/// An option of a dialog screen: the option index and text, whether it ends the
/// conversation, and the choice text key and table.
/// </summary>
public interface IDialogOption
{
    /// <summary>
    /// Index is the option's position on the screen and identifies the choice being picked.
    /// </summary>
    int Index { get; }
    string Text { get; }

    /// <summary>
    /// Whether the option ends the conversation after being clicked.
    /// </summary>
    bool EndsConversation { get; }

    /// <summary>
    /// TextKey and TextTable identify the choice text apart from the display string in Text.
    /// </summary>
    uint TextKey { get; }
    uint TextTable { get; }
}

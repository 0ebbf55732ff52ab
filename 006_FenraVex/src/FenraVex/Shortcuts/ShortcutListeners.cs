/*
 * The listener contracts that HotbarInputHandler and SocialEventsListener implement, and the UI
 * element record the hotbar handler is handed. Nothing in the host creates either listener or
 * calls these contracts, so they carry no members; UiElementChange holds only the fields the
 * handler reads (the native record's layout is in no file).
 */
namespace FenraVex.Shortcuts
{
    /// <summary>Receives low-level mouse updates and clicks on game UI elements.</summary>
    internal interface IInputsListener
    {
    }

    /// <summary>Receives the game's party, guild and friend notifications.</summary>
    internal interface ISocialListener
    {
    }

    /// <summary>A game UI element under the pointer: its asset id and its rectangle.</summary>
    internal struct UiElementChange
    {
        public uint nAssetId;
        public int nPositionX;
        public int nPositionY;
        public int nWidth;
        public int nHeight;
    }
}

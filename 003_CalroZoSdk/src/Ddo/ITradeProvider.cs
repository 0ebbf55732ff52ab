namespace CalroZo.Sdk.Ddo;


/// <summary>
/// Interface for trade related state and keystrokes.
/// </summary>
public interface ITradeProvider
{
    /// <summary>
    /// Gets the current trade state, or null when no trade is open.
    /// </summary>
    ITradeState? GetState();

    /// <summary>
    /// Open a trade with the player character with the given game object ID.
    /// </summary>
    bool Open(ulong characterId);

    /// <summary>
    /// Items are given by their game object ids.
    /// </summary>
    bool OfferItem(ulong itemId);

    bool RevokeItem(ulong itemId);

    /// <summary>
    /// Sets the amount for one coin type; other coin types keep their values.
    /// </summary>
    bool SetCurrency(TradeCurrency currency, uint amount);

    /// <summary>
    /// Pass the Version from the current state; if the trade has changed since then, the accept
    /// refers to an older state.
    /// </summary>
    bool Accept(int version);

    bool Unaccept();

    bool Close();
}

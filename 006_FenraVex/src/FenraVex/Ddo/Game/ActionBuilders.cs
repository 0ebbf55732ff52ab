/*
 * Builders for the trade and friend actions: each takes the facts its provider gathered, refuses
 * (returns false with a default action) when they don't allow the request, and otherwise fills in
 * the action the native bridge reads. Trade actions: Payload the partner or item, 죭 the item slot,
 * the currency amount or the offer version, 죮 the currency.
 */
using CalroZo.Sdk.Ddo;
using FenraVex.Ddo.Native;

namespace FenraVex.Ddo.Game;

internal static class TradeActions
{
    public static bool TryBuildOpen(ulong characterId, ulong partner, bool partnerVisible, bool tradeActive, out IpcNativeActionStruct action)
    {
        action = default;
        if (characterId == 0 || partner == 0 || partner == characterId || !partnerVisible || tradeActive)
            return false;

        action = new IpcNativeActionStruct { Action = IpcAction.TradeOpen, Payload = partner };
        return true;
    }

    /// <summary>The item must be the character's, in a slot, and free of the no-trade flag.</summary>
    public static bool TryBuildOfferItem(ulong characterId, bool tradeActive, ulong item, bool ownedByCharacter, bool noTradeFlag, uint slot, out IpcNativeActionStruct action)
    {
        action = default;
        if (characterId == 0 || !tradeActive || item == 0 || !ownedByCharacter || noTradeFlag || slot == 0)
            return false;

        action = new IpcNativeActionStruct { Action = IpcAction.TradeOffer, Payload = item, 죭 = slot };
        return true;
    }

    public static bool TryBuildRevokeItem(ulong characterId, bool tradeActive, ulong item, bool ownedByCharacter, uint slot, out IpcNativeActionStruct action)
    {
        action = default;
        if (characterId == 0 || !tradeActive || item == 0 || !ownedByCharacter || slot == 0)
            return false;

        action = new IpcNativeActionStruct { Action = IpcAction.TradeRevoke, Payload = item, 죭 = slot };
        return true;
    }

    /// <summary>The amount can't exceed what the character holds of that currency.</summary>
    public static bool TryBuildSetCurrency(ulong characterId, bool tradeActive, TradeCurrency currency, uint amount, uint held, out IpcNativeActionStruct action)
    {
        action = default;
        if (characterId == 0 || !tradeActive || currency < TradeCurrency.Platinum || currency > TradeCurrency.Copper || amount > held)
            return false;

        action = new IpcNativeActionStruct { Action = IpcAction.TradeSetCurrency, 죮 = (uint)currency, 죭 = amount };
        return true;
    }

    /// <summary>An accept names the offer version it saw; a stale version is refused.</summary>
    public static bool TryBuildAccept(ulong characterId, bool tradeActive, int version, int currentVersion, out IpcNativeActionStruct action)
    {
        action = default;
        if (characterId == 0 || !tradeActive || version != currentVersion)
            return false;

        action = new IpcNativeActionStruct { Action = IpcAction.TradeAccept, 죭 = (uint)version };
        return true;
    }

    public static bool TryBuildUnaccept(ulong characterId, bool tradeActive, out IpcNativeActionStruct action)
    {
        return TryBuildSimple(IpcAction.TradeUnaccept, characterId, tradeActive, out action);
    }

    public static bool TryBuildClose(ulong characterId, bool tradeActive, out IpcNativeActionStruct action)
    {
        return TryBuildSimple(IpcAction.TradeClose, characterId, tradeActive, out action);
    }

    private static bool TryBuildSimple(IpcAction kind, ulong characterId, bool tradeActive, out IpcNativeActionStruct action)
    {
        action = default;
        if (characterId == 0 || !tradeActive)
            return false;

        action = new IpcNativeActionStruct { Action = kind };
        return true;
    }
}

internal static class NativeDdoActions
{
    /// <summary>
    /// A character name of at most MaxNameLength characters with no whitespace or control
    /// characters (surrounding spaces are trimmed), and a note of at most MaxNoteLength.
    /// </summary>
    public const int MaxNameLength = 64;
    public const int MaxNoteLength = 256;

    public static bool TryBuildNamePayload(ulong characterId, string name, out NamePayload payload)
    {
        return TryBuildNamePayload(characterId, name, string.Empty, out payload);
    }

    public static bool TryBuildNamePayload(ulong characterId, string name, string note, out NamePayload payload)
    {
        payload = default;
        string trimmed = name?.Trim();
        note ??= string.Empty;
        if (characterId == 0 || string.IsNullOrEmpty(trimmed) || trimmed.Length > MaxNameLength || note.Length > MaxNoteLength)
            return false;

        foreach (char c in trimmed)
        {
            if (char.IsWhiteSpace(c) || char.IsControl(c))
                return false;
        }

        payload = new NamePayload(trimmed, note);
        return true;
    }
}

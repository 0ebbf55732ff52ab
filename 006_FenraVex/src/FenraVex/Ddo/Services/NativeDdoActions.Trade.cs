/*
 * Exposes the active trade as a read-only view and sends trade commands for the current character.
 * Each command gathers facts from shared state and entity headers: whether a trade is active, who
 * owns the item, its trade flag, its inventory slot, the currency held and the snapshot version.
 * It hands them to a TradeActions builder; if the builder refuses, nothing is sent and false is
 * returned. The item slot lookup runs on the game thread, so calls from other threads post it
 * there and wait with a timeout.
 */
using System;
using System.Collections.Generic;
using FenraVex.Ddo.Game;
using FenraVex.Ddo.Native;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Properties;

namespace FenraVex.Ddo.Services;

internal sealed class TradeProvider : ITradeProvider
{
    private const uint TradeFlagsProperty = 1991u;
    private const long TradeFlagMask = 0x40000000L;

    public static readonly TradeProvider Instance = new();

    public ITradeState? GetState()
    {
        TradeState state = DdoState.Trade;
        if (!state.IsActive)
            return null;

        // With no active trade the method returns null. An active trade with no snapshot yet still
        // yields a view, built from an empty TradeSnapshot. The view copies values and item lists,
        // so later snapshots don't change it.
        TradeSnapshot snapshot = state.Snapshot ?? new TradeSnapshot();
        return new TradeStateView(state.PartnerId, state.PartnerName, snapshot);
    }

    public bool Open(ulong partner)
    {
        // The partner counts as visible only when its id is nonzero and EntityHeaders.Find locates
        // it.
        bool partnerVisible = partner != 0 && EntityHeaders.Find(partner) != null;
        if (!TradeActions.TryBuildOpen(DdoClient.CurrentCharacterId, partner, partnerVisible, IsTradeActive(), out var action))
            return false;

        DdoClient.Send(action, $"OpenTrade partner=0x{partner:X16}");
        return true;
    }

    public bool OfferItem(ulong item)
    {
        ulong characterId = DdoClient.CurrentCharacterId;
        if (!TradeActions.TryBuildOfferItem(characterId, IsTradeActive(), item, IsOwnedBy(item, characterId), IsTradeFlagSet(item), GetItemSlot(characterId, item), out var action))
            return false;

        DdoClient.Send(action, $"OfferTradeItem item=0x{item:X16}");
        return true;
    }

    public bool RevokeItem(ulong item)
    {
        ulong characterId = DdoClient.CurrentCharacterId;
        if (!TradeActions.TryBuildRevokeItem(characterId, IsTradeActive(), item, IsOwnedBy(item, characterId), GetItemSlot(characterId, item), out var action))
            return false;

        DdoClient.Send(action, $"RevokeTradeItem item=0x{item:X16}");
        return true;
    }

    public bool SetCurrency(TradeCurrency currency, uint amount)
    {
        ulong characterId = DdoClient.CurrentCharacterId;
        if (!TradeActions.TryBuildSetCurrency(characterId, IsTradeActive(), currency, amount, GetCurrency(characterId, currency), out var action))
            return false;

        DdoClient.Send(action, $"SetTradeCurrency {currency}={amount}");
        return true;
    }

    public bool Accept(int version)
    {
        // The caller's version and the current snapshot version, which is 0 when there is no
        // snapshot, both go to the builder.
        if (!TradeActions.TryBuildAccept(DdoClient.CurrentCharacterId, IsTradeActive(), version, GetCurrentVersion(), out var action))
            return false;

        DdoClient.Send(action, $"AcceptTrade version={version}");
        return true;
    }

    public bool Unaccept()
    {
        if (!TradeActions.TryBuildUnaccept(DdoClient.CurrentCharacterId, IsTradeActive(), out var action))
            return false;

        DdoClient.Send(action, "UnacceptTrade");
        return true;
    }

    public bool Close()
    {
        if (!TradeActions.TryBuildClose(DdoClient.CurrentCharacterId, IsTradeActive(), out var action))
            return false;

        DdoClient.Send(action, "CloseTrade");
        return true;
    }

    private static bool IsTradeActive()
    {
        return DdoState.Trade.IsActive;
    }

    private static int GetCurrentVersion()
    {
        return DdoState.Trade.Snapshot?.Version ?? 0;
    }

    private static bool IsOwnedBy(ulong item, ulong owner)
    {
        // Returns false for a zero item, an item missing from the entity headers, or a zero owner.
        NativeEntity? entity = item == 0 ? null : EntityHeaders.Find(item);
        if (entity != null && owner != 0)
            return entity.OwnerId == owner;

        return false;
    }

    private static bool IsTradeFlagSet(ulong item)
    {
        NativeEntity? entity = item == 0 ? null : EntityHeaders.Find(item);
        // A zero item id, an item that can't be found, or one without the flags property counts as
        // flagged (true). Otherwise bit 0x40000000 of the raw value decides.
        if (entity == null || !GameUtil.HasProperties(entity, new[] { TradeFlagsProperty }))
            return true;

        long? flags = entity.GetBitFieldProperty(TradeFlagsProperty)?.RawValue;
        return (flags.GetValueOrDefault() & TradeFlagMask) != 0;
    }

    private static uint GetItemSlot(ulong owner, ulong item)
    {
        if (owner == 0 || item == 0)
            return 0;

        uint slot = 0;
        // The lambda writes slot through a closure, so the value is ready after either the direct
        // call or the posted one completes.
        Action read = () => slot = TradeReader.FindItemSlot(owner, item);
        // Reads directly when already on the game thread; from any other thread the read is posted
        // there and waited for.
        if (global::죮.DispatcherHost.IsDispatcherThread)
            read();
        else if (!global::줅.TaskHelpers.줅(global::죮.DispatcherHost.Invoke(read), global::줅.TaskHelpers.UpdateTimeout))
            return 0;

        return slot;
    }

    private static uint GetCurrency(ulong owner, TradeCurrency currency)
    {
        NativeEntity? entity = owner == 0 ? null : EntityHeaders.Find(owner);
        if (entity == null)
            return 0;

        uint propertyId;
        // Each currency maps to its own property id; an unlisted currency returns 0 before any
        // property is read.
        switch (currency)
        {
            case TradeCurrency.Platinum:
                propertyId = 268440701u;
                break;
            case TradeCurrency.Gold:
                propertyId = 268440700u;
                break;
            case TradeCurrency.Silver:
                propertyId = 268440702u;
                break;
            case TradeCurrency.Copper:
                propertyId = 268440699u;
                break;
            default:
                return 0;
        }

        if (!GameUtil.HasProperties(entity, new[] { propertyId }))
            return 0;

        int? value = entity.GetInt32Property(propertyId)?.Int32Value;
        // A missing or negative value becomes 0 before the cast to uint, so -5 gives 0 and 120
        // gives 120.
        return (uint)Math.Max(0, value.GetValueOrDefault());
    }

    private sealed class TradeStateView : ITradeState
    {
        public TradeStateView(ulong partnerId, string partnerName, TradeSnapshot snapshot)
        {
            PartnerId = partnerId;
            PartnerName = partnerName ?? string.Empty;
            Version = snapshot.Version;
            You = new TradeSideView(snapshot.You);
            Partner = new TradeSideView(snapshot.Partner);
        }

        public ulong PartnerId { get; }

        public string PartnerName { get; }

        public int Version { get; }

        public ITradeSide You { get; }

        public ITradeSide Partner { get; }
    }

    private sealed class TradeSideView : ITradeSide
    {
        public TradeSideView(TradeSideSnapshot side)
        {
            // A null side becomes an empty TradeSideSnapshot and a null item list becomes an empty
            // list, so these views never hold null.
            side = side ?? new TradeSideSnapshot();
            HasAccepted = side.HasAccepted;
            Items = new List<ulong>(side.Items ?? new List<ulong>());
            Platinum = side.Platinum;
            Gold = side.Gold;
            Silver = side.Silver;
            Copper = side.Copper;
        }

        public bool HasAccepted { get; }

        public IReadOnlyList<ulong> Items { get; }

        public uint Platinum { get; }

        public uint Gold { get; }

        public uint Silver { get; }

        public uint Copper { get; }
    }
}

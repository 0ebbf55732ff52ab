/*
 * At most once every 250 ms while a trade is active, reads a trade snapshot for the current
 * character and the trade partner and stores it in the shared trade state.
 */
using System;
using FenraVex.Ddo.Game;
using FenraVex.Ddo.Services;
using FenraVex.Ddo.Sync;

namespace FenraVex.Ddo.Listeners;

internal sealed class TradeDdoListener : DdoSignalListener
{
    private static readonly TimeSpan RefreshInterval = TimeSpan.FromMilliseconds(250);

    public TradeDdoListener() : base(RefreshInterval)
    {
    }

    public override string Name => "Trade";

    protected override void HandleEvent(in DdoProcessEvent ctx)
    {
        TradeState state = DdoState.Trade;
        if (!state.IsActive)
            return;

        TradeSnapshot? snapshot = TradeReader.Read(DdoClient.CurrentCharacterId, state.PartnerId);
        // A null read keeps the previous snapshot rather than clearing it.
        if (snapshot != null)
            state.SetSnapshot(snapshot);
    }
}

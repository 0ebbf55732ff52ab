/*
 * At most once every 250 ms, reads a trade snapshot for the current character and stores it in the
 * shared trade state. The trade begins when the client first shows one open (a snapshot naming the
 * partner); while it is active the snapshot is read for that partner.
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
        {
            TradeSnapshot? opened = TradeReader.Read(DdoClient.CurrentCharacterId, 0);
            if (opened == null || opened.PartnerId == 0)
                return;

            state.Begin(opened.PartnerId, opened.PartnerName);
        }

        TradeSnapshot? snapshot = TradeReader.Read(DdoClient.CurrentCharacterId, state.PartnerId);
        // A null read keeps the previous snapshot rather than clearing it.
        if (snapshot != null)
            state.SetSnapshot(snapshot);
    }
}

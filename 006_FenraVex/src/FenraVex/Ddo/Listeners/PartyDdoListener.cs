/*
 * Refreshes party data on every event, passing the event's frame index cast to an unsigned value.
 */
using FenraVex.Ddo.Game;
using FenraVex.Ddo.Services;
using FenraVex.Ddo.Sync;

namespace FenraVex.Ddo.Listeners;

internal sealed class PartyDdoListener : DdoSignalListener
{
    public override string Name => "Party";

    protected override void HandleEvent(in DdoProcessEvent ctx)
    {
        PartyData.Refresh((ulong)ctx.FrameIndex);
    }
}

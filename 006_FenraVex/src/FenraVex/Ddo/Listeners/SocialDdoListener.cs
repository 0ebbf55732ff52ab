/*
 * Refreshes social state each time an event is dispatched, with no throttle applied.
 */
using FenraVex.Ddo.Services;
using FenraVex.Ddo.Sync;

namespace FenraVex.Ddo.Listeners;

internal sealed class SocialDdoListener : DdoSignalListener
{
    public override string Name => "Social";

    protected override void HandleEvent(in DdoProcessEvent ctx)
    {
        DdoState.Social.Refresh();
    }
}

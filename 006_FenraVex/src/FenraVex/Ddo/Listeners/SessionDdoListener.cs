/*
 * Refreshes session state on every dispatched event; no throttle period is passed to the base.
 */
using FenraVex.Ddo.Game;
using FenraVex.Ddo.Services;
using FenraVex.Ddo.Sync;

namespace FenraVex.Ddo.Listeners;

internal sealed class SessionDdoListener : DdoSignalListener
{
    public override string Name => "Session";

    protected override void HandleEvent(in DdoProcessEvent ctx)
    {
        SessionState.Refresh();
    }
}

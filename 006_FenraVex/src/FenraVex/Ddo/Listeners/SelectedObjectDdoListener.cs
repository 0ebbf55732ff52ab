/*
 * Refreshes the client's selected object on every event it receives, since no throttle period is
 * given.
 */
using FenraVex.Ddo.Game;
using FenraVex.Ddo.Services;
using FenraVex.Ddo.Sync;

namespace FenraVex.Ddo.Listeners;

internal sealed class SelectedObjectDdoListener : DdoSignalListener
{
    public override string Name => "SelectedObject";

    protected override void HandleEvent(in DdoProcessEvent ctx)
    {
        DdoClient.RefreshSelectedObject();
    }
}

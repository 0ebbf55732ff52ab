/*
 * Refreshes the location on every event it receives, because the base is built without a throttle
 * period.
 */
using FenraVex.Ddo.Game;
using FenraVex.Ddo.Services;
using FenraVex.Ddo.Sync;

namespace FenraVex.Ddo.Listeners;

internal sealed class LocationDdoListener : DdoSignalListener
{
    public override string Name => "Location";

    protected override void HandleEvent(in DdoProcessEvent ctx)
    {
        WorldChange.RefreshLocation();
    }
}

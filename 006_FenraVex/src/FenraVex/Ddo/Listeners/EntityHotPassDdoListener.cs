/*
 * Refreshes entity headers through a gate of 1000/60 ms, so repeated events within one such
 * interval cause at most one refresh.
 */
using System;
using FenraVex.Ddo.Game;
using FenraVex.Ddo.Services;
using FenraVex.Ddo.Sync;

namespace FenraVex.Ddo.Listeners;

internal sealed class EntityHotPassDdoListener : DdoSignalListener
{
    private static readonly TimeSpan RefreshInterval = TimeSpan.FromMilliseconds(16.666666666666668);

    public EntityHotPassDdoListener() : base(RefreshInterval)
    {
    }

    public override string Name => "EntityHotPass";

    protected override void HandleEvent(in DdoProcessEvent ctx)
    {
        EntityHeaders.UpdateHeaders();
    }
}

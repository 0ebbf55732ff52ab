/*
 * Base for listeners that run HandleEvent for each dispatched event, optionally limited by a
 * ThrottleGate; when no period is given, every event is handled.
 */
using System;
using FenraVex.Ddo.Services;

namespace FenraVex.Ddo.Sync;

internal abstract class DdoSignalListener : IDdoListener
{
    private readonly ThrottleGate? _throttle;
    private readonly bool _isThrottled;

    protected DdoSignalListener(TimeSpan? period = null)
    {
        if (period.HasValue)
        {
            _throttle = new ThrottleGate(period.Value);
            _isThrottled = true;
        }
    }

    public abstract string Name { get; }

    protected abstract void HandleEvent(in DdoProcessEvent ctx);

    public bool Handle(in DdoProcessEvent ctx)
    {
        // Returns false when the gate refuses, so the caller can tell a skipped event from a
        // handled one.
        if (_isThrottled && !_throttle!.TryAcquire(ctx.Elapsed))
            return false;

        HandleEvent(in ctx);
        return true;
    }

    bool IDdoListener.TryHandle(in DdoProcessEvent ctx) => Handle(in ctx);
}

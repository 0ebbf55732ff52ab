/*
 * Rate limiter over elapsed time: the first call always passes, and after that a call passes only
 * once the interval has gone by since the last recorded time. Example with 250 ms: it fires at
 * 1000, refuses at 1200 and passes at 1250. A zero interval lets every call through.
 */
using System;

namespace FenraVex.Ddo.Services;

internal sealed class ThrottleGate
{
    private readonly long _intervalTicks;
    private long _lastTicks;
    private bool _hasFired;

    public ThrottleGate(TimeSpan interval)
    {
        if (interval < TimeSpan.Zero)
            throw new ArgumentOutOfRangeException(nameof(interval));

        _intervalTicks = interval.Ticks;
    }

    public bool HasFired => _hasFired;

    /// <summary>
    /// Checks without recording a time, unlike TryAcquire, so calling it never uses up a slot.
    /// </summary>
    public bool IsDue(TimeSpan now)
    {
        return !_hasFired || now.Ticks - _lastTicks >= _intervalTicks;
    }

    public bool TryAcquire(TimeSpan now)
    {
        if (_hasFired && now.Ticks - _lastTicks < _intervalTicks)
            return false;

        _lastTicks = now.Ticks;
        _hasFired = true;
        return true;
    }

    public void Mark(TimeSpan now)
    {
        _lastTicks = now.Ticks;
        _hasFired = true;
    }
}

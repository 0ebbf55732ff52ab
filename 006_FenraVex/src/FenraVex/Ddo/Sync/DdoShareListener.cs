/*
 * Lets callers get a value of T built after a fresh send on the frame side, while sending no more
 * often than a set period. When its throttle is due, ProcessAsync raises a pending flag and waits.
 * DdoHandleEvent, driven by frame events, takes that flag through the same ThrottleGate, runs
 * HandleEvent and bumps a send version. The waiter resumes once the version passes the value it
 * captured, and then Process builds the result. In inline mode the caller sends through Flush
 * itself and never waits.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenraVex.Ddo.Services;

namespace FenraVex.Ddo.Sync;

internal abstract class DdoShareListener<T> : IDdoListener
{
    private readonly ShareManager _manager;
    private readonly ThrottleGate _throttle;
    /// <summary>
    /// Set by callers and cleared on the frame side; volatile, so each side sees the other's write.
    /// </summary>
    private volatile bool _hasPendingSend;
    private long _lastSentVersion;

    protected DdoShareListener(ShareManager manager, TimeSpan period)
    {
        _manager = manager;
        _throttle = new ThrottleGate(period);
    }

    public abstract string Name { get; }

    protected TimeSpan Now => _manager.Clock.Elapsed;

    protected bool IsInline => _manager.IsInline;

    public async Task<T> ProcessAsync()
    {
        if (_manager.IsInline) {
            Flush();
            return this.Process();
        }

        if (!this._throttle.IsDue(_manager.Clock.Elapsed)) {
            // When the throttle is not due, the result comes from the state as it stands, without
            // waiting for a send.
            return this.Process();
        }

        // Captured before the flag is raised, so any later send pushes the version above it.
        // Example: 5 is captured, a send writes 6, and the wait ends.
        var currentVersion = Volatile.Read(ref _lastSentVersion);
        _hasPendingSend = true;

        await this.GetPublishWaiter(currentVersion);
        return this.Process();
    }

    public bool DdoHandleEvent(in DdoProcessEvent ctx)
    {
        if (!_hasPendingSend || !_throttle.TryAcquire(ctx.Elapsed))
            return false;

        _hasPendingSend = false;
        HandleEvent(in ctx);
        // Bumped only after HandleEvent returns, so waiters resume only once the send has
        // finished.
        Volatile.Write(ref _lastSentVersion, Volatile.Read(ref _lastSentVersion) + 1);
        return true;
    }

    bool IDdoListener.TryHandle(in DdoProcessEvent ctx) => DdoHandleEvent(in ctx);

    protected abstract void HandleEvent(in DdoProcessEvent ctx);

    protected abstract T Process();

    private ValueTask GetPublishWaiter(long requiredSendVersion)
    {
        return Volatile.Read(ref _lastSentVersion) > requiredSendVersion
            ? ValueTask.CompletedTask
            : GetPublishWaiterCore(requiredSendVersion);
    }

    private async ValueTask GetPublishWaiterCore(long requiredSendVersion)
    {
        while (true)
        {
            // The waiter is taken before the version check, so a publish that lands between the
            // check and the await still completes it and is not missed.
            Task waiter = _manager.Published.NextAsync();
            if (Volatile.Read(ref _lastSentVersion) > requiredSendVersion)
                return;

            await waiter;
        }
    }

    private void Flush()
    {
        if (!_throttle.TryAcquire(_manager.Clock.Elapsed))
            return;

        var ctx = new DdoProcessEvent(_manager.FrameIndex, _manager.Clock.Elapsed, true);
        HandleEvent(in ctx);
        Volatile.Write(ref _lastSentVersion, Volatile.Read(ref _lastSentVersion) + 1);
    }
}

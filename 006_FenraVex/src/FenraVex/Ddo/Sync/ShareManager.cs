/*
 * The frame side of the Ddo layer. Each client frame, Pump runs the work posted to the game thread,
 * hands a DdoProcessEvent to every listener (each decides through its own throttle whether to
 * read), then publishes, which wakes callers waiting for a fresh read. In inline mode there is no
 * frame loop and share listeners read on the caller's thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using FenraVex.Ddo.Game;
using FenraVex.Ddo.Listeners;
using log4net;

namespace FenraVex.Ddo.Sync;

internal readonly struct DdoProcessEvent
{
    public DdoProcessEvent(long frameIndex, TimeSpan elapsed, bool isInline)
    {
        FrameIndex = frameIndex;
        Elapsed = elapsed;
        IsInline = isInline;
    }

    public long FrameIndex { get; }

    /// <summary>Time since the manager's clock started, the base of every listener throttle.</summary>
    public TimeSpan Elapsed { get; }

    public bool IsInline { get; }
}

internal interface IDdoListener
{
    string Name { get; }

    /// <summary>True when the listener read this frame, false when its throttle held it back.</summary>
    bool TryHandle(in DdoProcessEvent ctx);
}

/// <summary>Completes the task handed out by NextAsync at the next Publish.</summary>
internal sealed class PublishSignal
{
    private TaskCompletionSource _next = new(TaskCreationOptions.RunContinuationsAsynchronously);

    public Task NextAsync() => Volatile.Read(ref _next).Task;

    public void Publish()
    {
        var previous = Interlocked.Exchange(ref _next, new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously));
        previous.TrySetResult();
    }
}

internal sealed class ShareManager
{
    private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    private readonly List<IDdoListener> _listeners = new();
    private long _frameIndex;

    /// <summary>The frame-driven manager with the Ddo layer's listeners.</summary>
    public static readonly ShareManager Instance = new(false,
        new EntityHotPassDdoListener(), new SessionDdoListener(), new LocationDdoListener(), new PartyDdoListener(),
        new SelectedObjectDdoListener(), new SocialDdoListener(), new TradeDdoListener());

    public ShareManager(bool isInline, params IDdoListener[] listeners)
    {
        IsInline = isInline;
        _listeners.AddRange(listeners);
    }

    public Stopwatch Clock { get; } = Stopwatch.StartNew();

    public bool IsInline { get; }

    public long FrameIndex => Interlocked.Read(ref _frameIndex);

    public PublishSignal Published { get; } = new();

    public IReadOnlyList<IDdoListener> Listeners => _listeners;

    /// <summary>One client frame; call it from the thread that runs the frame.</summary>
    public void Pump()
    {
        long frame = Interlocked.Increment(ref _frameIndex);
        global::죮.DispatcherHost.Pump();
        var ctx = new DdoProcessEvent(frame, Clock.Elapsed, IsInline);
        foreach (IDdoListener listener in _listeners)
        {
            try
            {
                listener.TryHandle(in ctx);
            }
            catch (Exception ex)
            {
                Log.Error($"Listener {listener.Name} failed", ex);
            }
        }

        Published.Publish();
    }
}

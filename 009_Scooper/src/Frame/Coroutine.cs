/*
 * Drives an iterator as a frame-paced coroutine. Each Service call either runs the iterator to its
 * next yielded step or, while asleep, checks that step's wait conditions. A yielded step sets a
 * minimum tick gap, a minimum number of seconds and an optional condition, all measured from the
 * last resume. Its timeout and reason say when waiting gives up.
 */
using System;
using System.Collections.Generic;
using Scooper.Frame.Threads;

namespace Scooper.Frame;

/// <summary>
/// One independently resuming unit of the frame's work.
///
/// <para>
/// Each resume waits for the current step's tick interval, elapsed seconds and condition.
/// A step that is not resumed before its timeout ends the coroutine as timed out, and an exception
/// thrown while resuming ends it as faulted.
/// </para>
/// </summary>
internal sealed class Coroutine(IEnumerator<ICoroutineStep> enumerator) : IDisposable {
    private ICoroutineStep current = default!;
    private bool sleeping;
    private long lastResumeAt;
    private double lastResume;
    private bool disposed;

    internal CoroutineState State { get; private set; } = CoroutineState.Running;
    internal string? StateReason { get; private set; }
    internal Exception? Fault { get; private set; }

    internal void Service(in FrameContext frame) {
        if (State != CoroutineState.Running)
            return;

        // The first Service call is not asleep, so it runs the iterator straight to its first
        // yield.
        if (sleeping) {
            bool resume;
            try {
                resume = TryResume(in frame);
            } catch (Exception e) {
                Fault = e;
                State = CoroutineState.Faulted;
                return;
            }

            if (!resume) {
                // Timeout is checked only while the step is still waiting, and a value of 0 or
                // less disables it. A step resumed at uptime 5 with timeout 10 times out at 15.
                if (current.Timeout > 0 && frame.UptimeSeconds - lastResume >= current.Timeout) {
                    StateReason = current.Reason;
                    State = CoroutineState.TimedOut;
                }
                return;
            }
        }

        Resume(in frame);
    }

    private bool TryResume(in FrameContext frame) {
        // The tick gap uses TickCount, while the seconds check and the timeout use UptimeSeconds.
        if (frame.TickCount - lastResumeAt < current.MinInterval)
            return false;

        if (frame.UptimeSeconds - lastResume < current.MinSeconds)
            return false;

        return current.Condition == null || current.Condition();
    }

    private void Resume(in FrameContext frame) {
        bool advanced;
        try {
            advanced = enumerator.MoveNext();
        } catch (Exception e) {
            Fault = e;
            State = CoroutineState.Faulted;
            return;
        }

        if (!advanced) {
            sleeping = false;
            State = CoroutineState.Completed;
            return;
        }

        current = enumerator.Current;
        sleeping = true;
        lastResumeAt = frame.TickCount;
        lastResume = frame.UptimeSeconds;
    }

    public void Dispose() {
        // Dispose can be called more than once and leaves State untouched.
        if (disposed)
            return;

        disposed = true;
        enumerator.Dispose();
    }
}

/*
 * Supplies a stopwatch clock, the per-tick context value, and a base class that gathers items from
 * any thread into a set and processes them together when the frame scheduler ticks it. Callers of
 * Enqueue await a batch counter and are woken by the scheduler's signal after each tick that did
 * work.
 */
using System.Diagnostics;

namespace 줐
{
    /// <summary>
    /// Elapsed time counts from when this clock was constructed.
    /// </summary>
    internal sealed class StopwatchClock : 죮.IFrameClock
    {
        private readonly Stopwatch stopwatch = Stopwatch.StartNew();

        public TimeSpan 줅 => stopwatch.Elapsed;
    }
}

namespace 죮
{
    internal readonly struct FrameContext
    {
        public readonly long Frame;
        public readonly TimeSpan Elapsed;
        public readonly bool OnDispatcherThread;

        public FrameContext(long frame, TimeSpan elapsed, bool onDispatcherThread)
        {
            Frame = frame;
            Elapsed = elapsed;
            OnDispatcherThread = onDispatcherThread;
        }
    }
}

namespace 줐
{
    /// <summary>
    /// Pending items are held in a set, so an item enqueued twice before a tick is processed once.
    /// </summary>
    internal abstract class BatchProcessor<T> : 죮.IFrameJob
    {
        private readonly object sync = new();
        private readonly 죮.FrameScheduler scheduler;
        private readonly HashSet<T> pending = [];
        private long completedBatches;
        private long startedBatches;

        protected BatchProcessor(죮.FrameScheduler scheduler)
        {
            this.scheduler = scheduler;
        }

        public abstract string Name { get; }

        protected abstract bool IsSatisfied(T item);

        protected abstract void Process(T item, in 죮.FrameContext ctx);

        protected TimeSpan Elapsed => scheduler.Clock.줅;

        protected bool OnDispatcherThread => scheduler.IsDispatcherThread;

        /// <summary>
        /// Items that are already satisfied return at once. Otherwise the task completes once
        /// completedBatches exceeds the started-batch count read here, so a started count of 4 at
        /// enqueue waits for the completed count to reach 5.
        /// </summary>
        protected Task Enqueue(T item)
        {
            if (this.IsSatisfied(item))
            {
                return Task.CompletedTask;
            }

            long batch;
            lock (sync)
            {
                batch = startedBatches;
                pending.Add(item);
            }

            return WaitForBatch(batch).AsTask();
        }

        /// <summary>
        /// Copying and clearing under the lock lets Process run without the lock held; an empty set
        /// returns false and leaves the count unchanged.
        /// </summary>
        public bool ProcessPending(in 죮.FrameContext ctx)
        {
            T[] items;
            lock (sync)
            {
                if (pending.Count == 0)
                {
                    return false;
                }

                items = new T[pending.Count];
                pending.CopyTo(items);
                pending.Clear();
                startedBatches++;
            }

            for (var i = 0; i < items.Length; i++)
            {
                this.Process(items[i], in ctx);
            }

            Volatile.Write(ref completedBatches, Volatile.Read(ref completedBatches) + 1);
            return true;
        }

        private ValueTask WaitForBatch(long batch)
        {
            return Volatile.Read(ref completedBatches) > batch ? new ValueTask() : this.WaitForBatchAsync(batch);
        }

        private async ValueTask WaitForBatchAsync(long batch)
        {
            while (true)
            {
                // Next is read before the count check, so a pulse that lands between the check and
                // the await is not missed.
                Task next = scheduler.Signal.Next;
                if (Volatile.Read(ref completedBatches) > batch)
                {
                    return;
                }

                await next;
            }
        }

        bool 죮.IFrameJob.죮(in 죮.FrameContext ctx)
        {
            return this.ProcessPending(in ctx);
        }
    }
}

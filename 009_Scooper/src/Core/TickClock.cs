/*
 * Turns a millisecond time source into numbered tick events, and defines plain value types for
 * ticks and lane requirements. TickClock reads its Func<double> on every Now and Tick call. It
 * keeps the tick count and the previous timestamp as mutable state, so one instance yields one
 * sequence of deltas. Default hands every caller the same Stopwatch-backed instance, and therefore
 * the same counter. TickEvent and LaneRequirement only carry values fixed when they are built.
 */
using System;
using System.Diagnostics;

/**
 * Timing primitives for tick tracing. Timestamps are milliseconds
 * taken from the clock's time source.
 **/

namespace Scooper.Core {

    /**
     * Pluggable clock. The default clock is backed by a Stopwatch.
     **/
    internal sealed class TickClock {
        /// <summary>
        /// Read on every Now and Tick call; Tick subtracts consecutive readings as given.
        /// </summary>
        private readonly Func<double> timeSource;
        private long tickCount;
        private double lastTimestamp;
        /// <summary>
        /// Tells "no previous tick" apart from a previous tick taken at time 0, which lastTimestamp
        /// alone cannot do.
        /// </summary>
        private bool hasLastTimestamp;

        internal TickClock(Func<double> source) {
            timeSource = source;
        }

        /**
         * Default clock. Its Stopwatch starts when this class is first
         * used, so the default origin is that instant.
         **/
        private static readonly TickClock defaultClock = CreateStopwatchClock();
        private static TickClock CreateStopwatchClock() {
            Stopwatch stopwatch = Stopwatch.StartNew();
            // The lambda captures the running stopwatch, so readings are elapsed milliseconds
            // since StartNew.
            return new TickClock(() => stopwatch.Elapsed.TotalMilliseconds);
        }

        /// <summary>
        /// Returns the shared instance, so a Tick or Reset by one caller changes the count and
        /// delta that every other caller of Default sees.
        /// </summary>
        internal static TickClock Default() {
            return defaultClock;
        }

        /**
         * Current time in milliseconds.
         **/
        internal double Now() {
            return timeSource();
        }

        /**
         * Emit one tick event: report time since the last Tick call.
         * First call after construction or Reset reports a delta of 0.
         **/
        internal TickEvent Tick() {
            double now = timeSource();
            // Example: readings 100 then 130 give events (index 1, timestamp 100, delta 0) and
            // (index 2, timestamp 130, delta 30).
            double delta = hasLastTimestamp ? now - lastTimestamp : 0.0;
            hasLastTimestamp = true;
            lastTimestamp = now;
            tickCount++;
            return new TickEvent(tickCount, now, delta);
        }

        /**
         * Reset the tick counter and the previous timestamp so the next
         * tick reports a delta of 0.
         **/
        internal void Reset() {
            // Only the counter and the previous-timestamp state are cleared and the time source
            // keeps running, so the next event has index 1 and delta 0 but a timestamp on the same
            // origin as before.
            tickCount = 0L;
            lastTimestamp = 0.0;
            hasLastTimestamp = false;
        }
    }

    /**
     * One emitted tick: sequence number, timestamp and delta since the
     * previous tick.
     **/
    internal readonly struct TickEvent {
        private readonly long index;
        private readonly double timestamp;
        private readonly double delta;

        internal long Index() {
            return index;
        }

        internal double Timestamp() {
            return timestamp;
        }

        internal double Delta() {
            return delta;
        }

        internal TickEvent(long index, double timestamp, double delta) {
            this.index = index;
            this.timestamp = timestamp;
            this.delta = delta;
        }
    }

    /**
     * One marker-requirement entry for a lane: the lane name, a count,
     * and either an interval or a predicate with a deadline.
     **/
    internal readonly struct LaneRequirement {
        private readonly string lane;
        private readonly int count;
        private readonly double interval;
        private readonly double deadline;
        private readonly Func<bool> predicate;

        internal string Lane() {
            return lane;
        }

        internal int Count() {
            return count;
        }

        internal double Interval() {
            return interval;
        }

        internal double Deadline() {
            return deadline;
        }

        internal Func<bool> Predicate() {
            return predicate;
        }

        private LaneRequirement(string lane, int count, double interval, double deadline, Func<bool> predicate) {
            this.lane = lane;
            this.count = count;
            this.interval = interval;
            this.deadline = deadline;
            this.predicate = predicate;
        }

        /// <summary>
        /// A count-only entry: interval and deadline are 0 and the predicate is null.
        /// </summary>
        internal static LaneRequirement Create(string lane, int count) {
            return new LaneRequirement(lane, count, 0.0, 0.0, null);
        }

        /// <summary>
        /// Interval stays 0. The predicate comes before the count here, unlike the interval
        /// overload where the double comes first.
        /// </summary>
        internal static LaneRequirement Create(string lane, Func<bool> predicate, int count, double deadline) {
            return new LaneRequirement(lane, count, 0.0, deadline, predicate);
        }

        /// <summary>
        /// Deadline stays 0 and the predicate stays null.
        /// </summary>
        internal static LaneRequirement Create(string lane, double interval, int count) {
            return new LaneRequirement(lane, count, interval, 0.0, null);
        }
    }
}

/*
 * Per-id timestamp tables that suppress repeated actions within a fixed time window.
 * CooldownTracker separates checking from marking and clears itself when its two-id scope changes.
 * RepeatGate checks and marks in one step. In both, Prune drops expired entries.
 */
using System.Collections.Generic;
using System.Linq;

namespace Scooper.Engine {
    internal sealed class CooldownTracker {
        private readonly double window;
        /// <summary>
        /// Starts as (0, 0), so a first SetScope(0, 0) keeps the existing stamps.
        /// </summary>
        private (ulong, ulong) scope;
        private readonly Dictionary<ulong, double> stamps = new Dictionary<ulong, double>();

        internal CooldownTracker(double window) {
            this.window = window;
        }

        internal int Count => stamps.Count;

        internal bool IsCoolingDown(ulong id, double now) {
            // The comparison is strict. With a window of 5 and a stamp at 10, now = 14.9 is still
            // cooling down, but now = 15 is not.
            return stamps.TryGetValue(id, out var stamp) && now - stamp < window;
        }

        internal void Mark(ulong id, double now) {
            // Overwrites any earlier stamp, which restarts the window from now.
            stamps[id] = now;
        }

        internal void Forget(ulong id) {
            stamps.Remove(id);
        }

        internal void Clear() {
            stamps.Clear();
        }

        /// <summary>
        /// Any change to either id discards every stamp. Setting the same pair again leaves the
        /// stamps untouched.
        /// </summary>
        internal void SetScope(ulong first, ulong second) {
            var next = (first, second);
            if (next.Item1 == scope.Item1 && next.Item2 == scope.Item2) {
                return;
            }
            scope = next;
            stamps.Clear();
        }

        internal void Prune(double now) {
            // The expired keys are copied with ToList first, because removing from a Dictionary
            // while enumerating it throws.
            foreach (var id in stamps.Where(pair => now - pair.Value >= window).Select(pair => pair.Key).ToList()) {
                stamps.Remove(id);
            }
        }
    }

    internal sealed class RepeatGate {
        private readonly double window;
        private readonly Dictionary<ulong, double> stamps = new Dictionary<ulong, double>();

        internal RepeatGate(double window) {
            this.window = window;
        }

        internal int Count => stamps.Count;

        /// <summary>
        /// A rejected attempt does not refresh the stamp. The window therefore runs from the last
        /// successful entry, not from the last try.
        /// </summary>
        internal bool TryEnter(ulong id, double now) {
            if (stamps.TryGetValue(id, out var stamp) && now - stamp < window) {
                return false;
            }
            stamps[id] = now;
            return true;
        }

        internal void Clear() {
            stamps.Clear();
        }

        internal void Prune(double now) {
            foreach (var id in stamps.Where(pair => now - pair.Value >= window).Select(pair => pair.Key).ToList()) {
                stamps.Remove(id);
            }
        }
    }
}

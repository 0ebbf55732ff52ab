/*
 * Carries scan results from the scanner to the renderer. Each scan builds a new list, wraps it in
 * a TargetSnapshot and publishes it, and the renderer reads whichever snapshot is current.
 */
using System.Collections.Generic;
using System.Threading;

namespace Scooper.PickupRange;

/// <summary>
/// The targets found by the latest scan; the current snapshot is swapped atomically.
/// </summary>
internal sealed class TargetSnapshot {
    public static readonly TargetSnapshot Empty = new TargetSnapshot(new List<PickupTarget>());
    private static TargetSnapshot _current = Empty;

    public TargetSnapshot(IReadOnlyList<PickupTarget>? targets) {
        // A null list becomes an empty one, so Targets is never null.
        Targets = targets ?? new List<PickupTarget>();
    }

    public IReadOnlyList<PickupTarget> Targets { get; }

    public static void Publish(TargetSnapshot? snapshot) {
        Volatile.Write(ref _current, snapshot ?? Empty);
    }

    public static TargetSnapshot Current() {
        return Volatile.Read(ref _current);
    }
}

/// <summary>
/// One object to circle: its id, its pickup distance and whether it is an item or a container.
/// </summary>
internal class PickupTarget {
    public ulong Id { get; set; }
    public float Range { get; set; }
    public PickupRangeKind Kind { get; set; }
}

/*
 * Enumerations describing a probe: why it closed, what evidence it recorded, who started it, and
 * how the probed object changed.
 */
using System;

namespace Scooper.Probe {
    internal enum ProbeCloseReason {
        WindowElapsed,
        CapEvicted,
        Interrupted
    }

    /// <summary>
    /// Each member is a distinct bit, so several kinds of evidence can be combined in one value.
    /// None, which is 0, means no evidence.
    /// </summary>
    [Flags]
    internal enum ProbeEvidence {
        None = 0,
        Destroyed = 1 << 0,
        LeftWorld = 1 << 1,
        UsedByMe = 1 << 2,
        Toggled = 1 << 3,
        Broken = 1 << 4,
        BookPanel = 1 << 5,
        Reparented = 1 << 6,
        Wallet = 1 << 7,
        Bag = 1 << 8,
        Slot = 1 << 9,
        NewOwned = 1 << 10,
        Alert = 1 << 11,
        FailedAction = 1 << 12,
        UsedOnce = 1 << 13,
    }

    internal enum ProbeInitiator {
        Scooper,
        Manual
    }

    internal enum ProbeTransition {
        Unchanged,
        ChangedInPlace,
        LeftWorld,
        Destroyed
    }
}

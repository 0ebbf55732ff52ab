/*
 * Engine-wide enumerations for capture state, engine phase and the outcome of pickup verification.
 */
namespace Scooper {
    internal enum CaptureState {
        None,
        Toggle
    }

    internal enum EnginePhase {
        Prologue,
        PendingPickups,
        Sweep,
        RangeOverlay,
        Probe
    }

    internal enum VerifyOutcome {
        Pending,
        Confirmed,
        Failed,
        AmbiguousDestroy
    }
}
